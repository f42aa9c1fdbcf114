namespace CADDYFRAMELib.Tests
{
    using System.Collections.Generic;
    using HostStandIn;
    using Xunit;

    public class UndoRedoEventsTests
    {
        [Fact]
        public void EachEventReachesItsOwnHandlerUntilRemoved()
        {
            object frame = Frame.Create();
            var events = Host.Connect<_ICADdyUndoRedoEvents_Event>(frame);
            var calls = new List<string>();
            // Each handler records its event name and returns a distinct value from 1 to 8, so the
            // error code shows which handler ran.
            _ICADdyUndoRedoEvents_OnSwitchStateBeforeEventHandler onSwitchStateBefore = () => { calls.Add("OnSwitchStateBefore"); return 1; };
            _ICADdyUndoRedoEvents_OnSwitchStateAfterEventHandler onSwitchStateAfter = () => { calls.Add("OnSwitchStateAfter"); return 2; };
            _ICADdyUndoRedoEvents_OnUndoBeforeEventHandler onUndoBefore = () => { calls.Add("OnUndoBefore"); return 3; };
            _ICADdyUndoRedoEvents_OnUndoAfterEventHandler onUndoAfter = () => { calls.Add("OnUndoAfter"); return 4; };
            _ICADdyUndoRedoEvents_OnRedoBeforeEventHandler onRedoBefore = () => { calls.Add("OnRedoBefore"); return 5; };
            _ICADdyUndoRedoEvents_OnRedoAfterEventHandler onRedoAfter = () => { calls.Add("OnRedoAfter"); return 6; };
            _ICADdyUndoRedoEvents_OnClearBeforeEventHandler onClearBefore = () => { calls.Add("OnClearBefore"); return 7; };
            _ICADdyUndoRedoEvents_OnClearAfterEventHandler onClearAfter = () => { calls.Add("OnClearAfter"); return 8; };
            events.OnSwitchStateBefore += onSwitchStateBefore;
            events.OnSwitchStateAfter += onSwitchStateAfter;
            events.OnUndoBefore += onUndoBefore;
            events.OnUndoAfter += onUndoAfter;
            events.OnRedoBefore += onRedoBefore;
            events.OnRedoAfter += onRedoAfter;
            events.OnClearBefore += onClearBefore;
            events.OnClearAfter += onClearAfter;

            // The loop pairs methods[i] with return value i + 1, so it relies on GetMethods
            // listing the methods in the order the handlers are numbered, starting with
            // OnSwitchStateBefore.
            var methods = typeof(_ICADdyUndoRedoEvents).GetMethods();
            for (int i = 0; i < methods.Length; i++)
            {
                calls.Clear();
                // Fire is expected to report 8 while all eight handlers are attached.
                Assert.Equal(8, Frame.Fire(frame, typeof(_ICADdyUndoRedoEvents), methods[i].Name, null, out int errorCode));
                Assert.Equal(new[] { methods[i].Name }, calls);
                Assert.Equal(i + 1, errorCode);
            }

            events.OnSwitchStateBefore -= onSwitchStateBefore;
            events.OnSwitchStateAfter -= onSwitchStateAfter;
            events.OnUndoBefore -= onUndoBefore;
            events.OnUndoAfter -= onUndoAfter;
            events.OnRedoBefore -= onRedoBefore;
            events.OnRedoAfter -= onRedoAfter;
            events.OnClearBefore -= onClearBefore;
            // After seven removals one sink remains, and removing the last brings the count to
            // zero.
            Assert.Equal(1, Frame.Sinks(frame, typeof(_ICADdyUndoRedoEvents)));
            events.OnClearAfter -= onClearAfter;
            Assert.Equal(0, Frame.Sinks(frame, typeof(_ICADdyUndoRedoEvents)));

            events.OnUndoAfter += onUndoAfter;
            calls.Clear();
            // With this one handler attached again, Fire is expected to report 1 and pass back its
            // return value 4.
            Assert.Equal(1, Frame.Fire(frame, typeof(_ICADdyUndoRedoEvents), "OnUndoAfter", null, out int again));
            Assert.Equal(new[] { "OnUndoAfter" }, calls);
            Assert.Equal(4, again);
        }
    }
}
