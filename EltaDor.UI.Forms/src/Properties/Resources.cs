namespace EltaDor.UI.Properties
{
    using System.Drawing;

    /// <summary>
    /// The images the forms take from the project resources. The picture files are not in the
    /// tree, so each is a plain placeholder drawn here: the ticker trend marks are shapes the
    /// ticker recolours (an arrow up or down, a bar for no change).
    /// </summary>
    internal static class Resources
    {
        internal static Bitmap TickerIconUp
        {
            get { return Shape(new Point[] { new Point(0, 12), new Point(6, 2), new Point(12, 12) }); }
        }

        internal static Bitmap TickerIconDown1
        {
            get { return Shape(new Point[] { new Point(0, 2), new Point(6, 12), new Point(12, 2) }); }
        }

        internal static Bitmap TickerTradeIconUp
        {
            get { return TickerIconUp; }
        }

        internal static Bitmap TickerNoTrendImage
        {
            get { return Shape(new Point[] { new Point(0, 5), new Point(12, 5), new Point(12, 9), new Point(0, 9) }); }
        }

        internal static Bitmap open1
        {
            get { return Blank(); }
        }

        internal static Bitmap refreshimg
        {
            get { return Blank(); }
        }

        internal static Bitmap save
        {
            get { return Blank(); }
        }

        internal static Bitmap print
        {
            get { return Blank(); }
        }

        internal static Bitmap App
        {
            get { return Blank(); }
        }

        internal static Bitmap Cross_Hair
        {
            get { return Blank(); }
        }

        internal static Bitmap Horizontal_Line
        {
            get { return Blank(); }
        }

        internal static Bitmap ABC
        {
            get { return Blank(); }
        }

        internal static Bitmap TrendLine
        {
            get { return Blank(); }
        }

        internal static Bitmap Rectangle
        {
            get { return Blank(); }
        }

        internal static Bitmap Ellipse
        {
            get { return Blank(); }
        }

        internal static Bitmap Fibonacci_Fan
        {
            get { return Blank(); }
        }

        internal static Bitmap Fibonacci_Arc
        {
            get { return Blank(); }
        }

        internal static Bitmap Gann_Fan
        {
            get { return Blank(); }
        }

        internal static Bitmap Fibonacci_Retracement
        {
            get { return Blank(); }
        }

        internal static Bitmap Fibonacci_Timezone
        {
            get { return Blank(); }
        }

        internal static Bitmap Tironne_Level
        {
            get { return Blank(); }
        }

        internal static Bitmap Quandrant_Lines
        {
            get { return Blank(); }
        }

        internal static Bitmap Raff_Regression
        {
            get { return Blank(); }
        }

        internal static Bitmap Error_Channels
        {
            get { return Blank(); }
        }

        internal static Bitmap Speed_Fibonacci_Lines
        {
            get { return Blank(); }
        }

        internal static Bitmap ChannelLine
        {
            get { return Blank(); }
        }

        /// <summary>
        /// A blank 16 by 16 toolbar picture, for the chart toolbar images not in the tree.
        /// </summary>
        private static Bitmap Blank()
        {
            return new Bitmap(16, 16);
        }

        /// <summary>
        /// A 13 by 14 picture with the given outline filled in black on a clear ground.
        /// </summary>
        private static Bitmap Shape(Point[] outline)
        {
            Bitmap bitmap = new Bitmap(13, 14);
            using (Graphics graphics = Graphics.FromImage(bitmap))
            {
                graphics.FillPolygon(Brushes.Black, outline);
            }
            return bitmap;
        }
    }
}
