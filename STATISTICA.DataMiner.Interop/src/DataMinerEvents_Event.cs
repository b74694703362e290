namespace STATISTICADataMiner
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// The events of DataMinerEvents as .NET events; DataMinerEvents_EventProvider connects each
    /// handler to the source through its own sink helper.
    /// </summary>
    [ComEventInterface(typeof(DataMinerEvents), typeof(DataMinerEvents_EventProvider))]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [ComVisible(false)]
    public interface DataMinerEvents_Event
    {
        event DataMinerEvents_OpenEventHandler Open;
        event DataMinerEvents_ActivateEventHandler Activate;
        event DataMinerEvents_DeactivateEventHandler Deactivate;
        event DataMinerEvents_SelectionChangeEventHandler SelectionChange;
        event DataMinerEvents_BeforeDoubleClickEventHandler BeforeDoubleClick;
        event DataMinerEvents_BeforeRightClickEventHandler BeforeRightClick;
        event DataMinerEvents_BeforeCloseEventHandler BeforeClose;
        event DataMinerEvents_BeforeSaveEventHandler BeforeSave;
        event DataMinerEvents_BeforePrintEventHandler BeforePrint;
        event DataMinerEvents_OnCloseEventHandler OnClose;
        event DataMinerEvents_BeforeAddToWorkbookEventHandler BeforeAddToWorkbook;
        event DataMinerEvents_BeforeRouteOutputEventHandler BeforeRouteOutput;
        event DataMinerEvents_OnAddNodeEventHandler OnAddNode;
        event DataMinerEvents_OnRemoveNodeEventHandler OnRemoveNode;
        event DataMinerEvents_OnConnectNodesEventHandler OnConnectNodes;
        event DataMinerEvents_OnDisconnectNodesEventHandler OnDisconnectNodes;
        event DataMinerEvents_BeforeExecuteEventHandler BeforeExecute;
        event DataMinerEvents_AfterExecuteEventHandler AfterExecute;
        event DataMinerEvents_BeforeExecuteNodeEventHandler BeforeExecuteNode;
        event DataMinerEvents_AfterExecuteNodeEventHandler AfterExecuteNode;
    }

    /// <summary>
    /// DataMinerEvents_Event is met through the provider's add_ and remove_ methods.
    /// </summary>
    internal sealed partial class DataMinerEvents_EventProvider
    {
        event DataMinerEvents_OpenEventHandler DataMinerEvents_Event.Open { add { add_Open(value); } remove { remove_Open(value); } }
        event DataMinerEvents_ActivateEventHandler DataMinerEvents_Event.Activate { add { add_Activate(value); } remove { remove_Activate(value); } }
        event DataMinerEvents_DeactivateEventHandler DataMinerEvents_Event.Deactivate { add { add_Deactivate(value); } remove { remove_Deactivate(value); } }
        event DataMinerEvents_SelectionChangeEventHandler DataMinerEvents_Event.SelectionChange { add { add_SelectionChange(value); } remove { remove_SelectionChange(value); } }
        event DataMinerEvents_BeforeDoubleClickEventHandler DataMinerEvents_Event.BeforeDoubleClick { add { add_BeforeDoubleClick(value); } remove { remove_BeforeDoubleClick(value); } }
        event DataMinerEvents_BeforeRightClickEventHandler DataMinerEvents_Event.BeforeRightClick { add { add_BeforeRightClick(value); } remove { remove_BeforeRightClick(value); } }
        event DataMinerEvents_BeforeCloseEventHandler DataMinerEvents_Event.BeforeClose { add { add_BeforeClose(value); } remove { remove_BeforeClose(value); } }
        event DataMinerEvents_BeforeSaveEventHandler DataMinerEvents_Event.BeforeSave { add { add_BeforeSave(value); } remove { remove_BeforeSave(value); } }
        event DataMinerEvents_BeforePrintEventHandler DataMinerEvents_Event.BeforePrint { add { add_BeforePrint(value); } remove { remove_BeforePrint(value); } }
        event DataMinerEvents_OnCloseEventHandler DataMinerEvents_Event.OnClose { add { add_OnClose(value); } remove { remove_OnClose(value); } }
        event DataMinerEvents_BeforeAddToWorkbookEventHandler DataMinerEvents_Event.BeforeAddToWorkbook { add { add_BeforeAddToWorkbook(value); } remove { remove_BeforeAddToWorkbook(value); } }
        event DataMinerEvents_BeforeRouteOutputEventHandler DataMinerEvents_Event.BeforeRouteOutput { add { add_BeforeRouteOutput(value); } remove { remove_BeforeRouteOutput(value); } }
        event DataMinerEvents_OnAddNodeEventHandler DataMinerEvents_Event.OnAddNode { add { add_OnAddNode(value); } remove { remove_OnAddNode(value); } }
        event DataMinerEvents_OnRemoveNodeEventHandler DataMinerEvents_Event.OnRemoveNode { add { add_OnRemoveNode(value); } remove { remove_OnRemoveNode(value); } }
        event DataMinerEvents_OnConnectNodesEventHandler DataMinerEvents_Event.OnConnectNodes { add { add_OnConnectNodes(value); } remove { remove_OnConnectNodes(value); } }
        event DataMinerEvents_OnDisconnectNodesEventHandler DataMinerEvents_Event.OnDisconnectNodes { add { add_OnDisconnectNodes(value); } remove { remove_OnDisconnectNodes(value); } }
        event DataMinerEvents_BeforeExecuteEventHandler DataMinerEvents_Event.BeforeExecute { add { add_BeforeExecute(value); } remove { remove_BeforeExecute(value); } }
        event DataMinerEvents_AfterExecuteEventHandler DataMinerEvents_Event.AfterExecute { add { add_AfterExecute(value); } remove { remove_AfterExecute(value); } }
        event DataMinerEvents_BeforeExecuteNodeEventHandler DataMinerEvents_Event.BeforeExecuteNode { add { add_BeforeExecuteNode(value); } remove { remove_BeforeExecuteNode(value); } }
        event DataMinerEvents_AfterExecuteNodeEventHandler DataMinerEvents_Event.AfterExecuteNode { add { add_AfterExecuteNode(value); } remove { remove_AfterExecuteNode(value); } }

        ~DataMinerEvents_EventProvider()
        {
            ReleaseConnection();
        }

        /// <summary>
        /// The cleanup that the type library importer puts in Finalize: unadvises every sink still
        /// connected and releases the connection point. Dispose runs it too.
        /// </summary>
        private void ReleaseConnection()
        {
            lock (this)
            {
                if (m_ConnectionPoint == null)
                {
                    return;
                }
                try
                {
                    foreach (DataMinerEvents_SinkHelper helper in m_aEventSinkHelpers)
                    {
                        m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                    }
                    Marshal.ReleaseComObject(m_ConnectionPoint);
                }
                catch (System.Exception)
                {
                }
                m_ConnectionPoint = null;
                m_aEventSinkHelpers = null;
            }
        }
    }
}
