/*
 * Delegate type for NotifyChanged handlers, taking the two integers raised.
 */
namespace PrivoLix {
    public delegate void _ITallalorVoyEventSenderEvents_NotifyChangedEventHandler(int param0, int param1);
}
