/*
 * Holds proxy credentials; the domain setter stores a non-null value upper-cased under the current
 * culture and keeps null as null.
 */
using System;

namespace EltaDor.Utility
{
    public class ProxySettings
    {
        private string userID;
        private string password;
        private string domain;

        public string UserId { get { return userID; } set { userID = value; } }
        public string Password { get { return password; } set { password = value; } }
        public string Domain { get { return domain; } set { domain = value == null ? value : value.ToUpper(); } }
    }
}
