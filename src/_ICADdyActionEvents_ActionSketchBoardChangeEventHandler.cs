namespace CADDYFRAMELib
{
    using CADDYMODELLib;

    /// <summary>
    /// Handler of _ICADdyActionEvents.ActionSketchBoardChange; its result is the ErrorCode handed back to the host.
    /// </summary>
    public delegate int _ICADdyActionEvents_ActionSketchBoardChangeEventHandler(ICADdySketchBoardChangeEvent eventObject);
}
