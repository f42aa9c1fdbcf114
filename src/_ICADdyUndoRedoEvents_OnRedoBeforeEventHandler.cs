namespace CADDYFRAMELib
{
    /// <summary>
    /// Handler of _ICADdyUndoRedoEvents.OnRedoBefore; its result is the ErrorCode handed back to the host.
    /// </summary>
    public delegate int _ICADdyUndoRedoEvents_OnRedoBeforeEventHandler();
}
