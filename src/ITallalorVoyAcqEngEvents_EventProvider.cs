/*
 * Turns managed event subscriptions into COM connection-point advisories. Each add lazily finds
 * the connection point, advises a new sink helper carrying the handler, and keeps that helper in a
 * list. Each remove finds the first helper holding an equal handler and unadvises it by its
 * cookie. The connection point is released once the last helper is gone. Both events share one
 * list and one connection point, and every add and remove runs under a lock on the provider.
 */
namespace PrivoLix {
    using System;
    using System.Collections;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;
    using System.Threading;

    internal sealed partial class ITallalorVoyAcqEngEvents_EventProvider : ITallalorVoyAcqEngEvents_Event, IDisposable {
        /// <summary>
        /// The source object passed to the constructor, used only to look up the connection point.
        /// </summary>
        private IConnectionPointContainer m_ConnectionPointContainer;
        /// <summary>
        /// Sink helpers for both events together; null until the first add and again after the last
        /// remove.
        /// </summary>
        private ArrayList m_aEventSinkHelpers;
        private IConnectionPoint m_ConnectionPoint;

        /// <summary>
        /// Must run before Advise; the add methods call it lazily while the lock is held.
        /// </summary>
        private void Init() {
            Guid guid = typeof(ITallalorVoyAcqEngEvents).GUID;
            m_ConnectionPointContainer.FindConnectionPoint(ref guid, out m_ConnectionPoint);
            m_aEventSinkHelpers = new ArrayList();
        }

        public void add_NotifyChanges(ITallalorVoyAcqEngEvents_NotifyChangesEventHandler h) {
            Monitor.Enter(this);
            try {
                if (m_ConnectionPoint is null) {
                    Init();
                }
                ITallalorVoyAcqEngEvents_SinkHelper sinkHelper = new ITallalorVoyAcqEngEvents_SinkHelper();
                // If Advise throws, the helper is never added to the list. The delegate is set
                // after advising, and until then the helper's null check makes it ignore incoming
                // calls.
                m_ConnectionPoint.Advise(sinkHelper, out sinkHelper.m_dwCookie);
                sinkHelper.m_NotifyChangesDelegate = h;
                m_aEventSinkHelpers.Add(sinkHelper);
            } finally {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Adding the same handler twice creates two helpers, so it must be removed twice; a
        /// handler that matches nothing leaves everything unchanged.
        /// </summary>
        public void remove_NotifyChanges(ITallalorVoyAcqEngEvents_NotifyChangesEventHandler h) {
            Monitor.Enter(this);
            try {
                if (m_aEventSinkHelpers is not null) {
                    int count = m_aEventSinkHelpers.Count;
                    for (int i = 0; i < count; i++) {
                        ITallalorVoyAcqEngEvents_SinkHelper sinkHelper = (ITallalorVoyAcqEngEvents_SinkHelper)m_aEventSinkHelpers[i];
                        if (sinkHelper.m_NotifyChangesDelegate is not null && sinkHelper.m_NotifyChangesDelegate.Equals(h)) {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            // count is read before RemoveAt, so 1 means the list is now empty.
                            // Example: add h1 to NotifyChanges and h2 to NotifyMsgChanges.
                            // Removing h1 sees count 2 and keeps the connection; removing h2 then
                            // sees count 1 and releases it.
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

        public void add_NotifyMsgChanges(ITallalorVoyAcqEngEvents_NotifyMsgChangesEventHandler h) {
            Monitor.Enter(this);
            try {
                if (m_ConnectionPoint is null) {
                    Init();
                }
                ITallalorVoyAcqEngEvents_SinkHelper sinkHelper = new ITallalorVoyAcqEngEvents_SinkHelper();
                m_ConnectionPoint.Advise(sinkHelper, out sinkHelper.m_dwCookie);
                sinkHelper.m_NotifyMsgChangesDelegate = h;
                m_aEventSinkHelpers.Add(sinkHelper);
            } finally {
                Monitor.Exit(this);
            }
        }

        public void remove_NotifyMsgChanges(ITallalorVoyAcqEngEvents_NotifyMsgChangesEventHandler h) {
            Monitor.Enter(this);
            try {
                if (m_aEventSinkHelpers is not null) {
                    int count = m_aEventSinkHelpers.Count;
                    for (int i = 0; i < count; i++) {
                        ITallalorVoyAcqEngEvents_SinkHelper sinkHelper = (ITallalorVoyAcqEngEvents_SinkHelper)m_aEventSinkHelpers[i];
                        if (sinkHelper.m_NotifyMsgChangesDelegate is not null && sinkHelper.m_NotifyMsgChangesDelegate.Equals(h)) {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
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

        public ITallalorVoyAcqEngEvents_EventProvider(object container) {
            m_ConnectionPointContainer = (IConnectionPointContainer)container;
        }

        /// <summary>
        /// Runs the finalization logic directly, then tells the GC not to run it again.
        /// </summary>
        public void Dispose() {
            Finalize();
            GC.SuppressFinalize(this);
        }
    }
}
