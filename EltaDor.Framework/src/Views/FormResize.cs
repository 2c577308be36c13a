/*
 * Parameterless callback signature with no return value, for resize notification.
 */
namespace EltaDor.Framework.Views
{
    public delegate void FormResize();
}
