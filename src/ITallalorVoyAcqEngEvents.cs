namespace PrivoLix {
    using System.Runtime.InteropServices;

    /// <summary>
    /// The source interface of the engine's change notices; both events share its connection point.
    /// </summary>
    [Guid("F89CBD36-96A9-437B-8F95-4B7FCE0483F1")]
    [ComImport]
    public interface ITallalorVoyAcqEngEvents {
        void NotifyChanges(int param0, int param1);

        void NotifyMsgChanges(string param0, string param1);
    }
}
