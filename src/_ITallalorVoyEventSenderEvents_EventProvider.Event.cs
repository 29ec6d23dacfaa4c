namespace PrivoLix {
    using System;
    using System.Runtime.InteropServices;
    using System.Threading;

    internal sealed partial class _ITallalorVoyEventSenderEvents_EventProvider {
        event _ITallalorVoyEventSenderEvents_NotifyChangedEventHandler _ITallalorVoyEventSenderEvents_Event.NotifyChanged {
            add { add_NotifyChanged(value); }
            remove { remove_NotifyChanged(value); }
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
                        _ITallalorVoyEventSenderEvents_SinkHelper sinkHelper = (_ITallalorVoyEventSenderEvents_SinkHelper)m_aEventSinkHelpers[i];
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
