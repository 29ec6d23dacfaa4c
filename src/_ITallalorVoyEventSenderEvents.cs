namespace PrivoLix {
    using System.Runtime.InteropServices;

    /// <summary>
    /// The event sender's source interface.
    /// </summary>
    [Guid("66F54145-F049-4F20-AD09-4A22B5D296D1")]
    [ComImport]
    public interface _ITallalorVoyEventSenderEvents {
        void NotifyChanged(int param0, int param1);
    }
}
