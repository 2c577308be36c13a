namespace EltaDor.UI.Controllers
{
    /// <summary>
    /// Display messages.
    /// </summary>
    /// <param name="message">message</param>
    /// <param name="showInMessageBox">show in message box</param>
    /// <param name="isOrderTypeMessage">order type message</param>
    public delegate void DisplayMessageDelegate(string message, bool showInMessageBox, bool isOrderTypeMessage);

    /// <summary>
    /// Sets the progress bar maximum value
    /// </summary>
    /// <param name="maxValue">max value</param>
    public delegate void SetPrograssBarMaximumValue(int maxValue);
}
