/*
 * Callback signature that receives a VirtualGridDataView as its sender argument.
 */
namespace EltaDor.Framework.Views
{
    public delegate void CloseWatchConroller(VirtualGridDataView sender);
}
