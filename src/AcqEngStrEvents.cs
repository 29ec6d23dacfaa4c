namespace PrivoLix {
    using System.Runtime.InteropServices;

    /// <summary>
    /// The coclass interface a caller creates with new; the object made is an AcqEngStrEventsClass.
    /// </summary>
    [Guid("839A8219-CAAF-4D30-88A3-E13716ADCD10")]
    [CoClass(typeof(AcqEngStrEventsClass))]
    [ComImport]
    public interface AcqEngStrEvents : IAcqEngStrEvents, _IAcqEngStrEventsEvents_Event {
    }
}
