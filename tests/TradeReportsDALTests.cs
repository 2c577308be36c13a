/*
 * Checks that TradeReportsDAL.InsertOrderEntry bulk-loads a DataTable into a database table of the
 * given name. Each test creates a scratch table, loads a small report, reads it back through
 * DatabaseHelper and drops the table in finally. The second test makes the target table wider than
 * the report.
 */
using System.Data;
using System.Linq;
using EltaDor.DAL;
using EltaDor.Utility;
using Xunit;

namespace EltaDor.Tests
{
    public class TradeReportsDALTests
    {
        [Fact]
        public void DownloadedReportIsBulkLoadedIntoItsTable()
        {
            // The provider and connection string must be set before DatabaseHelper or the DAL
            // opens a connection.
            ConfigurationService.SetDataBaseProviderAndConnectionString();
            using (DatabaseHelper db = new DatabaseHelper())
            {
                db.ExecuteNonQuery("CREATE TABLE IF NOT EXISTS DalTestReport (ClientCode VARCHAR(20), Quantity INT)");
                try
                {
                    DataTable report = new DataTable();
                    report.Columns.Add("ClientCode");
                    report.Columns.Add("Quantity", typeof(int));
                    report.Rows.Add("C001", 25);
                    report.Rows.Add("C002", 10);
                    new TradeReportsDAL().InsertOrderEntry(report, "DalTestReport");

                    // ORDER BY fixes the row order so the joined string is the same on every run.
                    DataTable rows = db.ExecuteDataTable("SELECT ClientCode, Quantity FROM DalTestReport ORDER BY ClientCode");
                    Assert.Equal("C001:25 C002:10", string.Join(" ", rows.Select().Select(r => r["ClientCode"] + ":" + r["Quantity"])));
                }
                finally
                {
                    // The table is dropped even when an assertion fails, so the next run's CREATE
                    // starts from an empty table.
                    db.ExecuteNonQuery("DROP TABLE IF EXISTS DalTestReport");
                }
            }
        }

        [Fact]
        public void ReportLackingAMiddleColumnIsBulkLoadedIntoTheRightColumns()
        {
            ConfigurationService.SetDataBaseProviderAndConnectionString();
            using (DatabaseHelper db = new DatabaseHelper())
            {
                // Segment sits between the two columns the report has. Loading by position would
                // put 25 into Segment and leave Quantity NULL. The assertion expects "C001:25", so
                // the values must land by column name.
                db.ExecuteNonQuery("CREATE TABLE IF NOT EXISTS DalTestReport (ClientCode VARCHAR(20), Segment VARCHAR(20), Quantity INT)");
                try
                {
                    DataTable report = new DataTable();
                    report.Columns.Add("ClientCode");
                    report.Columns.Add("Quantity", typeof(int));
                    report.Rows.Add("C001", 25);
                    new TradeReportsDAL().InsertOrderEntry(report, "DalTestReport");

                    DataTable rows = db.ExecuteDataTable("SELECT ClientCode, Quantity FROM DalTestReport");
                    Assert.Equal("C001:25", string.Join(" ", rows.Select().Select(r => r["ClientCode"] + ":" + r["Quantity"])));
                }
                finally
                {
                    db.ExecuteNonQuery("DROP TABLE IF EXISTS DalTestReport");
                }
            }
        }
    }
}
