/*
 * Event handler signature for menu item clicks that carries EltaDorMenuItemClickEventArgs.
 */
namespace EltaDor.Framework.Views
{
    public delegate void EltaDorContextMenuItemClickHandler(object sender, EltaDorMenuItemClickEventArgs e);
}
