/*
 * Reads the stored profile rows and separator for the chosen exchange and report type, loads that
 * exchange's rows from a trade or order table, and writes them as a separated text file into the
 * folder shown for the report type. BuildFile walks the profile rows in table order, so that order
 * sets the file's column order. For each field, FormatField picks the value, applies the default
 * or date format, and passes it to Fit for truncation and padding. The folder box is refreshed
 * from the backup settings on each report type change, and Generate writes to whatever path it
 * shows then.
 */
using System;
using System.Data;
using System.Globalization;
using System.IO;
using System.Text;
using System.Windows.Forms;
using EltaDor.DAL;
using EltaDor.Framework;
using EltaDor.UI.Forms.Base;
using EltaDor.UI.Utility;
using EltaDor.Utility;

namespace EltaDor.UI.Forms.Tools
{
    /// <summary>
    /// Writes the day's trades or orders of an exchange to the online backup folder in the
    /// layout the online backup profiler keeps for that exchange and report type.
    /// </summary>
    public partial class OnlineBackupProfileWise : BaseForm
    {
        public OnlineBackupProfileWise()
        {
            InitializeComponent();
            if (EltaDorApplication.DealerInfo != null && EltaDorApplication.DealerInfo.ExchangeList != null)
                cboExchange.Items.AddRange(EltaDorApplication.DealerInfo.ExchangeList.ToArray());
            cboReportType.Items.AddRange(new object[] { "Trade", "Order" });
            cboReportType.SelectedIndex = 0;
            if (cboExchange.Items.Count > 0)
                cboExchange.SelectedIndex = 0;
        }

        private void cboReportType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Read again: an online backup leaves the file it wrote in these settings.
            ConfigurationService.OnlineBackUpSettings();
            // Any report type other than "Trade" takes the order folder.
            txtFolder.Text = cboReportType.Text == "Trade" ? ConfigurationService.OnlineBackUpTrade : ConfigurationService.OnlineBackUpOrder;
        }

        private void btnGenerateFile_Click(object sender, EventArgs e)
        {
            string exchange = cboExchange.Text, reportType = cboReportType.Text;
            DataTable profile;
            string separator;
            using (OnlineBackUpProfilerDAL profilerDAL = new OnlineBackUpProfilerDAL())
            {
                profile = profilerDAL.GetProfileRecord(exchange, reportType);
            }
            using (OnlineBackUpProfilerDAL profilerDAL = new OnlineBackUpProfilerDAL())
            {
                separator = profilerDAL.GetSeparator(exchange, reportType);
            }
            // With no profile rows the header and every record would be empty lines, so it stops
            // with a message before touching the data or the disk.
            if (profile == null || profile.Rows.Count == 0)
            {
                CommonUtility.ShowMessage("No profile for " + exchange + " " + reportType + ". Lay it out in the Online Backup Profiler first.", "Online Backup", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            DataTable data;
            using (DatabaseHelper dbHelper = new DatabaseHelper())
            {
                dbHelper.AddParameter("@Exchange", exchange);
                // The table name comes only from the fixed report type choice; the exchange is
                // passed as a parameter, and every row of that exchange is read.
                data = dbHelper.ExecuteDataSet("select * from " + (reportType == "Trade" ? "TradeDetails" : "OrdersBookQuery") + " where Exchange = @Exchange", CommandType.Text).Tables[0];
            }
            // Does nothing if the folder exists, and keeps WriteAllText from failing on a missing
            // folder.
            Directory.CreateDirectory(txtFolder.Text);
            // The name is exchange_reporttype_ddMMyyyy.txt, so a second run on the same day
            // replaces the earlier file.
            string file = Path.Combine(txtFolder.Text, exchange + "_" + reportType + "_" + DateTime.Today.ToString("ddMMyyyy") + ".txt");
            System.IO.File.WriteAllText(file, BuildFile(profile, separator, data));
            // The count is data rows only; the header line is not included.
            lblStatus.Text = data.Rows.Count + " record(s) written to " + file;
        }

        /// <summary>
        /// A header line of the profile's header names, then one line per record with each
        /// profile field formatted, all joined by the separator.
        /// </summary>
        public static string BuildFile(DataTable profile, string separator, DataTable data)
        {
            StringBuilder text = new StringBuilder();
            // One slot per profile row, reused for the header and then for each record.
            string[] fields = new string[profile.Rows.Count];
            for (int i = 0; i < fields.Length; i++)
                fields[i] = Fit(profile.Rows[i]["HeaderName"].ToString(), profile.Rows[i]);
            text.AppendLine(string.Join(separator, fields));
            foreach (DataRow record in data.Rows)
            {
                for (int i = 0; i < fields.Length; i++)
                    fields[i] = FormatField(profile.Rows[i], record);
                text.AppendLine(string.Join(separator, fields));
            }
            return text.ToString();
        }

        private static string FormatField(DataRow field, DataRow record)
        {
            string name = field["FieldName"].ToString();
            // A profile field with no matching data column is treated as empty, and so takes the
            // default.
            string value = record.Table.Columns.Contains(name) ? record[name].ToString().Trim() : string.Empty;
            // Values that are empty after trimming take DefaultValue; a DBNull default converts to
            // an empty string.
            if (value.Length == 0)
                value = Convert.ToString(field["DefaultValue"], CultureInfo.InvariantCulture);
            DateTime dateTime;
            // Reformats only when the type is DateTime, a format is set and the value parses in
            // the current culture. For example, "14:05:09" with format "HHmmss" becomes "140509";
            // otherwise the value is kept as it is.
            if (field["DataType"].ToString() == "DateTime" && field["DateTimeFormat"].ToString().Length > 0 && DateTime.TryParse(value, out dateTime))
                value = dateTime.ToString(field["DateTimeFormat"].ToString());
            return Fit(value, field);
        }

        /// <summary>
        /// Cuts a value longer than MaxLength when TruncateExcess is set, and pads it to MaxLength
        /// when IsFixedLength is set (numbers to the left, text to the right).
        /// </summary>
        private static string Fit(string value, DataRow field)
        {
            int maxLength = Convert.ToInt32(field["MaxLength"]);
            // A MaxLength of 0 or less leaves the value as it is, whatever the other flags say.
            if (maxLength <= 0)
                return value;
            // With MaxLength 5 and TruncateExcess 1, "ABCDEFG" becomes "ABCDE". Without the flag,
            // a longer value stays long, since padding never shortens it.
            if (Convert.ToInt32(field["TruncateExcess"]) == 1 && value.Length > maxLength)
                value = value.Substring(0, maxLength);
            if (Convert.ToInt32(field["IsFixedLength"]) == 1)
                value = field["DataType"].ToString() == "Numeric" ? value.PadLeft(maxLength) : value.PadRight(maxLength);
            return value;
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
