namespace CADDYFRAMELib
{
    using CADDYCOMPONENTLib;

    /// <summary>
    /// Handler of _ICADdyActionEvents.ActionGeneric; its result is the ErrorCode handed back to the host.
    /// </summary>
    public delegate int _ICADdyActionEvents_ActionGenericEventHandler(ICADdyGenericEvent eventObject);
}
