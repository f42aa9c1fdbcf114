/*
 * Tests the action events against a frame. Each of the twelve events, fired by name, must reach
 * only its own handler with the same event object and return that handler's code. Adding and
 * removing handlers must change the frame's sink count one connection at a time.
 */
namespace CADDYFRAMELib.Tests
{
    using System;
    using System.Collections.Generic;
    using CADDYCOMPONENTLib;
    using CADDYDATATYPESLib;
    using CADDYMODELLib;
    using HostStandIn;
    using Xunit;

    public class ActionEventsTests
    {
        /// <summary>
        /// Implements all eleven event-object interfaces, so one instance can be passed to any
        /// action event.
        /// </summary>
        private class EventObject : ICADdyBreakEvent, ICADdyCommandEvent, ICADdyDynamic2DEvent, ICADdyDynamic3DEvent,
            ICADdyGenericEvent, ICADdyPoint2DEvent, ICADdyPoint3DEvent, ICADdySelectionEvent, ICADdyValueEvent,
            ICADdySketchBoardChangeEvent, ICADdyCondition2DEvent
        {
        }

        [Fact]
        public void EachEventReachesItsOwnHandlerOnly()
        {
            object frame = Frame.Create();
            var events = Host.Connect<_ICADdyActionEvents_Event>(frame);
            var calls = new List<string>();
            object got = null;
            Func<string, int, object, int> on = (name, code, a) => { calls.Add(name); got = a; return code; };
            events.ActionDestroy += () => on("ActionDestroy", 1, null);
            events.ActionBreak += a => on("ActionBreak", 2, a);
            events.ActionCommand += a => on("ActionCommand", 3, a);
            events.ActionDynamic2D += a => on("ActionDynamic2D", 4, a);
            events.ActionDynamic3D += a => on("ActionDynamic3D", 5, a);
            events.ActionGeneric += a => on("ActionGeneric", 6, a);
            events.ActionPoint2D += a => on("ActionPoint2D", 7, a);
            events.ActionPoint3D += a => on("ActionPoint3D", 8, a);
            events.ActionSelection += a => on("ActionSelection", 9, a);
            events.ActionValue += a => on("ActionValue", 10, a);
            events.ActionSketchBoardChange += a => on("ActionSketchBoardChange", 11, a);
            events.ActionCondition2D += a => on("ActionCondition2D", 12, a);
            Assert.Equal(12, Frame.Sinks(frame, typeof(_ICADdyActionEvents)));

            // The loop takes methods[i] to be the (i+1)-th declared method, whose handler returns
            // i + 1. Index 0 is ActionDestroy, which takes no event object.
            var methods = typeof(_ICADdyActionEvents).GetMethods();
            for (int i = 0; i < methods.Length; i++)
            {
                calls.Clear();
                object eventObject = i == 0 ? null : new EventObject();
                // All 12 sinks are called for every method, but the other eleven return 0. So
                // errorCode is the matching handler's code, e.g. 7 for ActionPoint2D at i = 6.
                Assert.Equal(12, Frame.Fire(frame, typeof(_ICADdyActionEvents), methods[i].Name, eventObject, out int errorCode));
                Assert.Equal(new[] { methods[i].Name }, calls);
                // The handler must get the very instance passed to Fire; for ActionDestroy both
                // are null.
                Assert.Same(eventObject, got);
                Assert.Equal(i + 1, errorCode);
            }
        }

        [Fact]
        public void EachRemoveTakesOneConnectionAndTheLastOneReleasesThePoint()
        {
            object frame = Frame.Create();
            var events = Host.Connect<_ICADdyActionEvents_Event>(frame);
            int calls = 0;
            _ICADdyActionEvents_ActionDestroyEventHandler handler = () => ++calls;
            _ICADdyActionEvents_ActionDestroyEventHandler neverAdded = () => 0;
            Func<int> fire = () => Frame.Fire(frame, typeof(_ICADdyActionEvents), "ActionDestroy", null, out _);

            events.ActionDestroy += handler;
            events.ActionDestroy += handler;
            // Removing a delegate never added, or from an event with no handlers, must change
            // nothing.
            events.ActionDestroy -= neverAdded;
            events.ActionBreak -= a => 0;
            // The handler added twice sits in two sinks, so both are called and calls becomes 2.
            Assert.Equal(2, fire());
            Assert.Equal(2, calls);

            events.ActionDestroy -= handler;
            Assert.Equal(1, fire());
            events.ActionDestroy -= handler;
            Assert.Equal(0, Frame.Sinks(frame, typeof(_ICADdyActionEvents)));
            // One remove more than the adds must not throw.
            events.ActionDestroy -= handler;

            events.ActionDestroy += handler;
            // Adding after the last remove reconnects; calls goes 2, then 3 at the one-sink fire,
            // then 4 here.
            Assert.Equal(1, fire());
            Assert.Equal(4, calls);
        }
    }
}
