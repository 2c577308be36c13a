using System;
using System.Drawing;
using System.Windows.Forms;

namespace EltaDor.CustomControls
{
    /// <summary>
    /// A button showing its colour as a swatch. A click drops down the palette, an "Automatic"
    /// item (the first colour the button was given) and a "More Colors..." item (the colour
    /// dialog); a colour picked there raises Changed.
    /// </summary>
    public class ColorButton : Button
    {
        /// <summary>
        /// Palette offered in the drop-down; SetColor takes an index into it.
        /// </summary>
        private static readonly Color[] _palette =
        {
            Color.Black, Color.Brown, Color.Olive, Color.DarkGreen, Color.Teal, Color.Navy, Color.Indigo, Color.DimGray,
            Color.DarkRed, Color.Orange, Color.DarkKhaki, Color.Green, Color.DarkCyan, Color.Blue, Color.SlateBlue, Color.Gray,
            Color.Red, Color.SandyBrown, Color.YellowGreen, Color.SeaGreen, Color.MediumTurquoise, Color.RoyalBlue, Color.Purple, Color.DarkGray,
            Color.Magenta, Color.Gold, Color.Yellow, Color.Lime, Color.Cyan, Color.DeepSkyBlue, Color.DarkOrchid, Color.Silver,
            Color.Pink, Color.Tan, Color.LightYellow, Color.LightGreen, Color.LightCyan, Color.LightSkyBlue, Color.Lavender, Color.White
        };

        private Color _color = Color.Empty;
        private Color _automaticColor = Color.Empty;

        public event EventHandler Changed;

        public string Automatic { get; set; } = "Automatic";

        public string MoreColors { get; set; } = "More Colors...";

        public Color Color
        {
            get { return _color; }
            set
            {
                if (_automaticColor.IsEmpty)
                    _automaticColor = value;
                _color = value;
                Invalidate();
            }
        }

        /// <summary>
        /// The colour as an ARGB value; SetColor takes it back.
        /// </summary>
        public int ColorIndex
        {
            get { return _color.ToArgb(); }
        }

        /// <summary>
        /// Sets a palette colour by its index, or any other colour by its ARGB value.
        /// </summary>
        public void SetColor(int color)
        {
            Color = color >= 0 && color < _palette.Length ? _palette[color] : Color.FromArgb(color);
        }

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            ContextMenuStrip menu = new ContextMenuStrip();
            menu.Items.Add(Automatic, null, delegate { PickColor(_automaticColor); });
            foreach (Color paletteColor in _palette)
            {
                Bitmap swatch = new Bitmap(16, 16);
                using (Graphics g = Graphics.FromImage(swatch))
                    g.Clear(paletteColor);
                Color picked = paletteColor;
                menu.Items.Add(paletteColor.Name, swatch, delegate { PickColor(picked); });
            }
            menu.Items.Add(MoreColors, null, delegate
            {
                using (ColorDialog dialog = new ColorDialog { Color = _color, FullOpen = true })
                {
                    if (dialog.ShowDialog(this) == DialogResult.OK)
                        PickColor(dialog.Color);
                }
            });
            menu.Closed += delegate { BeginInvoke(new MethodInvoker(menu.Dispose)); };
            menu.Show(this, new Point(0, Height));
        }

        private void PickColor(Color color)
        {
            Color = color;
            if (Changed != null)
                Changed(this, EventArgs.Empty);
        }

        protected override void OnPaint(PaintEventArgs pevent)
        {
            base.OnPaint(pevent);
            Rectangle swatch = new Rectangle(4, 4, Math.Max(0, Width - 8), Math.Max(0, Height - 8));
            using (SolidBrush brush = new SolidBrush(_color))
                pevent.Graphics.FillRectangle(brush, swatch);
            pevent.Graphics.DrawRectangle(SystemPens.ControlDark, swatch);
        }
    }
}
