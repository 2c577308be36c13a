/*
 * Reads the DealerClientMap table through a DatabaseHelper that each instance creates and owns
 * until it is disposed. One query returns every client row with provider-specific null handling.
 * Another parses one client's Custodianname text into a map of keys to code lists, escaping the
 * input before splicing it into SQL.
 */
using System;
using System.Data;
using EltaDor.Utility;
using System.Collections;
using System.Collections.Generic;

namespace EltaDor.DAL
{
    public class DealerClientMapDAL : IDisposable
    {
        private DatabaseHelper _dbHelper;
        private bool _disposed;
        public DealerClientMapDAL()
        {
            _dbHelper = new DatabaseHelper();
        }

        /// <summary>
        /// Picks the SQL text by configured provider: SQL Server uses isnull and brackets, MySQL
        /// uses ifnull and backticks. Any exception returns null, so callers must check for it.
        /// </summary>
        public DataSet GetClientDetails()
        {
            try
            {
            	string strSql=string.Empty;
            	if(ConfigurationService.IsDataBaseProviderSqlExpress){
            		// Product drops three fixed suffixes from TAList and turns each "||" into ",
            		// ". For example, "A,MAR||B" becomes "A, B".
            		strSql = "SELECT ClientName, ClientID, ClientCategory, ClientType as [Type],  " +
            				 "Replace(Replace(Replace(Replace(isnull(TAList,''),',MAR',''),',DEL',''),',MPT',''),'||',', ') as Product," +
            			     "Isnull(DPIDList,'') as DPID,Isnull(Custodianname,'') as Settlor FROM DealerClientMap ";
            	}else if(ConfigurationService.IsDataBaseProviderMySql){
               		strSql = "SELECT ClientName, ClientID, ClientCategory, ClientType as `Type`, " +
            				 "Replace(Replace(Replace(Replace(ifnull(TAList,''),',MAR',''),',DEL',''),',MPT',''),'||',', ') as Product," +
            				 "Ifnull(DPIDList,'') as DPID,Ifnull(Custodianname,'') as Settlor FROM DealerClientMap ";
            	}
            	return _dbHelper.ExecuteDataSet(strSql, CommandType.Text);
            }
            catch
            {
                return null;
            }
        }
        
        /// <summary>
        /// Returns an empty dictionary when clientName is null or empty, or when the stored value
        /// is empty or the text "null". No query runs for empty input.
        /// </summary>
        public Dictionary<string, ArrayList> GetPartCodes(string clientName)
        {
            string mappingText = string.Empty;
            Dictionary<string, ArrayList> partCodes = new Dictionary<string, ArrayList>() ;
            // The argument is matched against ClientId, not ClientName.
            string strSql = "Select Custodianname from DealerClientMap where ClientId= '" + EscapeSqlLiteral(clientName) + "'";
            if (!string.IsNullOrEmpty(clientName))
            {
                mappingText = Convert.ToString(_dbHelper.ExecuteScalar(strSql));
                if (!string.IsNullOrEmpty(mappingText) && (mappingText != "null"))
                {
                    // "K1|x|c1^c2,K2|y|c3" yields K1 → [c1, c2] and K2 → [c3], ignoring the second
                    // field. Each entry needs three '|' fields, and a repeated key makes Add
                    // throw.
                    string[] mappingEntries = mappingText.Split(',');
                    for (int i = 0; i < mappingEntries.Length; i++)
                    {
                            ArrayList codeList = new ArrayList();
                            string[] fields = mappingEntries[i].Split('|');
                            string[] codes = fields[2].Split('^');
                            foreach (string code in codes)
                            {
                                codeList.Add(code);
                            }
                            partCodes.Add(fields[0], codeList);
                    }
                }
            }
            return partCodes;
        }

        /// <summary>
        /// Doubles single quotes, and on MySQL first doubles backslashes, because MySQL treats
        /// backslash as an escape inside literals.
        /// </summary>
        private static string EscapeSqlLiteral(string value)
        {
            if (string.IsNullOrEmpty(value))
            {
                return value;
            }
            if (ConfigurationService.IsDataBaseProviderMySql)
            {
                value = value.Replace("\\", "\\\\");
            }
            return value.Replace("'", "''");
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Releases the helper only on the explicit Dispose path. _disposed makes later calls do
        /// nothing.
        /// </summary>
        private void Dispose(bool disposing)
        {
            if (!_disposed)
            {
                if (disposing)
                {
                    if (_dbHelper != null)
                    {
                        _dbHelper.Dispose();
                        _dbHelper = null;
                    }
                    _disposed = true;
                }
            }
        }

    }
}
