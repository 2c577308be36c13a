/*
 * Wraps one ADO.NET connection and one reusable command, built from the configured provider,
 * behind helpers that run text or stored-procedure commands and return a row count, a scalar, a
 * reader, a DataSet or a DataTable. Callers add parameters with AddParameter or AddParameterFP,
 * then call one Execute method, which sets the shared command's text and type and clears its
 * parameter list once it finishes, so parameters must be added again before each call. A Closed
 * connection is opened on demand, and after most calls it is closed again when the caller passes
 * CloseOnExit or the KeepOpenMySQLConnection setting is true. The connection and command are
 * instance fields reused by every call, so one instance runs one command at a time.
 */
using System;
using System.Linq;
using System.Text.RegularExpressions;
using System.Data;
using System.Data.Common;
using EltaDor.Utility;
using EltaDor.Utility.Logging;

namespace EltaDor.DAL 
{
  /// <summary>
  /// Implements IDisposable because it owns the connection and command created in the constructor,
  /// and Dispose releases both.
  /// </summary>
  public class DatabaseHelper : IDisposable
  {
    /// <summary>
    /// Set from ConfigurationService.MySqlConnectionString when the provider is MySQL, and stays
    /// null otherwise.
    /// </summary>
    private string _connectionString;
    /// <summary>
    /// The single connection used by every Execute method and by GetTableSchema.
    /// </summary>
    private DbConnection _objConnection;
    /// <summary>
    /// Reused command: each Execute call overwrites CommandText and CommandType, so parameters
    /// added beforehand go with whichever query runs next.
    /// </summary>
    private DbCommand _objCommand;
    /// <summary>
    /// Creates the provider-specific parameters, adapters and commands used throughout the class.
    /// </summary>
    private DbProviderFactory _objFactory;
    /// <summary>
    /// Provider name read from configuration; AddParameter and AddParameterFP branch on it to
    /// decide how parameter names are shaped.
    /// </summary>
    private string connectionStringKey = string.Empty;

      #region Constructor
      public DatabaseHelper()
      {
          try
          {
              connectionStringKey = ConfigurationService.DataBaseProvider;            
                  // Only the "MySQL" value builds the factory, connection and command; any other
                  // value leaves all three null.
                  switch (connectionStringKey)
                  {
                      case "MySQL":
                          _objFactory = MySql.Data.MySqlClient.MySqlClientFactory.Instance;
                          _connectionString = ConfigurationService.MySqlConnectionString;
                          _objConnection = _objFactory.CreateConnection();
                          _objCommand = _objFactory.CreateCommand();
                          _objConnection.ConnectionString = _connectionString;
                          _objCommand.Connection = _objConnection;
                          //Open the database connectivity for MySQL after instantiate the constructor
                          try
                          {

                              // A failure to open here is swallowed so construction still
                              // completes, and the Execute methods open a Closed connection again
                              // before use.
                              if (_objConnection.State == System.Data.ConnectionState.Closed)
                              {
                                  _objConnection.Open();
                              }
                          }
                          catch
                          {

                          }
                          break;
                  }
              
          }
          catch (Exception ex)
          {
              // Setup failures are logged rather than thrown, so the constructor always returns an
              // instance, possibly with null fields.
              ErrorLogger.Errorlog("DatabaseHelper:" + ex.Message);
          }
      }
      #endregion
      #region IsConnectionOpen
      /// <summary>
      /// Opens the connection if it is Closed and reports its state, and an open failure propagates
      /// to the caller. If the connection is connecting, executing or fetching, it waits one second
      /// once and returns the state read after that wait, which may still be busy.
      /// </summary>
      public System.Data.ConnectionState IsConnectionOpen()
      {
          try
          {
              if (_objConnection.State == System.Data.ConnectionState.Closed)
              {
                  _objConnection.Open();
              }
          }
          catch
          {
              throw;
          }
          if (_objConnection.State != System.Data.ConnectionState.Open)
          {
              if (_objConnection.State == System.Data.ConnectionState.Connecting || _objConnection.State == System.Data.ConnectionState.Executing || _objConnection.State == System.Data.ConnectionState.Fetching)
              {
                  System.Threading.Thread.Sleep(1000);
              }
            
          }
          return _objConnection.State;
      }
      #endregion
      #region AddParameter
      public int AddParameter(string name, object value)
      {
          DbParameter objParameter = _objFactory.CreateParameter();
          objParameter.ParameterName = name;
          objParameter.Value = value;
          switch (connectionStringKey)
          {
              case "MySQL":
                  _objCommand.Parameters.Add(objParameter);
                  break;

              case "SQLExpress":
                  _objCommand.Parameters.Add(objParameter);
                  break;
          }
          return 1;
      }
      #endregion
      #region AddParameterFP
      
