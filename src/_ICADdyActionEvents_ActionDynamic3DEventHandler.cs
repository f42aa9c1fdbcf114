namespace CADDYFRAMELib
{
    using CADDYMODELLib;

    /// <summary>
    /// Handler of _ICADdyActionEvents.ActionDynamic3D; its result is the ErrorCode handed back to the host.
    /// </summary>
    public delegate int _ICADdyActionEvents_ActionDynamic3DEventHandler(ICADdyDynamic3DEvent eventObject);
}
