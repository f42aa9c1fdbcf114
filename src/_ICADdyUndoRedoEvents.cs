namespace CADDYFRAMELib
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// The undo/redo events that the host's frame raises at its connection point. Each method
    /// returns the ErrorCode that goes back to the host.
    /// </summary>
    [ComImport, Guid("3819D135-C445-11D4-AD49-00105A4925FC"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface _ICADdyUndoRedoEvents
    {
        int OnSwitchStateBefore();
        int OnSwitchStateAfter();
        int OnUndoBefore();
        int OnUndoAfter();
        int OnRedoBefore();
        int OnRedoAfter();
        int OnClearBefore();
        int OnClearAfter();
    }
}