      /// <summary>
      /// Variant that reshapes names for MySQL only, while SQLExpress names are kept exactly as
      /// given.
      /// </summary>
      public int AddParameterFP(string name, object value)
      {
          switch (connectionStringKey)
          {
              case "SQLExpress":
                  {
                      DbParameter objParameter = _objFactory.CreateParameter();
                      objParameter.ParameterName = name;
                      objParameter.Value = value;
                      _objCommand.Parameters.Add(objParameter);
                      break;
                  }


              case "MySQL":
                  {
                      DbParameter objParameter = _objFactory.CreateParameter();
                      // Replace changes every "@", not just the first: "@UserId" becomes
                      // "P_UserId", and a name without a leading "@" is left alone.
                      if (name.StartsWith("@"))
                      {
                        name = name.Replace("@", "P_");
                      }
                      objParameter.ParameterName = name;
                      objParameter.Value = value;
                      _objCommand.Parameters.Add(objParameter);
                      break;

                  }
          }
          return 1;
      }
      #endregion
      /// <summary>
      /// Adds a caller-built parameter, which lets the caller set its direction, type or size; it
      /// is cleared with the others after the next Execute call.
      /// </summary>
      public int AddParameter(DbParameter parameter)
      {
          _objCommand.Parameters.Add(parameter);
          return 1;
      }

      #region ExecuteNonQuery
      /// <summary>
      /// The shorthand overloads default to CommandType.Text and ConnectionState.KeepOpen and all
      /// route to the full overload below.
      /// </summary>
      public int ExecuteNonQuery(string query)
      {
          return ExecuteNonQuery(query, System.Data.CommandType.Text, ConnectionState.KeepOpen);
      }
      public int ExecuteNonQuery(string query, System.Data.CommandType commandtype)
      {
          return ExecuteNonQuery(query, commandtype, ConnectionState.KeepOpen);
          
      }
      public int ExecuteNonQuery(string query, ConnectionState connectionstate)
      {
          return ExecuteNonQuery(query, System.Data.CommandType.Text, connectionstate);
      }

      public int ExecuteNonQuery(string query, ConnectionState connectionstate, bool retainParameters)
      {
          return ExecuteNonQuery(query, System.Data.CommandType.Text, connectionstate);
      }

