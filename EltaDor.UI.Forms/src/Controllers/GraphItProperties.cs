/*
 * Builds a property-grid dialog in code, bound to a clone of the given settings, with OK and
 * Cancel in a panel below. The caller reads GraphProperties once the dialog closes.
 */
using System.Drawing;
using System.Windows.Forms;
using EltaDor.UI.Controllers;
using EltaDor.UI.Forms.Base;

namespace EltaDor.UI.Forms.Market
{
    /// <summary>
    /// Edits a copy of the graph's settings in a property grid; after OK the graph view takes the
    /// copy from GraphProperties, after Cancel its own settings stay as they were.
    /// </summary>
    public class GraphItProperties : BaseForm
    {
        private readonly GraphItPropertiesDTO _graphProperties;

        public GraphItProperties(GraphItPropertiesDTO graphProperties)
        {
            // Cloning keeps grid edits off the caller's object until it chooses to take
            // GraphProperties. A null argument throws here.
            _graphProperties = (GraphItPropertiesDTO)graphProperties.Clone();
            PropertyGrid grdProperties = new PropertyGrid();
            grdProperties.Dock = DockStyle.Fill;
            grdProperties.SelectedObject = _graphProperties;
            FlowLayoutPanel pnlButtons = new FlowLayoutPanel();
            pnlButtons.Dock = DockStyle.Bottom;
            // Right-to-left flow puts Cancel, added first, at the far right and OK to its left.
            pnlButtons.FlowDirection = FlowDirection.RightToLeft;
            pnlButtons.Height = 35;
            Button btnCancel = new Button();
            btnCancel.Text = "Cancel";
            btnCancel.DialogResult = DialogResult.Cancel;
            Button btnOK = new Button();
            btnOK.Text = "OK";
            btnOK.DialogResult = DialogResult.OK;
            pnlButtons.Controls.Add(btnCancel);
            pnlButtons.Controls.Add(btnOK);
            // The panel, added later, is docked first and claims the bottom strip, and the
            // Fill-docked grid takes the rest.
            this.Controls.Add(grdProperties);
            this.Controls.Add(pnlButtons);
            this.AcceptButton = btnOK;
            this.CancelButton = btnCancel;
            this.Name = "GraphItProperties";
            this.Text = "Graph Properties";
            this.ClientSize = new Size(380, 460);
        }

        public GraphItPropertiesDTO GraphProperties
        {
            // This is the same clone the grid edited, so it holds the user's changes even after
            // Cancel.
            get { return _graphProperties; }
        }
    }
}
