namespace PrivoLix {
    using System.Runtime.InteropServices;

    /// <summary>
    /// The events of _IAcqEngStrEventsEvents. The attribute names the provider that the runtime
    /// creates with the engine object as its container, and whose add and remove it calls.
    /// </summary>
    [ComEventInterface(typeof(_IAcqEngStrEventsEvents), typeof(_IAcqEngStrEventsEvents_EventProvider))]
    public interface _IAcqEngStrEventsEvents_Event {
        event _IAcqEngStrEventsEvents_AgqEngStrEventEventHandler AgqEngStrEvent;
    }
}
