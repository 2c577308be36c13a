/*
 * Exercises DatabaseHelper against the configured MariaDB: opening, a parameterised insert read
 * back, what a failing statement returns and leaves behind, and a stored procedure reached through
 * AddParameterFP. Each test opens one helper in a using block and runs every statement on that one
 * connection.
 */
using System.Data;
using EltaDor.DAL;
using EltaDor.Utility;
using Xunit;

namespace EltaDor.Tests
{
    /// <summary>
    /// DatabaseHelper against the MariaDB that db/setup.sh starts on 127.0.0.1 (settings from App.config).
    /// </summary>
    public class DatabaseHelperTests
    {
        public DatabaseHelperTests()
        {
            // xunit makes a new instance for each test, so the provider and connection string are
            // set before every test's first helper.
            ConfigurationService.SetDataBaseProviderAndConnectionString();
        }

        [Fact]
        public void OpensTheConfiguredDatabase()
        {
            using (DatabaseHelper db = new DatabaseHelper())
            {
                Assert.Equal(System.Data.ConnectionState.Open, db.IsConnectionOpen());
            }
        }

        [Fact]
        public void NonQueryWritesWhatAQueryReadsBack()
        {
            using (DatabaseHelper db = new DatabaseHelper())
            {
                // A temporary table exists only in this connection's session, so the insert and
                // select must share this helper and nothing needs dropping.
                db.ExecuteNonQuery("CREATE TEMPORARY TABLE DalTestLog (Message VARCHAR(50))");
                db.AddParameter("@Message", "order placed");
                // ExecuteNonQuery returns the count of rows affected, here the one inserted.
                Assert.Equal(1, db.ExecuteNonQuery("INSERT INTO DalTestLog (Message) VALUES (@Message)"));

                DataTable rows = db.ExecuteDataTable("SELECT Message FROM DalTestLog");
                Assert.Equal("order placed", Assert.Single(rows.Select())["Message"]);
            }
        }

        [Fact]
        public void FailedStatementReturnsZeroAndClearsItsParameters()
        {
            using (DatabaseHelper db = new DatabaseHelper())
            {
                db.AddParameter("@Value", 1);
                // The table does not exist; the helper returns 0 rather than throwing.
                Assert.Equal(0, db.ExecuteNonQuery("INSERT INTO DalTestMissingTable VALUES (@Value)"));
                db.AddParameter("@Value", 2);
                // @Value was added twice; getting 2 back shows the first, from the failed
                // statement, was cleared and did not clash.
                Assert.Equal(2, System.Convert.ToInt32(db.ExecuteScalar("SELECT @Value")));
            }
        }

        [Fact]
        public void StoredProcedureParameterReachesMySqlWithPPrefix()
        {
            using (DatabaseHelper db = new DatabaseHelper())
            {
                db.ExecuteNonQuery("CREATE OR REPLACE PROCEDURE DalTestEcho(IN P_Scrip VARCHAR(20)) SELECT CONCAT('echo:', P_Scrip)");
                try
                {
                    // Added as @Scrip but the procedure's parameter is P_Scrip, so the echo only
                    // comes back if the helper gives the name the P prefix.
                    db.AddParameterFP("@Scrip", "RELIANCE");
                    Assert.Equal("echo:RELIANCE", db.ExecuteScalar("DalTestEcho", CommandType.StoredProcedure));
                }
                finally
                {
                    // In finally, so the procedure is dropped even when the assertion fails.
                    db.ExecuteNonQuery("DROP PROCEDURE IF EXISTS DalTestEcho");
                }
            }
        }
    }
}
