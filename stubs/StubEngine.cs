// Stand-in for the engine's COM server, which can't be had on these Linux machines. It keeps the
// connection points of the three source interfaces and raises their events on every sink advised.
namespace PrivoLix.Stubs {
    using System;
    using System.Collections.Generic;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;

    /// <summary>
    /// The engine object: a connection point container that raises the engine's events.
    /// </summary>
    public class StubEngine : IConnectionPointContainer, IAcqEngStrEvents {
        private const int CONNECT_E_NOCONNECTION = unchecked((int)0x80040200);

        private readonly int m_Cookie;
        private readonly Dictionary<Guid, StubConnectionPoint> m_Points = new();

        public StubEngine(int cookie) {
            m_Cookie = cookie;
            foreach (Type source in new[] { typeof(_IAcqEngStrEventsEvents), typeof(ITallalorVoyAcqEngEvents), typeof(_ITallalorVoyEventSenderEvents) }) {
                m_Points.Add(source.GUID, new StubConnectionPoint());
            }
        }

        public void FindConnectionPoint(ref Guid riid, out IConnectionPoint ppCP) {
            if (!m_Points.TryGetValue(riid, out StubConnectionPoint point)) {
                throw new COMException("No connection point for " + riid, CONNECT_E_NOCONNECTION);
            }
            ppCP = point;
        }

        public void EnumConnectionPoints(out IEnumConnectionPoints ppEnum) {
            throw new NotImplementedException();
        }

        public void GetCookie(out int num) {
            num = m_Cookie;
        }

        /// <summary>
        /// Raises AgqEngStrEvent with the two strings.
        /// </summary>
        public void FireStrEvent(string sType, string sEvent) {
            foreach (_IAcqEngStrEventsEvents sink in Sinks(typeof(_IAcqEngStrEventsEvents))) {
                sink.AgqEngStrEvent(sType, sEvent);
            }
        }

        public void RaiseNotifyChanges(int param0, int param1) {
            foreach (ITallalorVoyAcqEngEvents sink in Sinks(typeof(ITallalorVoyAcqEngEvents))) {
                sink.NotifyChanges(param0, param1);
            }
        }

        public void RaiseNotifyMsgChanges(string param0, string param1) {
            foreach (ITallalorVoyAcqEngEvents sink in Sinks(typeof(ITallalorVoyAcqEngEvents))) {
                sink.NotifyMsgChanges(param0, param1);
            }
        }

        public void RaiseNotifyChanged(int param0, int param1) {
            foreach (_ITallalorVoyEventSenderEvents sink in Sinks(typeof(_ITallalorVoyEventSenderEvents))) {
                sink.NotifyChanged(param0, param1);
            }
        }

        private IEnumerable<object> Sinks(Type source) {
            return m_Points[source.GUID].m_Sinks.Values;
        }
    }
}
