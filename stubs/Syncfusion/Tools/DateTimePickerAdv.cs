// Stands in for Syncfusion.Windows.Forms.Tools.DateTimePickerAdv and its MonthCalendarAdv: a
// WinForms DateTimePicker that can show no date. Written from what the EltaDor forms set and
// read; no vendor code recalled.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using Syncfusion.Drawing;

namespace Syncfusion.Windows.Forms.Tools
{
    /// <summary>The calendar settings of a DateTimePickerAdv; Today and None set or clear the picker's date.</summary>
    public class MonthCalendarAdv : MonthCalendar, ISupportInitialize
    {
        public MonthCalendarAdv()
        {
            TodayButton = new ButtonAdv { Text = "Today" };
            NoneButton = new ButtonAdv { Text = "None" };
        }

        public ButtonAdv TodayButton { get; private set; }
        public ButtonAdv NoneButton { get; private set; }

        public bool AllowMultipleSelection
        {
            get { return MaxSelectionCount > 1; }
            set { MaxSelectionCount = value ? 7 : 1; }
        }

        public DateTime MinValue
        {
            get { return MinDate; }
            set { MinDate = value < DateTimePicker.MinimumDateTime ? DateTimePicker.MinimumDateTime : value; }
        }

        /// <summary>The selected dates; setting selects from the first to the last given.</summary>
        public DateTime[] SelectedDates
        {
            get { return new[] { SelectionStart, SelectionEnd }; }
            set { if (value != null && value.Length > 0) SelectionRange = new SelectionRange(value[0], value[value.Length - 1]); }
        }

        public Color BorderColor { get; set; }
        public CultureInfo Culture { get; set; } = CultureInfo.CurrentCulture;
        public Font DaysFont { get; set; }
        public Font WeekFont { get; set; }
        public BrushInfo WeekInterior { get; set; }
        public bool Iso8601CalenderFormat { get; set; }
        public bool SizeToFit { get; set; }
        public bool ThemedEnabledScrollButtons { get; set; }

        public void BeginInit() { SuspendLayout(); }
        public void EndInit() { ResumeLayout(true); }
    }

    /// <summary>
    /// A date picker that may hold no date: while IsNullDate is set it shows NullString, and
    /// choosing a date or setting Value clears it.
    /// </summary>
    public class DateTimePickerAdv : DateTimePicker, ISupportInitialize
    {
        bool _isNullDate;
        string _nullString = "";
        string _customFormat;
        DateTimePickerFormat _format = DateTimePickerFormat.Long;
        bool _settingNull;

        public DateTimePickerAdv()
        {
            Calendar = new MonthCalendarAdv();
            Calendar.TodayButton.Click += (s, e) => Value = DateTime.Today;
            Calendar.NoneButton.Click += (s, e) => IsNullDate = true;
        }

        public MonthCalendarAdv Calendar { get; private set; }
        public BrushInfo BackgroundColor { get; set; }
        public Color BorderColor { get; set; }
        public Size CalendarSize { get { return Calendar.Size; } set { Calendar.Size = value; } }
        public DateTimePickerFormat ClipboardFormat { get; set; }
        public Image DropDownImage { get; set; }
        public Color MetroColor { get; set; }
        /// <summary>Whether the drop-down button is shown; without it the date is edited with up-down arrows.</summary>
        public bool ShowDropButton { get { return !ShowUpDown; } set { ShowUpDown = !value; } }

        public DateTime MinValue
        {
            get { return MinDate; }
            set { MinDate = value < MinimumDateTime ? MinimumDateTime : value; }
        }

        public string NullString
        {
            get { return _nullString; }
            set { _nullString = value ?? ""; if (_isNullDate) ShowNull(); }
        }

        public bool IsNullDate
        {
            get { return _isNullDate; }
            set
            {
                if (_isNullDate == value)
                    return;
                _isNullDate = value;
                if (value)
                    ShowNull();
                else
                    ShowDate();
            }
        }

        public new string CustomFormat
        {
            get { return _customFormat; }
            set { _customFormat = value; if (!_isNullDate) base.CustomFormat = value; }
        }

        public new DateTimePickerFormat Format
        {
            get { return _format; }
            set { _format = value; if (!_isNullDate) base.Format = value; }
        }

        /// <summary>
        /// Setting a date clears IsNullDate once the picker is shown; a date set while the form is
        /// being built (before the handle exists) leaves a null date as the designer set it.
        /// </summary>
        public new DateTime Value
        {
            get { return base.Value; }
            set
            {
                _settingNull = !IsHandleCreated;
                base.Value = value;
                _settingNull = false;
                if (IsHandleCreated)
                    IsNullDate = false;
            }
        }

        void ShowNull()
        {
            _settingNull = true;
            base.Format = DateTimePickerFormat.Custom;
            base.CustomFormat = _nullString.Length == 0 ? " " : "'" + _nullString.Replace("'", "''") + "'";
            _settingNull = false;
        }

        void ShowDate()
        {
            base.CustomFormat = _customFormat;
            base.Format = _format;
        }

        protected override void OnValueChanged(EventArgs e)
        {
            if (!_settingNull && _isNullDate)
            {
                _isNullDate = false;
                ShowDate();
            }
            base.OnValueChanged(e);
        }

        public void BeginInit() { SuspendLayout(); }
        public void EndInit() { ResumeLayout(true); }
    }
}
