/*
 * Delegate signatures for events that pass a bool, bytes, an int, a string, or nothing.
 */
namespace Service_Evsalia
{
    public delegate void EventBool(bool status);
    public delegate void EventByte(byte[] dados);
    public delegate void EventInt(int valor);
    public delegate void EventNull();
    public delegate void EventString(string valor);
}
