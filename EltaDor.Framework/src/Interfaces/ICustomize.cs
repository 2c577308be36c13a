/*
 * Contract for objects that apply the settings carried in a CustomizeDO.
 */
namespace EltaDor.Framework.Interfaces
{
    using Framework.Trading;

    public interface ICustomize
    {
        void Customize(CustomizeDO customizeDO);
    }
}
