namespace STATISTICA
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Advised on the connection point by WorkbookEvents_EventProvider, one per handler added;
    /// each method forwards to its delegate field when that is set and otherwise returns.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed class WorkbookEvents_SinkHelper : WorkbookEvents
    {
        public WorkbookEvents_OpenEventHandler m_OpenDelegate;
        public WorkbookEvents_ActivateEventHandler m_ActivateDelegate;
        public WorkbookEvents_DeactivateEventHandler m_DeactivateDelegate;
        public WorkbookEvents_SelectionChangedEventHandler m_SelectionChangedDelegate;
        public WorkbookEvents_BeforeRightClickEventHandler m_BeforeRightClickDelegate;
        public WorkbookEvents_BeforeCloseEventHandler m_BeforeCloseDelegate;
        public WorkbookEvents_BeforeSaveEventHandler m_BeforeSaveDelegate;
        public WorkbookEvents_BeforePrintEventHandler m_BeforePrintDelegate;
        public WorkbookEvents_OnCloseEventHandler m_OnCloseDelegate;
        public WorkbookEvents_BeforeInsertObjectEventHandler m_BeforeInsertObjectDelegate;
        public WorkbookEvents_BeforeMultiItemActivateEventHandler m_BeforeMultiItemActivateDelegate;
        public WorkbookEvents_BeforeMultiItemDisplayEventHandler m_BeforeMultiItemDisplayDelegate;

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

        public void BeforeRightClick(WorkbookItem A_1, ref bool A_2)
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

        public void BeforeInsertObject(object A_1, ref bool A_2)
        {
            if (m_BeforeInsertObjectDelegate != null)
            {
                m_BeforeInsertObjectDelegate(A_1, ref A_2);
                return;
            }
        }

        public void BeforeMultiItemActivate(WorkbookItem A_1, ref bool A_2)
        {
            if (m_BeforeMultiItemActivateDelegate != null)
            {
                m_BeforeMultiItemActivateDelegate(A_1, ref A_2);
                return;
            }
        }

        public void BeforeMultiItemDisplay(WorkbookItem A_1, ref bool A_2)
        {
            if (m_BeforeMultiItemDisplayDelegate != null)
            {
                m_BeforeMultiItemDisplayDelegate(A_1, ref A_2);
                return;
            }
        }

        internal WorkbookEvents_SinkHelper()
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
            m_BeforeInsertObjectDelegate = null;
            m_BeforeMultiItemActivateDelegate = null;
            m_BeforeMultiItemDisplayDelegate = null;
        }
    }
}
