/*
 * Reads and writes client data in the DealerClientMap and ClientGroupMap tables, and the
 * TradingAccount values of orderhistory and NetPosition, through one DatabaseHelper owned by each
 * instance. Each method builds SQL text, registers any named values with AddParameter, then calls
 * one of ExecuteDataSet, ExecuteReader, ExecuteScalar or ExecuteNonQuery on that helper. Some
 * methods choose SQL Server Express or MySQL syntax from the ConfigurationService provider flags,
 * and several run SQL text passed in by the caller. The trading-account-list methods do not touch
 * the database: they parse "||"-separated entries of the form "EXCHANGE#account,type". Dispose
 * releases the helper, after which no method can run.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using EltaDor.Utility;

namespace EltaDor.DAL
{
    /// <summary>
    /// This class would have the methods which will fecth and updates the data from the Trading database 
    /// </summary>
    public class MapClientDAL : IDisposable
    {
        /// <summary>
        /// Db Helper Object
        /// </summary>
        private DatabaseHelper _dbHelper;
        /// <summary>
        /// Dispose variable
        /// </summary>
        private bool _disposed = false;

        /// <summary>
        /// Initializes a new instance of the <see cref="MapClientDAL"/> class. 
        /// </summary>
        public MapClientDAL()
        {
            // Every method in this class goes through this single helper, and each AddParameter
            // call is followed directly by the execute call whose SQL names that parameter.
            _dbHelper = new DatabaseHelper();
        }

        /// <summary>
        /// Gets the client map details for client search
        /// </summary>
        /// <returns>A Data Set</returns>
        public DataSet GetClientMapDetails()
        {
            // The union puts a fixed prompt row (order1 = 0) ahead of the distinct ClientIDs
            // (order1 = 1), so the prompt text is always the first row and the real IDs follow
            // sorted. UNION also removes duplicates.
            string sqlQuery = "SELECT ClientID FROM(select 'Client Filter[Ctrl+Q]' as ClientID, 0 as order1 union select distinct ClientID, 1 as order1 from DealerClientMap) a order by order1,ClientID;";
            // Returns the whole DataSet; callers read the single result table themselves.
            return _dbHelper.ExecuteDataSet(sqlQuery, CommandType.Text);
        }

        /// <summary>
        /// Return data set get Client
        /// </summary>
        /// <returns>Data Set Containing List of Client</returns>
        public DataSet GetMapClientDetails(bool ActiveClient)
        {
            string sqlQuery = string.Empty;
            // True returns only the ClientID column; false also returns ClientName, both sorted by
            // ClientID.
            if (ActiveClient)
            {
                sqlQuery = "SELECT ClientID FROM DealerClientMap Order By ClientID";
            }
            else
            {
                sqlQuery = "SELECT ClientID, ClientName FROM DealerClientMap Order By ClientID";
            }
            return _dbHelper.ExecuteDataSet(sqlQuery, CommandType.Text);
        }

        /// <summary>
        /// Return data set get Client
        /// </summary>
        /// <returns>Data Set Containing List of Client</returns>
        public DataSet GetMapClientDetails()
        {
            string sqlQuery = string.Empty;

            // Returns the same single-column list as the true branch of the bool overload.
            sqlQuery = "SELECT ClientID FROM DealerClientMap Order By ClientID";
            return _dbHelper.ExecuteDataSet(sqlQuery, CommandType.Text);
        }

        /// <summary>
        /// Returns Available Clientlist
        /// </summary>
        public DataTable GetAvailableClient()
        {
            DataSet myCleintDataSet = new DataSet();
            // Each row becomes "id (name)", for example ClientID C1 with name Alpha gives "C1
            // (Alpha)".
            string sqlQuery = "select CONCAT(clientid, ' (', clientname, ')') as ClientList from dealerclientmap order by clientId";
            myCleintDataSet = _dbHelper.ExecuteDataSet(sqlQuery, CommandType.Text);
            // Only the first table of the result is returned.
            return myCleintDataSet.Tables[0];
        }

        /// <summary>
        /// Returns Available Clientlist
        /// </summary>
        public List<string> GetAvailableClients()
        {
            List<string> myClientList = new List<string>();
            string sqlQuery = "select CONCAT(clientid, ' (', clientname, ')') as ClientList from dealerclientmap order by clientId";
            // The reader is read forward once and closed after the loop. Rows come back in the
            // clientId order of the query.
            System.Data.Common.DbDataReader myDataReader = _dbHelper.ExecuteReader(sqlQuery, CommandType.Text);
            while (myDataReader.Read())
            {
               // A DBNull column value becomes an empty string through ToString.
               myClientList.Add(myDataReader["ClientList"].ToString()); 
            }
            myDataReader.Close();
            return myClientList; 
        }

        /// <summary>
        /// Executes the given client group insert or delete query
        /// </summary>
        public void InsertDeleteClientGroup(string query)
        {
            try
            {
                // Runs caller-supplied SQL and discards any result. Every exception is swallowed,
                // so the caller gets no signal that the statement failed.
                _dbHelper.ExecuteScalar(query, System.Data.CommandType.Text);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Gets the group name with the given query
        /// </summary>
        /// <returns>Group Name</returns>
        public string GetGroupName(string query)
        {
            try
            {
                // The scalar is cast to string, so a null result comes back as null. A DBNull or
                // non-string value makes the cast throw, and the catch then returns an empty
                // string.
                return (string)_dbHelper.ExecuteScalar(query, System.Data.CommandType.Text);
            }
            catch
            {
                return "";
            }
        }

        /// <summary>
        /// Gets the clients for client group map
        /// </summary>
        /// <param name="sqlQuery">Sql Query</param>
        /// <returns>A Data Table</returns>
        public DataTable GetClients(string sqlQuery)
        {
            DataSet ds = new DataSet();

            // Runs the caller's SQL as given and returns only its first table.
            ds = _dbHelper.ExecuteDataSet(sqlQuery, CommandType.Text);
            return ds.Tables[0];
        }

        /// <summary>
        /// Gets the Group Name
        /// </summary>
        public ArrayList GetGroupName()
        {
            ArrayList groupList = new ArrayList();
            // DISTINCT plus ORDER BY gives each group name once, in sorted order.
            string groupSearch = "select distinct groupname from ClientGroupMap Order By GroupName";
            System.Data.Common.DbDataReader myDataReader = _dbHelper.ExecuteReader(groupSearch, System.Data.CommandType.Text);
            while (myDataReader.Read())
            {
                groupList.Add(myDataReader["groupname"].ToString());
            }
            myDataReader.Close();
            return groupList;
        }

        /// <summary>
        /// Gets the Group Name - distinct
        /// </summary>
        public DataSet GetDistinctGroupName()
        {
            DataSet myDataSet = new DataSet();
            // The group name is returned under both column names, ClientID and ClientName, which
            // gives the same column names as GetMapClientDetails(false).
            string groupSearch = "select distinct groupname as ClientID,groupname as ClientName from ClientGroupMap Order By GroupName";
            myDataSet = _dbHelper.ExecuteDataSet(groupSearch, CommandType.Text);
            return myDataSet;
        }

        /// <summary>
        /// Gets the assigned client
        /// </summary>
        /// <param name="group">Group</param>
        /// <returns>A Data Table</returns>
        public DataTable GetAssignedClient(string group)
        {
            try
            {
              
                DataSet ds = new DataSet();
                // Builds one display string per member, for example PercentageQty 50, code C1 and
                // name Alpha gives "[Qty%:50] C1 (Alpha)". A NULL PercentageQty shows as 100
                // through ifnull.
                string sqlQuery = "select CONCAT('[Qty%:',CONVERT(ifnull(PercentageQty,100), char),'] ',clientcode, ' (', clientname, ')') as ClientList from ClientGroupMap where groupname = @GroupName";
                // The group name is bound as a parameter rather than joined into the SQL text.
                _dbHelper.AddParameter("@GroupName", group);
                ds = _dbHelper.ExecuteDataSet(sqlQuery, CommandType.Text);
                return ds.Tables[0];
            }
            catch
            {
                // Any failure, including a query that throws, yields null instead of a table, so
                // callers must check for null.
                return null;
            }
        }

        /// <summary>
        /// Gets the map client name details1 - To check the clientid is already availble or not.
        /// </summary>
        /// <param name="ActiveClientID">Active Client ID</param>
        /// <returns>Client Name</returns>
        public string GetMapClientNameDetails1(string ActiveClientID)
        {
            try
            {
                string clientName = "";
                string sqlQuery = string.Empty;
                // Both provider branches use the same query text. The result only says whether the
                // ClientID exists by returning a name or an empty string.
                if (ConfigurationService.IsDataBaseProviderSqlExpress)
                {
                    sqlQuery = "SELECT ClientName FROM DealerClientMap Where ClientID = @ClientID ";
                }
                else if (ConfigurationService.IsDataBaseProviderMySql)
                {
                    sqlQuery = "SELECT ClientName FROM DealerClientMap Where ClientID = @ClientID";
                }

                _dbHelper.AddParameter("@ClientID", ActiveClientID);
                // A NULL ClientName comes back as DBNull, which makes this cast throw; the catch
                // then returns an empty string.
                clientName = (string)_dbHelper.ExecuteScalar(sqlQuery, CommandType.Text);
                // No row leaves the cast result null, which is turned into an empty string here.
                if (clientName == null)
                {
                    clientName = "";
                }
                return clientName;
            }
            catch
            {
                return "";
            }
        }

        /// <summary>
        /// Gets the map client details based on client type
        /// </summary>
        /// <returns>A Data Set containing key element values</returns>
        public DataSet GetMapClientDetails(string _proClient, string ClientId)
        {
            string sqlQuery = string.Empty;

            string searchString = string.Empty;
            // Starts with no WHERE clause; when _proClient is null or empty, every client row is
            // returned.
            sqlQuery = "SELECT ClientID, ClientName FROM DealerClientMap ";
            if (!string.IsNullOrEmpty(_proClient))
            {
                searchString = " ClientType=@ClientType";
                _dbHelper.AddParameter("@ClientType", _proClient);
                // The check ignores case and surrounding spaces, so " pro" also adds the ClientId
                // exclusion. The bound @ClientType keeps the text exactly as passed. Example:
                // "PRO" with ClientId C1 gives WHERE ClientType=@ClientType and ClientId <>
                // @ClientId.
                if (_proClient.ToUpper().Trim().Equals("PRO")) { searchString = searchString + " and ClientId <> @ClientId"; _dbHelper.AddParameter("@ClientId", ClientId); }
            }
            // The WHERE keyword is added only when a filter was built.
            if (!string.IsNullOrEmpty(searchString)) { sqlQuery = sqlQuery + " Where " + searchString; }

            return _dbHelper.ExecuteDataSet(sqlQuery, CommandType.Text);

        }

        /// <summary>
        /// Gets the Client's TA List
        /// </summary>
        /// <param name="clientID">Client ID</param>
        /// <returns>Client's TA List</returns>
        public string GetTAList(string clientID)
        {
            try
            {
                string sqlQuery = "SELECT TAList FROM DealerClientMap Where ClientID = @ClientID";
                _dbHelper.AddParameter("@ClientID", clientID);
                // The as-cast turns a DBNull TAList into null rather than an empty string; only an
                // exception gives an empty string.
                return _dbHelper.ExecuteScalar(sqlQuery, CommandType.Text) as string;
            }
            catch
            {
                return "";
            }
        }


        /// <summary>
        /// Returns the accounts listed for one exchange, joined by "||". Example:
        /// "NSE#A1,MAR||BSE#B1||NSE#A2,DEL" with exchange "NSE" gives "A1,MAR||A2,DEL". A null or
        /// empty list gives an empty string. A list with no "#" is returned unchanged. A list with
        /// "#" but no entry for the exchange gives an empty string.
        /// </summary>
        public string GetClientTradingAccountList(string TradingAccountList, string exchange)
        {

            if (!string.IsNullOrEmpty(TradingAccountList))
            {
                if (TradingAccountList.Contains("#"))
                {
                    //Multiple TA      
                    TradingAccountList = "||" + TradingAccountList;
                    // The "||" added in front lets the first entry match "||exchange#" like every
                    // other entry. It also means "SE" cannot match inside "NSE#". The match is
                    // case-sensitive.
                    if (TradingAccountList.Contains("||" + exchange + "#"))
                    {
                        // Splitting on "||NSE#" leaves one chunk per NSE entry. Each chunk starts
                        // with that entry's account and may carry later entries of other exchanges
                        // after a "||".
                        string[] accountEntries = TradingAccountList.Split(new string[] { "||" + exchange + "#" }, StringSplitOptions.RemoveEmptyEntries);
                        // The input string is reused as the output accumulator from here on.
                        TradingAccountList = "";
                        if (accountEntries != null)
                        {
                            for (int i = 0; i < accountEntries.Length; i++)
                            {
                                //Multiple TA
                                if (!string.IsNullOrEmpty(accountEntries[i]))
                                {
                                    if (accountEntries[i].Contains("||"))
                                    {
                                        // Keeps only the part up to the next "||", which is this
                                        // entry's account. Empty pieces are removed first, so
                                        // "||BSE#X" yields "BSE#X".
                                        string strValue = accountEntries[i].Split(new string[] { "||" }, StringSplitOptions.RemoveEmptyEntries)[0].ToString();
                                        // A value that still holds "#" belongs to another
                                        // exchange. This happens for the text before the first
                                        // match, for example the chunk "||BSE#B1" from
                                        // "BSE#B1||NSE#A1". It also happens when the account is
                                        // empty, as in "NSE#||BSE#X". Such values are skipped.
                                        if (!strValue.Contains("#"))
                                        {
                                            if (string.IsNullOrEmpty(TradingAccountList))
                                            {
                                                TradingAccountList = strValue;
                                            }
                                            else
                                            {
                                                TradingAccountList = TradingAccountList + "||" + strValue;
                                            }
                                        }

                                    }
                                    else
                                    {
                                        // A chunk without "||" is the last entry in the list and
                                        // is taken whole.
                                        if (string.IsNullOrEmpty(TradingAccountList))
                                        {
                                            TradingAccountList = accountEntries[i];
                                        }
                                        else
                                        {
                                            TradingAccountList = TradingAccountList + "||" + accountEntries[i];
                                        }
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        // The list has "#" entries, but none for this exchange.
                        TradingAccountList = "";
                    }
                }
            }
            else
            {
                // Null or empty input normalises to an empty string.
                TradingAccountList = "";
            }
            return TradingAccountList;
        }

        /// <summary>
        /// Same selection as GetClientTradingAccountList, but it also drops accounts whose type
        /// after the first comma is "MPT". An account given without a comma has no type and is kept.
        /// </summary>
        public string GetClientTradingAccountListMultiLegOrder(string TradingAccountList, string exchange)
        {
            if (!string.IsNullOrEmpty(TradingAccountList))
            {
                // A list without "#" skips all filtering and is returned as given, MPT entries
                // included.
                if (TradingAccountList.Contains("#"))
                {
                    //Multiple TA      
                    TradingAccountList = "||" + TradingAccountList;
                    // Same prefixing, matching and splitting as GetClientTradingAccountList.
                    if (TradingAccountList.Contains("||" + exchange + "#"))
                    {
                        string[] accountEntries = TradingAccountList.Split(new string[] { "||" + exchange + "#" }, StringSplitOptions.RemoveEmptyEntries);
                        TradingAccountList = "";
                        if (accountEntries != null)
                        {
                            for (int i = 0; i < accountEntries.Length; i++)
                            {
                                //Multiple TA
                                if (!string.IsNullOrEmpty(accountEntries[i]))
                                {
                                    if (accountEntries[i].Contains("||"))
                                    {
                                        string strValue = accountEntries[i].Split(new string[] { "||" }, StringSplitOptions.RemoveEmptyEntries)[0].ToString();
                                        // Besides the "#" check, a value passes only if it has no
                                        // comma or its second comma field is not exactly "MPT".
                                        // Example: "A1,MPT" is dropped, while "A1" and "A1,MAR"
                                        // are kept. The comparison is case-sensitive, so "A1,mpt"
                                        // is kept.
                                        if (!strValue.Contains("#"))
                                        {
                                            if (string.IsNullOrEmpty(TradingAccountList))
                                            {
                                                //Multileg orders must not allow secondary client
                                                if (strValue.Split(',').Length < 2 || !strValue.Split(',')[1].Equals("MPT"))
                                                {
                                                    TradingAccountList = strValue;
                                                }
                                            }
                                            else
                                            {
                                                //Multileg orders must not allow secondary client
                                                if (strValue.Split(',').Length < 2 || !strValue.Split(',')[1].Equals("MPT"))
                                                {
                                                    TradingAccountList = TradingAccountList + "||" + strValue;
                                                }
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // The last chunk is taken whole, under the same MPT rule
                                        // as above.
                                        if (string.IsNullOrEmpty(TradingAccountList))
                                        {
                                            //Multileg orders must not allow secondary client
                                            if (accountEntries[i].Split(',').Length < 2 || !accountEntries[i].Split(',')[1].Equals("MPT"))
                                            {
                                                TradingAccountList = accountEntries[i];
                                            }
                                        }
                                        else
                                        {
                                            //Multileg orders must not allow secondary client
                                            if (accountEntries[i].Split(',').Length < 2 || !accountEntries[i].Split(',')[1].Equals("MPT"))
                                            {
                                                TradingAccountList = TradingAccountList + "||" + accountEntries[i];
                                            }
                                        }
                                    }
                                }

                            }
                        }
                    }
                    else
                    {
                        // The list has entries, but none for this exchange.
                        TradingAccountList = "";
                    }
                }
            }
            else
            {
                TradingAccountList = "";
            }
            return TradingAccountList;
        }


        /// <summary>
        /// Returns the accounts that appear with type MAR under every exchange in the
        /// comma-separated exchange argument, joined by commas. Example:
        /// "NSE#A1,MAR||BSE#A1,MAR||NSE#A2,MAR" with "NSE,BSE" counts A1 twice and A2 once, so only
        /// "A1" is returned. Input that is null, empty or has no "#" gives an empty string.
        /// </summary>
        public string GetArbitrageClientTradingAccountList(string TradingAccountList, string exchange)
        {
            string TradingAccount = string.Empty;
            string ArbitrageClients = string.Empty;
            if (!string.IsNullOrEmpty(TradingAccountList))
            {
                if (TradingAccountList.Contains("#"))
                {
                    // Maps each account name, the part before the first comma, to the number of
                    // MAR entries found for it across all requested exchanges.
                    Dictionary<string, int> TradingAccData = new Dictionary<string, int>();

                    //Multiple TA      
                    TradingAccountList = "||" + TradingAccountList;
                    // The length of this array is the count an account must reach to be returned.
                    // Repeating an exchange here raises that count and scans the same exchange
                    // again.
                    string[] texchange = exchange.Split(',');
                    foreach (string exch in texchange)
                    {
                        TradingAccount = "";
                        // Exchanges with no matching entry add nothing, so no account can reach
                        // the full count when any requested exchange is missing.
                        if (TradingAccountList.Contains("||" + exch + "#"))
                        {
                            string[] accountEntries = TradingAccountList.Split(new string[] { "||" + exch + "#" }, StringSplitOptions.RemoveEmptyEntries);
                            if (accountEntries != null)
                            {
                                for (int i = 0; i < accountEntries.Length; i++)
                                {
                                    //Multiple TA
                                    if (!string.IsNullOrEmpty(accountEntries[i]))
                                    {
                                        if (accountEntries[i].Contains("||"))
                                        {
                                            // As in GetClientTradingAccountList, this takes the
                                            // account up to the next "||". Values still holding
                                            // "#" come from other exchanges and are ignored.
                                            string strValue = accountEntries[i].Split(new string[] { "||" }, StringSplitOptions.RemoveEmptyEntries)[0].ToString();
                                            if (!strValue.Contains("#"))
                                            {
                                                // An account without a comma has no type, so it
                                                // is not counted.
                                                if (strValue.Split(',').Length > 1 && strValue.Split(',')[1].Equals("MAR"))
                                                {
                                                    // Only the account name before the comma is counted,
                                                    // so "A1,MAR" and "A1,MAR,X" both count toward A1.
                                                    TradingAccount = strValue.Split(',')[0];
                                                    if (TradingAccData.ContainsKey(TradingAccount))
                                                    { TradingAccData[TradingAccount] = TradingAccData[TradingAccount] + 1; }
                                                    else
                                                    { TradingAccData.Add(TradingAccount, 1); }
                                                }
                                            }

                                        }
                                        else
                                        {
                                            // The last chunk has no "||" and is tested whole with
                                            // the same MAR rule.
                                            if (accountEntries[i].Split(',').Length > 1 && accountEntries[i].Split(',')[1].Equals("MAR"))
                                            {
                                                // A second MAR entry for the same account under one
                                                // exchange also adds to its count.
                                                TradingAccount = accountEntries[i].Split(',')[0];
                                                if (TradingAccData.ContainsKey(TradingAccount))
                                                { TradingAccData[TradingAccount] = TradingAccData[TradingAccount] + 1; }
                                                else
                                                { TradingAccData.Add(TradingAccount, 1); }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        else
                        {
                            TradingAccount = "";
                        }
                    }

                    if (TradingAccData.Count > 0)
                    {
                        foreach (string key in TradingAccData.Keys)
                        {
                            // The account's count must equal the number of exchange names exactly.
                            // A larger count, caused by repeated entries, does not qualify.
                            if (TradingAccData[key].Equals(texchange.Length))
                            {
                                if (string.IsNullOrEmpty(ArbitrageClients))
                                { ArbitrageClients = key; }
                                else
                                { ArbitrageClients = ArbitrageClients + "," + key; }
                            }
                        }
                    }

                }

            }
            else
            {
                TradingAccount = "";
            }
            // Accounts are joined in the dictionary's enumeration order, with no sorting.
            return ArbitrageClients;
        }


        /// <summary>
        /// Gets the client name
        /// </summary>
        /// <param name="clientCode">Client Code</param>
        /// <returns>Client Name</returns>
        public string GetClientName(string clientCode)
        {
            try
            {
                string clientSearch = @"SELECT ClientName FROM DEALERCLIENTMAP WHERE ClientID = @ClientID";
                _dbHelper.AddParameter("@ClientID", clientCode);
                // This overload passes ConnectionState.KeepOpen, so the helper is asked to leave
                // the connection open after the call.
                object clientNameObj = _dbHelper.ExecuteScalar(clientSearch, ConnectionState.KeepOpen);
                if (clientNameObj != null)
                {
                    // A DBNull name converts to an empty string through ToString; only a non-null
                    // object reaches here.
                    return clientNameObj.ToString();
                }

                return string.Empty;
            }
            catch (Exception exp)
            {
                // Any failure is rethrown to the caller instead of being turned into a default
                // value.
                throw exp;
            }
        }

        /// <summary>
        /// Gets the Clients
        /// </summary>
        /// <returns>Client List</returns>
        public ArrayList GetClientIds()
        {
            ArrayList myClients = new ArrayList();
            // All columns are selected, but only ClientID is read. No ORDER BY is given, so the
            // order is whatever the database returns.
            string sqlQuery = "SELECT * FROM DealerClientMap";
            System.Data.Common.DbDataReader myDataReader = _dbHelper.ExecuteReader(sqlQuery, CommandType.Text);
            while (myDataReader.Read())
            {
                myClients.Add(myDataReader["ClientID"].ToString());
            }
            myDataReader.Close();
            return myClients;
        }

        /// <summary>
        /// Gets the Clients
        /// </summary>
        /// <returns>Client List</returns>
        public ArrayList GetClientId()
        {
            ArrayList myClients = new ArrayList();
            try
            {
                string sqlQuery = "SELECT ClientID FROM DealerClientMap Order By ClientID";
                // "(ALL)" is added first, so the list is never empty and that entry always comes
                // first.
                myClients.Add("(ALL)");
                System.Data.Common.DbDataReader myDataReader = _dbHelper.ExecuteReader(sqlQuery, CommandType.Text);
                while (myDataReader.Read())
                {
                    // IDs are upper-cased, so they may differ in case from the stored values.
                    myClients.Add(myDataReader["ClientID"].ToString().ToUpper());
                }
                myDataReader.Close();
            }
            catch
            {
            }
            // On failure the list holds "(ALL)" plus any IDs read before the error.
            return myClients;
        }

        /// <summary>
        /// Gets the Client Name List
        /// </summary>
        /// <returns>Client Name list</returns>
        public ArrayList getClient_Name()
        {
            ArrayList myClientName = new ArrayList();
            string sqlQuery = "SELECT * FROM DealerClientMap";
            System.Data.Common.DbDataReader myDataReader = _dbHelper.ExecuteReader(sqlQuery, CommandType.Text);
            while (myDataReader.Read())
            {
                // Reads ClientName from an unordered SELECT *; a DBNull name becomes an empty
                // string.
                myClientName.Add(myDataReader["ClientName"].ToString());
            }
            myDataReader.Close();
            return myClientName;
        }

        ///<summary>
        ///Summary. To check whether the given family name is already present
        /// </summary>
        /// <param name="familyName">Family Name</param>
        /// <returns>Boolean Is Valid</returns>
        public bool IsFamilyNamePresent(string familyName)
        {
            string sqlQuery = "SELECT L2Name FROM DealerClientMap Where L2Name = @FamilyName";
            _dbHelper.AddParameter("@FamilyName", familyName);
            object familyNameObj = _dbHelper.ExecuteScalar(sqlQuery, CommandType.Text);
            // A DBNull value becomes an empty string. A null result casts to null. Either way the
            // method returns false.
            string familyNameDb = (string)(familyNameObj == DBNull.Value ? "" : familyNameObj);
            if (!string.IsNullOrEmpty(familyNameDb))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// To check whether the given client id is already present
        /// </summary>
        /// <param name="clientID">Client ID</param>
        /// <returns>Boolean Is Valid</returns>
        public bool IsClientIdPresent(string clientID)
        {
            try
            {
                // Null or empty IDs return false without a database call.
                if (string.IsNullOrEmpty(clientID))
                {
                    return false;
                }

                // A single apostrophe is replaced by one double-quote character before the lookup,
                // so "'" is searched as "\"".
                if (clientID.Equals("'"))
                {
                    clientID = "\"";
                }

                string sqlQuery = "SELECT ClientID FROM DealerClientMap Where ClientID = @ClientID";
                _dbHelper.AddParameter("@ClientID", clientID);
                object clientIDObj = _dbHelper.ExecuteScalar(sqlQuery, CommandType.Text);
                // The value is present only when a non-empty ClientID comes back. DBNull and null
                // both give false.
                string clientIDDB = (string)(clientIDObj == DBNull.Value ? "" : clientIDObj);
                if (!string.IsNullOrEmpty(clientIDDB))
                {
                    return true;
                }

                return false;
            }
            catch
            {
                // Any exception reports the client as absent.
                return false;
            }
        }

        /// <summary>
        /// To check whether the given client group is already present
        /// </summary>
        /// <param name="GroupName">Group Name</param>
        /// <returns>Boolean Is Present</returns>
        public bool IsClientGroupPresent(string GroupName)
        {
            // GroupName must not be null: calling Equals on null throws before any query runs, and
            // there is no catch.
            if (GroupName.Equals("'"))
            {
                GroupName = "\"";
            }

            string sqlQuery = "SELECT GroupName FROM ClientGroupMap Where GroupName = @GroupName";
            _dbHelper.AddParameter("@GroupName", GroupName);
            object groupNameObj = _dbHelper.ExecuteScalar(sqlQuery, CommandType.Text);
            // Same presence test as IsClientIdPresent: only a non-empty returned name gives true.
            string clientIDDB = (string)(groupNameObj == DBNull.Value ? "" : groupNameObj);
            if (!string.IsNullOrEmpty(clientIDDB))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Gets the client codes and quantity percentages of the given client group
        /// </summary>
        /// <param name="Group">Group Name</param>
        /// <returns>A Data Table</returns>
        public DataTable GetClientCodefromClientGroupMap(string Group)
        {
            DataSet dsPos = null;
            string sqlQuery = "select ClientCode,PercentageQty from ClientGroupMap where GroupName = @GroupName";
            _dbHelper.AddParameter("@GroupName", Group);
            // Uses the overload that takes no CommandType argument. Returns ClientCode and
            // PercentageQty for every member row.
            dsPos = _dbHelper.ExecuteDataSet(sqlQuery);
            return dsPos.Tables[0];
        }

        /// <summary>
        ///  Deletes the Invalid Client.
        /// </summary>
        /// <param name="clientID">Client ID</param>
        /// <returns>Number of rows deleted</returns>
        public int DeleteInvalidClient(string clientID)
        {
            int rows = 0;
            string deleteQuery = " Delete from DealerClientMap where ClientID=@ClientID";
            _dbHelper.AddParameter("@ClientID", clientID);
            // The returned number is whatever ExecuteNonQuery reports for the delete; 0 when no
            // row had that ClientID.
            rows = _dbHelper.ExecuteNonQuery(deleteQuery, CommandType.Text);

            return rows;
        }

        /// <summary>
        /// Insert into Active Table the Client Details
        /// </summary>
        public void InsertActiveClient(string ClientID)
        {
            string dltQuery = " Delete from DealerClientMap where ClientID=@ClientID";
            // The parameter is registered before the delete, which is the only statement in this
            // method that names it.
            _dbHelper.AddParameter("@ClientID", ClientID);
            _dbHelper.ExecuteScalar(dltQuery, CommandType.Text);

            // The SQL Server Express branch writes the current local time as a "yyyy-MM-dd
            // HH:mm:ss" literal, while the MySQL branch uses Now(). Either way, every row selected
            // from DealerClientMap is inserted with the seven listed columns plus that timestamp.
            if (ConfigurationService.IsDataBaseProviderSqlExpress)
            {
                dltQuery = " Insert into DealerClientMap select ClientID, ClientName,ClientCategory, TAList,DPIDList,Custodianname,ClientType," +
                    "'" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "' from dbo.DealerClientMap";
            }
            else if (ConfigurationService.IsDataBaseProviderMySql)
            {
                dltQuery = " Insert into DealerClientMap select ClientID, ClientName,ClientCategory, TAList,DPIDList,Custodianname,ClientType,Now() from DealerClientMap";
            }

            // If neither provider flag is set, the delete statement text is run a second time
            // here.
            _dbHelper.ExecuteScalar(dltQuery, CommandType.Text);
        }



        /// <summary>
        /// To check whether the client ID is valid
        /// </summary>
        /// <param name="clientID">Client ID</param>
        /// <returns>Boolean Is valid</returns>
        public bool IsValidClient(string clientID)
        {
            // Same apostrophe substitution as IsClientIdPresent. Unlike it, a null or empty ID is
            // not checked first, and exceptions are not caught.
            if (clientID.Equals("'"))
            {
                clientID = "\"";
            }

            string sqlQuery = "SELECT ClientID FROM DealerClientMap Where ClientID = @ClientID";
            _dbHelper.AddParameter("@ClientID", clientID);
            object clientIDObj = _dbHelper.ExecuteScalar(sqlQuery, CommandType.Text);
            string clientIDDB = (string)(clientIDObj == DBNull.Value ? "" : clientIDObj);

            if (!string.IsNullOrEmpty(clientIDDB))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Gets the client type
        /// </summary>
        /// <param name="clientID">Client ID</param>
        /// <returns>Client Type</returns>
        public string GetClientType(string clientID)
        {
            string sqlQuery = "SELECT ClientType FROM DealerClientMap Where ClientID = @ClientID";
            _dbHelper.AddParameter("@ClientID", clientID);
            object clientTypeObj = _dbHelper.ExecuteScalar(sqlQuery, CommandType.Text);
            // DBNull becomes an empty string. A null result stays null and is turned into an empty
            // string by the check below.
            string clientType = (string)(clientTypeObj == DBNull.Value ? "" : clientTypeObj);

            if (string.IsNullOrEmpty(clientType))
            {
                return "";
            }

            return clientType;
        }

        /// <summary>
        /// Gets the client details
        /// </summary>
        /// <param name="clientID">Client ID</param>
        /// <returns>A data table</returns>
        public DataTable GetClientDetails(string clientID)
        {
            try
            {
                string sqlQuery;

                DataSet clientDetailsData = null;
                sqlQuery = "SELECT ClientID, ClientType, ClientName, TAList FROM DealerClientMap Where ClientID = @ClientID";
                _dbHelper.AddParameter("@ClientID", clientID);
                // Returns at most the rows matching one ClientID, with four columns. On an
                // exception null is returned instead.
                clientDetailsData = _dbHelper.ExecuteDataSet(sqlQuery);
                return clientDetailsData.Tables[0];
            }
            catch
            {
                return null;
            }
        }


        /// <summary>
        /// Gets the client details from the client group
        /// </summary>
        /// <param name="ClientID">Group ID</param>
        /// <returns>A data table</returns>
        public DataTable GetClientDetailsFromGroup(string ClientID)
        {
            try
            {
                string sqlQuery;

                DataSet clientDetailsData = null;
                // Each member's TAList comes back with "||" appended, so rows joined together keep
                // the "||" separator between entries. The argument is matched against
                // CGM.GroupName.
                sqlQuery = "SELECT CONCAT(DCM.TAList,'||') as TAList FROM DealerClientMap DCM Inner Join ClientGroupMap CGM ON DCM.ClientId=CGM.ClientCode  Where CGM.GroupName = @GroupName";
                _dbHelper.AddParameter("@GroupName", ClientID);
                // Uses the overload without CommandType; any failure yields null.
                clientDetailsData = _dbHelper.ExecuteDataSet(sqlQuery);
                return clientDetailsData.Tables[0];
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Gets the Client's Custodian name List 
        /// </summary>
        /// <param name="clientID">Client ID</param>
        /// <returns>Custodian Name List</returns>
        public string GetCustodianNameList(string clientID)
        {
            string sqlQuery = "SELECT Custodianname FROM DealerClientMap Where ClientID = @ClientID";
            _dbHelper.AddParameter("@ClientID", clientID);
            // The as-cast yields null both for a missing row and for a NULL Custodianname.
            return _dbHelper.ExecuteScalar(sqlQuery, CommandType.Text) as string;
        }

        /// <summary>
        /// Gets the trading acc order history
        /// </summary>
        /// <param name="clientCode">Client Code</param>
        /// <returns>DataTable</returns>
        public DataTable GetTradingAccOrderhistory(string clientCode)
        {
            DataSet ds = null;
            string sqlQuery;
            // Null, empty, "ALL" and "(ALL)" in any case select all accounts. Example: "(all)"
            // becomes " all ", then "ALL" after Trim and ToUpper.
            if (string.IsNullOrEmpty(clientCode) || clientCode.Replace('(', ' ').Replace(')', ' ').ToUpper().Trim().Equals("ALL") || clientCode.Equals("ALL"))
                sqlQuery = "select TradingAccount from (select '(ALL)' as TradingAccount ,0 as order1 union select distinct TradingAccount,1 as order1 from orderhistory union select distinct TradingAccount,1 as order1 from NetPosition ) a order by order1";
            else
            {
                // The "(ALL)" row sorts first (order1 = 0). UNION merges the distinct accounts
                // from orderhistory and NetPosition and removes duplicates. The same @ClientCode
                // parameter serves both subqueries.
                sqlQuery = "select TradingAccount from (select '(ALL)' as TradingAccount ,0 as order1 union select distinct TradingAccount,1 as order1 from orderhistory where ClientCode = @ClientCode union select distinct TradingAccount,1 as order1 from NetPosition where ClientCode = @ClientCode ) a order by order1";
                _dbHelper.AddParameter("@ClientCode", clientCode);
            }

            // Both branches run through the overload without CommandType and return the first
            // table.
            ds = _dbHelper.ExecuteDataSet(sqlQuery);
            return ds.Tables[0];
        }

        /// <summary>
        /// Gets the map client details
        /// </summary>
        /// <param name="searchCriteria">The search criteria</param>
        /// <returns>Data Set</returns>
        public DataSet GetMapClientDetails(string searchCriteria)
        {
            string sqlQuery = string.Empty;

            if (ConfigurationService.IsDataBaseProviderSqlExpress)
            {
                // Strips the ",MAR", ",DEL" and ",MPT" type suffixes and turns each "||" into ",
                // ". Example: "NSE#A1,MAR||NSE#A2,DEL" becomes "NSE#A1, NSE#A2". A NULL TAList
                // becomes an empty string, and ExchangeList is always the constant 'NSE'.
                sqlQuery = "SELECT ClientID, ClientName,ClientCategory,ClientType,Replace(Replace(Replace(Replace(isnull(TAList,''),',MAR',''),',DEL',''),',MPT',''),'||',', ') As TAList,'NSE' As ExchangeList FROM DealerClientMap Where ClientID =@ClientID";
            }
            else if (ConfigurationService.IsDataBaseProviderMySql)
            {
                // Same transformation, using MySQL's ifnull in place of isnull.
                sqlQuery = "SELECT ClientID, ClientName,ClientCategory,ClientType,Replace(Replace(Replace(Replace(ifnull(TAList,''),',MAR',''),',DEL',''),',MPT',''),'||',', ') As TAList,'NSE' As ExchangeList FROM DealerClientMap Where ClientID =@ClientID";
            }
            _dbHelper.AddParameter("@ClientID", searchCriteria);
            return _dbHelper.ExecuteDataSet(sqlQuery, CommandType.Text);
        }

        public void InsertMutiLevelClientDetail(string Query)
        {
            try
            {
                // Runs caller-supplied SQL, discards the result and swallows every exception.
                _dbHelper.ExecuteScalar(Query, System.Data.CommandType.Text);
            }
            catch
            {
            }
        }

        /// <summary>
        /// To truncate the clientmap table at login
        /// </summary>
        public void TruncateMultiLevelClientAtLogin()
        {
            try
            {
                // TRUNCATE removes every row of DealerClientMap. Any error is ignored.
                string deleteQuery = " Truncate table DealerClientMap";
                _dbHelper.ExecuteScalar(deleteQuery, CommandType.Text);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Used for getting single value 
        /// </summary>
        /// <param name="query">Sql Query</param>
        /// <returns>The value as string</returns>
        public string GetSingleStringValue(string query)
        {
            try
            {
                string value = string.Empty;
                // Convert.ToString gives an empty string for both null and DBNull, so only a
                // non-null value produces text.
                value = Convert.ToString(_dbHelper.ExecuteScalar(query, CommandType.Text));
                return value;
            }
            catch
            {
                return "";
            }
        }

        public DataTable GetM2MBPLCashAvailable(string ClientCode)
        {
            try
            {
                string query = string.Empty;
                if (ConfigurationService.IsDataBaseProviderSqlExpress)
                {
                    // SQL Server uses Exec with the parameter named directly. The MySQL branch
                    // below uses Call with the parameter in parentheses.
                    query = " Exec usp_GetM2MBPLAvailableCash @ClientCode";
                }
                else if (ConfigurationService.IsDataBaseProviderMySql)
                {
                    query = " Call usp_GetM2MBPLAvailableCash (@ClientCode)";
                }
                _dbHelper.AddParameter("@ClientCode", ClientCode);
                // Returns the procedure's first result table; any failure gives null.
                return _dbHelper.ExecuteDataSet(query).Tables[0];
            }
            catch
            {
                return null;
            }
        }

        public string GetClientList(string GroupName)
        {
            try
            {
                string query = string.Empty;
                if (ConfigurationService.IsDataBaseProviderSqlExpress)
                {
                    query = " Exec USP_GetClientListFromClientGroupMap @GroupName";
                }
                else if (ConfigurationService.IsDataBaseProviderMySql)
                {
                    query = " Call USP_GetClientListFromClientGroupMap (@GroupName)";
                }
                _dbHelper.AddParameter("@GroupName", GroupName);
                // A null or DBNull scalar becomes an empty string, while an exception gives null,
                // so the two cases can be told apart.
                return Convert.ToString(_dbHelper.ExecuteScalar(query));
            }
            catch
            {
                return null;
            }
        }

        public List<string> GetListDetails(string sqlQuery)
        {
            List<string> ClientIDList = new List<string>();
            // The caller's query must return a column named ClientCode, which is the only column
            // read.
            System.Data.Common.DbDataReader myDataReader = _dbHelper.ExecuteReader(sqlQuery, CommandType.Text);
            while (myDataReader.Read())
            {
                ClientIDList.Add(myDataReader["ClientCode"].ToString());
            }
            myDataReader.Close();
            return ClientIDList;
        }
        #region IDisposable Members
        /// <summary>
        /// Dispose the Objects
        /// </summary>
        public void Dispose()
        {
            // Passing true lets the private overload release the helper. SuppressFinalize tells
            // the runtime not to run a finalizer for this object.
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Dispose method responsible for cleaning up database objects
        /// </summary>
        /// <param name="disposing">Disposing variables</param>
        private void Dispose(bool disposing)
        {
            //Checks if the Dispose has been already called
            if (!this._disposed)
            {
                // Dispose database object, if disposing is true.
                // The disposing parameter should be false when called from a finalizer,
                // and true when called from the IDisposable.Dispose method.
                if (disposing)
                {
                    // The null check lets Dispose be called again without touching a released
                    // helper.
                    if (_dbHelper != null)
                    {
                        _dbHelper.Dispose();
                        // Clearing the field means any later query on this instance fails on a
                        // null helper instead of reusing a released one.
                        _dbHelper = null;
                    }

                    // Indicate that this instance has been disposed.
                    _disposed = true;
                }
            }
        }
        #endregion
    }
}
