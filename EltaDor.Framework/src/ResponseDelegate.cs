/*
 * Callback signature that receives one response string and returns nothing.
 */
namespace EltaDor.Framework
{
    public delegate void ResponseDelegate(string responseString);
}
