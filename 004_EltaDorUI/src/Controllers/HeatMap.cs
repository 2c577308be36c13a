using System.Data;
using System.Drawing;
using System.Windows.Forms;
using EltaDor.UI.Forms.Base;

namespace EltaDor.UI.Forms.Market
{
    /// <summary>
    /// The heat map window: one tile per scrip added through the user sets window (rows of
    /// ExchangeCode and symbol); a scrip already on the map is not added twice.
    /// </summary>
    public class HeatMap : BaseForm
    {
        private readonly FlowLayoutPanel pnlTiles = new FlowLayoutPanel();

        public HeatMap()
        {
            pnlTiles.Dock = DockStyle.Fill;
            pnlTiles.AutoScroll = true;
            this.Controls.Add(pnlTiles);
            this.Name = "HeatMap";
            this.Text = "Heat Map";
        }

        public void AddScrips(DataTable scrips)
        {
            foreach (DataRow row in scrips.Rows)
            {
                string key = row["ExchangeCode"] + " " + row["symbol"];
                if (pnlTiles.Controls.ContainsKey(key))
                    continue;
                Label tile = new Label();
                tile.Name = key;
                tile.Text = key;
                tile.Size = new Size(110, 50);
                tile.TextAlign = ContentAlignment.MiddleCenter;
                tile.BorderStyle = BorderStyle.FixedSingle;
                pnlTiles.Controls.Add(tile);
            }
        }
    }
}
