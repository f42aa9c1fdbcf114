namespace CADDYFRAMELib
{
    /// <summary>
    /// Handler of _ICADdyCommandEvents.Execute; its result is the ErrorCode handed back to the host.
    /// </summary>
    public delegate int _ICADdyCommandEvents_ExecuteEventHandler();
}
