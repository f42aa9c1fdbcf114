namespace CADDYFRAMELib
{
    using System.Runtime.InteropServices;
    /// <summary>
    ///  _ICADdyCommandEvents_SinkHelper.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed class _ICADdyCommandEvents_SinkHelper :
            CADDYFRAMELib._ICADdyCommandEvents
    {
        #region fields
        /// <summary>
        /// m_dwCookie
        /// </summary>
        public int m_dwCookie;

        /// <summary>
        /// m_ExecuteDelegate.
        /// </summary>
        public _ICADdyCommandEvents_ExecuteEventHandler m_ExecuteDelegate;
        #endregion

        #region constructor

        /// <summary>
        /// Creates a sink helper with no cookie and no handler.
        /// </summary>
        internal _ICADdyCommandEvents_SinkHelper()
        {
            this.m_dwCookie = 0;
            this.m_ExecuteDelegate = null;
        }
        #endregion

        #region methods

        /// <summary>
        /// Execute.
        /// </summary>
        /// <returns>ErrorCode</returns>
        public int Execute()
        {
            if (this.m_ExecuteDelegate != null)
                return m_ExecuteDelegate();
            return 0;
        }
        #endregion
    }
}
