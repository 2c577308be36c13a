using System.Windows.Forms;
using EltaDor.Framework;
using EltaDor.Framework.Interfaces;

namespace EltaDor.CustomControls
{
    /// <summary>
    /// A context menu item that carries the descriptor it was built from, so the view's click
    /// handler knows which command was chosen.
    /// </summary>
    public class EltaDorMenuItem : ToolStripMenuItem, IEltaDorMenuItem
    {
        public MenuItemDescription MenuItemDescriptor { get; set; }
    }
}
