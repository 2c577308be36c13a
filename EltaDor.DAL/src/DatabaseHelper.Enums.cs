namespace EltaDor.DAL
{
    /// <summary>
    /// The ConnectionState enum is used in several of the ExecuteXXX methods to specify that the 
    /// database connection should either be closed or kept open once the operation is complete.
    /// </summary>
    public enum ConnectionState
    {
        KeepOpen = 0,
        CloseOnExit = 1
    }

    /// <summary>
    /// This enum specifies whether Current Row should be updated or new row should get inserted in the given 
    /// database table
    /// </summary>
    public enum UpdateTableType
    {
        RowInsert = 1,
        RowUpdate = 2
    }
}
