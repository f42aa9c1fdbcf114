namespace CADDYFRAMELib
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// The undo/redo events as .NET events. The runtime reads the attribute to find the provider that
    /// connects handlers to the connection point of _ICADdyUndoRedoEvents.
    /// </summary>
    [ComEventInterface(typeof(_ICADdyUndoRedoEvents), typeof(_ICADdyUndoRedoEvents_EventProvider))]
    public interface _ICADdyUndoRedoEvents_Event
    {
        event _ICADdyUndoRedoEvents_OnSwitchStateBeforeEventHandler OnSwitchStateBefore;
        event _ICADdyUndoRedoEvents_OnSwitchStateAfterEventHandler OnSwitchStateAfter;
        event _ICADdyUndoRedoEvents_OnUndoBeforeEventHandler OnUndoBefore;
        event _ICADdyUndoRedoEvents_OnUndoAfterEventHandler OnUndoAfter;
        event _ICADdyUndoRedoEvents_OnRedoBeforeEventHandler OnRedoBefore;
        event _ICADdyUndoRedoEvents_OnRedoAfterEventHandler OnRedoAfter;
        event _ICADdyUndoRedoEvents_OnClearBeforeEventHandler OnClearBefore;
        event _ICADdyUndoRedoEvents_OnClearAfterEventHandler OnClearAfter;
    }
}
