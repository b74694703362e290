namespace STATISTICA
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Advised on the connection point by ProgressBarEvents_EventProvider, one per handler added;
    /// each method forwards to its delegate field when that is set and otherwise returns.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed class ProgressBarEvents_SinkHelper : ProgressBarEvents
    {
        public ProgressBarEvents_OnInitEventHandler m_OnInitDelegate;
        public ProgressBarEvents_OnCloseEventHandler m_OnCloseDelegate;
        public ProgressBarEvents_OnCancelEventHandler m_OnCancelDelegate;

        public int m_dwCookie;

        public void OnInit()
        {
            if (m_OnInitDelegate != null)
            {
                m_OnInitDelegate();
                return;
            }
        }

        public void OnClose()
        {
            if (m_OnCloseDelegate != null)
            {
                m_OnCloseDelegate();
                return;
            }
        }

        public void OnCancel()
        {
            if (m_OnCancelDelegate != null)
            {
                m_OnCancelDelegate();
                return;
            }
        }

        internal ProgressBarEvents_SinkHelper()
        {
            m_dwCookie = 0;
            m_OnInitDelegate = null;
            m_OnCloseDelegate = null;
            m_OnCancelDelegate = null;
        }
    }
}
