// Stands in for Syncfusion.Windows.Forms.ButtonAdv: a WinForms Button that can paint a BrushInfo
// background. Written from what the EltaDor forms set; no vendor code recalled.
using System.Drawing;
using System.Windows.Forms;
using Syncfusion.Drawing;

namespace Syncfusion.Windows.Forms
{
    public enum ButtonAppearance { Classic, Office, Office2000, Office2007, Office2010, Metro, Office2016 }

    public enum ButtonAdvBorderStyle { Default, None, Flat, Raised, Sunken, Etched, Bump, RoundedRectangle }

    /// <summary>A button; with UseVisualStyle off and a BackgroundColor brush set, the brush fills its face.</summary>
    public class ButtonAdv : Button
    {
        BrushInfo _background;

        public ButtonAppearance Appearance { get; set; }
        public bool UseVisualStyle { get; set; } = true;
        public bool IsBackStageButton { get; set; }
        public Size BeforeTouchSize { get { return Size; } set { Size = value; } }
        /// <summary>Back colour of the combo edit part; the button has none, so it only keeps the value.</summary>
        public Color ComboEditBackColor { get; set; }
        /// <summary>True while a mouse button is held on the button.</summary>
        public bool IsMouseDown { get; set; }
        public ButtonAdvBorderStyle BorderStyleAdv { get; set; }

        protected override void OnMouseDown(MouseEventArgs e) { IsMouseDown = true; base.OnMouseDown(e); }
        protected override void OnMouseUp(MouseEventArgs e) { IsMouseDown = false; base.OnMouseUp(e); }

        public BrushInfo BackgroundColor
        {
            get { return _background; }
            set { _background = value; Invalidate(); }
        }

        /// <summary>With UseVisualStyle off and a BackgroundColor brush, the face is the brush with the text on it.</summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            if (UseVisualStyle || _background == null)
            {
                base.OnPaint(e);
                return;
            }
            _background.Fill(e.Graphics, ClientRectangle);
            Border3DStyle border = BorderStyleAdv == ButtonAdvBorderStyle.Sunken || IsMouseDown ? Border3DStyle.Sunken
                : BorderStyleAdv == ButtonAdvBorderStyle.Etched ? Border3DStyle.Etched : BorderStyleAdv == ButtonAdvBorderStyle.Bump ? Border3DStyle.Bump
                : BorderStyleAdv == ButtonAdvBorderStyle.Flat || BorderStyleAdv == ButtonAdvBorderStyle.RoundedRectangle ? Border3DStyle.Flat : Border3DStyle.Raised;
            if (BorderStyleAdv != ButtonAdvBorderStyle.None)
                ControlPaint.DrawBorder3D(e.Graphics, ClientRectangle, border);
            if (Image != null)
                e.Graphics.DrawImage(Image, 4, (Height - Image.Height) / 2);
            TextRenderer.DrawText(e.Graphics, Text, Font, ClientRectangle, Enabled ? ForeColor : SystemColors.GrayText, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
            if (Focused && ShowFocusCues)
                ControlPaint.DrawFocusRectangle(e.Graphics, Rectangle.Inflate(ClientRectangle, -3, -3));
        }
    }
}
