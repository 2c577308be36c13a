using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using EltaDor.Framework;
using EltaDor.Framework.Services;
using EltaDor.UI.Forms.Base;
using EltaDor.Utility;
using EltaDor.Utility.Logging;
using Newtonsoft.Json;

namespace EltaDor.UI.Forms.View
{
    /// <summary>
    /// A small window beside the main form with the logged-in user's name and profile image,
    /// fetched from the API server's GetProfileImage service as a profilePictureInfo.
    /// </summary>
    public partial class ProfilePicture : BaseForm
    {
        public ProfilePicture()
        {
            InitializeComponent();
        }

        private void ProfilePicture_Load(object sender, EventArgs e)
        {
            // The layout file may keep where the window was last placed ("x,y").
            string[] position = GetProfilePictureLocation("ProfilePicture");
            int x, y;
            if (position != null && position.Length >= 2 && int.TryParse(position[0], out x) && int.TryParse(position[1], out y))
                this.Location = new Point(x, y);
            LoadProfileImage();
        }

        /// <summary>
        /// Shows the user and asks the API server for the user's image.
        /// </summary>
        public void LoadProfileImage()
        {
            try
            {
                DealerClass dealer = EltaDorApplication.DealerInfo;
                if (dealer == null || !dealer.IsLoginSuccess)
                    return;
                txtuser.Text = dealer.UserID;
                string url = ConfigurationService.GetAPIServerDetail() + "/TradingAPI/Services.GetProfileImage?UserId=" + Uri.EscapeDataString(dealer.UserID ?? "")
                    + "&SessionNo=" + Uri.EscapeDataString(dealer.SessionNo ?? "") + "&Source=" + Uri.EscapeDataString(ConfigurationService.getTradingSource());
                profilePictureInfo info = JsonConvert.DeserializeObject<profilePictureInfo>(new WebRequestProcessor(url).GetResponse());
                DisposeGraphicsObject();
                if (info != null && info.ProfileImage != null && info.ProfileImage.Length > 0)
                {
                    using (MemoryStream stream = new MemoryStream(info.ProfileImage))
                        pbProfileImage.Image = new Bitmap(Image.FromStream(stream));
                }
            }
            catch (Exception ex)
            {
                FileLogger.logMessage("ProfilePicture - LoadProfileImage() " + ex.Message);
            }
        }

        /// <summary>
        /// Releases the image shown; LoadProfileImage fetches it again.
        /// </summary>
        public void DisposeGraphicsObject()
        {
            if (pbProfileImage.Image != null)
            {
                pbProfileImage.Image.Dispose();
                pbProfileImage.Image = null;
            }
        }
    }
}
