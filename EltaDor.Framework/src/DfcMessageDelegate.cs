/*
 * Callback signature that takes a message type string and the message text, and returns nothing.
 */
namespace EltaDor.Framework
{
    public delegate void DfcMessageDelegate(string messageType, string message);
}