      /// <summary>
      /// Returns the provider's affected-row count, or 0 when execution fails, so 0 alone does not
      /// distinguish a failure from a statement that changed no rows.
      /// </summary>
      public int ExecuteNonQuery(string query, System.Data.CommandType commandtype, ConnectionState connectionstate)
      {
          _objCommand.CommandText = query;
          _objCommand.CommandType = commandtype;

          string name = string.Empty;
          int result = 0;

          try
          {
              // A connection left Open by an earlier KeepOpen call is reused as it is.
              if (_objConnection.State == System.Data.ConnectionState.Closed)
              {
                  // An open failure is outside the inner catch, so it reaches the caller after the
                  // finally block has run.
                  _objConnection.Open();
              }
              try
              {
                  name = _objConnection.State.ToString();

                  result = _objCommand.ExecuteNonQuery();
              }
              catch (Exception ex)
              {
                  //Logger Mechanism: Log error messages specific to this function.
                  EltaDor.Utility.Logging.ErrorLogger.Errorlog("ExecuteNonQuery_" + query + ":" + ex.Message);
                  result = 0;
                  
              }
          }
          finally
          {
              // Parameters are cleared even after a failure so they do not carry over to the next
              // query on this shared command.
              _objCommand.Parameters.Clear();
              // With CloseOnExit the connection is closed; with KeepOpen it is still closed when
              // KeepOpenMySQLConnection is true, so KeepOpen keeps the connection only while that
              // setting is false.
              if (connectionstate == ConnectionState.CloseOnExit)
              {
                  if (_objConnection.State == System.Data.ConnectionState.Open)
                  {
                      _objConnection.Close();
                  }
              }
              else if (ConfigurationService.KeepOpenMySQLConnection == true)
              {
                  if (_objConnection.State == System.Data.ConnectionState.Open)
                  {
                      _objConnection.Close();
                  }
              }
          }
          return result;
      }
      #endregion
      #region ExecuteScalar
      public object ExecuteScalar(string query)
      {
          return ExecuteScalar(query, System.Data.CommandType.Text, ConnectionState.KeepOpen);
      }
      public object ExecuteScalar(string query, System.Data.CommandType commandtype)
      {
          return ExecuteScalar(query, commandtype, ConnectionState.KeepOpen);
      }
      public object ExecuteScalar(string query, ConnectionState connectionstate)
      {
          return ExecuteScalar(query, System.Data.CommandType.Text, connectionstate);
      }
      /// <summary>
      /// Returns the first column of the first row, or null after any failure, including an open
      /// failure; the query text and the error are logged.
      /// </summary>
      public object ExecuteScalar(string query, System.Data.CommandType commandtype, ConnectionState connectionstate)
      {
          _objCommand.CommandText = query;
          _objCommand.CommandType = commandtype;

          try
          {
              if (_objConnection.State == System.Data.ConnectionState.Closed)
              {
                  _objConnection.Open();
              }
              return _objCommand.ExecuteScalar();
              
          }
          catch (Exception ex)
          {
              //Logger Mechanism: Log error messages specific to this function.
              EltaDor.Utility.Logging.ErrorLogger.Errorlog("ExecuteScalar_" + query + ":" + ex.Message);
              return null;
          }
          finally
          {
              // Runs after the scalar has already been read, so closing the connection here cannot
              // affect the returned value.
              _objCommand.Parameters.Clear();
              if (connectionstate == ConnectionState.CloseOnExit)
              {
                  if (_objConnection.State == System.Data.ConnectionState.Open)
                  {
                      _objConnection.Close();
                  }
              }
              else if (ConfigurationService.KeepOpenMySQLConnection == true)
              {
                  if (_objConnection.State == System.Data.ConnectionState.Open)
                  {
                      _objConnection.Close();
                  }
              }
          }
      }
      #endregion
      #region ExecuteReader
      public DbDataReader ExecuteReader(string query)
      {
          return ExecuteReader(query, System.Data.CommandType.Text, ConnectionState.KeepOpen);
      }
      public DbDataReader ExecuteReader(string query, System.Data.CommandType commandtype)
      {
          return ExecuteReader(query, commandtype, ConnectionState.KeepOpen);
      }
      public DbDataReader ExecuteReader(string query, ConnectionState connectionstate)
      {
          return ExecuteReader(query, System.Data.CommandType.Text, connectionstate);
      }
      /// <summary>
      /// Nothing is caught here, so open and execution errors reach the caller. With CloseOnExit
      /// the reader owns the connection and closes it when the reader is closed; with KeepOpen the
      /// connection stays open, and the KeepOpenMySQLConnection setting is not consulted.
      /// </summary>
      public DbDataReader ExecuteReader(string query, System.Data.CommandType commandtype, ConnectionState connectionstate)
      {
          _objCommand.CommandText = query;
          _objCommand.CommandType = commandtype;

          try
          {
              if (_objConnection.State == System.Data.ConnectionState.Closed)
              {
                  _objConnection.Open();
              }
              {
                  if (connectionstate == ConnectionState.CloseOnExit)
                  {
                      return _objCommand.ExecuteReader(CommandBehavior.CloseConnection);
                  }
                  else
                  {
                      return _objCommand.ExecuteReader();
                  }
              }
          }
          finally
          {
              // The reader stays open on the shared connection after this returns, so the caller
              // has to close it before this instance runs another command.
              _objCommand.Parameters.Clear();
          }

      }
      #endregion

