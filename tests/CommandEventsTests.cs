/*
 * Checks Execute when one handler is added twice: both sinks run and errorCode is 3. Each remove
 * then takes one sink until none is left, and adding again reconnects.
 */
namespace CADDYFRAMELib.Tests
{
    using System;
    using HostStandIn;
    using Xunit;

    public class CommandEventsTests
    {
        [Fact]
        public void ExecuteReachesItsHandlerUntilEachAddIsRemoved()
        {
            object frame = Frame.Create();
            var events = Host.Connect<_ICADdyCommandEvents_Event>(frame);
            int calls = 0;
            _ICADdyCommandEvents_ExecuteEventHandler handler = () => { ++calls; return 3; };
            Func<int> fire = () => Frame.Fire(frame, typeof(_ICADdyCommandEvents), "Execute", null, out _);

            events.Execute += handler;
            events.Execute += handler;
            // A new lambda with the same body is a different delegate, so nothing is removed.
            events.Execute -= () => 3;
            Assert.Equal(2, Frame.Fire(frame, typeof(_ICADdyCommandEvents), "Execute", null, out int errorCode));
            Assert.Equal(3, errorCode);
            Assert.Equal(2, calls);

            events.Execute -= handler;
            Assert.Equal(1, fire());
            events.Execute -= handler;
            Assert.Equal(0, Frame.Sinks(frame, typeof(_ICADdyCommandEvents)));

            events.Execute += handler;
            Assert.Equal(1, fire());
            // calls goes 2, then 3 at the fire after one remove, then 4.
            Assert.Equal(4, calls);
        }
    }
}
