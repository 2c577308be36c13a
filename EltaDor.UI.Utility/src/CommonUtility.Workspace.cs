using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.Windows.Forms;
using EltaDor.DataFeed;
using EltaDor.Framework;
using EltaDor.Framework.Controllers;
using EltaDor.Framework.Interfaces;
using EltaDor.Framework.Services;
using EltaDor.Framework.Views;
using EltaDor.Utility;

namespace EltaDor.UI.Utility
{
    /// <summary>
    /// Workspace files, scrip map keys and the browser window the main window's commands share.
    /// </summary>
    public static partial class CommonUtility
    {
        /// <summary>
        /// Admits only what SaveWorkspace writes (the list of WorkspaceDetails, their window tables, column
        /// profiles, quotes, lookups, points, sizes, colours, the ticker DataTable) when a workspace is read back.
        /// </summary>
        public static readonly KnownTypesBinder WorkspaceBinder = new KnownTypesBinder(typeof(ArrayList), typeof(WorkspaceDetails), typeof(Hashtable), typeof(DataTable), typeof(Version),
            typeof(System.Drawing.Point), typeof(System.Drawing.Size), typeof(System.Drawing.Color), typeof(ColumnProfile), typeof(ColumnDefinition), typeof(QuotePacket), typeof(EltaDor.Framework.Trading.ExternalFields));

        /// <summary>
        /// Writes every open window that can save itself (IWorkspace) to the workspace file, one
        /// WorkspaceDetails each, and a last entry without a table that holds the tool-strip state.
        /// Returns the list written, which is what a server-side workspace stores.
        /// </summary>
        public static object SaveWorkspace(string path, Form mainForm, Dictionary<string, bool> toolStrip)
        {
            ArrayList workspace = new ArrayList();
            foreach (Form form in Application.OpenForms)
            {
                IWorkspace window = form as IWorkspace;
                if (window == null || form == mainForm)
                    continue;
                WorkspaceDetails details = new WorkspaceDetails();
                details.FormType = form.GetType().Name;
                try
                {
                    details.WorkspaceTable = window.SaveWorkspaceDetails();
                }
                catch (NotSupportedException)
                {
                    // A window that cannot be restored (e.g. the odd lot order) is left out.
                    continue;
                }
                workspace.Add(details);
            }
            WorkspaceDetails toolStripDetails = new WorkspaceDetails();
            toolStripDetails.IsToolStrip = toolStrip;
            toolStripDetails.TickertradeTable = TickerView._tickerTrade;
            workspace.Add(toolStripDetails);
            using (FileStream stream = new FileStream(path, FileMode.Create))
            {
                new BinaryFormatter().Serialize(stream, workspace);
            }
            return workspace;
        }

        /// <summary>
        /// Reads the list SaveWorkspace wrote; a workspace file that does not exist gives an empty
        /// list, a file that is not a workspace is shown to the user and gives null.
        /// </summary>
        public static ArrayList LoadDefaultWorkspace(string path, Form mainForm)
        {
            if (!File.Exists(path))
                return new ArrayList();
            using (FileStream stream = new FileStream(path, FileMode.Open, FileAccess.Read))
            {
                try
                {
                    return (ArrayList)new BinaryFormatter { Binder = WorkspaceBinder }.Deserialize(stream);
                }
                catch (Exception ex) when (ex is SerializationException || ex is InvalidCastException)
                {
                    ShowMessage(path + " is not a workspace file.", "EltaDor", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return null;
                }
            }
        }

        /// <summary>
        /// The report windows come from the same file; the caller keeps only the report entries.
        /// </summary>
        public static ArrayList LoadDefaultReportWorkspace(string path, Form mainForm)
        {
            return LoadDefaultWorkspace(path, mainForm);
        }

        /// <summary>
        /// [exchange, DFC code, token, short name, company name] for each scrip row, in table
        /// order, from the scrip masters (the watch controller's lookup).
        /// </summary>
        public static string[][] returnMapKeyArray(DataTable dtScrips, string TokenFieldName)
        {
            return WatchController<IBaseView, QuotePacket>.returnMapKeyArray(dtScrips, TokenFieldName);
        }

        /// <summary>
        /// Opens the address with a GET request in a browser window owned by the main window,
        /// captioned with the menu item's help topic.
        /// </summary>
        public static void showInIEBrowserUsingGetMethod(string url, Form mainForm, string helpTopic)
        {
            Form browserForm = new Form();
            WebBrowser browser = new WebBrowser();
            browser.Dock = DockStyle.Fill;
            browserForm.Controls.Add(browser);
            browserForm.Text = helpTopic;
            browserForm.Size = new System.Drawing.Size(900, 600);
            browserForm.Show(mainForm);
            browser.Navigate(url);
        }
    }
}
