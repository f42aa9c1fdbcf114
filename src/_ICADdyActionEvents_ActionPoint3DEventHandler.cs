namespace CADDYFRAMELib
{
    using CADDYDATATYPESLib;

    /// <summary>
    /// Handler of _ICADdyActionEvents.ActionPoint3D; its result is the ErrorCode handed back to the host.
    /// </summary>
    public delegate int _ICADdyActionEvents_ActionPoint3DEventHandler(ICADdyPoint3DEvent eventObject);
}
