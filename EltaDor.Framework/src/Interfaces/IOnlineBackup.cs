/*
 * Contract with one parameterless OnlineBackup operation that returns nothing.
 */
namespace EltaDor.Framework.Interfaces
{
    public interface IOnlineBackup
    {
        void OnlineBackup();
    }
}
