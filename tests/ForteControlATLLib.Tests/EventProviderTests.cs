/*
 * Tests the event provider against a fake daemon connection point. Each test adds or removes
 * handlers through the event interface, raises events from the fake, and checks which handlers
 * ran, which cookies were unadvised and which interface IDs were looked up.
 */
using System;
using System.Reflection;
using System.Runtime.InteropServices;
using ForteControlATLLib;
using Xunit;

namespace ForteControlATLLib.Tests
{
    public class EventProviderTests
    {
        private readonly DaemonConnectionPoint _Daemon = new DaemonConnectionPoint();

        // Creates the provider as the runtime does when a handler is added to a daemon object: the
        // type named by the event interface's ComEventInterface, given the daemon object.
        private _IRedBoxDaemonATLEvents_Event Provider()
        {
            // The attribute links the event interface to its source interface and to the provider
            // type; checking SourceInterface makes sure the right pair is being tested.
            var joined = typeof(_IRedBoxDaemonATLEvents_Event).GetCustomAttribute<ComEventInterfaceAttribute>();
            Assert.Equal(typeof(_IRedBoxDaemonATLEvents), joined.SourceInterface);
            return (_IRedBoxDaemonATLEvents_Event)Activator.CreateInstance(joined.EventProvider, _Daemon);
        }

        [Fact]
        public void HandlerGetsOnlyItsOwnEventWithItsArguments()
        {
            var events = Provider();
            (int, int) size = (0, 0);
            string title = null;
            events.ResizeWindow += (width, height) => size = (width, height);
            events.SetWindowTitle += t => title = t;

            // Only the ResizeWindow handler should run; title staying null shows the
            // SetWindowTitle sink ignores other events.
            _Daemon.Raise(sink => sink.ResizeWindow(400, 300));

            Assert.Equal((400, 300), size);
            Assert.Null(title);
            // Two handlers were added, yet the connection point was looked up just once, for this
            // interface ID.
            Assert.Equal(new[] { new Guid("C0AA66B4-B724-41E5-B5F7-0FE340E54877") }, _Daemon.FoundIids);
        }

        [Fact]
        public void RemovingOneHandlerUnadvisesOnlyItsCookie()
        {
            var events = Provider();
            int first = 0, second = 0;
            double progress = 0;
            _IRedBoxDaemonATLEvents_NotifyFirmwareUpdateEventHandler firstHandler = failed => first++;
            events.NotifyFirmwareUpdate += firstHandler;
            events.NotifyFirmwareUpdate += failed => second++;
            events.UpdateFirmwareProgress += p => progress = p;

            events.NotifyFirmwareUpdate -= firstHandler;
            // A new lambda is a different delegate from the one added, so removing it finds no
            // match and unadvises nothing.
            events.NotifyFirmwareUpdate -= failed => { };
            // No StartProcessMonitor handler was ever added, so this removal also unadvises
            // nothing.
            events.StartProcessMonitor -= () => { };
            _Daemon.Raise(sink => sink.NotifyFirmwareUpdate(1));
            _Daemon.Raise(sink => sink.UpdateFirmwareProgress(42.5));

            Assert.Equal(new[] { 1 }, _Daemon.Unadvised);
            // The first handler was removed (0 calls), the second still runs once, and the
            // progress handler gets 42.5.
            Assert.Equal((0, 1, 42.5), (first, second, progress));
        }

        [Fact]
        public void RemovingBeforeAnyAddDoesNothing()
        {
            var events = Provider();

            events.ShowNoDeviceUI -= () => { };

            // No lookup and no unadvise: removing before any add does not touch the daemon.
            Assert.Empty(_Daemon.FoundIids);
            Assert.Empty(_Daemon.Unadvised);
        }

        [Fact]
        public void DisposeUnadvisesEverySink()
        {
            var events = Provider();
            int calls = 0;
            events.ShowControlPanelUI += () => calls++;
            events.UpdateBufferSizeMenu += (index, value) => calls++;

            ((IDisposable)events).Dispose();
            // Raising after Dispose reaches no handler, because every sink has been unadvised.
            _Daemon.Raise(sink => sink.ShowControlPanelUI());

            // Both cookies, 1 and 2, are unadvised in the order their handlers were added.
            Assert.Equal(new[] { 1, 2 }, _Daemon.Unadvised);
            Assert.Empty(_Daemon.Sinks);
            Assert.Equal(0, calls);
        }
    }
}
