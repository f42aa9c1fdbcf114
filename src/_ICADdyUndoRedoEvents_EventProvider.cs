/*
 * Exposes one COM connection point as eight .NET events: switch-state, undo, redo and clear
 * notifications, each in a Before and an After form. All eight events share one connection point
 * and one list of sink helpers. Every add, for any event, gets a fresh advised helper from
 * AdviseSinkHelper and stores the handler only in that event's delegate field. Each remove passes
 * RemoveSinkHelper a test on that same field, so it finds only helpers that were added for that
 * event. Init opens the connection point on the first add, and it is released when the list
 * empties or Finalize runs.
 */
namespace CADDYFRAMELib
{
    using System;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;
    using System.Collections;

    internal sealed partial class _ICADdyUndoRedoEvents_EventProvider : _ICADdyUndoRedoEvents_Event, IDisposable
    {
        /// <summary>
        /// Kept for the object's whole life, so Init can call FindConnectionPoint again after a
        /// teardown has released the connection point.
        /// </summary>
        private IConnectionPointContainer m_ConnectionPointContainer;
        private ArrayList m_aEventSinkHelpers;
        private IConnectionPoint m_ConnectionPoint;

        /// <summary>
        /// Must run before any Advise; it sets m_ConnectionPoint and m_aEventSinkHelpers together,
        /// so both are null or both are set.
        /// </summary>
        private void Init()
        {
            // The interface ID of the outgoing events interface, as the 16 bytes that the
            // Guid(byte[]) constructor takes.
            Guid eventsGuid = new Guid(new byte[] { 53, 209, 25, 56, 69, 196, 212, 17, 173, 73, 0, 16, 90, 73, 37, 252 });
            m_ConnectionPointContainer.FindConnectionPoint(ref eventsGuid, out m_ConnectionPoint);
            m_aEventSinkHelpers = new ArrayList();
        }

        /// <summary>
        /// Callers hold the lock and add the returned helper to the list themselves after setting
        /// its delegate field.
        /// </summary>
        private _ICADdyUndoRedoEvents_SinkHelper AdviseSinkHelper()
        {
            if (m_ConnectionPoint == null)
            {
                Init();
            }
            _ICADdyUndoRedoEvents_SinkHelper helper = new _ICADdyUndoRedoEvents_SinkHelper();
            // Advise runs before the helper is listed, so if it throws, no helper is listed
            // without a cookie.
            m_ConnectionPoint.Advise(helper, out helper.m_dwCookie);
            return helper;
        }

        /// <summary>
        /// Callers pass a test on one delegate field; since each helper has only one field set, a
        /// remove for one event never matches a helper that was added for another.
        /// </summary>
        private void RemoveSinkHelper(Func<_ICADdyUndoRedoEvents_SinkHelper, bool> matches)
        {
            if (m_aEventSinkHelpers == null)
            {
                return;
            }
            // Worked example with helpers [A, B]: removing B gives count 2, RemoveAt(1) leaves
            // [A], and the connection stays open. Removing A next gives count 1, so the connection
            // point is released.
            int count = m_aEventSinkHelpers.Count;
            for (int i = 0; i < count; i++)
            {
                _ICADdyUndoRedoEvents_SinkHelper helper = (_ICADdyUndoRedoEvents_SinkHelper)m_aEventSinkHelpers[i];
                // Only the first match is removed, so a handler added twice needs two removes
                // before both of its sinks are unadvised.
                if (matches(helper))
                {
                    m_aEventSinkHelpers.RemoveAt(i);
                    m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                    // count still holds the size before RemoveAt, so this is true only when the
                    // list has just become empty.
                    if (count <= 1)
                    {
                        Marshal.ReleaseComObject(m_ConnectionPoint);
                        m_ConnectionPoint = null;
                        m_aEventSinkHelpers = null;
                    }
                    // Leaving the loop at once keeps i from reaching the index that RemoveAt has
                    // just removed.
                    break;
                }
            }
        }

        public event _ICADdyUndoRedoEvents_OnSwitchStateBeforeEventHandler OnSwitchStateBefore
        {
            add
            {
                lock (this)
                {
                    // The helper is advised at this point, so the source can call it even before
                    // the delegate below is set.
                    _ICADdyUndoRedoEvents_SinkHelper helper = AdviseSinkHelper();
                    helper.m_OnSwitchStateBeforeDelegate = value;
                    m_aEventSinkHelpers.Add(helper);
                }
            }
            remove
            {
                lock (this)
                {
                    // The null check skips helpers that belong to other events, whose field for
                    // this event is unset; Equals then compares the delegate's target and method.
                    RemoveSinkHelper(h => h.m_OnSwitchStateBeforeDelegate != null && h.m_OnSwitchStateBeforeDelegate.Equals(value));
                }
            }
        }

