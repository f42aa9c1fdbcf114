namespace CADDYFRAMELib
{
    using CADDYDATATYPESLib;

    /// <summary>
    /// Handler of _ICADdyActionEvents.ActionPoint2D; its result is the ErrorCode handed back to the host.
    /// </summary>
    public delegate int _ICADdyActionEvents_ActionPoint2DEventHandler(ICADdyPoint2DEvent eventObject);
}
