/*
 * Contract for forms that reload their display through one parameterless RefreshForm call.
 */
namespace EltaDor.Framework.Interfaces
{
    public interface IRefreshForm
    {
        void RefreshForm();
    }
}
