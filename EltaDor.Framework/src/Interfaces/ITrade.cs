/*
 * Contract that reads column values by definition ID or key, but writes them by ID only.
 */
namespace EltaDor.Framework.Interfaces
{
    public interface ITrade
    {
        object GetValue(int columnDefinitionID);
        object GetValue(string columnDefinitionKey);
        void SetValue(int columnDefinitionID, object value);
    }
}
