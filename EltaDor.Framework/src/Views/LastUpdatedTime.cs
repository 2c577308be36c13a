/*
 * Event handler signature that passes the sender and LastUpdatedTimeEventArgs.
 */
namespace EltaDor.Framework.Views
{
    public delegate void LastUpdatedTime(object sender, LastUpdatedTimeEventArgs e);
}
