// Stands in for Syncfusion.Windows.Forms.ButtonAdv: a WinForms Button that can paint a BrushInfo
// background. Written from what the EltaDor forms set; no vendor code recalled.
using System.Drawing;
using System.Windows.Forms;
using Syncfusion.Drawing;

namespace Syncfusion.Windows.Forms
{
    public enum ButtonAppearance { Classic, Office, Office2007, Office2010, Metro, Office2016 }

    /// <summary>A button; with UseVisualStyle off and a BackgroundColor brush set, the brush fills its face.</summary>
    public class ButtonAdv : Button
    {
        BrushInfo _background;

        public ButtonAppearance Appearance { get; set; }
        public bool UseVisualStyle { get; set; } = true;
        public bool IsBackStageButton { get; set; }

        public BrushInfo BackgroundColor
        {
            get { return _background; }
            set { _background = value; Invalidate(); }
        }

        protected override void OnPaintBackground(PaintEventArgs e)
        {
            base.OnPaintBackground(e);
            if (!UseVisualStyle && _background != null)
                _background.Fill(e.Graphics, ClientRectangle);
        }
    }
}
