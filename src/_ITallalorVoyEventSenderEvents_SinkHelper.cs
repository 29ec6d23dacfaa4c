/*
 * Implements the event interface for the COM source and forwards each NotifyChanged call's two
 * integers to the stored delegate, skipping the call when none is set.
 */
namespace PrivoLix {
    using System.Runtime.InteropServices;

    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed class _ITallalorVoyEventSenderEvents_SinkHelper : _ITallalorVoyEventSenderEvents {
        public _ITallalorVoyEventSenderEvents_NotifyChangedEventHandler m_NotifyChangedDelegate;
        /// <summary>
        /// Cookie from Advise, used by the provider for Unadvise.
        /// </summary>
        public int m_dwCookie;

        public void NotifyChanged(int param0, int param1) {
            if (m_NotifyChangedDelegate is not null) {
                m_NotifyChangedDelegate.Invoke(param0, param1);
                return;
            }
        }

        internal _ITallalorVoyEventSenderEvents_SinkHelper() {
            m_dwCookie = 0;
            m_NotifyChangedDelegate = null;
        }
    }
}
