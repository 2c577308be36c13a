namespace EltaDor.UI.Controllers
{
    /// <summary>
    /// Increment process bar
    /// </summary>
    public delegate void IncrementProgressBarValue();
}
