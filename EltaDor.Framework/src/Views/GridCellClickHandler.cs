/*
 * Event handler signature for grid cell clicks that carries VirtualGridCellClickEventArgs.
 */
namespace EltaDor.Framework.Views
{
    public delegate void GridCellClickHandler(object sender, VirtualGridCellClickEventArgs e);
}
