/*
 * Event handler signature that passes the sender and VirtualGridDataChangedEventArgs when view
 * data changes.
 */
namespace EltaDor.Framework.Views
{
    public delegate void ViewDataChanged(object sender, VirtualGridDataChangedEventArgs e);
}