      #region ExecuteDataSet
      /// <summary>
      /// Resolves to the overload taking ConnectionState and then sourceName, with an empty
      /// sourceName, so the result tables get the adapter's default names.
      /// </summary>
      public DataSet ExecuteDataSet( string query)
      {
          return ExecuteDataSet( query, CommandType.Text, ConnectionState.KeepOpen, string.Empty);
      }
      #endregion
      #region ExecuteDataTable
      /// <summary>
      /// Resolves to the retrying DataTable overload with an empty sourceName.
      /// </summary>
      public DataTable ExecuteDataTable(string query)
      {
          return ExecuteDataTable(query, CommandType.Text, ConnectionState.KeepOpen, string.Empty);
      }
      #endregion

      public DataSet ExecuteDataSet(string query, CommandType commandtype)
      {
          return ExecuteDataSet(query, commandtype, ConnectionState.KeepOpen, string.Empty);
      }
      public DataSet ExecuteDataSet( string query, ConnectionState connectionstate)
      {
          return ExecuteDataSet(query, System.Data.CommandType.Text, connectionstate, string.Empty);
      }


      /// <summary>
      /// Fills a DataSet and renames its result tables from a comma-separated list. For example,
      /// "Orders,Items" maps Table to Orders and Table1 to Items, the default names the adapter
      /// gives to successive result sets. Failures are logged, and the DataSet is returned as far
      /// as it was filled, possibly empty.
      /// </summary>
      public DataSet ExecuteDataSet(string query, System.Data.CommandType commandtype, string TableColumnMapping, ConnectionState connectionstate)
      {
          DbDataAdapter objDbAdapter = _objFactory.CreateDataAdapter();
          _objCommand.CommandText = query;
          _objCommand.CommandType = commandtype;

          // There is no explicit Open here: Fill opens a closed connection itself and closes it
          // afterwards, and it leaves an already open connection open.
          objDbAdapter.SelectCommand = _objCommand;

          DataSet ds = new DataSet();

          // Splitting an empty string gives one empty element, but the mapping loop below runs
          // only for a non-blank list.
          string[] arrTableName = (TableColumnMapping ?? string.Empty).Split(',');

          try
          {
              if (TableColumnMapping != null && TableColumnMapping.Trim().Length > 0)
              {
                  for (int index = 0; index < arrTableName.Length; index++)
                  {
                      if (index == 0)
                      {
                          objDbAdapter.TableMappings.Add("Table", arrTableName[0]);
                      }
                      else
                      {
                          objDbAdapter.TableMappings.Add("Table" + index.ToString(), arrTableName[index]);
                      }
                  }

                  objDbAdapter.Fill(ds);
              }
              else
              {
                  objDbAdapter.Fill(ds);
              }
          }
          catch (Exception ex)
          {
              //Logger Mechanism: Log error messages specific to this function.
              EltaDor.Utility.Logging.ErrorLogger.Errorlog("ExecuteDataSet_" + query + ":" + ex.Message);

          }
          finally
          {
              _objCommand.Parameters.Clear();
              if (connectionstate == ConnectionState.CloseOnExit)
              {
                  if (_objConnection.State == System.Data.ConnectionState.Open)
                      _objConnection.Close();
              }
              else if (ConfigurationService.KeepOpenMySQLConnection == true)
              {
                  if (_objConnection.State == System.Data.ConnectionState.Open)
                  {
                      _objConnection.Close();
                  }
              }
          }
          return ds;
      }
      /// <summary>
      /// Fills a single DataTable, retrying while the error reports a locked database; any other
      /// failure is logged, and the table is returned as far as it was filled.
      /// </summary>
      public DataTable ExecuteDataTable(string query, System.Data.CommandType commandtype, ConnectionState connectionstate, string sourceName)
      {

          DbDataAdapter objDbAdapter = _objFactory.CreateDataAdapter();
          _objCommand.CommandText = query;
          _objCommand.CommandType = commandtype;

          objDbAdapter.SelectCommand = _objCommand;

          DataTable dt = new DataTable();
          // A pass normally ends at the break below. Only the locked-database catch skips that
          // break with continue, and the finally block still runs before the next attempt.
          while (true)
          {
              bool locked = false;
              try
              {
                  if (sourceName != null && sourceName.Trim().Length > 0)
                  {

                      objDbAdapter.Fill(dt);
                  }
                  else
                  {
                      objDbAdapter.Fill(dt);
                  }
              }
              catch (Exception ex)
              {
                  // The lock is detected by matching the message text, and retries start at once
                  // with no delay between attempts.
                  if (ex.Message.Contains("database is locked"))
                  {
                      locked = true;
                      continue;
                  }
                  //Logger Mechanism: Log error messages specific to this function.
                  EltaDor.Utility.Logging.ErrorLogger.Errorlog("ExecuteDataTable_" + query + ":" + ex.Message);
              }
              finally
              {
                  // Runs on every attempt. The parameters are kept for a retry, and the
                  // connection may be closed between attempts.
                  if (!locked)
                      _objCommand.Parameters.Clear();
                  if (connectionstate == ConnectionState.CloseOnExit)
                  {
                      if (_objConnection.State == System.Data.ConnectionState.Open)
                          _objConnection.Close();
                  }
                  else if (ConfigurationService.KeepOpenMySQLConnection == true)
                  {
                      if (_objConnection.State == System.Data.ConnectionState.Open)
                      {
                          _objConnection.Close();
                      }
                  }
              }
              break;
          }
          return dt;
      }
      /// <summary>
      /// Works like ExecuteDataTable but fills a DataSet, using the same lock-retry loop.
      /// </summary>
      public DataSet ExecuteDataSet(string query, System.Data.CommandType commandtype, ConnectionState connectionstate, string sourceName)
      {

          DbDataAdapter objDbAdapter = _objFactory.CreateDataAdapter();
          _objCommand.CommandText = query;
          _objCommand.CommandType = commandtype;

          objDbAdapter.SelectCommand = _objCommand;

          DataSet ds = new DataSet();
          while (true)
          {
              bool locked = false;
              try
              {
                  // A non-blank sourceName becomes the name of the first filled table; otherwise
                  // the adapter's default name Table is used.
                  if (sourceName != null && sourceName.Trim().Length > 0)
                  {
                      
                      objDbAdapter.Fill(ds, sourceName);
                  }
                  else
                  {
                      objDbAdapter.Fill(ds);
                  }
              }
              catch (Exception ex)
              {
                  // Same immediate and unlimited retry rule as ExecuteDataTable, with the
                  // parameters kept for the retry.
                  if (ex.Message.Contains("database is locked"))
                  {
                      locked = true;
                      continue;
                  }
                  //Logger Mechanism: Log error messages specific to this function.
                  EltaDor.Utility.Logging.ErrorLogger.Errorlog("ExecuteDataSet_" + query + ":" + ex.Message);

              }
              finally
              {
                  if (!locked)
                      _objCommand.Parameters.Clear();
                  if (connectionstate == ConnectionState.CloseOnExit)
                  {
                      if (_objConnection.State == System.Data.ConnectionState.Open)
                          _objConnection.Close();
                  }
                  else if (ConfigurationService.KeepOpenMySQLConnection == true)
                  {
                      if (_objConnection.State == System.Data.ConnectionState.Open)
                      {
                          _objConnection.Close();
                      }
                  }
              }
              break;

          }
          return ds;
      }

