namespace CADDYFRAMELib
{
    using System.Runtime.InteropServices;
    using CADDYDATATYPESLib;

    using CADDYMODELLib;

    using CADDYCOMPONENTLib;
    /// <summary>
    ///  _ICADdyActionEvents_SinkHelper.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed class _ICADdyActionEvents_SinkHelper :
            CADDYFRAMELib._ICADdyActionEvents
    {
        #region fields
        /// <summary>
        /// m_dwCookie
        /// </summary>
        public int m_dwCookie;

        /// <summary>
        /// m_ActionDestroyDelegate.
        /// </summary>
        public _ICADdyActionEvents_ActionDestroyEventHandler m_ActionDestroyDelegate;
        /// <summary>
        /// m_ActionBreakDelegate.
        /// </summary>
        public _ICADdyActionEvents_ActionBreakEventHandler m_ActionBreakDelegate;
        /// <summary>
        /// m_ActionCommandDelegate.
        /// </summary>
        public _ICADdyActionEvents_ActionCommandEventHandler m_ActionCommandDelegate;
        /// <summary>
        /// m_ActionDynamic2DDelegate.
        /// </summary>
        public _ICADdyActionEvents_ActionDynamic2DEventHandler m_ActionDynamic2DDelegate;
        /// <summary>
        /// m_ActionDynamic3DDelegate.
        /// </summary>
        public _ICADdyActionEvents_ActionDynamic3DEventHandler m_ActionDynamic3DDelegate;

        /// <summary>
        /// m_ActionGenericDelegate
        /// </summary>
        public _ICADdyActionEvents_ActionGenericEventHandler m_ActionGenericDelegate;
        /// <summary>
        /// m_ActionPoint2DDelegate 
        /// </summary>
        public _ICADdyActionEvents_ActionPoint2DEventHandler m_ActionPoint2DDelegate;
        /// <summary>
        /// m_ActionPoint3DDelegate 
        /// </summary>
        public _ICADdyActionEvents_ActionPoint3DEventHandler m_ActionPoint3DDelegate;
        /// <summary>
        /// m_ActionSelectionDelegate 
        /// </summary>
        public _ICADdyActionEvents_ActionSelectionEventHandler m_ActionSelectionDelegate;
        /// <summary>
        /// m_ActionValueDelegate 
        /// </summary>
        public _ICADdyActionEvents_ActionValueEventHandler m_ActionValueDelegate;
        /// <summary>
        /// m_ActionSketchBoardChangeDelegate 
        /// </summary>
        public _ICADdyActionEvents_ActionSketchBoardChangeEventHandler
            m_ActionSketchBoardChangeDelegate;
        /// <summary>
        /// m_ActionCondition2DDelegate 
        /// </summary>
        public _ICADdyActionEvents_ActionCondition2DEventHandler
            m_ActionCondition2DDelegate;
        #endregion

        #region constructor

        /// <summary>
        /// Creates a sink helper with no cookie and no handlers.
        /// </summary>
        internal _ICADdyActionEvents_SinkHelper()
        {
            // The cookie stays 0 until a connection is made; a non-zero value is what later
            // identifies this sink when it is detached from the connection point.
            this.m_dwCookie = 0;
            // All handler fields start null, which every event method treats as "no listener" and
            // answers with 0.
            this.m_ActionDestroyDelegate = null;
            this.m_ActionBreakDelegate = null;
            this.m_ActionCommandDelegate = null;
            this.m_ActionDynamic2DDelegate = null;
            this.m_ActionDynamic3DDelegate = null;
            this.m_ActionGenericDelegate = null;
            this.m_ActionPoint2DDelegate = null;
            this.m_ActionPoint3DDelegate = null;
            this.m_ActionSelectionDelegate = null;
            this.m_ActionValueDelegate = null;
            this.m_ActionSketchBoardChangeDelegate = null;
            this.m_ActionCondition2DDelegate = null;
        }
        #endregion

        #region methods

        /// <summary>
        /// ActionDestroy.
        /// </summary>
        /// <returns>ErrorCode</returns>
        public int ActionDestroy()
        {
            // Each handler field is read twice, once for the test and once for the call, so a
            // handler cleared on another thread between the two reads would make the call throw;
            // copy the field to a local first if handlers can change while events arrive.
            if (this.m_ActionDestroyDelegate != null)
                return m_ActionDestroyDelegate();
            // With no handler attached the event is still acknowledged with 0, so the COM
            // component sees success rather than a failure code for events nobody listens to.
            return 0;
        }

        /// <summary>
        /// ActionBreak.
        /// </summary>
        /// <param name="eventObject">The host's event object.</param>
        /// <returns>ErrorCode</returns>
        public int ActionBreak(ICADdyBreakEvent eventObject)
        {
            // The event object is passed through unchanged, including null; the handler alone
            // decides what to do with it.
            if (this.m_ActionBreakDelegate != null)
                return m_ActionBreakDelegate(eventObject);
            return 0;
        }

        /// <summary>
        /// ActionCommand.
        /// </summary>
        /// <param name="eventObject">The host's event object.</param>
        /// <returns>ErrorCode</returns>
        public int ActionCommand(ICADdyCommandEvent eventObject)
        {
            // The handler's int result goes straight back to the COM caller as the event's return
            // code, so a handler returning non-zero reports that value to the component.
            if (this.m_ActionCommandDelegate != null)
                return m_ActionCommandDelegate(eventObject);
            return 0;
        }

        /// <summary>
        /// ActionDynamic2D.
        /// </summary>
        /// <param name="eventObject">The host's event object.</param>
        /// <returns>ErrorCode</returns>
        public int ActionDynamic2D(ICADdyDynamic2DEvent eventObject)
        {
            // Dynamic events can arrive at a high rate while the user moves the pointer, so the
            // handler attached here runs on every update and should stay short.
            if (this.m_ActionDynamic2DDelegate != null)
                return m_ActionDynamic2DDelegate(eventObject);
            return 0;
        }

        /// <summary>
        /// ActionDynamic3D.
        /// </summary>
        /// <param name="eventObject">The host's event object.</param>
        /// <returns>ErrorCode</returns>
        public int ActionDynamic3D(ICADdyDynamic3DEvent eventObject)
        {
            if (this.m_ActionDynamic3DDelegate != null)
                return m_ActionDynamic3DDelegate(eventObject);
            return 0;
        }

        /// <summary>
        /// ActionGeneric.
        /// </summary>
        /// <param name="eventObject">The host's event object.</param>
        /// <returns>ErrorCode</returns>
        public int ActionGeneric(ICADdyGenericEvent eventObject)
        {
            // A field holds one delegate instance, but a multicast delegate may be stored in it;
            // then every target runs and only the last one's return value is passed back.
            if (this.m_ActionGenericDelegate != null)
                return m_ActionGenericDelegate(eventObject);
            return 0;
        }

        /// <summary>
        /// ActionPoint2D.
        /// </summary>
        /// <param name="eventObject">The host's event object.</param>
        /// <returns>ErrorCode</returns>
        public int ActionPoint2D(ICADdyPoint2DEvent eventObject)
        {
            // The 2D and 3D point events use separate fields, so a listener that needs both has to
            // set both; setting one leaves the other answering 0.
            if (this.m_ActionPoint2DDelegate != null)
                return m_ActionPoint2DDelegate(eventObject);
            return 0;
        }

        /// <summary>
        /// ActionPoint3D.
        /// </summary>
        /// <param name="eventObject">The host's event object.</param>
        /// <returns>ErrorCode</returns>
        public int ActionPoint3D(ICADdyPoint3DEvent eventObject)
        {
            if (this.m_ActionPoint3DDelegate != null)
                return m_ActionPoint3DDelegate(eventObject);
            return 0;
        }

        /// <summary>
        /// ActionSelection.
        /// </summary>
        /// <param name="eventObject">The host's event object.</param>
        /// <returns>ErrorCode</returns>
        public int ActionSelection(ICADdySelectionEvent eventObject)
        {
            if (this.m_ActionSelectionDelegate != null)
                return m_ActionSelectionDelegate(eventObject);
            return 0;
        }

        /// <summary>
        /// ActionValue.
        /// </summary>
        /// <param name="eventObject">The host's event object.</param>
        /// <returns>ErrorCode</returns>
        public int ActionValue(ICADdyValueEvent eventObject)
        {
            if (this.m_ActionValueDelegate != null)
                return m_ActionValueDelegate(eventObject);
            return 0;
        }

        /// <summary>
        /// ActionSketchBoardChange.
        /// </summary>
        /// <param name="eventObject">The host's event object.</param>
        /// <returns>ErrorCode</returns>
        public int ActionSketchBoardChange(ICADdySketchBoardChangeEvent eventObject)
        {
            // An exception thrown by a handler is not caught here and leaves this method instead
            // of a return code.
            if (this.m_ActionSketchBoardChangeDelegate != null)
                return m_ActionSketchBoardChangeDelegate(eventObject);
            return 0;
        }

        /// <summary>
        /// ActionCondition2D.
        /// </summary>
        /// <param name="eventObject">The host's event object.</param>
        /// <returns>ErrorCode</returns>
        public int ActionCondition2D(ICADdyCondition2DEvent eventObject)
        {
            // Only a 2D condition event is received through this sink; with no handler set, the
            // result is 0 like every other event.
            if (this.m_ActionCondition2DDelegate != null)
                return m_ActionCondition2DDelegate(eventObject);
            return 0;
        }
        #endregion
    }
}
