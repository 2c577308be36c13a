/*
 * Reads preference data as five result tables, names them, and turns every cell into one insert
 * into the PreferencesSetting table. Each table puts its own key columns into the first, fifth and
 * sixth inserted values and skips some of those columns as settings. Each statement runs through
 * its own ProfileDAL instance. Any exception ends the run and is passed to the error logger.
 */
namespace EltaDor.Framework.Controllers
{
    using System;
    using System.Data;
    using EltaDor.Collections;
    using EltaDor.DAL;
    using Utility.Logging;

    /// <summary>
    /// The Controller class for Preference Collection
    /// </summary>
    public static partial class PreferencesController
    {
        #region Private Methods

        /// <summary>
        /// Sends the preferences for populating
        /// </summary>
        private static void DataPortingPreferencesData()
        {
            try
            {
                DataSet preferencesData = new DataSet();
                using (PreferencesDAL preferencesDAL = new PreferencesDAL())
                {
                    preferencesData = preferencesDAL.GetPreferencesData();
                    // Names are assigned by position, so the query must return at least five
                    // tables in this order; fewer tables raise an index exception, which the catch
                    // below handles.
                    preferencesData.Tables[0].TableName = "generalpreferences";
                    preferencesData.Tables[1].TableName = "OtherPreferences";
                    preferencesData.Tables[2].TableName = "OrderPreferences";
                    preferencesData.Tables[3].TableName = "eventpreferences";
                    preferencesData.Tables[4].TableName = "workspacepreferences";
                }

                if (preferencesData != null && preferencesData.Tables.Count > 0)
                {
                    foreach (DataTable dt in preferencesData.Tables)
                    {
                        if (dt.Rows.Count > 0)
                        {
                            string sql = string.Empty;
                            foreach (DataRow row in dt.Rows)
                            {
                                // Each column that is not skipped becomes its own insert, with the
                                // column name as the second value and the cell text as the third.
                                // For example, a general row with columns Id, User and Theme
                                // yields one insert of row[1], 'Theme' and the theme value.
                                for (int i = 0; i < dt.Columns.Count; i++)
                                {
                                    // Upper-casing makes these checks match the names set above
                                    // regardless of their case.
                                    if (dt.TableName.ToUpper().Equals("GENERALPREFERENCES"))
                                    {
                                        // Column 0 and the key in column 1 are not stored as
                                        // settings; column 1 becomes the first inserted value
                                        // instead.
                                        if (i == 0 || i == 1)
                                            continue;
                                        sql = "Insert Into PreferencesSetting values('" + SqlEscape(row[1]) + "','" + dt.Columns[i] + "','" + SqlEscape(row[i]) + "','generalpreferences', null, null)";
                                    }
                                    if (dt.TableName.ToUpper().Equals("OTHERPREFERENCES"))
                                    {
                                        if (i == 0)
                                            continue;
                                        // Other preferences have no key column, so the first value
                                        // is inserted as null.
                                        sql = "Insert Into PreferencesSetting values(null,'" + dt.Columns[i] + "','" + SqlEscape(row[i]) + "','OtherPreferences', null, null)";
                                    }
                                    if (dt.TableName.ToUpper().Equals("ORDERPREFERENCES"))
                                    {
                                        if (i == 0 || i == 1)
                                            continue;
                                        // Column 2 also goes into the fifth value, but it is still
                                        // inserted as a setting of its own, because only columns 0
                                        // and 1 are skipped.
                                        sql = "Insert Into PreferencesSetting values('" + SqlEscape(row[1]) + "','" + dt.Columns[i] + "','" + SqlEscape(row[i]) + "','OrderPreferences', '" + SqlEscape(row[2]) + "', null)";
                                    }
                                    if (dt.TableName.ToUpper().Equals("EVENTPREFERENCES"))
                                    {
                                        // Here column 2 is the key and is skipped while column 1
                                        // stays a setting; the table needs MarketSegment and
                                        // EventName columns, or the indexer throws.
                                        if (i == 0 || i == 2)
                                            continue;
                                        sql = "Insert Into PreferencesSetting values('" + SqlEscape(row[2]) + "','" + dt.Columns[i] + "','" + SqlEscape(row[i]) + "','eventpreferences', '" + SqlEscape(row["MarketSegment"]) + "', '" + SqlEscape(row["EventName"]) + "')";
                                    }

                                    if (dt.TableName.ToUpper().Equals("WORKSPACEPREFERENCES"))
                                    {
                                        if (i == 0 || i == 1)
                                            continue;
                                        sql = "Insert Into PreferencesSetting values('" + SqlEscape(row[1]) + "','" + dt.Columns[i] + "','" + SqlEscape(row[i]) + "','workspacepreferences', null, null)";
                                    }
                                    // A new data object is created and disposed for each single
                                    // statement.
                                    using (ProfileDAL objClass = new ProfileDAL())
                                        objClass.InsertData(sql);
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception exp)
            {
                // The error is only logged, so callers see no exception, and inserts made before
                // the failure remain.
                ErrorLogger.HandleError("DataPortingPreferencesData", exp, "");
            }
        }

        /// <summary>
        /// Escapes a value for use inside a quoted SQL string literal
        /// </summary>
        private static string SqlEscape(object value)
        {
            // Convert.ToString turns null and DBNull into an empty string, and doubling quotes
            // keeps the value inside its literal; for example O'Neil becomes O''Neil.
            return Convert.ToString(value).Replace("'", "''");
        }
        #endregion
    }
}
