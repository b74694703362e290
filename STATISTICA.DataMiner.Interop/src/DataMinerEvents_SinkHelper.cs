/*
 * Receives calls through the DataMinerEvents interface and forwards each one to a delegate stored
 * in a matching public field. Code that wants an event assigns a handler to that field. When the
 * interface method is invoked, the helper calls the delegate with the same arguments. It passes
 * ref arguments through, so a handler's changes reach whoever raised the event. A field left null
 * turns its method into a no-op.
 */
namespace STATISTICADataMiner {
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// FHidden marks the type as hidden in type library browsing, and ClassInterfaceType.None stops
    /// a class interface being generated, so COM clients see the object only through the interfaces
    /// it implements, here DataMinerEvents.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public sealed class DataMinerEvents_SinkHelper : DataMinerEvents {
        
        /// <summary>
        /// Every delegate field is public so outside code can set, replace or clear a handler
        /// directly; a field may hold a multicast delegate, in which case all its targets run in
        /// order on one event.
        /// </summary>
        public DataMinerEvents_OpenEventHandler m_OpenDelegate;
        
        public DataMinerEvents_ActivateEventHandler m_ActivateDelegate;
        
        public DataMinerEvents_DeactivateEventHandler m_DeactivateDelegate;
        
        public DataMinerEvents_SelectionChangeEventHandler m_SelectionChangeDelegate;
        
        public DataMinerEvents_BeforeDoubleClickEventHandler m_BeforeDoubleClickDelegate;
        
        public DataMinerEvents_BeforeRightClickEventHandler m_BeforeRightClickDelegate;
        
        public DataMinerEvents_BeforeCloseEventHandler m_BeforeCloseDelegate;
        
        public DataMinerEvents_BeforeSaveEventHandler m_BeforeSaveDelegate;
        
        public DataMinerEvents_BeforePrintEventHandler m_BeforePrintDelegate;
        
        public DataMinerEvents_OnCloseEventHandler m_OnCloseDelegate;
        
        public DataMinerEvents_BeforeAddToWorkbookEventHandler m_BeforeAddToWorkbookDelegate;
        
        public DataMinerEvents_BeforeRouteOutputEventHandler m_BeforeRouteOutputDelegate;
        
        public DataMinerEvents_OnAddNodeEventHandler m_OnAddNodeDelegate;
        
        public DataMinerEvents_OnRemoveNodeEventHandler m_OnRemoveNodeDelegate;
        
        public DataMinerEvents_OnConnectNodesEventHandler m_OnConnectNodesDelegate;
        
        public DataMinerEvents_OnDisconnectNodesEventHandler m_OnDisconnectNodesDelegate;
        
        public DataMinerEvents_BeforeExecuteEventHandler m_BeforeExecuteDelegate;
        
        public DataMinerEvents_AfterExecuteEventHandler m_AfterExecuteDelegate;
        
        public DataMinerEvents_BeforeExecuteNodeEventHandler m_BeforeExecuteNodeDelegate;
        
        public DataMinerEvents_AfterExecuteNodeEventHandler m_AfterExecuteNodeDelegate;

        /// <summary>
        /// Public so code outside this class can store and read an integer alongside the handlers;
        /// the constructor starts it at zero.
        /// </summary>
        public int m_dwCookie;

        /// <summary>
        /// Internal, so only code in this assembly can create a helper; every field starts null or
        /// zero, so a fresh helper ignores all events until handlers are assigned.
        /// </summary>
        internal DataMinerEvents_SinkHelper() {
            this.m_dwCookie = 0;
            this.m_OpenDelegate = null;
            this.m_ActivateDelegate = null;
            this.m_DeactivateDelegate = null;
            this.m_SelectionChangeDelegate = null;
            this.m_BeforeDoubleClickDelegate = null;
            this.m_BeforeRightClickDelegate = null;
            this.m_BeforeCloseDelegate = null;
            this.m_BeforeSaveDelegate = null;
            this.m_BeforePrintDelegate = null;
            this.m_OnCloseDelegate = null;
            this.m_BeforeAddToWorkbookDelegate = null;
            this.m_BeforeRouteOutputDelegate = null;
            this.m_OnAddNodeDelegate = null;
            this.m_OnRemoveNodeDelegate = null;
            this.m_OnConnectNodesDelegate = null;
            this.m_OnDisconnectNodesDelegate = null;
            this.m_BeforeExecuteDelegate = null;
            this.m_AfterExecuteDelegate = null;
            this.m_BeforeExecuteNodeDelegate = null;
            this.m_AfterExecuteNodeDelegate = null;
        }

        /// <summary>
        /// Each parameterless event follows this pattern: the null check makes an unsubscribed
        /// event return quietly instead of throwing NullReferenceException.
        /// </summary>
        public void Open() {
            if ((this.m_OpenDelegate != null)) {
                this.m_OpenDelegate();
            }
        }
        
        public void Activate() {
            if ((this.m_ActivateDelegate != null)) {
                this.m_ActivateDelegate();
            }
        }
        
        public void Deactivate() {
            if ((this.m_DeactivateDelegate != null)) {
                this.m_DeactivateDelegate();
            }
        }
        
