namespace CADDYFRAMELib
{
    using CADDYMODELLib;

    /// <summary>
    /// Handler of _ICADdyActionEvents.ActionDynamic2D; its result is the ErrorCode handed back to the host.
    /// </summary>
    public delegate int _ICADdyActionEvents_ActionDynamic2DEventHandler(ICADdyDynamic2DEvent eventObject);
}
