// Stand-in for the host CAD program's frame: a C# shim over the native frame in frame.c. It
// creates a frame as a COM object, has it raise an event of a source interface at every sink
// advised there, and counts those sinks.
namespace HostStandIn
{
    using System;
    using System.Runtime.InteropServices;

    public static class Frame
    {
        [DllImport("frame")]
        private static extern IntPtr frame_create();
        [DllImport("frame")]
        private static extern int frame_fire(IntPtr frame, ref Guid iid, int slot, IntPtr eventObject, out int errorCode);
        [DllImport("frame")]
        private static extern int frame_sinks(IntPtr frame, ref Guid iid);

        /// <summary>A new frame, as the COM object that the host hands to an event provider.</summary>
        public static object Create()
        {
            IntPtr unknown = frame_create();
            object frame = Marshal.GetObjectForIUnknown(unknown);
            Marshal.Release(unknown);
            return frame;
        }

        /// <summary>
        /// Raises the method of the source interface at every sink advised at its point, passing the
        /// event object unless it is null. Returns how many sinks were called, or the first failing
        /// HRESULT; errorCode is the first non-zero ErrorCode a sink gave, else 0.
        /// </summary>
        public static int Fire(object frame, Type source, string method, object eventObject, out int errorCode)
        {
            Guid iid = source.GUID;
            int slot = Marshal.GetComSlotForMethodInfo(source.GetMethod(method));
            IntPtr unknown = Marshal.GetIUnknownForObject(frame);
            IntPtr argument = eventObject == null ? IntPtr.Zero : Marshal.GetIUnknownForObject(eventObject);
            try
            {
                return frame_fire(unknown, ref iid, slot, argument, out errorCode);
            }
            finally
            {
                Marshal.Release(unknown);
                if (argument != IntPtr.Zero)
                    Marshal.Release(argument);
            }
        }

        /// <summary>How many sinks are advised at the point of the source interface now.</summary>
        public static int Sinks(object frame, Type source)
        {
            Guid iid = source.GUID;
            IntPtr unknown = Marshal.GetIUnknownForObject(frame);
            try
            {
                return frame_sinks(unknown, ref iid);
            }
            finally
            {
                Marshal.Release(unknown);
            }
        }
    }
}
