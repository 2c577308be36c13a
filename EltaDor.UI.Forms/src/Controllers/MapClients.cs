/*
 * Fills a client picker with rows from one of two sources, both reduced to a "Code" and a "Name"
 * column, and keeps that full table so every keystroke in the search box can rebuild the grid from
 * it. The constructors load the rows, apply the initial search and fill the grid. OK or a double
 * click copies the current row's code into the result and, in web-link mode, opens the link before
 * closing.
 */
using System;
using System.Data;
using System.Windows.Forms;
using EltaDor.DAL;
using EltaDor.Framework;
using EltaDor.UI.Forms.Base;
using EltaDor.UI.Forms.WebLinks;
using EltaDor.UI.Utility;
using static EltaDor.Utility.Enums;

namespace EltaDor.UI.Forms.Tools
{
    /// <summary>
    /// Picks a client (or, for the participant kinds, an exchange participant) from the list
    /// downloaded at login. The typed text narrows the list to codes and names containing it;
    /// OK or a double click returns the highlighted code in ClientCode. Opened for a web link, the
    /// chosen client's code goes into the link and the link opens.
    /// </summary>
    public partial class MapClients : BaseForm
    {
        /// <summary>
        /// The client code the last web link was opened for.
        /// </summary>
        public static string WebClientCode = string.Empty;

        /// <summary>
        /// Full, unfiltered rows; never changed after loading, so each search starts from all of
        /// them.
        /// </summary>
        private readonly DataTable _items;
        private readonly string _webLinkCaption;
        private string _clientCode = string.Empty;

        public MapClients(MapClient mapClient, string searchString)
            : this(mapClient, string.Empty, searchString, string.Empty)
        {
        }

        public MapClients(MapClient mapClient, string searchString, string proClient)
            : this(mapClient, string.Empty, searchString, proClient)
        {
        }

        public MapClients(MapClient mapClient, string exchange, string searchString, string proClient)
        {
            InitializeComponent();
            // Both participant kinds load participants for the given exchange; every other kind
            // loads clients for proClient and the logged-in dealer.
            _items = mapClient == MapClient.ParticipantCode || mapClient == MapClient.ParticipantMap
                ? LoadParticipants(exchange) : LoadClients(proClient);
            // A null search string becomes empty. Setting the text may already raise TextChanged;
            // the next call still fills the grid when the text stays empty and no change event
            // fires.
            txtSearch.Text = searchString == null ? string.Empty : searchString.Trim();
            ShowItems();
        }

        /// <summary>
        /// For a web link whose address needs a client code.
        /// </summary>
        public MapClients(string menuItemName)
            : this(MapClient.ClientsMap, string.Empty, string.Empty, string.Empty)
        {
            // A non-null caption switches btnOK_Click into web-link mode; the other constructors
            // leave it null.
            _webLinkCaption = menuItemName;
        }

        public string ClientCode
        {
            get { return _clientCode; }
        }

        private static DataTable LoadClients(string proClient)
        {
            using (MapClientDAL mapClientDAL = new MapClientDAL())
            {
                DataTable clients = mapClientDAL.GetMapClientDetails(proClient, EltaDorApplication.DealerInfo.ClientCode).Tables[0];
                // Renamed so ShowItems and btnOK_Click can read "Code" and "Name" whichever source
                // filled the table.
                clients.Columns["ClientID"].ColumnName = "Code";
                clients.Columns["ClientName"].ColumnName = "Name";
                return clients;
            }
        }

        private static DataTable LoadParticipants(string exchange)
        {
            DataTable participants = new DataTable();
            participants.Columns.Add("Code");
            participants.Columns.Add("Name");
            using (MapClientDAL mapClientDAL = new MapClientDAL())
            {
                foreach (DataRow row in mapClientDAL.GetClients("SELECT Exchange, ParticipantId, ParticipantName FROM ParticipantMaster ORDER BY ParticipantId").Rows)
                {
                    // An empty exchange keeps rows of every exchange; otherwise the match ignores
                    // case, so "abc" keeps rows of "ABC".
                    if (string.IsNullOrEmpty(exchange) || row["Exchange"].ToString().Equals(exchange, StringComparison.OrdinalIgnoreCase))
                        participants.Rows.Add(row["ParticipantId"], row["ParticipantName"]);
                }
            }
            return participants;
        }

        private void ShowItems()
        {
            string search = txtSearch.Text.Trim().ToUpper();
            // Clone copies only the columns; ImportRow then copies the matching rows, leaving
            // _items whole.
            DataTable shown = _items.Clone();
            foreach (DataRow row in _items.Rows)
            {
                // Case-insensitive substring test on code or name; for example, typing " ab "
                // searches "AB" and keeps code "XAB1".
                if (search.Length == 0 || row["Code"].ToString().ToUpper().Contains(search) || row["Name"].ToString().ToUpper().Contains(search))
                    shown.ImportRow(row);
            }
            grdClients.DataSource = shown;
        }

        private void txtSearch_TextChanged(object sender, EventArgs e)
        {
            ShowItems();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // CurrentRow is null when the search leaves no rows.
            if (grdClients.CurrentRow == null)
            {
                CommonUtility.ShowMessage("Select a client", "EltaDor", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            _clientCode = grdClients.CurrentRow.Cells["Code"].Value.ToString();
            if (_webLinkCaption != null)
            {
                WebClientCode = _clientCode;
                // The chosen code replaces the $ClientCode$ placeholder in the stored link
                // address.
                new WebLinksForm(EltaDor.UI.Controllers.MainFormController.WebLinkTag.Replace("$ClientCode$", _clientCode), _webLinkCaption).ShowMe();
            }
            DialogResult = DialogResult.OK;
            Close();
        }

        private void grdClients_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // A row index of -1 is the column header, so double clicks there select nothing.
            if (e.RowIndex >= 0)
                btnOK_Click(sender, e);
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }
    }
}
