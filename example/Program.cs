/*
 * Parses two strings and two integers from the command line, attaches console-printing handlers to
 * the three event interfaces of a stub engine, and raises its four events once each. Provider
 * builds each interface's event provider around the engine, so every += and -= goes through a
 * provider to the engine's connection points. One string handler is then removed, the string event
 * is fired again, and all three providers are disposed.
 */
namespace PrivoLix.Example {
    using System;
    using System.Reflection;
    using System.Runtime.InteropServices;
    using PrivoLix.Stubs;

    /// <summary>
    /// Runs the engine's events through the stub engine and the library's providers and sink helpers.
    /// </summary>
    public static class Program {
        public static int Main(string[] args) {
            // Fewer than four arguments, or an A or B that is not an int, ends the run with exit
            // code 2 before anything is created; with "status ready 3 4", a is 3 and b is 4.
            if (args.Length < 4 || !int.TryParse(args[2], out int a) || !int.TryParse(args[3], out int b)) {
                Console.Error.WriteLine("usage: dotnet run --project example -- TYPE EVENT A B   (A and B are numbers)");
                return 2;
            }
            StubEngine engine = new(1);
            _IAcqEngStrEventsEvents_Event strEvents = Provider<_IAcqEngStrEventsEvents_Event>(engine);
            ITallalorVoyAcqEngEvents_Event acqEngEvents = Provider<ITallalorVoyAcqEngEvents_Event>(engine);
            _ITallalorVoyEventSenderEvents_Event senderEvents = Provider<_ITallalorVoyEventSenderEvents_Event>(engine);

            // first is held in a variable so the -= below can pass an equal delegate; the inline
            // second handler can't be removed that way.
            _IAcqEngStrEventsEvents_AgqEngStrEventEventHandler first = (sType, sEvent) => Console.WriteLine($"AgqEngStrEvent (first handler): {sType} {sEvent}");
            strEvents.AgqEngStrEvent += first;
            strEvents.AgqEngStrEvent += (sType, sEvent) => Console.WriteLine($"AgqEngStrEvent (second handler): {sType} {sEvent}");
            acqEngEvents.NotifyChanges += (param0, param1) => Console.WriteLine($"NotifyChanges: {param0} {param1}");
            acqEngEvents.NotifyMsgChanges += (param0, param1) => Console.WriteLine($"NotifyMsgChanges: {param0} {param1}");
            senderEvents.NotifyChanged += (param0, param1) => Console.WriteLine($"NotifyChanged: {param0} {param1}");

            engine.FireStrEvent(args[0], args[1]);
            engine.RaiseNotifyChanges(a, b);
            engine.RaiseNotifyMsgChanges(args[0], args[1]);
            engine.RaiseNotifyChanged(a, b);

            strEvents.AgqEngStrEvent -= first;
            engine.FireStrEvent(args[0], args[1]);

            ((IDisposable)strEvents).Dispose();
            ((IDisposable)acqEngEvents).Dispose();
            ((IDisposable)senderEvents).Dispose();
            return 0;
        }

        /// <summary>
        /// Does the runtime's part: creates the provider that the _Event interface's
        /// [ComEventInterface] attribute names, with the engine object as its container.
        /// </summary>
        private static T Provider<T>(object engine) {
            Type provider = typeof(T).GetCustomAttribute<ComEventInterfaceAttribute>().EventProvider;
            return (T)Activator.CreateInstance(provider, engine);
        }
    }
}
