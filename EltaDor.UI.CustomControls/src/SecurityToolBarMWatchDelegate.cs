namespace EltaDor.UI.CustomControls {
    // <summary>
    //Added SecurityToolBarMWatchDelegate for mwatch initialization from security toolbar.
    // </summary>
    public delegate void SecurityToolBarMWatchDelegate(string MWatchName, string portfolio);
}
