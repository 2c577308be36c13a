/*
 * Looks up a field value by string key and returns it untyped.
 */
namespace EltaDor.DataFeed
{
    public interface IExternalFields
    {
        object GetFieldValue(string key);
    }
}
