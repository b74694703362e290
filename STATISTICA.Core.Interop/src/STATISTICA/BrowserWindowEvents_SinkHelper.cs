namespace STATISTICA
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Advised on the connection point by BrowserWindowEvents_EventProvider, one per handler added;
    /// each method forwards to its delegate field when that is set and otherwise returns.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed class BrowserWindowEvents_SinkHelper : BrowserWindowEvents
    {
        public BrowserWindowEvents_OpenEventHandler m_OpenDelegate;
        public BrowserWindowEvents_ActivateEventHandler m_ActivateDelegate;
        public BrowserWindowEvents_DeactivateEventHandler m_DeactivateDelegate;
        public BrowserWindowEvents_BeforeRightClickEventHandler m_BeforeRightClickDelegate;
        public BrowserWindowEvents_BeforeCloseEventHandler m_BeforeCloseDelegate;
        public BrowserWindowEvents_BeforeSaveEventHandler m_BeforeSaveDelegate;
        public BrowserWindowEvents_BeforePrintEventHandler m_BeforePrintDelegate;
        public BrowserWindowEvents_OnCloseEventHandler m_OnCloseDelegate;

        public int m_dwCookie;

        public void Open()
        {
            if (m_OpenDelegate != null)
            {
                m_OpenDelegate();
                return;
            }
        }

        public void Activate()
        {
            if (m_ActivateDelegate != null)
            {
                m_ActivateDelegate();
                return;
            }
        }

        public void Deactivate()
        {
            if (m_DeactivateDelegate != null)
            {
                m_DeactivateDelegate();
                return;
            }
        }

        public void BeforeRightClick(int A_1, ref bool A_2)
        {
            if (m_BeforeRightClickDelegate != null)
            {
                m_BeforeRightClickDelegate(A_1, ref A_2);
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

        public void BeforeSave(bool A_1, ref bool A_2)
        {
            if (m_BeforeSaveDelegate != null)
            {
                m_BeforeSaveDelegate(A_1, ref A_2);
                return;
            }
        }

        public void BeforePrint(ref bool A_1)
        {
            if (m_BeforePrintDelegate != null)
            {
                m_BeforePrintDelegate(ref A_1);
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

        internal BrowserWindowEvents_SinkHelper()
        {
            m_dwCookie = 0;
            m_OpenDelegate = null;
            m_ActivateDelegate = null;
            m_DeactivateDelegate = null;
            m_BeforeRightClickDelegate = null;
            m_BeforeCloseDelegate = null;
            m_BeforeSaveDelegate = null;
            m_BeforePrintDelegate = null;
            m_OnCloseDelegate = null;
        }
    }
}
