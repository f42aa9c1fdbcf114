namespace CADDYFRAMELib
{
    using CADDYMODELLib;

    /// <summary>
    /// Handler of _ICADdyActionEvents.ActionCondition2D; its result is the ErrorCode handed back to the host.
    /// </summary>
    public delegate int _ICADdyActionEvents_ActionCondition2DEventHandler(ICADdyCondition2DEvent eventObject);
}
