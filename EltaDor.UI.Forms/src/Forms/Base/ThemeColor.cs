namespace EltaDor.UI.Forms.Base
{
    /// <summary>
    /// The ribbon colour the user picks from the theme menu, kept as ThemeColorValue (MainForm_Load
    /// reads 0 as Silver, 1 as Blue, 2 as Black and 3, the default, as Silver again).
    /// </summary>
    public enum ThemeColor
    {
        Silver = 0,
        blue = 1,
        Black = 2,
        Metallic = 3
    }
}
