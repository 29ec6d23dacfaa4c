/*
 * Delegate type for NotifyMsgChanges handlers, taking the two strings raised.
 */
namespace PrivoLix {
    public delegate void ITallalorVoyAcqEngEvents_NotifyMsgChangesEventHandler(string param0, string param1);
}
