/*
 * Shows a read-only table of voice-help keys and the action each one opens, built from the program
 * names passed to the constructor. Each name is compared in full and case-sensitively against a
 * fixed set of keys. A match fills a new row with the key and its action text; a name that matches
 * none leaves the row empty, and that row is dropped. The parameterless constructor and a null
 * array both leave the grid with no data source.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using EltaDor.DAL;

namespace EltaDor.UI.Forms.View
{
    public partial class VoiceHelp : Form
    {
        /// <summary>
        /// Kept from the constructor argument and read only while the table is built.
        /// </summary>
        string[] programs = null;
        public VoiceHelp()
        {
            // Leaves the grid unbound, so it shows no rows.
            InitializeComponent();
        }

        /// <summary>
        /// Example: {"OrderBook", "Foo", "OrderBook"} gives two identical rows of OrderBook and
        /// Open Order Book. Duplicates are not filtered, and Foo matches no key.
        /// </summary>
        public VoiceHelp(string[] programs)
        {
            InitializeComponent();
            this.programs = programs;
            if (programs != null)
            {
                DataTable dtVoice = new DataTable();
                dtVoice.Columns.Add("Voice Help Key");
                dtVoice.Columns.Add("Action");
                // Holds one row at a time; each pass takes a fresh row from the table.
                DataRow dr;
                foreach (string s in this.programs)
                {
                    dr = dtVoice.NewRow();
                    // Each branch writes the same text as the key it tested, so the Voice Help Key
                    // column shows the name exactly as passed. A null element in the array would
                    // throw at this call, and nothing here catches it.
                    if (s.Equals("MarketPicture")) //Marketpicture
                    {
                        dr["Voice Help Key"] = "MarketPicture";
                        dr["Action"] = "Open Market Picture";
                    }
                    else if (s.Equals("MarketDepth")) // Market Depth
                    {
                        dr["Voice Help Key"] = "MarketDepth";
                        dr["Action"] = "Open Market Depth";
                    }
                    else if (s.Equals("BestFive")) // Best Five
                    {
                        dr["Voice Help Key"] = "BestFive";
                        dr["Action"] = "Open Best Five";
                    }
                    else if (s.Equals("Netposition")) // Aggregated Netposition
                    {
                        dr["Voice Help Key"] = "Netposition";
                        dr["Action"] = "Open NetPosition";
                    }
                    else if (s.Equals("MyNetPosition")) // My Netposition
                    {
                        dr["Voice Help Key"] = "MyNetPosition";
                        dr["Action"] = "Open MyNetPosition";
                    }
                    else if (s.Equals("OrderBook")) //	Order Book
                    {
                        dr["Voice Help Key"] = "OrderBook";
                        dr["Action"] = "Open Order Book";
                    }
                    else if (s.Equals("TradeBook")) // Trade Book
                    {
                        dr["Voice Help Key"] = "TradeBook";
                        dr["Action"] = "Open Trade Book";
                    }
                    else if (s.Equals("NSEBuyorderform")) // NSE Buy Order Form
                    {
                        // Order forms have separate keys for each exchange and side, for example
                        // NSE buy and NSE sell.
                        dr["Voice Help Key"] = "NSEBuyorderform";
                        dr["Action"] = "Open NSE Buy Order Form";
                    }
                    else if (s.Equals("BSEBuyorderform")) // BSE Buy Order Form
                    {
                        dr["Voice Help Key"] = "BSEBuyorderform";
                        dr["Action"] = "Open BSE Buy Order Form";
                    }
                    else if (s.Equals("NSESellorderform")) // NSE Sell Order Form
                    {
                        dr["Voice Help Key"] = "NSESellorderform";
                        dr["Action"] = "Open NSE Sell Order Form";
                    }
                    else if (s.Equals("BSESellorderform")) // BSE Sell Order Form
                    {
                        dr["Voice Help Key"] = "BSESellorderform";
                        dr["Action"] = "Open BSE Sell Order Form";
                    }
                    else if (s.Equals("CDNSEBuyorderform")) // CDNSE Buy Order Form
                    {
                        dr["Voice Help Key"] = "CDNSEBuyorderform";
                        dr["Action"] = "Open CDNSE Buy Order Form";
                    }
                    else if (s.Equals("CDNSESellorderform")) // CDNSE Sell Order Form
                    {
                        dr["Voice Help Key"] = "CDNSESellorderform";
                        dr["Action"] = "Open CDNSE Sell Order Form";
                    }
                    else if (s.Equals("CDBSEBuyorderform")) // CDBSE Buy Order Form
                    {
                        dr["Voice Help Key"] = "CDBSEBuyorderform";
                        dr["Action"] = "Open CDBSE Buy Order Form";
                    }
                    else if (s.Equals("CDBSESellorderform")) // CDBSE Sell Order Form
                    {
                        dr["Voice Help Key"] = "CDBSESellorderform";
                        dr["Action"] = "Open CDBSE Sell Order Form";
                    }
                    else if (s.Equals("FONSEBuyorderform")) // FONSE Buy Order Form
                    {
                        dr["Voice Help Key"] = "FONSEBuyorderform";
                        dr["Action"] = "Open FONSE Buy Order Form";
                    }
                    else if (s.Equals("FONSESellorderform")) // FONSE Sell Order Form
                    {
                        dr["Voice Help Key"] = "FONSESellorderform";
                        dr["Action"] = "Open FONSE Sell Order Form";
                    }
                    else if (s.Equals("FOBSEBuyorderform")) // FOBSE Buy Order Form
                    {
                        dr["Voice Help Key"] = "FOBSEBuyorderform";
                        dr["Action"] = "Open FOBSE Buy Order Form";
                    }
                    else if (s.Equals("FOBSESellorderform")) // FOBSE Sell Order Form
                    {
                        dr["Voice Help Key"] = "FOBSESellorderform";
                        dr["Action"] = "Open FOBSE Sell Order Form";
                    }
                    else if (s.Equals("MCXSXBuyorderform")) // MCXSX Buy Order Form
                    {
                        // Equals compares the whole string, so MCXSXBuyorderform and
                        // MCXBuyorderform reach different branches even though both start with
                        // MCX.
                        dr["Voice Help Key"] = "MCXSXBuyorderform";
                        dr["Action"] = "Open MCXSX Buy Order Form";
                    }
                    else if (s.Equals("MCXSXSellorderform")) // MCXSX Sell Order Form
                    {
                        dr["Voice Help Key"] = "MCXSXSellorderform";
                        dr["Action"] = "Open MCXSX Sell Order Form";
                    }
                    else if (s.Equals("MCXBuyorderform")) // MCX Buy Order Form
                    {
                        dr["Voice Help Key"] = "MCXBuyorderform";
                        dr["Action"] = "Open MCX Buy Order Form";
                    }
                    else if (s.Equals("MCXSellorderform")) // MCX Sell Order Form
                    {
                        dr["Voice Help Key"] = "MCXSellorderform";
                        dr["Action"] = "Open MCX Sell Order Form";
                    }
                    else if (s.Equals("NCDEXBuyorderform")) // NCDEX Buy Order Form
                    {
                        dr["Voice Help Key"] = "NCDEXBuyorderform";
                        dr["Action"] = "Open NCDEX Buy Order Form";
                    }
                    else if (s.Equals("NCDEXSellorderform")) // NCDEX Sell Order Form
                    {
                        dr["Voice Help Key"] = "NCDEXSellorderform";
                        dr["Action"] = "Open NCDEX Sell Order Form";
                    }
                    else if (s.Equals("Application")) // Application
                    {
                        dr["Voice Help Key"] = "Application";
                        dr["Action"] = "Open Application";
                    }

                    // A row that no branch filled still holds DBNull in the key column. ToString
                    // turns that into an empty string, so unmatched names are skipped rather than
                    // added as blank rows.
                    if (!string.IsNullOrEmpty(dr["Voice Help Key"].ToString()))
                    {
                        dtVoice.Rows.Add(dr);
                    }
                }
                // Binding happens after the loop so the grid receives the finished table. The
                // widths and styles below index the two columns in the order they were added to
                // the table.
                gvVoiceHelp.DataSource = dtVoice;
                gvVoiceHelp.Columns[0].Width = 135;
                gvVoiceHelp.Columns[1].Width = 175;
                // Headers use white bold Tahoma on black, and each data column gets its own
                // background colour.
                gvVoiceHelp.ColumnHeadersDefaultCellStyle.BackColor = System.Drawing.Color.Black;
                gvVoiceHelp.ColumnHeadersDefaultCellStyle.ForeColor = System.Drawing.Color.White;
                gvVoiceHelp.ColumnHeadersDefaultCellStyle.Font = new Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
                gvVoiceHelp.Columns[0].DefaultCellStyle.BackColor = System.Drawing.Color.LightCyan;
                gvVoiceHelp.Columns[1].DefaultCellStyle.BackColor = System.Drawing.Color.LightSkyBlue;
            }
        }
    }
}
