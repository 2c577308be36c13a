/*
 * Contract for a ticker control that receives its items as images through AddTickerItem and begins
 * running with TimerStart. It exposes font, foreground color and height. For each of the four
 * trend states, down, none, up and up-trade, it gives a read-only image and ImageAttributes, and
 * for all but down-trend a settable color. DownTrendRectY gives a float vertical position.
 */
namespace EltaDor.Framework.Interfaces
{
    using System.Drawing;
    using System.Drawing.Imaging;

    public interface ITicker
    {
        void AddTickerItem(Image TickImage);
        void TimerStart();
        float DownTrendRectY { get; }
        Font Font { get; set; }
        Color ForeColor { get; set; }
        int Height { get; }
        Image DownTrendImage { get; }
        Color DownTrendImageColor { get; set; }
        Color NoTrendImageColor { get; set; }
        Image NoTrendImage { get; }
        Color UpTrendImageColor { get; set; }
        Image UpTrendImage { get; }
        Color UpTrendTradeImageColor { get; set; }
        Image UpTrendTradeImage { get; }
        ImageAttributes IaDownTrend { get; }
        ImageAttributes IaNoTrend { get; }
        ImageAttributes IaUpTrend { get; }
        ImageAttributes IaUpTradeTrend { get; }
    }
}
