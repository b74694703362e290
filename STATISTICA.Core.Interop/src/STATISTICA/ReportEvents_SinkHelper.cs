namespace STATISTICA
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Advised on the connection point by ReportEvents_EventProvider, one per handler added;
    /// each method forwards to its delegate field when that is set and otherwise returns.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed class ReportEvents_SinkHelper : ReportEvents
    {
        public ReportEvents_OpenEventHandler m_OpenDelegate;
        public ReportEvents_ActivateEventHandler m_ActivateDelegate;
        public ReportEvents_DeactivateEventHandler m_DeactivateDelegate;
        public ReportEvents_SelectionChangedEventHandler m_SelectionChangedDelegate;
        public ReportEvents_BeforeRightClickEventHandler m_BeforeRightClickDelegate;
        public ReportEvents_BeforeCloseEventHandler m_BeforeCloseDelegate;
        public ReportEvents_BeforeSaveEventHandler m_BeforeSaveDelegate;
        public ReportEvents_BeforePrintEventHandler m_BeforePrintDelegate;
        public ReportEvents_OnCloseEventHandler m_OnCloseDelegate;
        public ReportEvents_BeforeAddToWorkbookEventHandler m_BeforeAddToWorkbookDelegate;
        public ReportEvents_EnterpriseLoadEventHandler m_EnterpriseLoadDelegate;
        public ReportEvents_EnterpriseAfterInsertEventHandler m_EnterpriseAfterInsertDelegate;
        public ReportEvents_EnterpriseBeforeOutputEventHandler m_EnterpriseBeforeOutputDelegate;
        public ReportEvents_EnterpriseAfterOutputEventHandler m_EnterpriseAfterOutputDelegate;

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

        public void SelectionChanged()
        {
            if (m_SelectionChangedDelegate != null)
            {
                m_SelectionChangedDelegate();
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

        public void BeforeAddToWorkbook(ref int A_1)
        {
            if (m_BeforeAddToWorkbookDelegate != null)
            {
                m_BeforeAddToWorkbookDelegate(ref A_1);
                return;
            }
        }

        public void EnterpriseLoad()
        {
            if (m_EnterpriseLoadDelegate != null)
            {
                m_EnterpriseLoadDelegate();
                return;
            }
        }

        public void EnterpriseAfterInsert()
        {
            if (m_EnterpriseAfterInsertDelegate != null)
            {
                m_EnterpriseAfterInsertDelegate();
                return;
            }
        }

        public void EnterpriseBeforeOutput(ref bool A_1)
        {
            if (m_EnterpriseBeforeOutputDelegate != null)
            {
                m_EnterpriseBeforeOutputDelegate(ref A_1);
                return;
            }
        }

        public void EnterpriseAfterOutput()
        {
            if (m_EnterpriseAfterOutputDelegate != null)
            {
                m_EnterpriseAfterOutputDelegate();
                return;
            }
        }

        internal ReportEvents_SinkHelper()
        {
            m_dwCookie = 0;
            m_OpenDelegate = null;
            m_ActivateDelegate = null;
            m_DeactivateDelegate = null;
            m_SelectionChangedDelegate = null;
            m_BeforeRightClickDelegate = null;
            m_BeforeCloseDelegate = null;
            m_BeforeSaveDelegate = null;
            m_BeforePrintDelegate = null;
            m_OnCloseDelegate = null;
            m_BeforeAddToWorkbookDelegate = null;
            m_EnterpriseLoadDelegate = null;
            m_EnterpriseAfterInsertDelegate = null;
            m_EnterpriseBeforeOutputDelegate = null;
            m_EnterpriseAfterOutputDelegate = null;
        }
    }
}
