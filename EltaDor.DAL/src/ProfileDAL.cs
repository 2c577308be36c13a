/*
 * Reads and writes rows of the ColumnProfile table, keyed by Name and Type. Data holds a stored
 * profile and IsDefault holds the text form of a bool. A few other methods touch side tables or
 * run SQL text that the caller supplies. Every method goes through the one DatabaseHelper made in
 * the constructor: it adds its named parameters to the helper and then runs one command.
 * SaveProfile is the shared write path: it reads with LoadProfile, then calls either UpdateProfile
 * or InsertProfile, and Dispose releases the helper.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;

namespace EltaDor.DAL
{
    public class ProfileDAL : IDisposable
    {
        #region Local Field

        /// <summary>
        /// The one helper used by every method. Each method adds the parameters its query needs
        /// just before running it, so the calls within a method must stay in that order. The field
        /// is null after Dispose, so no method may be called then.
        /// </summary>
        private DatabaseHelper _dbHelper;

        // To detect redundant calls
        private bool _disposed;

        #endregion

        #region Constructor

        /// <summary>
        /// Constructor Initialize the pointer variable.
        /// </summary>
        public ProfileDAL()
        {
            _dbHelper = new DatabaseHelper();
        }

        #endregion

        #region Public

        /// <summary>
        /// Returns the Data text of every row of this Type except the three fixed-name slots, which
        /// the GetX/SaveX methods below use. If no row matches, the result is an empty list, not
        /// null.
        /// </summary>
        public ArrayList GetColumnProfiles(string type)
        {
            DbDataReader dataReader = null;
            ArrayList profiles = new ArrayList();
            // The three excluded Names match the literals passed to SaveProfile by
            // SaveDefaultColumnProfile, SaveViewColumnProfile and SaveLastUsedColumnProfile. That
            // keeps those slots out of the list shown to the user.
            string selectCommand = @"Select Data from ColumnProfile where (ColumnProfile.Name <> 
                                'DefaultColumnProfile' and ColumnProfile.Name <> 
                                'ViewColumnProfile' and ColumnProfile.Name <> 'LastUsedColumnProfile') and ColumnProfile.Type = @Type";
            _dbHelper.AddParameter("@Type", type);
            try
            {
                dataReader = _dbHelper.ExecuteReader(selectCommand, CommandType.Text);
                if (dataReader != null)
                {
                    while (dataReader.Read())
                    {
                        profiles.Add(dataReader["Data"].ToString());
                    }
                    dataReader.Close();
                }
                return profiles;
            }
            finally
            {
                // Runs on both the normal path and when ExecuteReader or Read throws. The reader
                // is therefore released even when the loop does not finish; on the normal path it
                // has already been closed.
                if (dataReader != null)
                {
                    dataReader.Dispose();
                }
            }
        }

        /// <summary>
        /// Returns the Data of a row of this Type whose IsDefault text is 'True'. That literal
        /// matches bool.ToString() for true, which is how UpdateProfile and InsertProfile write the
        /// column. If several rows qualify, the scalar takes the first column of the first row
        /// returned.
        /// </summary>
        public string GetDefaultProfile(string type)
        {
            string selectCommand = "Select Data from ColumnProfile where ColumnProfile.IsDefault = 'True' and ColumnProfile.Type = @Type ";
            _dbHelper.AddParameter("@Type", type);
            String result = (string)_dbHelper.ExecuteScalar(selectCommand, CommandType.Text);
            return result;
        }

        /// <summary>
        /// Stores under the fixed Name DefaultColumnProfile with IsDefault false. GetColumnProfiles
        /// leaves this slot out.
        /// </summary>
        public int SaveDefaultColumnProfile(string type, string data)
        {
            return SaveProfile("DefaultColumnProfile", type, data, false);
        }
        public int SaveLastUsedColumnProfile(string type, string data)
        {
            return SaveProfile("LastUsedColumnProfile", type, data, false);
        }

        /// <summary>
        /// Reads back the slot written by SaveLastUsedColumnProfile for the same Type.
        /// </summary>
        public string GetLastUsedColumnProfile(string type)
        {
            string selectCommand = @"Select Data from ColumnProfile where ColumnProfile.Name = 
                                'LastUsedColumnProfile' and ColumnProfile.Type = @Type ";
            _dbHelper.AddParameter("@Type", type);
            String result = (string)_dbHelper.ExecuteScalar(selectCommand, CommandType.Text);
            return result;
        }

        public string GetViewColumnProfile(string type)
        {
            string selectCommand = @"Select Data from ColumnProfile where ColumnProfile.Name = 
                                    'ViewColumnProfile' and ColumnProfile.Type = @Type ";
            _dbHelper.AddParameter("@Type", type);
            String result = (string)_dbHelper.ExecuteScalar(selectCommand, CommandType.Text);
            return result;
        }

        /// <summary>
        /// The third argument is not used. This overload saves under the lowercase name
        /// defaultColumnProfile with IsDefault true. That differs in case from the
        /// DefaultColumnProfile slot, so whether the two share a row depends on the database's
        /// string comparison.
        /// </summary>
        public int SaveViewColumnProfile(string type, string data, string isdafaultProfile)
        {
            return SaveProfile("defaultColumnProfile", type, data, true);
        }

        /// <summary>
        /// Stores the slot read back by GetViewColumnProfile, with IsDefault false.
        /// </summary>
        public int SaveViewColumnProfile(string type, string data)
        {
            return SaveProfile("ViewColumnProfile", type, data, false);
        }

        /// <summary>
        /// Returns Name and Data of every row of this Type flagged 'True'. VerifyIsDefaultProfile
        /// reads column 0 as the name and column 1 as the data, so the column order in this select
        /// must stay as it is.
        /// </summary>
        public DataSet LoadIsDefault(string type)
        {
            string strQueryloadIsdefaultProfile = "Select ColumnProfile.Name, ColumnProfile.Data from ColumnProfile where ColumnProfile.IsDefault = 'True' and ColumnProfile.Type = @Type";
            _dbHelper.AddParameter("@Type", type);
            DataSet dsIsdefaultProfile = _dbHelper.ExecuteDataSet(strQueryloadIsdefaultProfile, CommandType.Text);
            return dsIsdefaultProfile;
        }

        /// <summary>
        /// SaveProfile uses this as its existence check and treats a null result as meaning that no
        /// row exists for this Name and Type.
        /// </summary>
        public string LoadProfile(string profileName, string type)
        {
            string selectCommand = "Select Data from ColumnProfile where Name = @Name and Type = @Type ";
            _dbHelper.AddParameter("@Name", profileName);
            _dbHelper.AddParameter("@Type", type);
            String result = (string)_dbHelper.ExecuteScalar(selectCommand, CommandType.Text);
            return result;
        }

        /// <summary>
        /// Clears the default flag for a form. Every row of this Type with IsDefault 'True' is
        /// rewritten with its own Name and Data and with IsDefault false. For example, two flagged
        /// rows lead to two updates and end as 'False'. The return value is the starting 0 in every
        /// case.
        /// </summary>
        public int VerifyIsDefaultProfile(string formName)
        {
            DataSet dsVerifyIsDefaultProfile = new DataSet();
            DataTable dtVerifyIsDefaultProfile = new DataTable();
            string name, data;
            int _status = 0;
            dsVerifyIsDefaultProfile = LoadIsDefault(formName);
            // An empty result skips the loop, so a form with no default row is left untouched.
            if (dsVerifyIsDefaultProfile.Tables[0].Rows.Count > 0)
            {
                dtVerifyIsDefaultProfile = dsVerifyIsDefaultProfile.Tables[0];
                foreach (DataRow dr in dtVerifyIsDefaultProfile.Rows)
                {
                    name = dr[0].ToString();
                    data = dr[1].ToString();
                    UpdateProfile(name, formName, data, false);
                }
            }
            return _status;
        }

        /// <summary>
        /// Updates or inserts a row based on a read done first. A row is updated whenever it is
        /// found, even if its Data is empty, and inserted only when none exists. The method
        /// always returns 0, whatever the row counts were.
        /// </summary>
        public int SaveProfile(string profileName, string type, string data, bool IsDefault)
        {
            string dtResult;
            int _status = 0;

            dtResult = LoadProfile(profileName, type);
            if (dtResult != null)
            {
                UpdateProfile(profileName, type, data, IsDefault);
            }
            else
            {
                InsertProfile(profileName, type, data, IsDefault);
            }
            return _status;
        }

        /// <summary>
        /// Returns the helper's affected-row result; 0 means no row had this Name and Type.
        /// </summary>
        public int DeleteProfile(string profileName, string type)
        {
            int _status;
            string updateCommand = "Delete From ColumnProfile where Name = @Name and Type = @Type";
            _dbHelper.AddParameter("@Name", profileName);
            _dbHelper.AddParameter("@Type", type);
            _status = _dbHelper.ExecuteNonQuery(updateCommand, CommandType.Text);
            return _status;
        }

        #endregion

        #region Dispose

        /// <summary>
        /// Implement IDisposable.
        /// Do not make this method virtual.
        /// A derived class should not be able to override this method.
        ///  </summary>
        public void Dispose()
        {
            // After this call, _dbHelper is null, so any further call on this object fails when it
            // reaches the helper.
            Dispose(true);
            // Take yourself off the Finalization queue
            // to prevent finalization code for this object
            // from executing a second time.
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Dispose(bool disposing) executes in two distinct scenarios.
        /// If disposing equals true, the method has been called directly
        /// or indirectly by a user's code. Managed and unmanaged resources
        /// can be disposed.
        /// If disposing equals false, the method has been called by the 
        /// runtime from inside the finalizer and you should not reference  
        /// other objects. Only unmanaged resources can be disposed.
        /// </summary>
        /// <param name="disposing"></param>
        private void Dispose(bool disposing)
        {
            // Check to see if Dispose has already been called.
            if (!_disposed)
            {
                // If disposing equals true, dispose all managed 
                // and unmanaged resources.
                if (disposing)
                {
                    // Dispose managed resources.
                    if (_dbHelper != null)
                    {
                        _dbHelper.Dispose();
                        // Setting the field to null, together with the _disposed flag, stops a
                        // second Dispose from disposing the helper again.
                        _dbHelper = null;
                    }

                    // Note disposing has been done.
                    _disposed = true;
                }
            }
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Overwrites Data and IsDefault of the row matching both Name and Type and returns the
        /// affected-row result. The parameters are bound by name, so their order here does not have
        /// to follow the SQL.
        /// </summary>
        private int UpdateProfile(string _profileName, string _type, string _data, bool _isDefault)
        {
            int _status;
            string updateCommand = @"UPDATE ColumnProfile SET  ColumnProfile.Data = @Data , ColumnProfile.IsDefault = @IsDefault WHERE 
                             ColumnProfile.Name = @Name and ColumnProfile.Type = @Type";
            _dbHelper.AddParameter("@Data", _data);
            _dbHelper.AddParameter("@Name", _profileName);
            _dbHelper.AddParameter("@Type", _type);
            // bool.ToString() gives "True" or "False". The selects above compare against the
            // literal 'True', so this text form must stay the same.
            _dbHelper.AddParameter("@IsDefault", _isDefault.ToString());
            _status = _dbHelper.ExecuteNonQuery(updateCommand, CommandType.Text);
            return _status;
        }

        private int InsertProfile(string _profileName, string _type, string _data, bool isDefault)
        {
            int _status;
            // Adds a new row with all four columns. SaveProfile only calls this after LoadProfile
            // returned null for the same Name and Type.
            string insertCommand = "INSERT INTO ColumnProfile (Name, Type, Data, IsDefault) VALUES (@Name,@Type,@Data,@IsDefault)";
            _dbHelper.AddParameter("@Name", _profileName);
            _dbHelper.AddParameter("@Type", _type);
            _dbHelper.AddParameter("@Data", _data);
            _dbHelper.AddParameter("@IsDefault", isDefault.ToString());
            _status = _dbHelper.ExecuteNonQuery(insertCommand, CommandType.Text);
            return _status;
        }

        /// <summary>
        /// Updates the row for this message type only. If no row exists, one is inserted, and
        /// errors pass to the caller.
        /// </summary>
        public void SaveReverseMessageColumn(String profileName, string data)
        {
            string updateCommand;
            try
            {
                updateCommand = @"UPDATE reversemessagecolumnselection SET ReverseMessageColumn = @ReverseMessageColumn WHERE 
                             ReverseMessageType = @ReverseMessageType";
                _dbHelper.AddParameter("@ReverseMessageColumn", data);
                _dbHelper.AddParameter("@ReverseMessageType", profileName);
                // The method tries an update first. A result of 0 is read as no row for this
                // ReverseMessageType, so a new row is inserted with the same two values.
                if (_dbHelper.ExecuteNonQuery(updateCommand, CommandType.Text) == 0)
                {
                    // The insert binds both values again before running its own command.
                    _dbHelper.AddParameter("@ReverseMessageType", profileName);
                    _dbHelper.AddParameter("@ReverseMessageColumn", data);
                    _dbHelper.ExecuteNonQuery("INSERT INTO reversemessagecolumnselection (ReverseMessageType, ReverseMessageColumn) VALUES (@ReverseMessageType,@ReverseMessageColumn)", CommandType.Text);
                }
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Returns the ReverseMessageColumn text stored for this type. If the query throws, the
        /// result keeps its starting empty string. If it does not throw, the cast scalar is
        /// returned as it is, and that can be null.
        /// </summary>
        public string GetReverseMessageColumn(string type)
        {
            string result = "";
            try
            {
                string selectCommand = "Select ReverseMessageColumn from reversemessagecolumnselection where ReverseMessageType = @ReverseMessageType ";
                _dbHelper.AddParameter("@ReverseMessageType", type);
                result = (string)_dbHelper.ExecuteScalar(selectCommand, CommandType.Text);
            }
            catch
            {

            }
            return result;
        }

        /// <summary>
        /// The arguments go to SaveProfile in a different order from this signature: profileName
        /// becomes Name and formName becomes Type.
        /// </summary>
        public int SaveDefaultColumnProfile(string formName, string profileName, string data, bool isDefault)
        {
            return SaveProfile(profileName, formName, data, isDefault);
        }

        /// <summary>
        /// A null or empty profileName saves under defaultColumnProfile with IsDefault false,
        /// whatever isDefault says. For example, ("", "F1", d, true) stores Name
        /// defaultColumnProfile and IsDefault "False" for Type F1.
        /// </summary>
        public int SaveViewColumnProfile(string profileName, string formName, string data, bool isDefault)
        {
            if (string.IsNullOrEmpty(profileName))
            {
                return SaveProfile("defaultColumnProfile", formName, data, false);
            }
            else
            {
                return SaveProfile(profileName, formName, data, isDefault); 
            }
        }

        /// <summary>
        /// Despite its name, this returns a count: the number of rows of this Type whose Name is
        /// not defaultColumnProfile. Any exception gives 0.
        /// </summary>
        public int GetProfileName(string type)
        {
            try
            {
                string selectCommand = "Select count(*) from ColumnProfile where Name <> 'defaultColumnProfile' and Type = @Type ";
                _dbHelper.AddParameter("@Type", type);
                // Convert.ToInt32 accepts an Int64 count as well as an Int32. A null scalar
                // converts to 0.
                int result = Convert.ToInt32(_dbHelper.ExecuteScalar(selectCommand, CommandType.Text));
                return result;
            }
            catch
            {
                return 0;
            }
        }

        /// <summary>
        /// Reads IsGrid from one row of this Type. DBNull gives false. A null scalar also gives
        /// false, through Convert.ToBoolean(null). A numeric value is true when it is nonzero, and
        /// any conversion error is caught as false.
        /// </summary>
        public bool GetReportGrid(string Report)
        {
            try
            {
                // LIMIT 1 returns a single row. SetGrid writes the same value to every row of the
                // Type, so any of them will do.
                string selectCommand = "Select IsGrid from ColumnProfile where Type = @Type limit 1 ";
                _dbHelper.AddParameter("@Type", Report);
                object result = _dbHelper.ExecuteScalar(selectCommand, CommandType.Text);
                if (result == DBNull.Value)
                {
                    return false;
                }
                return Convert.ToBoolean(result);
            }
            catch
            {
                return false;
            }
        }

        public void SetGrid(string Report, int isgrid)
        {
            try
            {
                // The int is written into the command text, and only Type is a bound parameter.
                // Every row of this Type gets the same IsGrid value, and errors are ignored.
                string updateCommand = "Update ColumnProfile set IsGrid = " + isgrid + " where Type = @Type ";
                _dbHelper.AddParameter("@Type", Report);
                _dbHelper.ExecuteNonQuery(updateCommand, CommandType.Text);
            }
            catch
            {

            }
        }

        #endregion

        /// <summary>
        /// Loads every Key/Value row of NewFunctionality into a dictionary. If there are no rows,
        /// or the query fails, the dictionary comes back empty rather than null.
        /// </summary>
        public Dictionary<string, string> GetNewFunctionality()
        {
            Dictionary<string, string> dictNewFunctionality = new Dictionary<string, string>();
            try
            {
                // Backticks make Key and Value be read as column names rather than keywords.
                string selectCommand = "Select `Key`,`Value` from NewFunctionality";
                DataSet dsNewDefFunctionality = _dbHelper.ExecuteDataSet(selectCommand, CommandType.Text);
                if (dsNewDefFunctionality != null)
                {
                    if (dsNewDefFunctionality.Tables.Count > 0 && dsNewDefFunctionality.Tables[0].Rows.Count > 0)
                    {
                        foreach (DataRow row in dsNewDefFunctionality.Tables[0].Rows)
                        {
                            // Dictionary.Add throws on a repeated key. The catch below then ends
                            // the loop and returns the entries added so far.
                            dictNewFunctionality.Add(row["Key"].ToString(), row["Value"].ToString());
                        }
                    }
                }
            }
            catch
            {

            }
            return dictNewFunctionality;
        }

        /// <summary>
        /// Runs the caller's SQL text exactly as given. Any exception reaches the caller.
        /// </summary>
        public void UpdateRecord(string Qry)
        {
            try
            {
                _dbHelper.ExecuteNonQuery(Qry, CommandType.Text);
            }
            catch
            {
                throw;
            }
        }

        public void InsertData(string sqlQuery)
        {
            try
            {
                // This overload takes a ConnectionState in place of a CommandType. Any failure
                // passes to the caller.
                _dbHelper.ExecuteNonQuery(sqlQuery, ConnectionState.KeepOpen);
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Runs the caller's query and returns its first table. A NullReferenceException or
        /// DataException, including one from a null DataSet, gives null. Other exceptions reach the
        /// caller.
        /// </summary>
        public DataTable GetDetails(string Query)
        {
            try
            {
                DataSet dsDetails = new DataSet();
                dsDetails = _dbHelper.ExecuteDataSet(Query, CommandType.Text,
                                                              ConnectionState.KeepOpen, null);
                return dsDetails.Tables[0];
            }
            catch (NullReferenceException)
            {
                return null;
            }
            catch (DataException)
            {
                return null;
            }
        }

        /// <summary>
        /// Convert.ToString gives "" both when the scalar is null and when it is DBNull. Null is
        /// returned only for the two caught exception types.
        /// </summary>
        public string GetStringValue(string Query)
        {
            try
            {
                string strToken = string.Empty;
                strToken = Convert.ToString(_dbHelper.ExecuteScalar(Query));
                return strToken;
            }
            catch (NullReferenceException)
            {
                return null;
            }
            catch (DataException)
            {
                return null;
            }
        }
    }
}
