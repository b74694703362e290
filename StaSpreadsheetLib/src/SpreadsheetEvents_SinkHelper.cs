namespace StaSpreadsheetLib
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Advised on the host's SpreadsheetEvents connection point by SpreadsheetEvents_EventProvider,
    /// one per handler added; each method forwards to its delegate field when that is set and
    /// otherwise returns. Mode and Code arrive as the ints of the source interface and go on as
    /// this library's WorkbookInsertOption and StructureChangeType.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed class SpreadsheetEvents_SinkHelper : global::STATISTICA.SpreadsheetEvents
    {
        public SpreadsheetEvents_BeforeAddToWorkbookEventHandler m_BeforeAddToWorkbookDelegate;
        public SpreadsheetEvents_BeforeCloseEventHandler m_BeforeCloseDelegate;
        public SpreadsheetEvents_BeforeDataChangeEventHandler m_BeforeDataChangeDelegate;
        public SpreadsheetEvents_BeforeDoubleClickEventHandler m_BeforeDoubleClickDelegate;
        public SpreadsheetEvents_BeforePrintEventHandler m_BeforePrintDelegate;
        public SpreadsheetEvents_BeforeRightClickEventHandler m_BeforeRightClickDelegate;
        public SpreadsheetEvents_BeforeSaveEventHandler m_BeforeSaveDelegate;
        public SpreadsheetEvents_BeforeStructureChangeEventHandler m_BeforeStructureChangeDelegate;
        public SpreadsheetEvents_DataChangedEventHandler m_DataChangedDelegate;
        public SpreadsheetEvents_OnCloseEventHandler m_OnCloseDelegate;
        public SpreadsheetEvents_OnQueryRunCompleteEventHandler m_OnQueryRunCompleteDelegate;
        public SpreadsheetEvents_OnQueryRunErrorEventHandler m_OnQueryRunErrorDelegate;
        public SpreadsheetEvents_OpenEventHandler m_OpenDelegate;
        public SpreadsheetEvents_SelectionChangeEventHandler m_SelectionChangeDelegate;
        public SpreadsheetEvents_StructureChangedEventHandler m_StructureChangedDelegate;
        public SpreadsheetEvents_ActivateEventHandler m_ActivateDelegate;
        public SpreadsheetEvents_DeactivateEventHandler m_DeactivateDelegate;

        public int m_dwCookie;

        public void BeforeAddToWorkbook(ref int A_1)
        {
            if (m_BeforeAddToWorkbookDelegate != null)
            {
                global::STATISTICA.WorkbookInsertOption mode = (global::STATISTICA.WorkbookInsertOption)A_1;
                m_BeforeAddToWorkbookDelegate(ref mode);
                A_1 = (int)mode;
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

        public void BeforeDataChange(int A_1, int A_2, int A_3, int A_4, int A_5, bool A_6)
        {
            if (m_BeforeDataChangeDelegate != null)
            {
                m_BeforeDataChangeDelegate(A_1, A_2, A_3, A_4, A_5, A_6);
                return;
            }
        }

        public void BeforeDoubleClick(int A_1, int A_2, int A_3, ref bool A_4)
        {
            if (m_BeforeDoubleClickDelegate != null)
            {
                m_BeforeDoubleClickDelegate(A_1, A_2, A_3, ref A_4);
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

        public void BeforeRightClick(int A_1, int A_2, int A_3, ref bool A_4)
        {
            if (m_BeforeRightClickDelegate != null)
            {
                m_BeforeRightClickDelegate(A_1, A_2, A_3, ref A_4);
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

        public void BeforeStructureChange(int A_1, int A_2, int A_3, int A_4, bool A_5)
        {
            if (m_BeforeStructureChangeDelegate != null)
            {
                m_BeforeStructureChangeDelegate((global::STATISTICA.StructureChangeType)A_1, A_2, A_3, A_4, A_5);
                return;
            }
        }

        public void DataChanged(int A_1, int A_2, int A_3, int A_4, int A_5, bool A_6)
        {
            if (m_DataChangedDelegate != null)
            {
                m_DataChangedDelegate(A_1, A_2, A_3, A_4, A_5, A_6);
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

        public void OnQueryRunComplete()
        {
            if (m_OnQueryRunCompleteDelegate != null)
            {
                m_OnQueryRunCompleteDelegate();
                return;
            }
        }

        public void OnQueryRunError(string A_1)
        {
            if (m_OnQueryRunErrorDelegate != null)
            {
                m_OnQueryRunErrorDelegate(A_1);
                return;
            }
        }

        public void Open()
        {
            if (m_OpenDelegate != null)
            {
                m_OpenDelegate();
                return;
            }
        }

        public void SelectionChange()
        {
            if (m_SelectionChangeDelegate != null)
            {
                m_SelectionChangeDelegate();
                return;
            }
        }

        public void StructureChanged(int A_1, int A_2, int A_3, int A_4, bool A_5)
        {
            if (m_StructureChangedDelegate != null)
            {
                m_StructureChangedDelegate((global::STATISTICA.StructureChangeType)A_1, A_2, A_3, A_4, A_5);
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

        internal SpreadsheetEvents_SinkHelper()
        {
            m_dwCookie = 0;
            m_BeforeAddToWorkbookDelegate = null;
            m_BeforeCloseDelegate = null;
            m_BeforeDataChangeDelegate = null;
            m_BeforeDoubleClickDelegate = null;
            m_BeforePrintDelegate = null;
            m_BeforeRightClickDelegate = null;
            m_BeforeSaveDelegate = null;
            m_BeforeStructureChangeDelegate = null;
            m_DataChangedDelegate = null;
            m_OnCloseDelegate = null;
            m_OnQueryRunCompleteDelegate = null;
            m_OnQueryRunErrorDelegate = null;
            m_OpenDelegate = null;
            m_SelectionChangeDelegate = null;
            m_StructureChangedDelegate = null;
            m_ActivateDelegate = null;
            m_DeactivateDelegate = null;
        }
    }
}
