namespace PrivoLix {
    using System.Runtime.InteropServices;

    /// <summary>
    /// The events of ITallalorVoyAcqEngEvents, joined to their provider as in
    /// _IAcqEngStrEventsEvents_Event.
    /// </summary>
    [ComEventInterface(typeof(ITallalorVoyAcqEngEvents), typeof(ITallalorVoyAcqEngEvents_EventProvider))]
    public interface ITallalorVoyAcqEngEvents_Event {
        event ITallalorVoyAcqEngEvents_NotifyChangesEventHandler NotifyChanges;

        event ITallalorVoyAcqEngEvents_NotifyMsgChangesEventHandler NotifyMsgChanges;
    }
}
