namespace PrivoLix {
    using System.Runtime.InteropServices;

    /// <summary>
    /// The engine's string-event source interface; sink helpers implement it.
    /// </summary>
    [Guid("67167AC2-5600-4353-A65C-8FBD9D55C302")]
    [ComImport]
    public interface _IAcqEngStrEventsEvents {
        void AgqEngStrEvent(string param0, string param1);
    }
}
