namespace EltaDor.UI.CustomControls
{
    // Event Handler For AttachDetach Click Activities
    public delegate void AttachDetachClick(bool Attach);

    /// <summary>
    /// Event Handler For Maximize Click Activities
    /// </summary>
    public delegate void MaximizeClick();

    /// <summary>
    /// Opens the Net Position Report.
    /// </summary>
    public delegate void OpenNetPositionReport();


}
