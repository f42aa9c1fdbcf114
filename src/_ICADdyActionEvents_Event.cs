namespace CADDYFRAMELib
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// The action events as .NET events. The runtime reads the attribute to find the provider that
    /// connects handlers to the connection point of _ICADdyActionEvents.
    /// </summary>
    [ComEventInterface(typeof(_ICADdyActionEvents), typeof(_ICADdyActionEvents_EventProvider))]
    public interface _ICADdyActionEvents_Event
    {
        event _ICADdyActionEvents_ActionDestroyEventHandler ActionDestroy;
        event _ICADdyActionEvents_ActionBreakEventHandler ActionBreak;
        event _ICADdyActionEvents_ActionCommandEventHandler ActionCommand;
        event _ICADdyActionEvents_ActionDynamic2DEventHandler ActionDynamic2D;
        event _ICADdyActionEvents_ActionDynamic3DEventHandler ActionDynamic3D;
        event _ICADdyActionEvents_ActionGenericEventHandler ActionGeneric;
        event _ICADdyActionEvents_ActionPoint2DEventHandler ActionPoint2D;
        event _ICADdyActionEvents_ActionPoint3DEventHandler ActionPoint3D;
        event _ICADdyActionEvents_ActionSelectionEventHandler ActionSelection;
        event _ICADdyActionEvents_ActionValueEventHandler ActionValue;
        event _ICADdyActionEvents_ActionSketchBoardChangeEventHandler ActionSketchBoardChange;
        event _ICADdyActionEvents_ActionCondition2DEventHandler ActionCondition2D;
    }
}
