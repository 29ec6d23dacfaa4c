/*
 * Bridges managed NotifyChanged handlers to a COM connection point. The first add finds the point
 * by the event interface's GUID, each add advises its own sink helper, and each remove unadvises
 * one helper whose handler equals the argument. The point is released and the list cleared only
 * when the removed helper was the last, and a lock on the provider guards all of this.
 */
namespace PrivoLix {
    using System;
    using System.Collections;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;
    using System.Threading;

    internal sealed partial class _ITallalorVoyEventSenderEvents_EventProvider : _ITallalorVoyEventSenderEvents_Event, IDisposable {
        private IConnectionPointContainer m_ConnectionPointContainer;
        /// <summary>
        /// Holds one helper per add call, so the same handler added twice needs two removes.
        /// </summary>
        private ArrayList m_aEventSinkHelpers;
        private IConnectionPoint m_ConnectionPoint;

        private void Init() {
            Guid guid = typeof(_ITallalorVoyEventSenderEvents).GUID;
            m_ConnectionPointContainer.FindConnectionPoint(ref guid, out m_ConnectionPoint);
            m_aEventSinkHelpers = new ArrayList();
        }

        public void add_NotifyChanged(_ITallalorVoyEventSenderEvents_NotifyChangedEventHandler h) {
            Monitor.Enter(this);
            try {
                if (m_ConnectionPoint is null) {
                    Init();
                }
                _ITallalorVoyEventSenderEvents_SinkHelper sinkHelper = new _ITallalorVoyEventSenderEvents_SinkHelper();
                // The handler is attached only after Advise returns, so a call arriving before
                // that hits the helper's null check and is dropped. If Advise throws, nothing is
                // added.
                m_ConnectionPoint.Advise(sinkHelper, out sinkHelper.m_dwCookie);
                sinkHelper.m_NotifyChangedDelegate = h;
                m_aEventSinkHelpers.Add(sinkHelper);
            } finally {
                Monitor.Exit(this);
            }
        }

        public void remove_NotifyChanged(_ITallalorVoyEventSenderEvents_NotifyChangedEventHandler h) {
            Monitor.Enter(this);
            try {
                if (m_aEventSinkHelpers is not null) {
                    int count = m_aEventSinkHelpers.Count;
                    for (int i = 0; i < count; i++) {
                        _ITallalorVoyEventSenderEvents_SinkHelper sinkHelper = (_ITallalorVoyEventSenderEvents_SinkHelper)m_aEventSinkHelpers[i];
                        if (sinkHelper.m_NotifyChangedDelegate is not null && sinkHelper.m_NotifyChangedDelegate.Equals(h)) {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            // Example: with two helpers, count is 2 and the point stays. With one,
                            // count is 1 and both fields are cleared, so the next add calls Init
                            // again.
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

        public _ITallalorVoyEventSenderEvents_EventProvider(object container) {
            m_ConnectionPointContainer = (IConnectionPointContainer)container;
        }

        public void Dispose() {
            Finalize();
            GC.SuppressFinalize(this);
        }
    }
}
