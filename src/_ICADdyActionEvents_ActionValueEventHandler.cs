namespace CADDYFRAMELib
{
    using CADDYDATATYPESLib;

    /// <summary>
    /// Handler of _ICADdyActionEvents.ActionValue; its result is the ErrorCode handed back to the host.
    /// </summary>
    public delegate int _ICADdyActionEvents_ActionValueEventHandler(ICADdyValueEvent eventObject);
}
