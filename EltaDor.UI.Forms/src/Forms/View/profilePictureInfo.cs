/*
 * Holds a profile image's bytes with its file type, user, session and source; strings start empty,
 * ProfileImage starts null.
 */
namespace EltaDor.UI.Forms.View
{
    using System;
    using System.Windows.Forms;

    public class profilePictureInfo
    {
        public Byte[] ProfileImage;
        public string FileType = string.Empty;
        public string UserId = string.Empty;
        public string SessionNo = string.Empty;
        public string Source = string.Empty;

        public profilePictureInfo()
        {

        }
    }

}
