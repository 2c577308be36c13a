/*
 * Holds the display text, ID, type, keyboard shortcut and two flags for one menu item. Values are
 * set through the constructors or the read-write properties, with no checks.
 */
using System;

namespace EltaDor.Framework
{
  public class MenuItemDescription
  {
    #region PRIVATE MEMBERS
    private string _displayText;
    private string _ID;     
    private string _type;    
    private System.Windows.Forms.Shortcut _shortCut;
    private bool _isUserMenu;
    private bool _isCommonService;
    #endregion

    #region INIT
    /// <summary>
    /// IsUserMenu starts false and IsCommonService keeps its default of false until a caller sets
    /// them.
    /// </summary>
    public MenuItemDescription(string displayText, string ID , string type,System.Windows.Forms.Shortcut shortCut)
		{
			_displayText=displayText;
			_ID=ID;
			_type=type;
			_shortCut=shortCut;
			_isUserMenu = false;
		}
		/// <summary>
		/// Chains to the main constructor with Shortcut.None, so the item has no keyboard shortcut.
		/// </summary>
		public MenuItemDescription(string displayText, string ID, string type)
			: this(displayText, ID, type, System.Windows.Forms.Shortcut.None)
		{}
    #endregion

    #region PROPERTIES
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
    public System.Windows.Forms.Shortcut ShortCut
    {
      get
      {
        return _shortCut;
      }
      set
      {
        _shortCut=value;
      }
    }
    public string DisplayText
    {
      get 
      { 
        return _displayText;
      }
      set 
      {
        _displayText=value;
      }
    }
		public bool IsUserMenu
		{
			get
			{
				return _isUserMenu;
			}
			set
			{
				_isUserMenu=value;
			}
		}
        public bool IsCommonService
        {
            get { return _isCommonService; }
            set { _isCommonService = value; }
        }
    #endregion
  }
}
