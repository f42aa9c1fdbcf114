namespace CADDYFRAMELib
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// The command event that the host's frame raises at its connection point. Execute returns the
    /// ErrorCode that goes back to the host.
    /// </summary>
    [ComImport, Guid("44D5CA01-2BF6-11D4-AC8F-00105A4925FC"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface _ICADdyCommandEvents
    {
        int Execute();
    }
}
