/*
 * Contract that exposes one read-only MenuItemDescription for the implementing object.
 */
namespace EltaDor.Framework.Interfaces
{
    public interface IEltaDorMenuItem
    {
        MenuItemDescription MenuItemDescriptor { get; }

    }
}