        public void SelectionChange() {
            if ((this.m_SelectionChangeDelegate != null)) {
                this.m_SelectionChangeDelegate();
            }
        }
        
        /// <summary>
        /// A_3 is passed by ref, so a handler can set it and the caller sees the new value; with no
        /// handler it comes back exactly as the caller passed it.
        /// </summary>
        public void BeforeDoubleClick(int A_1, int A_2, ref bool A_3) {
            if ((this.m_BeforeDoubleClickDelegate != null)) {
                this.m_BeforeDoubleClickDelegate(A_1, A_2, ref A_3);
            }
        }
        
        public void BeforeRightClick(int A_1, int A_2, ref bool A_3) {
            if ((this.m_BeforeRightClickDelegate != null)) {
                this.m_BeforeRightClickDelegate(A_1, A_2, ref A_3);
            }
        }
        
        /// <summary>
        /// If the field holds a multicast delegate, each handler sees A_1 as the previous one left
        /// it and the caller receives the value set by the last; for example, false set to true by
        /// the first handler and back to false by the second returns false.
        /// </summary>
        public void BeforeClose(ref bool A_1) {
            if ((this.m_BeforeCloseDelegate != null)) {
                this.m_BeforeCloseDelegate(ref A_1);
            }
        }
        
        /// <summary>
        /// A_1 is passed by value and only A_2 can carry a result back to the caller.
        /// </summary>
        public void BeforeSave(bool A_1, ref bool A_2) {
            if ((this.m_BeforeSaveDelegate != null)) {
                this.m_BeforeSaveDelegate(A_1, ref A_2);
            }
        }
        
        public void BeforePrint(ref bool A_1) {
            if ((this.m_BeforePrintDelegate != null)) {
                this.m_BeforePrintDelegate(ref A_1);
            }
        }
        
        public void OnClose() {
            if ((this.m_OnCloseDelegate != null)) {
                this.m_OnCloseDelegate();
            }
        }
        
        /// <summary>
        /// The integer goes in and out by ref, so a handler can replace it; with no handler the
        /// caller's value is unchanged.
        /// </summary>
        public void BeforeAddToWorkbook(ref int A_1) {
            if ((this.m_BeforeAddToWorkbookDelegate != null)) {
                this.m_BeforeAddToWorkbookDelegate(ref A_1);
            }
        }
        
        /// <summary>
        /// Both the object in A_2 and the flag in A_3 can be replaced by the handler, while the
        /// node A_1 is passed as given.
        /// </summary>
        public void BeforeRouteOutput(DataMinerNode A_1, ref object A_2, ref bool A_3) {
            if ((this.m_BeforeRouteOutputDelegate != null)) {
                this.m_BeforeRouteOutputDelegate(A_1, ref A_2, ref A_3);
            }
        }
        
        public void OnAddNode(DataMinerNode A_1) {
            if ((this.m_OnAddNodeDelegate != null)) {
                this.m_OnAddNodeDelegate(A_1);
            }
        }
        
        public void OnRemoveNode(DataMinerNode A_1) {
            if ((this.m_OnRemoveNodeDelegate != null)) {
                this.m_OnRemoveNodeDelegate(A_1);
            }
        }
        
        /// <summary>
        /// The two nodes are forwarded in the same order they arrive, so a handler can rely on A_1
        /// and A_2 keeping the caller's positions.
        /// </summary>
        public void OnConnectNodes(DataMinerNode A_1, DataMinerNode A_2) {
            if ((this.m_OnConnectNodesDelegate != null)) {
                this.m_OnConnectNodesDelegate(A_1, A_2);
            }
        }
        
        public void OnDisconnectNodes(DataMinerNode A_1, DataMinerNode A_2) {
            if ((this.m_OnDisconnectNodesDelegate != null)) {
                this.m_OnDisconnectNodesDelegate(A_1, A_2);
            }
        }
        
        /// <summary>
        /// The ref flag lets a handler report back to whatever raised the event before a run; with
        /// no handler it keeps the caller's value.
        /// </summary>
        public void BeforeExecute(ref bool A_1) {
            if ((this.m_BeforeExecuteDelegate != null)) {
                this.m_BeforeExecuteDelegate(ref A_1);
            }
        }
        
        public void AfterExecute() {
            if ((this.m_AfterExecuteDelegate != null)) {
                this.m_AfterExecuteDelegate();
            }
        }
        
        /// <summary>
        /// Works per node: the handler gets the node plus a ref flag it may change before that node
        /// runs.
        /// </summary>
        public void BeforeExecuteNode(DataMinerNode A_1, ref bool A_2) {
            if ((this.m_BeforeExecuteNodeDelegate != null)) {
                this.m_BeforeExecuteNodeDelegate(A_1, ref A_2);
            }
        }
        
        /// <summary>
        /// Forwards only the node, with nothing returned to the caller.
        /// </summary>
        public void AfterExecuteNode(DataMinerNode A_1) {
            if ((this.m_AfterExecuteNodeDelegate != null)) {
                this.m_AfterExecuteNodeDelegate(A_1);
            }
        }
    }
}
