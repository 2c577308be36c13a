/*
 * Event handler signature that passes the sender and RowColorEventArgs for row color changes.
 */
namespace EltaDor.Framework.Views
{
    public delegate void RowColorChange(object sender, RowColorEventArgs e);
}