      /// <summary>
      /// Paged fill: it skips startRec rows and keeps at most maxRec in a table named sourceName.
      /// For example, startRec 20 and maxRec 10 give rows 21 to 30, and a maxRec of 0 keeps all
      /// remaining rows.
      /// </summary>
      public DataSet ExecuteDataSet(string query, System.Data.CommandType commandtype, ConnectionState connectionstate, int startRec, int maxRec, string sourceName)
      {

          DbDataAdapter objDbAdapter = _objFactory.CreateDataAdapter();
          _objCommand.CommandText = query;
          _objCommand.CommandType = commandtype;
          objDbAdapter.SelectCommand = _objCommand;

          DataSet ds = new DataSet();
          try
          {
              // If either value is negative, nothing is filled and an empty DataSet is returned,
              // with parameters still cleared and the connection closed as in the other fills.
              if (startRec >= 0 && maxRec >= 0)
              {
                  objDbAdapter.Fill(ds, startRec, maxRec, sourceName);
              }


          }
          catch (Exception ex)
          {
              //Logger Mechanism: Log error messages specific to this function.
              EltaDor.Utility.Logging.ErrorLogger.Errorlog("ExecuteDataSet_" + query + ":" + ex.Message);

          }
          finally
          {
              _objCommand.Parameters.Clear();
              if (connectionstate == ConnectionState.CloseOnExit)
              {
                  if (_objConnection.State == System.Data.ConnectionState.Open)
                      _objConnection.Close();
              }
              else if (ConfigurationService.KeepOpenMySQLConnection == true)
              {
                  if (_objConnection.State == System.Data.ConnectionState.Open)
                  {
                      _objConnection.Close();
                  }
              }
          }
          return ds;
      }


