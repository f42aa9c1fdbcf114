/*
 * Exposes a COM connection point as a .NET Execute event. The connection point is looked up from
 * the container given to the constructor, on the first subscription. Each added handler gets its
 * own sink helper, which is advised separately and kept with its cookie in m_aEventSinkHelpers.
 * Removing the last helper, or calling Finalize or Dispose, unadvises and releases the connection
 * point and sets both fields to null, so a later add starts again through Init.
 */
namespace CADDYFRAMELib
{
    using System;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;
    using System.Collections;

    internal sealed partial class _ICADdyCommandEvents_EventProvider : _ICADdyCommandEvents_Event, IDisposable
    {
        /// <summary>
        /// Set only by the constructor and never cleared, so Init can look the connection point up
        /// again after it has been released.
        /// </summary>
        private IConnectionPointContainer m_ConnectionPointContainer;
        /// <summary>
        /// Null whenever m_ConnectionPoint is null; Init creates both together and every teardown
        /// clears both together.
        /// </summary>
        private ArrayList m_aEventSinkHelpers;
        private IConnectionPoint m_ConnectionPoint;

        private void Init()
        {
            // The interface ID of the outgoing events interface, given as the 16 bytes that the
            // Guid(byte[]) constructor takes.
            Guid eventsGuid = new Guid(new byte[] { 1, 202, 213, 68, 246, 43, 212, 17, 172, 143, 0, 16, 90, 73, 37, 252 });
            m_ConnectionPointContainer.FindConnectionPoint(ref eventsGuid, out m_ConnectionPoint);
            m_aEventSinkHelpers = new ArrayList();
        }

        public event _ICADdyCommandEvents_ExecuteEventHandler Execute
        {
            add
            {
                lock (this)
                {
                    // Connects lazily, so no COM call is made until the first handler is added.
                    if (m_ConnectionPoint == null)
                    {
                        Init();
                    }
                    _ICADdyCommandEvents_SinkHelper helper = new _ICADdyCommandEvents_SinkHelper();
                    // Advise fills the helper's cookie, which remove and Finalize later pass to
                    // Unadvise to disconnect exactly this sink.
                    m_ConnectionPoint.Advise(helper, out helper.m_dwCookie);
                    helper.m_ExecuteDelegate = value;
                    m_aEventSinkHelpers.Add(helper);
                }
            }
            remove
            {
                lock (this)
                {
                    if (m_aEventSinkHelpers == null)
                    {
                        return;
                    }
                    // count is read before RemoveAt, so count <= 1 below means the list has just
                    // become empty; the break after a match stops the loop before it indexes the
                    // shortened list.
                    int count = m_aEventSinkHelpers.Count;
                    for (int i = 0; i < count; i++)
                    {
                        _ICADdyCommandEvents_SinkHelper helper = (_ICADdyCommandEvents_SinkHelper)m_aEventSinkHelpers[i];
                        // Delegate equality compares target and method, so a handler added twice
                        // has two helpers and each remove drops only the first match; a handler
                        // that was never added changes nothing.
                        if (helper.m_ExecuteDelegate != null && helper.m_ExecuteDelegate.Equals(value))
                        {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            if (count <= 1)
                            {
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
        }

        public _ICADdyCommandEvents_EventProvider(object container)
        {
            m_ConnectionPointContainer = (IConnectionPointContainer)container;
        }


        /// <summary>
        /// What the last remove does, for every handler at once: each sink is unadvised and the
        /// connection point released. With nothing connected it does nothing.
        /// </summary>
        public void Finalize()
        {
            lock (this)
            {
                if (m_ConnectionPoint == null)
                {
                    return;
                }
                foreach (_ICADdyCommandEvents_SinkHelper helper in m_aEventSinkHelpers)
                {
                    m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                }
                Marshal.ReleaseComObject(m_ConnectionPoint);
                m_ConnectionPoint = null;
                m_aEventSinkHelpers = null;
            }
        }

        public void Dispose()
        {
            // Tears down through the same method that callers can use directly, then
            // GC.SuppressFinalize tells the runtime not to run a finalizer for this object.
            Finalize();
            GC.SuppressFinalize(this);
        }

    }
}
