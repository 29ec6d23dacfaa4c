// Part of the stand-in for the engine's COM server: one connection point of the stub engine.
namespace PrivoLix.Stubs {
    using System;
    using System.Collections.Generic;
    using System.Runtime.InteropServices.ComTypes;

    /// <summary>
    /// Keeps the advised sinks by the cookie each was given.
    /// </summary>
    internal sealed class StubConnectionPoint : IConnectionPoint {
        internal readonly Dictionary<int, object> m_Sinks = new();
        private int m_NextCookie;

        public void Advise(object pUnkSink, out int pdwCookie) {
            pdwCookie = ++m_NextCookie;
            m_Sinks.Add(pdwCookie, pUnkSink);
        }

        public void Unadvise(int dwCookie) {
            m_Sinks.Remove(dwCookie);
        }

        public void GetConnectionInterface(out Guid pIID) {
            throw new NotImplementedException();
        }

        public void GetConnectionPointContainer(out IConnectionPointContainer ppCPC) {
            throw new NotImplementedException();
        }

        public void EnumConnections(out IEnumConnections ppEnum) {
            throw new NotImplementedException();
        }
    }
}
