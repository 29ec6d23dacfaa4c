namespace PrivoLix {
    using System;
    using System.Runtime.InteropServices;
    using System.Threading;

    internal sealed partial class _IAcqEngStrEventsEvents_EventProvider {
        event _IAcqEngStrEventsEvents_AgqEngStrEventEventHandler _IAcqEngStrEventsEvents_Event.AgqEngStrEvent {
            add { add_AgqEngStrEvent(value); }
            remove { remove_AgqEngStrEvent(value); }
        }

        /// <summary>
        /// Unadvises every helper still listed and releases the connection point, under the same
        /// lock as add and remove. As finalization logic it lets no exception out. C# won't let a
        /// destructor be called by name, so Dispose calls this method.
        /// </summary>
        public void Finalize() {
            Monitor.Enter(this);
            try {
                if (m_ConnectionPoint is not null) {
                    int count = m_aEventSinkHelpers.Count;
                    for (int i = 0; i < count; i++) {
                        _IAcqEngStrEventsEvents_SinkHelper sinkHelper = (_IAcqEngStrEventsEvents_SinkHelper)m_aEventSinkHelpers[i];
                        m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                    }
                    Marshal.ReleaseComObject(m_ConnectionPoint);
                }
            } catch (Exception) {
            } finally {
                Monitor.Exit(this);
            }
        }
    }
}
