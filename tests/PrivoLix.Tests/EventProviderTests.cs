/*
 * Checks the three event providers against a stub engine. Each test gets a provider the way the
 * runtime would, attaches handlers that log to m_Calls, raises events through the engine and
 * compares the log. Together the tests cover delivery of arguments, separation of the two events
 * that share one connection point, removal of a handler, duplicate and unknown removals, and
 * disposal.
 */
namespace PrivoLix.Tests {
    using System;
    using System.Collections.Generic;
    using System.Reflection;
    using System.Runtime.InteropServices;
    using PrivoLix.Stubs;
    using Xunit;

    public class EventProviderTests {
        /// <summary>
        /// xUnit creates a new class instance for every test, so each test starts with a fresh
        /// engine whose connection points hold no sinks, and with an empty call log.
        /// </summary>
        private readonly StubEngine m_Engine = new(7);
        private readonly List<string> m_Calls = new();

        /// <summary>
        /// Gets the provider as the runtime does: the one the _Event interface's
        /// [ComEventInterface] attribute names, with the engine as its container.
        /// </summary>
        private T Provider<T>() {
            Type provider = typeof(T).GetCustomAttribute<ComEventInterfaceAttribute>().EventProvider;
            return (T)Activator.CreateInstance(provider, m_Engine);
        }

        [Fact]
        public void AgqEngStrEventHandlerGetsTheFiredStrings() {
            Provider<_IAcqEngStrEventsEvents_Event>().AgqEngStrEvent += (sType, sEvent) => m_Calls.Add($"{sType}/{sEvent}");

            m_Engine.FireStrEvent("status", "ready");

            Assert.Equal(new[] { "status/ready" }, m_Calls);
        }

        [Fact]
        public void NotifyChangesAndNotifyMsgChangesHandlersGetOnlyTheirOwnEvent() {
            ITallalorVoyAcqEngEvents_Event events = Provider<ITallalorVoyAcqEngEvents_Event>();
            events.NotifyChanges += (param0, param1) => m_Calls.Add($"changes {param0} {param1}");
            events.NotifyMsgChanges += (param0, param1) => m_Calls.Add($"msg {param0} {param1}");

            m_Engine.RaiseNotifyChanges(1, 2);
            m_Engine.RaiseNotifyMsgChanges("a", "b");

            // The stub calls both NotifyChanges and NotifyMsgChanges on every sink of the shared
            // connection point, so each helper receives both calls; exactly two entries means each
            // helper passes on only its own event.
            Assert.Equal(new[] { "changes 1 2", "msg a b" }, m_Calls);
        }

        [Fact]
        public void NotifyChangedHandlerGetsTheValues() {
            Provider<_ITallalorVoyEventSenderEvents_Event>().NotifyChanged += (param0, param1) => m_Calls.Add($"{param0} {param1}");

            m_Engine.RaiseNotifyChanged(3, 4);

            Assert.Equal(new[] { "3 4" }, m_Calls);
        }

        [Fact]
        public void RemovedHandlerGetsNoMoreEventsAndTheOtherStillDoes() {
            _IAcqEngStrEventsEvents_Event events = Provider<_IAcqEngStrEventsEvents_Event>();
            _IAcqEngStrEventsEvents_AgqEngStrEventEventHandler first = (sType, sEvent) => m_Calls.Add("first");
            events.AgqEngStrEvent += first;
            events.AgqEngStrEvent += (sType, sEvent) => m_Calls.Add("second");

            // Because first is removed before the fire, only the second handler's helper should
            // still be advised, which gives the single "second" entry.
            events.AgqEngStrEvent -= first;
            m_Engine.FireStrEvent("x", "y");

            Assert.Equal(new[] { "second" }, m_Calls);
        }

        [Fact]
        public void DisposeUnadvisesEveryHelper() {
            ITallalorVoyAcqEngEvents_Event events = Provider<ITallalorVoyAcqEngEvents_Event>();
            events.NotifyChanges += (param0, param1) => m_Calls.Add("changes");
            events.NotifyMsgChanges += (param0, param1) => m_Calls.Add("msg");

            ((IDisposable)events).Dispose();
            // Dispose unadvised each helper's cookie, so the stub's connection point has no sinks
            // left and neither raise reaches a handler.
            m_Engine.RaiseNotifyChanges(1, 2);
            m_Engine.RaiseNotifyMsgChanges("a", "b");

            Assert.Empty(m_Calls);
        }

        [Fact]
        public void RemoveMatchesOneHelperPerCallAndIgnoresUnknownHandlers() {
            _ITallalorVoyEventSenderEvents_Event events = Provider<_ITallalorVoyEventSenderEvents_Event>();
            _ITallalorVoyEventSenderEvents_NotifyChangedEventHandler twice = (param0, param1) => m_Calls.Add("twice");

            // Before any add, and for a handler never added, remove changes nothing.
            events.NotifyChanged -= twice;
            events.NotifyChanged += (param0, param1) => m_Calls.Add("other");
            // twice was never added, so this remove must leave the "other" handler attached.
            events.NotifyChanged -= twice;
            m_Engine.RaiseNotifyChanged(0, 0);
            Assert.Equal(new[] { "other" }, m_Calls);

            // A handler added twice is called twice and takes two removes.
            events.NotifyChanged += twice;
            events.NotifyChanged += twice;
            m_Calls.Clear();
            m_Engine.RaiseNotifyChanged(0, 0);
            Assert.Equal(new[] { "other", "twice", "twice" }, m_Calls);
            events.NotifyChanged -= twice;
            m_Calls.Clear();
            m_Engine.RaiseNotifyChanged(0, 0);
            // After one remove, twice still appears once, so a remove takes away a single matching
            // registration rather than all of them.
            Assert.Equal(new[] { "other", "twice" }, m_Calls);
            events.NotifyChanged -= twice;
            m_Calls.Clear();
            m_Engine.RaiseNotifyChanged(0, 0);
            Assert.Equal(new[] { "other" }, m_Calls);
        }
    }
}
