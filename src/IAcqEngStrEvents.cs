namespace PrivoLix {
    using System.Runtime.InteropServices;

    /// <summary>
    /// The engine object's default interface. Its IID is not known here, so the GUID is a newly
    /// generated one.
    /// </summary>
    [Guid("839A8219-CAAF-4D30-88A3-E13716ADCD10")]
    [ComImport]
    public interface IAcqEngStrEvents {
        /// <summary>
        /// Returns the value through an out parameter rather than a return value.
        /// </summary>
        [DispId(1)]
        void GetCookie(out int num);

        /// <summary>
        /// Both strings are marshaled as BSTR.
        /// </summary>
        [DispId(2)]
        void FireStrEvent([In][MarshalAs(UnmanagedType.BStr)] string sType, [In][MarshalAs(UnmanagedType.BStr)] string sEvent);
    }
}
