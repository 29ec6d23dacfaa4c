/*
 * Delegate type for NotifyChanges handlers, taking the two integers raised.
 */
namespace PrivoLix {
    public delegate void ITallalorVoyAcqEngEvents_NotifyChangesEventHandler(int param0, int param1);
}