      #region Dispose
      /// <summary>
      /// Closes and releases the connection and the command
      /// </summary>
      public void Dispose()
      {
          // Nulling each field makes a second Dispose call do nothing, but any Execute call after
          // Dispose finds the fields null.
          if (_objConnection != null)
          {
              _objConnection.Close();
              _objConnection.Dispose();
              _objConnection = null;
          }

          if (_objCommand != null)
          {
              _objCommand.Dispose();
              _objCommand = null;
          }

          if (_objFactory != null)
          {
              _objFactory = null;
          }

          GC.SuppressFinalize(true);
      }
      #endregion

      /// <summary>
      /// Get table schema
      /// </summary>
      /// <returns>Datatable</returns>
      public DataTable GetTableSchema(string tabelName)
      {
          // Returns column metadata without rows, or null when the name is empty, fails the
          // pattern check or the schema read throws.
          DataTable dtSchema = new DataTable();

          if (!string.IsNullOrEmpty(tabelName))
          {
              try
              {
                  // The name is joined into the SQL text, so it must be a plain identifier or a
                  // backtick-quoted one, qualified at most once with a dot: "shop.orders" and
                  // "`order items`" pass, while "orders;" and "a.b.c" are rejected.
                  if (!Regex.IsMatch(tabelName, @"^(`[^`]+`|[A-Za-z0-9_$]+)(\.(`[^`]+`|[A-Za-z0-9_$]+))?$"))
                  {
                      EltaDor.Utility.Logging.ErrorLogger.Errorlog("GetTableSchema:Invalid table name");
                      return null;
                  }
                  string cmd = "select * from " + tabelName;
                  DbDataAdapter adapter = _objFactory.CreateDataAdapter();
                  // A separate command leaves the shared command's text and parameters untouched,
                  // though it still uses the shared connection.
                  DbCommand selectCommand = _objFactory.CreateCommand();
                  selectCommand.CommandText = cmd;
                  selectCommand.CommandType = CommandType.Text;
                  selectCommand.Connection = _objConnection;
                  adapter.SelectCommand = selectCommand;

                  //Schema is an array of rows; each row consists of a collection of columns 
                  dtSchema = new DataTable(tabelName);
                  // FillSchema reads only the column definitions, so no rows are loaded, and
                  // SchemaType.Source keeps the column names as the database returns them,
                  // ignoring adapter table mappings.
                  adapter.FillSchema(dtSchema, SchemaType.Source);
                  return dtSchema;
              }
              catch (Exception ex)
              {
                  //Logger Mechanism: Log error messages specific to this function.
                  EltaDor.Utility.Logging.ErrorLogger.Errorlog("GetTableSchema:" + ex.Message);
              }
          }
          return null;
      }
  }
}
