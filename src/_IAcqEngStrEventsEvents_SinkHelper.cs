/*
 * Receives the string event from the COM source and passes both strings to the stored delegate,
 * doing nothing when none is set.
 */
namespace PrivoLix {
    using System.Runtime.InteropServices;

    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed class _IAcqEngStrEventsEvents_SinkHelper : _IAcqEngStrEventsEvents {
        public _IAcqEngStrEventsEvents_AgqEngStrEventEventHandler m_AgqEngStrEventDelegate;
        /// <summary>
        /// Set by Advise in the provider and handed back to Unadvise on removal.
        /// </summary>
        public int m_dwCookie;

        public void AgqEngStrEvent(string param0, string param1) {
            if (m_AgqEngStrEventDelegate is not null) {
                m_AgqEngStrEventDelegate.Invoke(param0, param1);
                return;
            }
        }

        internal _IAcqEngStrEventsEvents_SinkHelper() {
            m_dwCookie = 0;
            m_AgqEngStrEventDelegate = null;
        }
    }
}
