using System;
using System.Data;
using System.IO;
using System.Windows.Forms;
using EltaDor.DAL;
using EltaDor.Framework.Controllers;
using EltaDor.Framework.Services;
using EltaDor.Framework.Views;
using EltaDor.Utility;

namespace EltaDor.UI.Utility
{
    /// <summary>
    /// Report windows' text exports and the market watch's default portfolio.
    /// </summary>
    public static partial class CommonUtility
    {
        /// <summary>
        /// On a Yes answer, saves the view's rows (headings first) as a text file; fileName
        /// ("Orders", "Trades", "PreviousTrades", "ModifiedTrades") picks the backup folder.
        /// </summary>
        public static void OnlineBackUP(string fileName, VirtualGridDataView view, DialogResult result, IWin32Window win)
        {
            if (result == DialogResult.Yes)
                SaveAsText(fileName, view.GetData(), win);
        }

        /// <summary>
        /// Saves the table (column names first) as a text file in the backup folder of fileName.
        /// </summary>
        public static void ConvertToTextFile(string fileName, DataTable table)
        {
            if (table == null)
                return;
            string[][] data = new string[table.Rows.Count + 1][];
            data[0] = new string[table.Columns.Count];
            for (int column = 0; column < table.Columns.Count; column++)
                data[0][column] = table.Columns[column].ColumnName;
            for (int row = 0; row < table.Rows.Count; row++)
                data[row + 1] = Array.ConvertAll(table.Rows[row].ItemArray, Convert.ToString);
            SaveAsText(fileName, data, null);
        }

        /// <summary>
        /// Asks where to save, starting in the configured backup folder, and writes one line per
        /// row with the fields separated by "|".
        /// </summary>
        private static void SaveAsText(string fileName, string[][] data, IWin32Window win)
        {
            if (data == null)
                return;
            using (SaveFileDialog saveFileDialog = new SaveFileDialog())
            {
                saveFileDialog.Filter = fileName + "(*.txt)|*.txt";
                saveFileDialog.FileName = DateTime.Now.ToString("HmmddMMMyyyy") + fileName + ".txt";
                saveFileDialog.InitialDirectory = ConfigurationService.GetInitialDirectory(fileName);
                saveFileDialog.RestoreDirectory = true;
                if (saveFileDialog.ShowDialog(win) != DialogResult.OK)
                    return;
                using (StreamWriter writer = new StreamWriter(saveFileDialog.FileName))
                {
                    foreach (string[] row in data)
                        writer.WriteLine(string.Join("|", row));
                }
            }
        }

        /// <summary>
        /// Fills the view with the default market watch portfolio (PreferencesController.PortfolioID)
        /// and its column profile, limited to the exchanges in exchangeNameList; portfolioName is the
        /// caption "name Portfolio", empty when no default portfolio is set or found.
        /// </summary>
        public static void GetSelectedPortfolio(out int portfolioID, out string portfolioName, VirtualGridDataView view, string exchangeNameList)
        {
            portfolioID = PreferencesController.PortfolioID;
            portfolioName = string.Empty;
            if (portfolioID <= 0)
                return;
            DataTable table;
            using (PortfolioDAL portfolioDAL = new PortfolioDAL())
            {
                string name = portfolioDAL.GetPortFoiloName(portfolioID);
                if (string.IsNullOrEmpty(name))
                    return;
                portfolioName = name + " Portfolio";
                table = portfolioDAL.GetPortfolioDetails(portfolioID, exchangeNameList, PreferencesController.IsExpiryScripMonthWiseInPortfolio, view.Name);
                string columnProfile = portfolioDAL.GetPortFolioColumnProfile(portfolioID);
                if (!string.IsNullOrEmpty(columnProfile))
                    view.SetPortFolioColumnProfile((ColumnProfile)ColumnProfile.ColumnProfileDeSerializer(columnProfile));
            }
            string[][] mapKeys = returnMapKeyArray(table, null);
            if (mapKeys != null && mapKeys.Length > 0)
                view.AddScrips(mapKeys);
        }
    }
}