        public event _ICADdyUndoRedoEvents_OnSwitchStateAfterEventHandler OnSwitchStateAfter
        {
            add
            {
                lock (this)
                {
                    _ICADdyUndoRedoEvents_SinkHelper helper = AdviseSinkHelper();
                    helper.m_OnSwitchStateAfterDelegate = value;
                    m_aEventSinkHelpers.Add(helper);
                }
            }
            remove
            {
                lock (this)
                {
                    RemoveSinkHelper(h => h.m_OnSwitchStateAfterDelegate != null && h.m_OnSwitchStateAfterDelegate.Equals(value));
                }
            }
        }

        public event _ICADdyUndoRedoEvents_OnUndoBeforeEventHandler OnUndoBefore
        {
            add
            {
                lock (this)
                {
                    _ICADdyUndoRedoEvents_SinkHelper helper = AdviseSinkHelper();
                    helper.m_OnUndoBeforeDelegate = value;
                    m_aEventSinkHelpers.Add(helper);
                }
            }
            remove
            {
                lock (this)
                {
                    RemoveSinkHelper(h => h.m_OnUndoBeforeDelegate != null && h.m_OnUndoBeforeDelegate.Equals(value));
                }
            }
        }

        public event _ICADdyUndoRedoEvents_OnUndoAfterEventHandler OnUndoAfter
        {
            add
            {
                lock (this)
                {
                    _ICADdyUndoRedoEvents_SinkHelper helper = AdviseSinkHelper();
                    helper.m_OnUndoAfterDelegate = value;
                    m_aEventSinkHelpers.Add(helper);
                }
            }
            remove
            {
                lock (this)
                {
                    RemoveSinkHelper(h => h.m_OnUndoAfterDelegate != null && h.m_OnUndoAfterDelegate.Equals(value));
                }
            }
        }

        public event _ICADdyUndoRedoEvents_OnRedoBeforeEventHandler OnRedoBefore
        {
            add
            {
                lock (this)
                {
                    _ICADdyUndoRedoEvents_SinkHelper helper = AdviseSinkHelper();
                    helper.m_OnRedoBeforeDelegate = value;
                    m_aEventSinkHelpers.Add(helper);
                }
            }
            remove
            {
                lock (this)
                {
                    RemoveSinkHelper(h => h.m_OnRedoBeforeDelegate != null && h.m_OnRedoBeforeDelegate.Equals(value));
                }
            }
        }

        public event _ICADdyUndoRedoEvents_OnRedoAfterEventHandler OnRedoAfter
        {
            add
            {
                lock (this)
                {
                    _ICADdyUndoRedoEvents_SinkHelper helper = AdviseSinkHelper();
                    helper.m_OnRedoAfterDelegate = value;
                    m_aEventSinkHelpers.Add(helper);
                }
            }
            remove
            {
                lock (this)
                {
                    RemoveSinkHelper(h => h.m_OnRedoAfterDelegate != null && h.m_OnRedoAfterDelegate.Equals(value));
                }
            }
        }

        public event _ICADdyUndoRedoEvents_OnClearBeforeEventHandler OnClearBefore
        {
            add
            {
                lock (this)
                {
                    _ICADdyUndoRedoEvents_SinkHelper helper = AdviseSinkHelper();
                    helper.m_OnClearBeforeDelegate = value;
                    m_aEventSinkHelpers.Add(helper);
                }
            }
            remove
            {
                lock (this)
                {
                    RemoveSinkHelper(h => h.m_OnClearBeforeDelegate != null && h.m_OnClearBeforeDelegate.Equals(value));
                }
            }
        }

        public event _ICADdyUndoRedoEvents_OnClearAfterEventHandler OnClearAfter
        {
            add
            {
                lock (this)
                {
                    _ICADdyUndoRedoEvents_SinkHelper helper = AdviseSinkHelper();
                    helper.m_OnClearAfterDelegate = value;
                    m_aEventSinkHelpers.Add(helper);
                }
            }
            remove
            {
                lock (this)
                {
                    RemoveSinkHelper(h => h.m_OnClearAfterDelegate != null && h.m_OnClearAfterDelegate.Equals(value));
                }
            }
        }

        public _ICADdyUndoRedoEvents_EventProvider(object container)
        {
            // The cast throws InvalidCastException if container does not implement
            // IConnectionPointContainer, so a bad argument fails here and not at the first add.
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
                // A null connection point means Init never ran or a teardown already happened, so
                // repeated calls are harmless.
                if (m_ConnectionPoint == null)
                {
                    return;
                }
                // Unadvises every helper, whichever event it was added for, before the shared
                // connection point is released.
                foreach (_ICADdyUndoRedoEvents_SinkHelper helper in m_aEventSinkHelpers)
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
            // Runs the same teardown as a direct call, then GC.SuppressFinalize tells the runtime
            // not to run a finalizer for this object.
            Finalize();
            GC.SuppressFinalize(this);
        }

    }
}
