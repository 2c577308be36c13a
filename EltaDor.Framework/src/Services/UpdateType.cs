namespace EltaDor.Framework.Services
{
    /// <summary>
    /// Kind of change applied to a row; None is zero and so is the default value.
    /// </summary>
    public enum UpdateType
    {
        None = 0,
        RowInsert = 1,
        RowUpdate = 2,
        /// <summary>
        /// FreshInsert and DFCRowUpdate are separate from RowInsert and RowUpdate so handlers can
        /// treat them differently.
        /// </summary>
        FreshInsert = 3,
        DFCRowUpdate = 4,
        RowDelete = 5,
        // Server scrip alerts written to the alert log.
        InsertAlwaysOnHistory,
        // Every row of the view, reloaded as after a reset.
        All
    }
}
