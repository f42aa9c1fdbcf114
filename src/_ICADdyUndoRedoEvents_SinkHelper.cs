/*
 * Receives the eight undo/redo events as a COM sink: each method calls the handler in its matching
 * public field and returns that handler's result as the ErrorCode, or returns 0 when the field is
 * null. The fields are public and start empty, so code outside the class sets the handlers it
 * wants. A helper with only one field set answers the other seven events with 0, which Frame.Fire
 * does not count, since it reports the first non-zero ErrorCode. ClassInterfaceType.None limits
 * COM callers to the implemented _ICADdyUndoRedoEvents interface.
 */
namespace CADDYFRAMELib
{
    using System.Runtime.InteropServices;
    /// <summary>
    ///  _ICADdyUndoRedoEvents_SinkHelper.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed class _ICADdyUndoRedoEvents_SinkHelper :
            CADDYFRAMELib._ICADdyUndoRedoEvents
    {
        #region fields
        /// <summary>
        /// m_dwCookie
        /// </summary>
        public int m_dwCookie;

        /// <summary>
        /// m_OnSwitchStateBeforeDelegate.
        /// </summary>
        public _ICADdyUndoRedoEvents_OnSwitchStateBeforeEventHandler m_OnSwitchStateBeforeDelegate;
        /// <summary>
        /// m_OnSwitchStateAfterDelegate.
        /// </summary>
        public _ICADdyUndoRedoEvents_OnSwitchStateAfterEventHandler m_OnSwitchStateAfterDelegate;
        /// <summary>
        /// m_OnUndoBeforeDelegate.
        /// </summary>
        public _ICADdyUndoRedoEvents_OnUndoBeforeEventHandler m_OnUndoBeforeDelegate;
        /// <summary>
        /// m_OnUndoAfterDelegate.
        /// </summary>
        public _ICADdyUndoRedoEvents_OnUndoAfterEventHandler m_OnUndoAfterDelegate;
        /// <summary>
        /// m_OnRedoBeforeDelegate.
        /// </summary>
        public _ICADdyUndoRedoEvents_OnRedoBeforeEventHandler m_OnRedoBeforeDelegate;
        /// <summary>
        /// m_OnRedoAfterDelegate.
        /// </summary>
        public _ICADdyUndoRedoEvents_OnRedoAfterEventHandler m_OnRedoAfterDelegate;
        /// <summary>
        /// m_OnClearBeforeDelegate.
        /// </summary>
        public _ICADdyUndoRedoEvents_OnClearBeforeEventHandler m_OnClearBeforeDelegate;
        /// <summary>
        /// m_OnClearAfterDelegate.
        /// </summary>
        public _ICADdyUndoRedoEvents_OnClearAfterEventHandler m_OnClearAfterDelegate;
        #endregion

        #region constructor

        /// <summary>
        /// Creates a sink helper with no cookie and no handlers.
        /// </summary>
        internal _ICADdyUndoRedoEvents_SinkHelper()
        {
            // Nothing is attached until a field is set from outside, so every method starts out
            // answering 0.
            this.m_dwCookie = 0;
            this.m_OnSwitchStateBeforeDelegate = null;
            this.m_OnSwitchStateAfterDelegate = null;
            this.m_OnUndoBeforeDelegate = null;
            this.m_OnUndoAfterDelegate = null;
            this.m_OnRedoBeforeDelegate = null;
            this.m_OnRedoAfterDelegate = null;
            this.m_OnClearBeforeDelegate = null;
            this.m_OnClearAfterDelegate = null;
        }
        #endregion

        #region methods

        /// <summary>
        /// OnSwitchStateBefore.
        /// </summary>
        /// <returns>ErrorCode</returns>
        public int OnSwitchStateBefore()
        {
            // With no handler for OnSwitchStateBefore, answering 0 lets another sink's non-zero
            // ErrorCode be the one the frame reports.
            if (this.m_OnSwitchStateBeforeDelegate != null)
                return m_OnSwitchStateBeforeDelegate();
            return 0;
        }

        /// <summary>
        /// OnSwitchStateAfter.
        /// </summary>
        /// <returns>ErrorCode</returns>
        public int OnSwitchStateAfter()
        {
            // The delegate is invoked with no arguments; any exception it throws is not caught
            // here and leaves this method.
            if (this.m_OnSwitchStateAfterDelegate != null)
                return m_OnSwitchStateAfterDelegate();
            return 0;
        }

        /// <summary>
        /// OnUndoBefore.
        /// </summary>
        /// <returns>ErrorCode</returns>
        public int OnUndoBefore()
        {
            // A field holding several combined handlers runs each of them, and only the last one's
            // result comes back.
            if (this.m_OnUndoBeforeDelegate != null)
                return m_OnUndoBeforeDelegate();
            return 0;
        }

        /// <summary>
        /// OnUndoAfter.
        /// </summary>
        /// <returns>ErrorCode</returns>
        public int OnUndoAfter()
        {
            // A handler returning 5 makes this sink's ErrorCode 5.
            if (this.m_OnUndoAfterDelegate != null)
                return m_OnUndoAfterDelegate();
            return 0;
        }

        /// <summary>
        /// OnRedoBefore.
        /// </summary>
        /// <returns>ErrorCode</returns>
        public int OnRedoBefore()
        {
            if (this.m_OnRedoBeforeDelegate != null)
                return m_OnRedoBeforeDelegate();
            return 0;
        }

        /// <summary>
        /// OnRedoAfter.
        /// </summary>
        /// <returns>ErrorCode</returns>
        public int OnRedoAfter()
        {
            // Each event has its own field, so a handler set for OnRedoBefore is never called
            // here.
            if (this.m_OnRedoAfterDelegate != null)
                return m_OnRedoAfterDelegate();
            return 0;
        }

        /// <summary>
        /// OnClearBefore.
        /// </summary>
        /// <returns>ErrorCode</returns>
        public int OnClearBefore()
        {
            // Returns 0 instead of throwing when no handler is set, so a sink without one still
            // answers OnClearBefore.
            if (this.m_OnClearBeforeDelegate != null)
                return m_OnClearBeforeDelegate();
            return 0;
        }

        /// <summary>
        /// OnClearAfter.
        /// </summary>
        /// <returns>ErrorCode</returns>
        public int OnClearAfter()
        {
            // The handler's int result is returned as it is, negative values included.
            if (this.m_OnClearAfterDelegate != null)
                return m_OnClearAfterDelegate();
            return 0;
        }
        #endregion
    }
}
