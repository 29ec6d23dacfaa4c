/*
 * Declares a COM-imported class whose members have no managed bodies. The runtime dispatches its
 * two methods to the registered component, and connects the event named in the source-interface
 * attribute to that component's connection point.
 */
namespace PrivoLix {
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;

    [Guid("06A85429-A077-4F68-877E-0071EBDE898B")]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [ClassInterface(ClassInterfaceType.None)]
    [ComSourceInterfaces("PrivoLix._IAcqEngStrEventsEvents\0\0")]
    [ComImport]
    public class AcqEngStrEventsClass : IAcqEngStrEvents, AcqEngStrEvents, _IAcqEngStrEventsEvents_Event {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1)]
        public virtual extern void GetCookie(out int num);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(2)]
        public virtual extern void FireStrEvent([In][MarshalAs(UnmanagedType.BStr)] string sType, [In][MarshalAs(UnmanagedType.BStr)] string sEvent);

        /// <summary>
        /// Handlers are added and removed through the interop runtime, not through a managed field.
        /// </summary>
        public virtual extern event _IAcqEngStrEventsEvents_AgqEngStrEventEventHandler AgqEngStrEvent;
    }
}
