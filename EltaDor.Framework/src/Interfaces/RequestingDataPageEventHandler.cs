/*
 * Event handler signature that passes the sender and RequestingDataPageEventAgrs for page
 * requests.
 */
namespace EltaDor.Framework.Interfaces
{
    public delegate void RequestingDataPageEventHandler(object sender, RequestingDataPageEventAgrs e);
}
