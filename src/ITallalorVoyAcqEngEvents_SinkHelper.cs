/*
 * Acts as the COM sink that the provider advises, forwarding each incoming call to the delegate
 * stored for that event and ignoring the call when none is set. The provider fills in only one
 * delegate per helper.
 */
namespace PrivoLix {
    using System.Runtime.InteropServices;

    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed class ITallalorVoyAcqEngEvents_SinkHelper : ITallalorVoyAcqEngEvents {
        public ITallalorVoyAcqEngEvents_NotifyChangesEventHandler m_NotifyChangesDelegate;
        public ITallalorVoyAcqEngEvents_NotifyMsgChangesEventHandler m_NotifyMsgChangesDelegate;
        /// <summary>
        /// Advise writes the connection cookie here, and remove passes it to Unadvise.
        /// </summary>
        public int m_dwCookie;

        public void NotifyChanges(int param0, int param1) {
            if (m_NotifyChangesDelegate is not null) {
                m_NotifyChangesDelegate.Invoke(param0, param1);
                return;
            }
        }

        public void NotifyMsgChanges(string param0, string param1) {
            if (m_NotifyMsgChangesDelegate is not null) {
                m_NotifyMsgChangesDelegate.Invoke(param0, param1);
                return;
            }
        }

        internal ITallalorVoyAcqEngEvents_SinkHelper() {
            m_dwCookie = 0;
            m_NotifyChangesDelegate = null;
            m_NotifyMsgChangesDelegate = null;
        }
    }
}
