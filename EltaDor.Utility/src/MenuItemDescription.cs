/*
 * Holds the display text, ID, type string, keyboard shortcut and user-menu flag for one menu
 * entry. Every value is set by a constructor and stays readable and writable through its property
 * afterwards.
 */
using System;
using System.Windows.Forms;

namespace EltaDor.Utility
{
    /// <summary>
    /// class to hold the menu item dscription
    /// </summary>
    internal class MenuItemDescription
    {
        /// <summary>
        /// construvtor for menu item description
        /// </summary>
        /// <param name="displayText"></param>
        /// <param name="ID"></param>
        /// <param name="type"></param>
        /// <param name="shortCut"></param>
        public MenuItemDescription(string displayText, string ID, string type, Shortcut shortCut)
        {
            _displayText = displayText;
            _ID = ID;
            _type = type;
            _shortCut = shortCut;
            // Every new item starts as not being a user menu; callers mark user menus afterwards
            // through IsUserMenu.
            _isUserMenu = false;
        }
        /// <summary>
        /// Chains to the four-argument constructor with Shortcut.None, for entries that have no
        /// keyboard shortcut.
        /// </summary>
        public MenuItemDescription(string displayText, string ID, string type)
            : this(displayText, ID, type, Shortcut.None)
        {
        }
        public string ID
        {
            get { return _ID; }
            set { _ID = value; }
        }
        public string Type
        {
            get { return _type; }
            set { _type = value; }
        }
        public Shortcut ShortCut
        {
            get { return _shortCut; }
            set { _shortCut = value; }
        }
        public string DisplayText
        {
            get { return _displayText; }
            set { _displayText = value; }
        }
        public bool IsUserMenu
        {
            get { return _isUserMenu; }
            set { _isUserMenu = value; }
        }

        private string _displayText;
        private string _ID;
        private string _type;
        private Shortcut _shortCut;
        private bool _isUserMenu;
    }
}
