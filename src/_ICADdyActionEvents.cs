namespace CADDYFRAMELib
{
    using System.Runtime.InteropServices;
    using CADDYDATATYPESLib;
    using CADDYMODELLib;
    using CADDYCOMPONENTLib;

    /// <summary>
    /// The action events that the host's frame raises at its connection point. Each method returns
    /// the ErrorCode that goes back to the host.
    /// </summary>
    [ComImport, Guid("6087CD01-2BF4-11D4-AC8F-00105A4925FC"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface _ICADdyActionEvents
    {
        int ActionDestroy();
        int ActionBreak(ICADdyBreakEvent eventObject);
        int ActionCommand(ICADdyCommandEvent eventObject);
        int ActionDynamic2D(ICADdyDynamic2DEvent eventObject);
        int ActionDynamic3D(ICADdyDynamic3DEvent eventObject);
        int ActionGeneric(ICADdyGenericEvent eventObject);
        int ActionPoint2D(ICADdyPoint2DEvent eventObject);
        int ActionPoint3D(ICADdyPoint3DEvent eventObject);
        int ActionSelection(ICADdySelectionEvent eventObject);
        int ActionValue(ICADdyValueEvent eventObject);
        int ActionSketchBoardChange(ICADdySketchBoardChangeEvent eventObject);
        int ActionCondition2D(ICADdyCondition2DEvent eventObject);
    }
}
