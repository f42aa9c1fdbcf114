/*
 * Checks that disposing each provider twice leaves no sink and calls no handler at any of the
 * three points. It also checks that a disposed provider can still connect a new handler.
 */
namespace CADDYFRAMELib.Tests
{
    using System;
    using HostStandIn;
    using Xunit;

    public class DisposeTests
    {
        [Fact]
        public void DisposeDisconnectsEveryHandlerAndReleasesThePoint()
        {
            object frame = Frame.Create();
            var actions = Host.Connect<_ICADdyActionEvents_Event>(frame);
            var commands = Host.Connect<_ICADdyCommandEvents_Event>(frame);
            var undoRedo = Host.Connect<_ICADdyUndoRedoEvents_Event>(frame);
            // A provider that never gets a handler must also dispose without error.
            var idle = (IDisposable)Host.Connect<_ICADdyCommandEvents_Event>(frame);
            int calls = 0;
            actions.ActionDestroy += () => ++calls;
            actions.ActionValue += a => ++calls;
            commands.Execute += () => ++calls;
            commands.Execute += () => ++calls;
            undoRedo.OnUndoBefore += () => ++calls;
            undoRedo.OnClearAfter += () => ++calls;

            foreach (IDisposable provider in new object[] { actions, commands, undoRedo, idle })
            {
                provider.Dispose();
                // The second Dispose must not throw.
                provider.Dispose();
            }

            foreach (Type source in new[] { typeof(_ICADdyActionEvents), typeof(_ICADdyCommandEvents), typeof(_ICADdyUndoRedoEvents) })
            {
                Assert.Equal(0, Frame.Sinks(frame, source));
                // Firing at a point with no sinks calls none and returns 0.
                Assert.Equal(0, Frame.Fire(frame, source, source.GetMethods()[0].Name, null, out _));
            }
            Assert.Equal(0, calls);

            actions.ActionDestroy += () => ++calls;
            // After Dispose, adding a handler advises a fresh sink, so exactly one sink runs.
            Assert.Equal(1, Frame.Fire(frame, typeof(_ICADdyActionEvents), "ActionDestroy", null, out _));
            Assert.Equal(1, calls);
        }
    }
}
