namespace CADDYFRAMELib
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// The command event as .NET events. The runtime reads the attribute to find the provider that
    /// connects handlers to the connection point of _ICADdyCommandEvents.
    /// </summary>
    [ComEventInterface(typeof(_ICADdyCommandEvents), typeof(_ICADdyCommandEvents_EventProvider))]
    public interface _ICADdyCommandEvents_Event
    {
        event _ICADdyCommandEvents_ExecuteEventHandler Execute;
    }
}
