namespace EltaDor.CustomControls
{
    /// <summary>
    /// Sets the Row Of iGrid.
    /// </summary>
    public delegate void RefreshGridControl(int rowIndex,bool fullGrid,bool selectRow);
}
