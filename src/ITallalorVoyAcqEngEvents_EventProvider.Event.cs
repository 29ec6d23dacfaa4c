namespace PrivoLix {
    using System;
    using System.Runtime.InteropServices;
    using System.Threading;

    internal sealed partial class ITallalorVoyAcqEngEvents_EventProvider {
        event ITallalorVoyAcqEngEvents_NotifyChangesEventHandler ITallalorVoyAcqEngEvents_Event.NotifyChanges {
            add { add_NotifyChanges(value); }
            remove { remove_NotifyChanges(value); }
        }

        event ITallalorVoyAcqEngEvents_NotifyMsgChangesEventHandler ITallalorVoyAcqEngEvents_Event.NotifyMsgChanges {
            add { add_NotifyMsgChanges(value); }
            remove { remove_NotifyMsgChanges(value); }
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
                        ITallalorVoyAcqEngEvents_SinkHelper sinkHelper = (ITallalorVoyAcqEngEvents_SinkHelper)m_aEventSinkHelpers[i];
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
