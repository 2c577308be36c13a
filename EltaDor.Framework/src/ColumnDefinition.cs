using System;
using static EltaDor.Utility.Enums;

namespace EltaDor.Framework
{
	/// <summary>
	/// All the properties of Column Definition are stored in this class
	/// </summary>
	[Serializable()]
	public class ColumnDefinition
	{
		#region Declerations
		int _ID;
		string _source;
		string _key;
		string _expression;
		bool _calculate;
		string _displayText;
		/// <summary>
		/// New columns are numeric unless a type is assigned.
		/// </summary>
		ColumnType _columnType = ColumnType.NUM;
		bool _isChangeColor;
		bool _isAlwaysSelected;
		int _width;
		string _upImageKey;
		string _dnImageKey;
		string _eqImageKey;
        string _defaultValue;
		string _fieldToCompare;
        string _alignment;
        string _headerAlignment;
        string _isSortable;
        string _section;
        bool _isDynamic;
        
		/// <summary>
		/// Shared by all instances and fixed at load time.
		/// </summary>
		static string _imageFolderPath = "../../Images/";
        #endregion

        #region Public Properties
        public string DefaultValue
        {
            get { return _defaultValue; }
            set { _defaultValue = value; }
        }

        public string Section
        {
            get { return _section; }
            set { _section = value; }
        }

        /// <summary>
		/// ID
		/// </summary>
		public int ID
		{
			get { return _ID; }
			set { _ID = value; }
		}


		/// <summary>
		/// Source
		/// </summary>
		public string Source
		{
			get { return _source; }
			set { _source = value; }
		}

		/// <summary>
		/// Key
		/// </summary>
		public string Key
		{
			get { return _key; }
			set { _key = value; }
		}


		/// <summary>
		/// Expression
		/// </summary>
		public string Expression
		{
			get { return _expression; }
			set { _expression = value; }
		}

		/// <summary>
		/// Calculate
		/// </summary>
		public bool Calculate
		{
			get { return _calculate; }
			set { _calculate = value; }
		}

		/// <summary>
		/// Display text
		/// </summary>
		public string DisplayText
		{
			get { return _displayText; }
			set { _displayText = value; }
		}

		/// <summary>
		/// Column Type
		/// </summary>
		public ColumnType ColumnType
		{
			get { return _columnType; }
			set { _columnType = value; }
		}

		/// <summary>
		/// IsChangeColor
		/// </summary>
		public bool IsChangeColor
		{
			get { return _isChangeColor; }
			set { _isChangeColor = value; }
		}

		/// <summary>
		/// IsAlwaysSelected
		/// </summary>
		public bool IsAlwaysSelected
		{
			get { return _isAlwaysSelected; }
			set { _isAlwaysSelected = value; }
		}

		/// <summary>
		/// Width
		/// </summary>
		public int Width
		{
			get { return _width; }
			set { _width = value; }
		}

		/// <summary>
		/// Up Image Key
		/// </summary>
		public string UpImageKey
		{
			get { return _upImageKey; }
			set
			{
				_upImageKey = value;
				// Setting null throws here, because Trim is called before the empty check; an
				// empty or all-blank key is stored but no image is loaded.
				if (!_upImageKey.Trim().Equals(""))
				{
					// Images are resolved relative to the working directory through the shared
					// static folder path, so every column reads from the same folder.
					LoadImage(_imageFolderPath, _upImageKey);
				}
			}
		}

		/// <summary>
		/// Down Image Key
		/// </summary>
		public string DownImageKey
		{
			get { return _dnImageKey; }
			set
			{
				_dnImageKey = value;
				if (!_dnImageKey.Trim().Equals(""))
				{
					LoadImage(_imageFolderPath, _dnImageKey);
				}
			}
		}

		/// <summary>
		/// Equal Image Key
		/// </summary>
		public string EqualImageKey
		{
			get { return _eqImageKey; }
			set
			{
				_eqImageKey = value;
				if (!_eqImageKey.Trim().Equals(""))
				{
					LoadImage(_imageFolderPath, _eqImageKey);
				}
			}
		}

		/// <summary>
		/// Field To compare
		/// </summary>
		public string FieldToCompare
		{
			get { return _fieldToCompare; }
			set { _fieldToCompare = value; }
		}
        
        public string Alignment
        {
            get { return _alignment; }
            set { _alignment = value; }
        }

        public string IsSortable
        {
            get { return _isSortable;}
            set { _isSortable = value; }
        }

        public string Header_Alignment
		{
            get { return _headerAlignment; }
            set { _headerAlignment = value; }
        }

        public bool IsDynamic
        {
            get
            {
                return _isDynamic;
            }
            set
            {
                _isDynamic = value;
            }
        }

		#endregion

		#region Overrided Methods
		/// <summary>
		/// Overriding Equals Method to see whether the ID's match or not when comparing
		/// </summary>
		/// <param name="obj"></param>
		/// <returns></returns>
		public override bool Equals(object obj)
		{
			if (obj != null)
			{
                // Equals accepts an int or double ID, another column or a string key, so a list of
                // columns can be searched by any of these; every other type compares unequal.
                if (obj.GetType().Equals(typeof(Int32)))
                {
                    return ((int)obj == ID);
                }
                else if (obj.GetType().Equals(typeof(double)))
                {
                    // The ID widens to double here, so 3.0 matches ID 3 but 3.5 matches nothing.
                    return ((double)obj == ID);
                }
                else if (obj is ColumnDefinition)
                {
                    return (((ColumnDefinition)obj).ID == ID);
                }
                else if (obj.GetType().Equals(typeof(String)))
                {
                    // String matches ignore surrounding whitespace on both sides but are
                    // case-sensitive; a null Key throws here.
                    return (((string)obj).Trim().Equals(this.Key.Trim()));
                }
            }
			// GetHashCode is not overridden to match, so hashed collections do not follow this
			// equality.
			return false;
		}

		public override string ToString()
		{
			return _displayText;
		}
		#endregion

		#region Private Methods
		/// <summary>
		/// This method loads the Images according to the image key given.
		/// </summary>
		/// <param name="imagePath">Folder Path of the Image</param>
		/// <param name="imageKey">Name of the Image File</param>
		private void LoadImage(string imagePath, string imageKey)
		{
			// The image list is shared application-wide and keyed by file name, so a key already
			// loaded by another column is reused rather than read from disk again.
			if (!EltaDorApplication.ImageList.Images.ContainsKey(imageKey))
			{
				// A missing file is skipped silently, which leaves the key stored without any
				// image in the list.
				if (System.IO.File.Exists(imagePath + imageKey))
				{
					// Image.FromFile keeps the file open for as long as the image lives, so the
					// file stays locked while it sits in the list.
					EltaDorApplication.ImageList.Images.Add(imageKey, System.Drawing.Image.FromFile(imagePath + imageKey));

				}
			}
		}
		#endregion
	}
}
