using System.Collections;
using System.Data;
using System.Windows.Forms;
using EltaDor.Framework;
using EltaDor.Framework.Views;
using EltaDor.UI.Controllers;
using EltaDor.UI.Forms.Base;
using EltaDor.UI.Utility;
using Syncfusion.Windows.Forms.Grid;

namespace EltaDor.UI.Forms.Market
{
    /// <summary>
    /// The heat map window: a HeatMapView shows the scrips in five columns of tiles, each with its
    /// price and % change from the feed and coloured by the change (blue rising, red falling). The
    /// scrips come from a user set, through the context menu's "Add From User Set".
    /// </summary>
    public partial class HeatMap : BaseForm
    {
        private readonly HeatMapView _heatMapView;

        public HeatMap()
        {
            InitializeComponent();
            // Ten shades each, from a change under 1% to one of 9% and more, as the market watch's heat map.
            ArrayList rising = new ArrayList { "110,110,250", "100,100,250", "75,75,250", "50,50,250", "25,25,250", "10,10,250", "0,0,250", "25,25,225", "10,10,225", "0,0,225" };
            ArrayList falling = new ArrayList { "250,110,110", "250,100,100", "250,75,75", "250,50,50", "250,25,25", "250,10,10", "250,0,0", "225,25,25", "225,10,10", "225,0,0" };
            _heatMapView = new HeatMapView(this.Name, rising, falling, grdHeatMap);
            _heatMapView.FormSizeEvent += SizeTiles;
            this.Resize += delegate { SizeTiles(); };
        }

        /// <summary>
        /// Adds the scrips of a user set (rows of ExchangeCode, InstrumentType, Token, symbol ...,
        /// as UserSets finds them in the security master) to the map.
        /// </summary>
        public void AddScrips(DataTable scrips)
        {
            _heatMapView.AddScripsInExistingView(CommonUtility.returnMapKeyArray(scrips, null));
        }

        /// <summary>
        /// The tiles share the window: five to a row, as many rows as the scrips need.
        /// </summary>
        private void SizeTiles()
        {
            grdHeatMap.DefaultColWidth = grdHeatMap.ClientSize.Width / 5;
            grdHeatMap.DefaultRowHeight = grdHeatMap.ClientSize.Height / System.Math.Max(_heatMapView.RowCount, 1);
            grdHeatMap.Invalidate();
        }

        private void grdHeatMap_QueryRowCount(object sender, GridRowColCountEventArgs e)
        {
            e.Count = _heatMapView.RowCount;
            e.Handled = true;
        }

        private void grdHeatMap_QueryColCount(object sender, GridRowColCountEventArgs e)
        {
            e.Count = 5;
            e.Handled = true;
        }

        private void grdHeatMap_QueryCellInfo(object sender, GridQueryCellInfoEventArgs e)
        {
            if (e.RowIndex > 0 && e.ColIndex > 0)
            {
                _heatMapView.GetCellInfo(e.Style, e.RowIndex, e.ColIndex);
                e.Handled = true;
            }
        }

        /// <summary>
        /// The scrip of the tile clicked becomes the one order and quote windows open for.
        /// </summary>
        private void grdHeatMap_CellClick(object sender, GridCellClickEventArgs e)
        {
            _heatMapView.SelectedPacket = 5 * (e.RowIndex - 1) + (e.ColIndex - 1);
        }

        private void mnuAddFromUserSet_Click(object sender, System.EventArgs e)
        {
            CommonServiceUtility.OnCommonMenuItemClick(sender, new EltaDorMenuItemClickEventArgs(null, new MenuItemDescription(mnuAddFromUserSet.Text, mnuAddFromUserSet.Name, "Item"), this));
        }

        private void HeatMap_FormClosed(object sender, FormClosedEventArgs e)
        {
            _heatMapView.CloseView();
        }
    }
}
