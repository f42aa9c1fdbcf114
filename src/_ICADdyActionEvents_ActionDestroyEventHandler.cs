namespace CADDYFRAMELib
{
    /// <summary>
    /// Handler of _ICADdyActionEvents.ActionDestroy; its result is the ErrorCode handed back to the host.
    /// </summary>
    public delegate int _ICADdyActionEvents_ActionDestroyEventHandler();
}
