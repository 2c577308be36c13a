/*
 * Parameterless callback signature that returns nothing, used to signal processing start.
 */
namespace EltaDor.Framework.Views
{
    public delegate void StartProcessingDelegate();
}
