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
        int ActionBreak(ICADdyBreakEvent a);
        int ActionCommand(ICADdyCommandEvent a);
        int ActionDynamic2D(ICADdyDynamic2DEvent a);
        int ActionDynamic3D(ICADdyDynamic3DEvent a);
        int ActionGeneric(ICADdyGenericEvent a);
        int ActionPoint2D(ICADdyPoint2DEvent a);
        int ActionPoint3D(ICADdyPoint3DEvent a);
        int ActionSelection(ICADdySelectionEvent a);
        int ActionValue(ICADdyValueEvent a);
        int ActionSketchBoardChange(ICADdySketchBoardChangeEvent a);
        int ActionCondition2D(ICADdyCondition2DEvent a);
    }
}
