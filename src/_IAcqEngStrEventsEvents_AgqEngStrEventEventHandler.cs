/*
 * Delegate type for AgqEngStrEvent handlers, taking the two strings fired.
 */
namespace PrivoLix {
    public delegate void _IAcqEngStrEventsEvents_AgqEngStrEventEventHandler(string param0, string param1);
}
