/*
 * Connects managed handlers of the single string event to the component's connection point. An add
 * lazily looks up the point, advises a new sink helper, then stores the handler on it and keeps
 * the helper. A remove unadvises the first helper with an equal handler; if that helper was the
 * last, it releases the point and drops the list. A lock on the provider serializes both
 * operations.
 */
namespace PrivoLix {
    using System;
    using System.Collections;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;
    using System.Threading;

    internal sealed partial class _IAcqEngStrEventsEvents_EventProvider : _IAcqEngStrEventsEvents_Event, IDisposable {
        private IConnectionPointContainer m_ConnectionPointContainer;
        /// <summary>
        /// Null before the first add and after the last remove, which remove treats as nothing to
        /// do.
        /// </summary>
        private ArrayList m_aEventSinkHelpers;
        private IConnectionPoint m_ConnectionPoint;

        private void Init() {
            Guid guid = typeof(_IAcqEngStrEventsEvents).GUID;
            m_ConnectionPointContainer.FindConnectionPoint(ref guid, out m_ConnectionPoint);
            m_aEventSinkHelpers = new ArrayList();
        }

        public void add_AgqEngStrEvent(_IAcqEngStrEventsEvents_AgqEngStrEventEventHandler h) {
            Monitor.Enter(this);
            try {
                if (m_ConnectionPoint is null) {
                    Init();
                }
                _IAcqEngStrEventsEvents_SinkHelper sinkHelper = new _IAcqEngStrEventsEvents_SinkHelper();
                // Advise fills in the helper's cookie, which remove later needs for Unadvise.
                m_ConnectionPoint.Advise(sinkHelper, out sinkHelper.m_dwCookie);
                sinkHelper.m_AgqEngStrEventDelegate = h;
                m_aEventSinkHelpers.Add(sinkHelper);
            } finally {
                Monitor.Exit(this);
            }
        }

        public void remove_AgqEngStrEvent(_IAcqEngStrEventsEvents_AgqEngStrEventEventHandler h) {
            Monitor.Enter(this);
            try {
                if (m_aEventSinkHelpers is not null) {
                    int count = m_aEventSinkHelpers.Count;
                    for (int i = 0; i < count; i++) {
                        _IAcqEngStrEventsEvents_SinkHelper sinkHelper = (_IAcqEngStrEventsEvents_SinkHelper)m_aEventSinkHelpers[i];
                        if (sinkHelper.m_AgqEngStrEventDelegate is not null && sinkHelper.m_AgqEngStrEventDelegate.Equals(h)) {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            // count was read before RemoveAt, so a value of 1 means the removed
                            // helper was the last one.
                            if (count <= 1) {
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            } finally {
                Monitor.Exit(this);
            }
        }

        public _IAcqEngStrEventsEvents_EventProvider(object container) {
            m_ConnectionPointContainer = (IConnectionPointContainer)container;
        }

        /// <summary>
        /// Calls the finalizer's logic now and suppresses the later GC run.
        /// </summary>
        public void Dispose() {
            Finalize();
            GC.SuppressFinalize(this);
        }
    }
}
