namespace PrivoLix {
    using System.Runtime.InteropServices;

    /// <summary>
    /// The events of _ITallalorVoyEventSenderEvents, joined to their provider as in
    /// _IAcqEngStrEventsEvents_Event.
    /// </summary>
    [ComEventInterface(typeof(_ITallalorVoyEventSenderEvents), typeof(_ITallalorVoyEventSenderEvents_EventProvider))]
    public interface _ITallalorVoyEventSenderEvents_Event {
        event _ITallalorVoyEventSenderEvents_NotifyChangedEventHandler NotifyChanged;
    }
}
