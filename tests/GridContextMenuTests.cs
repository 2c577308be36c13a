using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using EltaDor.CustomControls;
using EltaDor.UI.Forms.Orders;
using EltaDor.UI.Forms.View;
using EltaDor.Utility;
using Xunit;
using static EltaDor.Utility.Enums;
using Action = EltaDor.Utility.Enums.Action;

namespace EltaDor.Tests
{
    /// <summary>
    /// Windows whose grids ask for their context menu as they are built (VirtualGridDataView), created under Mono as
    /// the program creates them, with the program's ContextMenuMapper: one item of a grid's menu read from each.
    /// </summary>
    public class GridContextMenuTests
    {
        static GridContextMenuTests()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(FeedServerTests).TypeHandle);
            FrameworkTests.DefineOrderColumns();
            MarketTests.MapContextMenus();
        }

        /// <summary>The order keys the main window loads from the menu XML (as ShortcutKeyModification's defaults): the order windows' menus name them</summary>
        internal static readonly Dictionary<string, Shortcut> OrderKeys = new Dictionary<string, Shortcut> { { "mnuPlaceBuyOrders", Shortcut.F1 }, { "mnuPlaceSellOrders", Shortcut.F2 },
            { "mnuModify", Shortcut.ShiftF2 }, { "mnuCancel", Shortcut.ShiftF1 }, { "mnuCancelAll", Shortcut.ShiftF3 } };

        /// <summary>The client-activity order window, as OpenOrderFormInstance opens it for an equity order, with its order book tab</summary>
        [Fact]
        public void ClientActivityOrderWindow_ItsOrderBookHasItsMenu()
        {
            foreach (KeyValuePair<string, Shortcut> key in OrderKeys)
                ConfigurationService.htShortcutKeys[key.Key] = key.Value;
            OrderEntryClientActivity form = null;
            try
            {
                form = new OrderEntryClientActivity(BuyOrSellType.BUY, OrderEntryType.EQUITYORDER, Action.ADDORDER, null, CommandContextSender.MENU.ToString());
                form.Show();
                // the user opens the window's order book tab
                ((TabControl)form.Controls.Find("tabControlAdvReports", true).Single()).SelectedTab = (TabPage)form.Controls.Find("tabPageAdvReportOrder", true).Single();
                Application.DoEvents();
                Assert.Contains("Bulk Modify Orders", MenuItems(form));
            }
            finally
            {
                form?.Close();
                foreach (string key in OrderKeys.Keys)
                    ConfigurationService.htShortcutKeys.Remove(key);
            }
        }

        /// <summary>The derivative order workspace, as OpenOrderFormInstance opens it, with its market picture</summary>
        [Fact]
        public void DerivativeOrderWorkspace_ItsMarketPictureHasItsMenu()
        {
            DerivativeOrderWorkSpace form = new DerivativeOrderWorkSpace(BuyOrSellType.BUY, OrderEntryType.DEROPTIONORDER, Action.ADDORDER, null);
            try
            {
                form.Show();
                Assert.Contains("Detach MarketPicture Outside", MenuItems(form));
            }
            finally
            {
                form.Close();
            }
        }

        /// <summary>Map Client View, as its menu item (FormType View.DealerClientMapViewForm) creates it</summary>
        [Fact]
        public void MapClientView_HasItsMenu()
        {
            DealerClientMapViewForm form = new DealerClientMapViewForm();
            try
            {
                form.Show();
                Assert.Contains("Save in csv format", MenuItems(form));
            }
            finally
            {
                form.Close();
            }
        }

        /// <summary>The item texts of the context menus of the grids in the control</summary>
        static IEnumerable<string> MenuItems(Control control)
        {
            IEnumerable<string> inside = control.Controls.Cast<Control>().SelectMany(MenuItems);
            return control is VirtualGrid && control.ContextMenuStrip != null
                ? control.ContextMenuStrip.Items.Cast<ToolStripItem>().Select(i => i.Text).Concat(inside) : inside;
        }
    }
}
