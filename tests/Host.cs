namespace CADDYFRAMELib.Tests
{
    using System;
    using System.Runtime.InteropServices;

    /// <summary>The runtime's part, which Mono leaves out: a provider for an event interface.</summary>
    internal static class Host
    {
        public static T Connect<T>(object frame)
        {
            var attribute = (ComEventInterfaceAttribute)Attribute.GetCustomAttribute(typeof(T), typeof(ComEventInterfaceAttribute));
            return (T)Activator.CreateInstance(attribute.EventProvider, frame);
        }
    }
}
