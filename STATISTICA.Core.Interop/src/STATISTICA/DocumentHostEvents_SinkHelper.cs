namespace STATISTICA
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Advised on the connection point by DocumentHostEvents_EventProvider, one per handler added;
    /// each method forwards to its delegate field when that is set and otherwise returns.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed class DocumentHostEvents_SinkHelper : DocumentHostEvents
    {
        public DocumentHostEvents_OnCloseEventHandler m_OnCloseDelegate;
        public DocumentHostEvents_BeforeCloseEventHandler m_BeforeCloseDelegate;

        public int m_dwCookie;

        public void OnClose()
        {
            if (m_OnCloseDelegate != null)
            {
                m_OnCloseDelegate();
                return;
            }
        }

        public void BeforeClose(ref bool A_1)
        {
            if (m_BeforeCloseDelegate != null)
            {
                m_BeforeCloseDelegate(ref A_1);
                return;
            }
        }

        internal DocumentHostEvents_SinkHelper()
        {
            m_dwCookie = 0;
            m_OnCloseDelegate = null;
            m_BeforeCloseDelegate = null;
        }
    }
}
