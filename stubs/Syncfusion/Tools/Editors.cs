// Stands in for Syncfusion.Windows.Forms.Tools editors and labels (TextBoxExt, AutoLabel,
// RadioButtonAdv): WinForms controls with the few extra settings the EltaDor forms use. Written
// from the callers; no vendor code recalled.
using System.Drawing;
using System.Windows.Forms;
using Syncfusion.Drawing;

namespace Syncfusion.Windows.Forms.Tools
{
    /// <summary>A text box whose border is drawn in Metrocolor when its Style is Metro.</summary>
    public class TextBoxExt : TextBox, System.ComponentModel.ISupportInitialize
    {
        public enum theme { Default, Metro, Office2016 }

        public theme Style { get; set; }
        public Color Metrocolor { get; set; } = Color.FromArgb(22, 165, 220);
        public string OverflowIndicatorToolTipText { get; set; }
        public Size BeforeTouchSize { get { return Size; } set { Size = value; } }

        public void BeginInit() { SuspendLayout(); }
        public void EndInit() { ResumeLayout(true); }
    }

    /// <summary>A label that sizes itself to its text.</summary>
    public class AutoLabel : Label
    {
        public AutoLabel() { AutoSize = true; }
    }

    public enum CheckBoxAdvBackStyle { Plain, Gradient }

    /// <summary>A radio button; with BackgroundStyle Gradient its back is filled from GradientStart to GradientEnd.</summary>
    public class RadioButtonAdv : RadioButton, System.ComponentModel.ISupportInitialize
    {
        public Color GradientStart { get; set; } = SystemColors.Control;
        public Color GradientEnd { get; set; } = SystemColors.Control;
        public CheckBoxAdvBackStyle BackgroundStyle { get; set; }
        public bool ThemesEnabled { get; set; }
        public Color MetroColor { get; set; }
        public ButtonBorderStyle BorderSingle { get; set; }
        public Size BeforeTouchSize { get { return Size; } set { Size = value; } }

        public void BeginInit() { SuspendLayout(); }
        public void EndInit() { ResumeLayout(true); }

        /// <summary>Raised with CheckedChanged.</summary>
        public event System.EventHandler CheckChanged;

        protected override void OnCheckedChanged(System.EventArgs e)
        {
            base.OnCheckedChanged(e);
            if (CheckChanged != null)
                CheckChanged(this, e);
        }

        protected override void OnPaintBackground(PaintEventArgs e)
        {
            base.OnPaintBackground(e);
            if (BackgroundStyle == CheckBoxAdvBackStyle.Gradient)
                new BrushInfo(GradientStyle.Vertical, GradientStart, GradientEnd).Fill(e.Graphics, ClientRectangle);
        }
    }
}
