/*
 * Wraps the operations of a SOAP RPC service in the urn:SDMSSOAP namespace that deal with deleted
 * and abandoned documents, undeletion, approvals, history, properties, renditions and document
 * profiles. Each operation has up to four entry points: a blocking call through Invoke, a
 * Begin/End pair through BeginInvoke and EndInvoke, an event-based ...Async call through
 * InvokeAsync, and a private On...OperationCompleted handler that turns the framework's
 * InvokeCompletedEventArgs into that operation's own completed event. Every request packs its
 * inputs into an object array in the order the parameters are declared. Every reader takes the
 * return value from index 0 of the result array and the ref and out values from the following
 * indexes, also in declaration order. The only instance state touched here is one lazily created
 * SendOrPostCallback field per operation and the completed events, which all event-based calls on
 * one client share.
 */
namespace ALREREN.SDMS.ClientLib
{
    using System.Web.Services;
    using System.ComponentModel;
    using System.Web.Services.Protocols;
    using System;
    using System.Xml.Serialization;

    public partial class SDMSSoapService : System.Web.Services.Protocols.SoapHttpClientProtocol {

        /// <summary>
        /// Runs when an event-based GetDeletedDocuments call finishes. If no handler is attached to
        /// GetDeletedDocumentsCompleted, the outcome is dropped. Otherwise the raw Results array,
        /// Error, Cancelled flag and the caller's user state are repackaged into
        /// GetDeletedDocumentsCompletedEventArgs, so handlers read typed values instead of indexing
        /// object slots.
        /// </summary>
        private void OnGetDeletedDocumentsOperationCompleted(object arg) {
            // Checking for subscribers first means the cast and the allocation of event arguments
            // are skipped when nobody listens.
            if ((this.GetDeletedDocumentsCompleted != null)) {
                // InvokeAsync hands this callback an InvokeCompletedEventArgs boxed as object. Any
                // other argument type would make this cast throw InvalidCastException.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetDeletedDocumentsCompleted(this, new GetDeletedDocumentsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// RPC binding: the SOAPAction is #GetDeletedDocumentsEx, and both request and response
        /// live in urn:SDMSSOAP. The next attribute names the returned element docArray. Changing
        /// any of these strings stops the proxy from matching the server's messages.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("#GetDeletedDocumentsEx", RequestNamespace="urn:SDMSSOAP", ResponseNamespace="urn:SDMSSOAP")]
        [return: System.Xml.Serialization.SoapElementAttribute("docArray")]
        public DOCUMENT[] GetDeletedDocumentsEx(string IDToken, string FolderId, int retrieveContentFlags, int maxNbToFetch, ref int piCookie)
        {
            // Blocks until the server answers. With RPC encoding the five values are matched by
            // position, so their order must follow the server's parameter list. piCookie is sent
            // because it is a ref parameter. A SOAP fault surfaces here as a SoapException before
            // the assignment below runs, so the caller's piCookie then keeps the value it had.
            object[] results = this.Invoke("GetDeletedDocumentsEx", new object[] {
                    IDToken,
                    FolderId,
                    retrieveContentFlags,
                    maxNbToFetch,
                    piCookie});
            // results[1] holds the updated ref value, so the caller's variable is replaced by what
            // the server returned. For example, a caller that passed 0 and receives 25 in slot 1
            // ends with piCookie == 25. Unboxing with (int) throws NullReferenceException if the
            // slot is null.
            piCookie = ((int)(results[1]));
            // The return value sits in slot 0. The array cast passes a null slot through as null
            // and throws InvalidCastException only if the slot holds some other type.
            return ((DOCUMENT[])(results[0]));
        }
        
        /// <SUMMARY>
        /// <para>UM_TAG: SDMS-SOAP</para>
        /// <para>UM_CLASS: QSDMSSoapClient</para>
        /// <para>UM_METHOD: GetDeletedDocumentsEx</para>
        /// <para> <NOTE>This method can run asynchronously.</NOTE></para>
        /// </SUMMARY>
        public System.IAsyncResult BeginGetDeletedDocumentsEx(string IDToken, string FolderId, int retrieveContentFlags, int maxNbToFetch, int piCookie, System.AsyncCallback callback, object asyncState)
        {
            // Starts the same request without blocking. Here piCookie is taken by value, because
            // the updated cookie only becomes available from EndGetDeletedDocumentsEx. The
            // callback runs on completion, and asyncState comes back through the returned
            // IAsyncResult.
            return this.BeginInvoke("GetDeletedDocumentsEx", new object[] {
                        IDToken,
                        FolderId,
                        retrieveContentFlags,
                        maxNbToFetch,
                        piCookie}, callback, asyncState);
        }
        
        /// <SUMMARY>
        /// <para>UM_TAG: SDMS-SOAP</para>
        /// <para>UM_CLASS: QSDMSSoapClient</para>
        /// <para>UM_METHOD: GetDeletedDocumentsEx</para>
        /// <para> <NOTE>This method can run asynchronously.</NOTE></para>
        /// </SUMMARY>
        public DOCUMENT[] EndGetDeletedDocumentsEx(System.IAsyncResult asyncResult, out int piCookie)
        {
            // EndInvoke waits if the call is still running and rethrows any failure of it.
            // asyncResult must come from BeginGetDeletedDocumentsEx, because the slots below are
            // read with this operation's layout.
            object[] results = this.EndInvoke(asyncResult);
            // Same layout as the blocking call: slot 1 carries the new cookie and slot 0 the
            // document array.
            piCookie = ((int)(results[1]));
            return ((DOCUMENT[])(results[0]));
        }
        
        /// <SUMMARY>
        /// <para>UM_TAG: SDMS-SOAP</para>
        /// <para>UM_CLASS: QSDMSSoapClient</para>
        /// <para>UM_METHOD: GetDeletedDocumentsEx</para>
        /// <para> <NOTE>This method can run asynchronously.</NOTE></para>
        /// </SUMMARY>
        public void GetDeletedDocumentsExAsync(string IDToken, string FolderId, int retrieveContentFlags, int maxNbToFetch, int piCookie) {
            // Convenience overload that passes null as user state, so the completed event reports
            // a null UserState.
            this.GetDeletedDocumentsExAsync(IDToken, FolderId, retrieveContentFlags, maxNbToFetch, piCookie, null);
        }
        
        /// <SUMMARY>
        /// <para>UM_TAG: SDMS-SOAP</para>
        /// <para>UM_CLASS: QSDMSSoapClient</para>
        /// <para>UM_METHOD: GetDeletedDocumentsEx</para>
        /// <para> <NOTE>This method can run asynchronously.</NOTE></para>
        /// </SUMMARY>
        public void GetDeletedDocumentsExAsync(string IDToken, string FolderId, int retrieveContentFlags, int maxNbToFetch, int piCookie, object userState) {
            // The delegate is built on the first event-based call and then reused by every later
            // GetDeletedDocumentsEx call on this client instance.
            if ((this.GetDeletedDocumentsExOperationCompleted == null)) {
                this.GetDeletedDocumentsExOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetDeletedDocumentsExOperationCompleted);
            }
            // Returns at once. The outcome, including any error, arrives through
            // OnGetDeletedDocumentsExOperationCompleted rather than as an exception from this
            // method. userState is how a caller tells several outstanding calls apart when the
            // same event fires for each.
            this.InvokeAsync("GetDeletedDocumentsEx", new object[] {
                        IDToken,
                        FolderId,
                        retrieveContentFlags,
                        maxNbToFetch,
                        piCookie}, this.GetDeletedDocumentsExOperationCompleted, userState);
        }
        
        /// <summary>
        /// Bridges the base-class callback to GetDeletedDocumentsExCompleted. The typed arguments
        /// receive the whole Results array, in which slot 0 is the document array and slot 1 the
        /// returned cookie, in the same layout the blocking call reads.
        /// </summary>
        private void OnGetDeletedDocumentsExOperationCompleted(object arg) {
            if ((this.GetDeletedDocumentsExCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetDeletedDocumentsExCompleted(this, new GetDeletedDocumentsExCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// Same RPC binding style under its own SOAPAction, again with the return element named
        /// docArray.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("#GetAbandonedDocuments", RequestNamespace="urn:SDMSSOAP", ResponseNamespace="urn:SDMSSOAP")]
        [return: System.Xml.Serialization.SoapElementAttribute("docArray")]
        public DOCUMENT[] GetAbandonedDocuments(string IDToken, int maxNbToFetch, ref int piCookie, out string[] paths) {
            // Only three values go out. paths is an out parameter, so it travels solely in the
            // response. The result array therefore has three slots: documents, cookie and paths.
            object[] results = this.Invoke("GetAbandonedDocuments", new object[] {
                    IDToken,
                    maxNbToFetch,
                    piCookie});
            // The ref cookie is overwritten exactly as in GetDeletedDocumentsEx, and unboxing a
            // null slot throws NullReferenceException here too.
            piCookie = ((int)(results[1]));
            // paths is read from slot 2. Its length is whatever the server sent, and nothing here
            // compares it with the length of the document array.
            paths = ((string[])(results[2]));
            return ((DOCUMENT[])(results[0]));
        }

        /// <SUMMARY>
        /// <para>UM_TAG: SDMS-SOAP</para>
        /// <para>UM_CLASS: QSDMSSoapClient</para>
        /// <para>UM_METHOD: GetAbandonedDocuments</para>
        /// <para> <NOTE>This method can run asynchronously.</NOTE></para>
        /// </SUMMARY>
        public System.IAsyncResult BeginGetAbandonedDocuments(string IDToken, int maxNbToFetch, int piCookie, System.AsyncCallback callback, object asyncState) {
            // The cookie goes out by value. Both the updated cookie and paths come back only
            // through EndGetAbandonedDocuments.
            return this.BeginInvoke("GetAbandonedDocuments", new object[] {
                        IDToken,
                        maxNbToFetch,
                        piCookie}, callback, asyncState);
        }

        /// <SUMMARY>
        /// <para>UM_TAG: SDMS-SOAP</para>
        /// <para>UM_CLASS: QSDMSSoapClient</para>
        /// <para>UM_METHOD: GetAbandonedDocuments</para>
        /// <para> <NOTE>This method can run asynchronously.</NOTE></para>
        /// </SUMMARY>
        public DOCUMENT[] EndGetAbandonedDocuments(System.IAsyncResult asyncResult, out int piCookie, out string[] paths) {
            // Waits for completion, rethrows any failure, then reads the same three-slot layout as
            // the blocking call.
            object[] results = this.EndInvoke(asyncResult);
            piCookie = ((int)(results[1]));
            paths = ((string[])(results[2]));
            return ((DOCUMENT[])(results[0]));
        }

        /// <SUMMARY>
        /// <para>UM_TAG: SDMS-SOAP</para>
        /// <para>UM_CLASS: QSDMSSoapClient</para>
        /// <para>UM_METHOD: GetAbandonedDocuments</para>
        /// <para> <NOTE>This method can run asynchronously.</NOTE></para>
        /// </SUMMARY>
        public void GetAbandonedDocumentsAsync(string IDToken, int maxNbToFetch, int piCookie) {
            // Passes a null user state to the full overload.
            this.GetAbandonedDocumentsAsync(IDToken, maxNbToFetch, piCookie, null);
        }

        /// <SUMMARY>
        /// <para>UM_TAG: SDMS-SOAP</para>
        /// <para>UM_CLASS: QSDMSSoapClient</para>
        /// <para>UM_METHOD: GetAbandonedDocuments</para>
        /// <para> <NOTE>This method can run asynchronously.</NOTE></para>
        /// </SUMMARY>
        public void GetAbandonedDocumentsAsync(string IDToken, int maxNbToFetch, int piCookie, object userState) {
            // The completion delegate for this operation is created once per client and shared by
            // all its event-based calls.
            if ((this.GetAbandonedDocumentsOperationCompleted == null)) {
                this.GetAbandonedDocumentsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetAbandonedDocumentsOperationCompleted);
            }
            // The request array matches the blocking call: token, maximum count and cookie, with
            // no paths slot.
            this.InvokeAsync("GetAbandonedDocuments", new object[] {
                        IDToken,
                        maxNbToFetch,
                        piCookie}, this.GetAbandonedDocumentsOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises GetAbandonedDocumentsCompleted with the raw three-slot Results array. When the
        /// call failed, Error is set and the typed arguments carry whatever Results the framework
        /// supplied.
        /// </summary>
        private void OnGetAbandonedDocumentsOperationCompleted(object arg) {
            if ((this.GetAbandonedDocumentsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetAbandonedDocumentsCompleted(this, new GetAbandonedDocumentsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// The operation has no return element, so the method has no return-element attribute.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("#UndeleteDocuments", RequestNamespace="urn:SDMSSOAP", ResponseNamespace="urn:SDMSSOAP")]
        public void UndeleteDocuments(string IDToken, string[] docIds, string destinationfolderId) {
            // The returned array is discarded because there are no return, ref or out values.
            // Success is signalled only by the absence of an exception such as SoapException.
            // docIds is sent as one array argument, so its whole content goes in a single request.
            this.Invoke("UndeleteDocuments", new object[] {
                    IDToken,
                    docIds,
                    destinationfolderId});
        }

        /// <SUMMARY>
        /// <para>UM_TAG: SDMS-SOAP</para>
        /// <para>UM_CLASS: QSDMSSoapClient</para>
        /// <para>UM_METHOD: UndeleteDocuments</para>
        /// <para> <NOTE>This method can run asynchronously.</NOTE></para>
        /// </SUMMARY>
        public System.IAsyncResult BeginUndeleteDocuments(string IDToken, string[] docIds, string destinationfolderId, System.AsyncCallback callback, object asyncState) {
            // Non-blocking start of the undelete request with the same three arguments in the same
            // order.
            return this.BeginInvoke("UndeleteDocuments", new object[] {
                        IDToken,
                        docIds,
                        destinationfolderId}, callback, asyncState);
        }

        /// <SUMMARY>
        /// <para>UM_TAG: SDMS-SOAP</para>
        /// <para>UM_CLASS: QSDMSSoapClient</para>
        /// <para>UM_METHOD: UndeleteDocuments</para>
        /// <para> <NOTE>This method can run asynchronously.</NOTE></para>
        /// </SUMMARY>
        public void EndUndeleteDocuments(System.IAsyncResult asyncResult) {
            // Completes the call and rethrows its failure. The result array is ignored because it
            // carries nothing.
            this.EndInvoke(asyncResult);
        }
        
        /// <SUMMARY>
        /// <para>UM_TAG: SDMS-SOAP</para>
        /// <para>UM_CLASS: QSDMSSoapClient</para>
        /// <para>UM_METHOD: UndeleteDocuments</para>
        /// <para> <NOTE>This method can run asynchronously.</NOTE></para>
        /// </SUMMARY>
        public void UndeleteDocumentsAsync(string IDToken, string[] docIds, string destinationfolderId) {
            // Null user state overload.
            this.UndeleteDocumentsAsync(IDToken, docIds, destinationfolderId, null);
        }
        
        /// <SUMMARY>
        /// <para>UM_TAG: SDMS-SOAP</para>
        /// <para>UM_CLASS: QSDMSSoapClient</para>
        /// <para>UM_METHOD: UndeleteDocuments</para>
        /// <para> <NOTE>This method can run asynchronously.</NOTE></para>
        /// </SUMMARY>
        public void UndeleteDocumentsAsync(string IDToken, string[] docIds, string destinationfolderId, object userState) {
            // Lazy, one-time creation of the shared completion delegate for UndeleteDocuments.
            if ((this.UndeleteDocumentsOperationCompleted == null)) {
                this.UndeleteDocumentsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUndeleteDocumentsOperationCompleted);
            }
            // Fire-and-notify request: any failure is delivered as Error in the completed event
            // and is not thrown here.
            this.InvokeAsync("UndeleteDocuments", new object[] {
                        IDToken,
                        docIds,
                        destinationfolderId}, this.UndeleteDocumentsOperationCompleted, userState);
        }
        
        /// <summary>
        /// With nothing to return, the plain AsyncCompletedEventArgs is raised, carrying only
        /// Error, Cancelled and UserState, and no Results are passed on.
        /// </summary>
        private void OnUndeleteDocumentsOperationCompleted(object arg) {
            if ((this.UndeleteDocumentsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.UndeleteDocumentsCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// The return element is named revisionNumbers, and six further out values follow it in the
        /// response.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("#GetDocumentApprovals", RequestNamespace="urn:SDMSSOAP", ResponseNamespace="urn:SDMSSOAP")]
        [return: System.Xml.Serialization.SoapElementAttribute("revisionNumbers")]
        public int[] GetDocumentApprovals(string IDToken, string documentId, int revision, out string[] versionNumbers, out string[] approvers, out bool[] signatureIndicators, out double[] approvalDates, out string[] comments, out string[] approvalTypeNames) {
            // Sends only the token, document id and revision. None of the six out arrays is part
            // of the request.
            object[] results = this.Invoke("GetDocumentApprovals", new object[] {
                    IDToken,
                    documentId,
                    revision});
            // Slots 1 to 6 map to the out parameters in declaration order: versionNumbers,
            // approvers, signatureIndicators, approvalDates, comments, approvalTypeNames.
            // Reordering the parameters without adjusting these indexes would swap same-typed
            // arrays silently, or throw InvalidCastException where the element types differ.
            versionNumbers = ((string[])(results[1]));
            approvers = ((string[])(results[2]));
            // signatureIndicators is the only bool[] in this response. A string[] landing in slot
            // 3 would fail this cast.
            signatureIndicators = ((bool[])(results[3]));
            // Dates arrive as double values and are handed on unconverted. Any conversion to a
            // date type is the caller's job.
            approvalDates = ((double[])(results[4]));
            comments = ((string[])(results[5]));
            approvalTypeNames = ((string[])(results[6]));
            // The revision numbers are read last but come from slot 0, the return element.
            return ((int[])(results[0]));
        }
        
        /// <SUMMARY>
        /// <para>UM_TAG: SDMS-SOAP</para>
        /// <para>UM_CLASS: QSDMSSoapClient</para>
        /// <para>UM_METHOD: GetDocumentApprovals</para>
        /// <para> <NOTE>This method can run asynchronously.</NOTE></para>
        /// </SUMMARY>
        public System.IAsyncResult BeginGetDocumentApprovals(string IDToken, string documentId, int revision, System.AsyncCallback callback, object asyncState) {
            // Same three inputs as the blocking call. All six output arrays come back through
            // EndGetDocumentApprovals.
            return this.BeginInvoke("GetDocumentApprovals", new object[] {
                        IDToken,
                        documentId,
                        revision}, callback, asyncState);
        }
        
        /// <SUMMARY>
        /// <para>UM_TAG: SDMS-SOAP</para>
        /// <para>UM_CLASS: QSDMSSoapClient</para>
        /// <para>UM_METHOD: GetDocumentApprovals</para>
        /// <para> <NOTE>This method can run asynchronously.</NOTE></para>
        /// </SUMMARY>
        public int[] EndGetDocumentApprovals(System.IAsyncResult asyncResult, out string[] versionNumbers, out string[] approvers, out bool[] signatureIndicators, out double[] approvalDates, out string[] comments, out string[] approvalTypeNames) {
            // Waits, rethrows any failure, then reads the seven-slot layout: slot 0 returned,
            // slots 1 to 6 assigned to the out arrays.
            object[] results = this.EndInvoke(asyncResult);
            versionNumbers = ((string[])(results[1]));
            approvers = ((string[])(results[2]));
            signatureIndicators = ((bool[])(results[3]));
            approvalDates = ((double[])(results[4]));
            comments = ((string[])(results[5]));
            approvalTypeNames = ((string[])(results[6]));
            return ((int[])(results[0]));
        }
        
        /// <SUMMARY>
        /// <para>UM_TAG: SDMS-SOAP</para>
        /// <para>UM_CLASS: QSDMSSoapClient</para>
        /// <para>UM_METHOD: GetDocumentApprovals</para>
        /// <para> <NOTE>This method can run asynchronously.</NOTE></para>
        /// </SUMMARY>
        public void GetDocumentApprovalsAsync(string IDToken, string documentId, int revision) {
            // Null user state overload.
            this.GetDocumentApprovalsAsync(IDToken, documentId, revision, null);
        }
        
        /// <SUMMARY>
        /// <para>UM_TAG: SDMS-SOAP</para>
        /// <para>UM_CLASS: QSDMSSoapClient</para>
        /// <para>UM_METHOD: GetDocumentApprovals</para>
        /// <para> <NOTE>This method can run asynchronously.</NOTE></para>
        /// </SUMMARY>
        public void GetDocumentApprovalsAsync(string IDToken, string documentId, int revision, object userState) {
            // Shared completion delegate, created on first use.
            if ((this.GetDocumentApprovalsOperationCompleted == null)) {
                this.GetDocumentApprovalsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetDocumentApprovalsOperationCompleted);
            }
            // The completed event, not this method, reports failures for the event-based path.
            this.InvokeAsync("GetDocumentApprovals", new object[] {
                        IDToken,
                        documentId,
                        revision}, this.GetDocumentApprovalsOperationCompleted, userState);
        }
        
        /// <summary>
        /// Hands the seven-slot Results array to GetDocumentApprovalsCompletedEventArgs, where the
        /// same index layout applies.
        /// </summary>
        private void OnGetDocumentApprovalsOperationCompleted(object arg) {
            if ((this.GetDocumentApprovalsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetDocumentApprovalsCompleted(this, new GetDocumentApprovalsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// This response also names its return element revisionNumbers.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("#GetDocumentHistory", RequestNamespace="urn:SDMSSOAP", ResponseNamespace="urn:SDMSSOAP")]
        [return: System.Xml.Serialization.SoapElementAttribute("revisionNumbers")]
        public int[] GetDocumentHistory(string IDToken, string documentId, out string[] versionNumbers, out string[] users, out double[] dates, out string[] descriptions, out string[] comments) {
            // Only the token and document id go out. Unlike GetDocumentApprovals, there is no
            // revision argument, so the request covers the document as a whole.
            object[] results = this.Invoke("GetDocumentHistory", new object[] {
                    IDToken,
                    documentId});
            // Five out arrays fill slots 1 to 5 in declaration order: versionNumbers, users,
            // dates, descriptions, comments.
            versionNumbers = ((string[])(results[1]));
            users = ((string[])(results[2]));
            // As with approvals, dates are raw double values.
            dates = ((double[])(results[3]));
            descriptions = ((string[])(results[4]));
            comments = ((string[])(results[5]));
            // Slot 0 holds the revision numbers, the return element.
            return ((int[])(results[0]));
        }

        /// <SUMMARY>
        /// <para>UM_TAG: SDMS-SOAP</para>
        /// <para>UM_CLASS: QSDMSSoapClient</para>
        /// <para>UM_METHOD: GetDocumentHistory</para>
        /// <para> <NOTE>This method can run asynchronously.</NOTE></para>
        /// </SUMMARY>
        public System.IAsyncResult BeginGetDocumentHistory(string IDToken, string documentId, System.AsyncCallback callback, object asyncState) {
            // Two inputs only. The five output arrays are gathered by EndGetDocumentHistory.
            return this.BeginInvoke("GetDocumentHistory", new object[] {
                        IDToken,
                        documentId}, callback, asyncState);
        }

        /// <SUMMARY>
        /// <para>UM_TAG: SDMS-SOAP</para>
        /// <para>UM_CLASS: QSDMSSoapClient</para>
        /// <para>UM_METHOD: GetDocumentHistory</para>
        /// <para> <NOTE>This method can run asynchronously.</NOTE></para>
        /// </SUMMARY>
        public int[] EndGetDocumentHistory(System.IAsyncResult asyncResult, out string[] versionNumbers, out string[] users, out double[] dates, out string[] descriptions, out string[] comments) {
            // EndInvoke blocks until the history call completes and rethrows a SoapException or
            // transport error raised by it.
            object[] results = this.EndInvoke(asyncResult);
            // Same six-slot mapping as the blocking call, read in the same order.
            versionNumbers = ((string[])(results[1]));
            users = ((string[])(results[2]));
            dates = ((double[])(results[3]));
            descriptions = ((string[])(results[4]));
            comments = ((string[])(results[5]));
            return ((int[])(results[0]));
        }

        /// <SUMMARY>
        /// <para>UM_TAG: SDMS-SOAP</para>
        /// <para>UM_CLASS: QSDMSSoapClient</para>
        /// <para>UM_METHOD: GetDocumentHistory</para>
        /// <para> <NOTE>This method can run asynchronously.</NOTE></para>
        /// </SUMMARY>
        public void GetDocumentHistoryAsync(string IDToken, string documentId) {
            // Null user state overload.
            this.GetDocumentHistoryAsync(IDToken, documentId, null);
        }

        /// <SUMMARY>
        /// <para>UM_TAG: SDMS-SOAP</para>
        /// <para>UM_CLASS: QSDMSSoapClient</para>
        /// <para>UM_METHOD: GetDocumentHistory</para>
        /// <para> <NOTE>This method can run asynchronously.</NOTE></para>
        /// </SUMMARY>
        public void GetDocumentHistoryAsync(string IDToken, string documentId, object userState) {
            // One-time creation of the completion delegate reused by every GetDocumentHistoryAsync
            // call.
            if ((this.GetDocumentHistoryOperationCompleted == null)) {
                this.GetDocumentHistoryOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetDocumentHistoryOperationCompleted);
            }
            // Request array identical to the blocking call.
            this.InvokeAsync("GetDocumentHistory", new object[] {
                        IDToken,
                        documentId}, this.GetDocumentHistoryOperationCompleted, userState);
        }
        
        /// <summary>
        /// Forwards the six-slot Results array to GetDocumentHistoryCompletedEventArgs when a
        /// handler is attached.
        /// </summary>
        private void OnGetDocumentHistoryOperationCompleted(object arg) {
            if ((this.GetDocumentHistoryCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetDocumentHistoryCompleted(this, new GetDocumentHistoryCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// Void RPC operation: only an exception signals failure.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("#ApproveDocument", RequestNamespace="urn:SDMSSOAP", ResponseNamespace="urn:SDMSSOAP")]
        public void ApproveDocument(string IDToken, string approvalTypeName, string documentId, int revision, string comment) {
            // approvalTypeName comes before documentId. Both are strings, so swapping them still
            // compiles but sends each value in the other's position.
            this.Invoke("ApproveDocument", new object[] {
                    IDToken,
                    approvalTypeName,
                    documentId,
                    revision,
                    comment});
        }

        /// <SUMMARY>
        /// <para>UM_TAG: SDMS-SOAP</para>
        /// <para>UM_CLASS: QSDMSSoapClient</para>
        /// <para>UM_METHOD: ApproveDocument</para>
        /// <para> <NOTE>This method can run asynchronously.</NOTE></para>
        /// </SUMMARY>
        public System.IAsyncResult BeginApproveDocument(string IDToken, string approvalTypeName, string documentId, int revision, string comment, System.AsyncCallback callback, object asyncState) {
            // Non-blocking start with the same five inputs in the same order.
            return this.BeginInvoke("ApproveDocument", new object[] {
                        IDToken,
                        approvalTypeName,
                        documentId,
                        revision,
                        comment}, callback, asyncState);
        }

        /// <SUMMARY>
        /// <para>UM_TAG: SDMS-SOAP</para>
        /// <para>UM_CLASS: QSDMSSoapClient</para>
        /// <para>UM_METHOD: ApproveDocument</para>
        /// <para> <NOTE>This method can run asynchronously.</NOTE></para>
        /// </SUMMARY>
        public void EndApproveDocument(System.IAsyncResult asyncResult) {
            // Only waits and rethrows, because the operation returns nothing.
            this.EndInvoke(asyncResult);
        }
        
        /// <SUMMARY>
        /// <para>UM_TAG: SDMS-SOAP</para>
        /// <para>UM_CLASS: QSDMSSoapClient</para>
        /// <para>UM_METHOD: ApproveDocument</para>
        /// <para> <NOTE>This method can run asynchronously.</NOTE></para>
        /// </SUMMARY>
        public void ApproveDocumentAsync(string IDToken, string approvalTypeName, string documentId, int revision, string comment) {
            // Null user state overload.
            this.ApproveDocumentAsync(IDToken, approvalTypeName, documentId, revision, comment, null);
        }
        
        /// <SUMMARY>
        /// <para>UM_TAG: SDMS-SOAP</para>
        /// <para>UM_CLASS: QSDMSSoapClient</para>
        /// <para>UM_METHOD: ApproveDocument</para>
        /// <para> <NOTE>This method can run asynchronously.</NOTE></para>
        /// </SUMMARY>
        public void ApproveDocumentAsync(string IDToken, string approvalTypeName, string documentId, int revision, string comment, object userState) {
            // Lazily created, shared completion delegate for ApproveDocument.
            if ((this.ApproveDocumentOperationCompleted == null)) {
                this.ApproveDocumentOperationCompleted = new System.Threading.SendOrPostCallback(this.OnApproveDocumentOperationCompleted);
            }
            // Returns immediately. A rejected approval shows up later as Error in
            // ApproveDocumentCompleted.
            this.InvokeAsync("ApproveDocument", new object[] {
                        IDToken,
                        approvalTypeName,
                        documentId,
                        revision,
                        comment}, this.ApproveDocumentOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises the plain AsyncCompletedEventArgs, since there is no result to carry.
        /// </summary>
        private void OnApproveDocumentOperationCompleted(object arg) {
            if ((this.ApproveDocumentCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ApproveDocumentCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// The return element is named ppbstrApprovalNames and heads a four-slot response.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("#GetApprovalTypes", RequestNamespace="urn:SDMSSOAP", ResponseNamespace="urn:SDMSSOAP")]
        [return: System.Xml.Serialization.SoapElementAttribute("ppbstrApprovalNames")]
        public string[] GetApprovalTypes(string IDToken, out string[] ppbstrPermissionNames, out string[] ppbstrDescs, out Action[] ppActions) {
            // Only the token is sent. The reply carries names in slot 0 and three further arrays
            // in slots 1 to 3.
            object[] results = this.Invoke("GetApprovalTypes", new object[] {
                    IDToken});
            // ppbstrPermissionNames and ppbstrDescs are read from slots 1 and 2 with no check that
            // their lengths match the names array.
            ppbstrPermissionNames = ((string[])(results[1]));
            ppbstrDescs = ((string[])(results[2]));
            // Slot 3 must hold an array of exactly the Action type named in the signature, or the
            // cast throws InvalidCastException.
            ppActions = ((Action[])(results[3]));
            // The names come from slot 0.
            return ((string[])(results[0]));
        }

        /// <SUMMARY>
        /// <para>UM_TAG: SDMS-SOAP</para>
        /// <para>UM_CLASS: QSDMSSoapClient</para>
        /// <para>UM_METHOD: GetApprovalTypes</para>
        /// <para> <NOTE>This method can run asynchronously.</NOTE></para>
        /// </SUMMARY>
        public System.IAsyncResult BeginGetApprovalTypes(string IDToken, System.AsyncCallback callback, object asyncState) {
            // Single-input request. The three out arrays are read by EndGetApprovalTypes.
            return this.BeginInvoke("GetApprovalTypes", new object[] {
                        IDToken}, callback, asyncState);
        }

        /// <SUMMARY>
        /// <para>UM_TAG: SDMS-SOAP</para>
        /// <para>UM_CLASS: QSDMSSoapClient</para>
        /// <para>UM_METHOD: GetApprovalTypes</para>
        /// <para> <NOTE>This method can run asynchronously.</NOTE></para>
        /// </SUMMARY>
        public string[] EndGetApprovalTypes(System.IAsyncResult asyncResult, out string[] ppbstrPermissionNames, out string[] ppbstrDescs, out Action[] ppActions) {
            // Waits, rethrows failures, then applies the same four-slot mapping.
            object[] results = this.EndInvoke(asyncResult);
            ppbstrPermissionNames = ((string[])(results[1]));
            ppbstrDescs = ((string[])(results[2]));
            ppActions = ((Action[])(results[3]));
            return ((string[])(results[0]));
        }

        /// <SUMMARY>
        /// <para>UM_TAG: SDMS-SOAP</para>
        /// <para>UM_CLASS: QSDMSSoapClient</para>
        /// <para>UM_METHOD: GetApprovalTypes</para>
        /// <para> <NOTE>This method can run asynchronously.</NOTE></para>
        /// </SUMMARY>
        public void GetApprovalTypesAsync(string IDToken) {
            // Null user state overload.
            this.GetApprovalTypesAsync(IDToken, null);
        }

        /// <SUMMARY>
        /// <para>UM_TAG: SDMS-SOAP</para>
        /// <para>UM_CLASS: QSDMSSoapClient</para>
        /// <para>UM_METHOD: GetApprovalTypes</para>
        /// <para> <NOTE>This method can run asynchronously.</NOTE></para>
        /// </SUMMARY>
        public void GetApprovalTypesAsync(string IDToken, object userState) {
            // Lazily created, shared completion delegate for GetApprovalTypes.
            if ((this.GetApprovalTypesOperationCompleted == null)) {
                this.GetApprovalTypesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetApprovalTypesOperationCompleted);
            }
            // The request array holds only the token.
            this.InvokeAsync("GetApprovalTypes", new object[] {
                        IDToken}, this.GetApprovalTypesOperationCompleted, userState);
        }
        
        /// <summary>
        /// Passes the four-slot Results array on to GetApprovalTypesCompletedEventArgs.
        /// </summary>
        private void OnGetApprovalTypesOperationCompleted(object arg) {
            if ((this.GetApprovalTypesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetApprovalTypesCompleted(this, new GetApprovalTypesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// Returns a single string element named requester rather than an array. The approval
        /// details arrive as out values.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("#GetPendingApprovals", RequestNamespace="urn:SDMSSOAP", ResponseNamespace="urn:SDMSSOAP")]
        [return: System.Xml.Serialization.SoapElementAttribute("requester")]
        public string GetPendingApprovals(string IDToken, string documentId, out ApprovalStrategy approvalStrategy, out string[] approvers, out bool[] grantedIndicators, out double[] grantedDates, out string[] comments) {
            // Token and document id only. There is no revision argument, unlike
            // GetDocumentApprovals.
            object[] results = this.Invoke("GetPendingApprovals", new object[] {
                    IDToken,
                    documentId});
            // approvalStrategy is cast from the boxed value in slot 1. If ApprovalStrategy is a
            // value type and the slot is null, the cast throws NullReferenceException.
            approvalStrategy = ((ApprovalStrategy)(results[1]));
            // approvers, grantedIndicators, grantedDates and comments follow in slots 2 to 5, in
            // declaration order.
            approvers = ((string[])(results[2]));
            grantedIndicators = ((bool[])(results[3]));
            // Granted dates are raw double values, like the other date arrays here.
            grantedDates = ((double[])(results[4]));
            comments = ((string[])(results[5]));
            // The requester string comes from slot 0, and a null slot yields null.
            return ((string)(results[0]));
        }

        /// <SUMMARY>
        /// <para>UM_TAG: SDMS-SOAP</para>
        /// <para>UM_CLASS: QSDMSSoapClient</para>
        /// <para>UM_METHOD: GetPendingApprovals</para>
        /// <para> <NOTE>This method can run asynchronously.</NOTE></para>
        /// </SUMMARY>
        public System.IAsyncResult BeginGetPendingApprovals(string IDToken, string documentId, System.AsyncCallback callback, object asyncState) {
            // Two-input non-blocking start. The strategy and arrays come back through
            // EndGetPendingApprovals.
            return this.BeginInvoke("GetPendingApprovals", new object[] {
                        IDToken,
                        documentId}, callback, asyncState);
        }

        /// <SUMMARY>
        /// <para>UM_TAG: SDMS-SOAP</para>
        /// <para>UM_CLASS: QSDMSSoapClient</para>
        /// <para>UM_METHOD: GetPendingApprovals</para>
        /// <para> <NOTE>This method can run asynchronously.</NOTE></para>
        /// </SUMMARY>
        public string EndGetPendingApprovals(System.IAsyncResult asyncResult, out ApprovalStrategy approvalStrategy, out string[] approvers, out bool[] grantedIndicators, out double[] grantedDates, out string[] comments) {
            // Blocks until done, rethrows any failure, then reads slots 0 to 5 as in the blocking
            // call.
            object[] results = this.EndInvoke(asyncResult);
            approvalStrategy = ((ApprovalStrategy)(results[1]));
            approvers = ((string[])(results[2]));
            grantedIndicators = ((bool[])(results[3]));
            grantedDates = ((double[])(results[4]));
            comments = ((string[])(results[5]));
            return ((string)(results[0]));
        }

        /// <SUMMARY>
        /// <para>UM_TAG: SDMS-SOAP</para>
        /// <para>UM_CLASS: QSDMSSoapClient</para>
        /// <para>UM_METHOD: GetPendingApprovals</para>
        /// <para> <NOTE>This method can run asynchronously.</NOTE></para>
        /// </SUMMARY>
        public void GetPendingApprovalsAsync(string IDToken, string documentId) {
            // Null user state overload.
            this.GetPendingApprovalsAsync(IDToken, documentId, null);
        }

        /// <SUMMARY>
        /// <para>UM_TAG: SDMS-SOAP</para>
        /// <para>UM_CLASS: QSDMSSoapClient</para>
        /// <para>UM_METHOD: GetPendingApprovals</para>
        /// <para> <NOTE>This method can run asynchronously.</NOTE></para>
        /// </SUMMARY>
        public void GetPendingApprovalsAsync(string IDToken, string documentId, object userState) {
            // Lazily created, shared completion delegate for GetPendingApprovals.
            if ((this.GetPendingApprovalsOperationCompleted == null)) {
                this.GetPendingApprovalsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetPendingApprovalsOperationCompleted);
            }
            // Request array identical to the blocking call.
            this.InvokeAsync("GetPendingApprovals", new object[] {
                        IDToken,
                        documentId}, this.GetPendingApprovalsOperationCompleted, userState);
        }
        
        /// <summary>
        /// Forwards the six-slot Results array to GetPendingApprovalsCompletedEventArgs.
        /// </summary>
        private void OnGetPendingApprovalsOperationCompleted(object arg) {
            if ((this.GetPendingApprovalsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetPendingApprovalsCompleted(this, new GetPendingApprovalsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// Return element propNames, followed by types and values as out arrays.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("#GetDocumentProperties", RequestNamespace="urn:SDMSSOAP", ResponseNamespace="urn:SDMSSOAP")]
        [return: System.Xml.Serialization.SoapElementAttribute("propNames")]
        public string[] GetDocumentProperties(string IDToken, string documentId, int revision, out PropertyType[] propTypes, out string[] propValues) {
            // Token, document id and revision go out, so properties are fetched for one revision.
            object[] results = this.Invoke("GetDocumentProperties", new object[] {
                    IDToken,
                    documentId,
                    revision});
            // propTypes and propValues come from slots 1 and 2. Nothing here checks that the three
            // arrays have equal length, so a caller walking them together should bound its loop by
            // the shortest. Values are strings whatever their PropertyType.
            propTypes = ((PropertyType[])(results[1]));
            propValues = ((string[])(results[2]));
            // Property names come from slot 0.
            return ((string[])(results[0]));
        }

        /// <SUMMARY>
        /// <para>UM_TAG: SDMS-SOAP</para>
        /// <para>UM_CLASS: QSDMSSoapClient</para>
        /// <para>UM_METHOD: GetDocumentProperties</para>
        /// <para> <NOTE>This method can run asynchronously.</NOTE></para>
        /// </SUMMARY>
        public System.IAsyncResult BeginGetDocumentProperties(string IDToken, string documentId, int revision, System.AsyncCallback callback, object asyncState) {
            // Same three inputs. Names, types and values come back through
            // EndGetDocumentProperties.
            return this.BeginInvoke("GetDocumentProperties", new object[] {
                        IDToken,
                        documentId,
                        revision}, callback, asyncState);
        }

        /// <SUMMARY>
        /// <para>UM_TAG: SDMS-SOAP</para>
        /// <para>UM_CLASS: QSDMSSoapClient</para>
        /// <para>UM_METHOD: GetDocumentProperties</para>
        /// <para> <NOTE>This method can run asynchronously.</NOTE></para>
        /// </SUMMARY>
        public string[] EndGetDocumentProperties(System.IAsyncResult asyncResult, out PropertyType[] propTypes, out string[] propValues) {
            // Waits and rethrows, then reads the same three-slot layout.
            object[] results = this.EndInvoke(asyncResult);
            propTypes = ((PropertyType[])(results[1]));
            propValues = ((string[])(results[2]));
            return ((string[])(results[0]));
        }

        /// <SUMMARY>
        /// <para>UM_TAG: SDMS-SOAP</para>
        /// <para>UM_CLASS: QSDMSSoapClient</para>
        /// <para>UM_METHOD: GetDocumentProperties</para>
        /// <para> <NOTE>This method can run asynchronously.</NOTE></para>
        /// </SUMMARY>
        public void GetDocumentPropertiesAsync(string IDToken, string documentId, int revision) {
            // Null user state overload.
            this.GetDocumentPropertiesAsync(IDToken, documentId, revision, null);
        }

        /// <SUMMARY>
        /// <para>UM_TAG: SDMS-SOAP</para>
        /// <para>UM_CLASS: QSDMSSoapClient</para>
        /// <para>UM_METHOD: GetDocumentProperties</para>
        /// <para> <NOTE>This method can run asynchronously.</NOTE></para>
        /// </SUMMARY>
        public void GetDocumentPropertiesAsync(string IDToken, string documentId, int revision, object userState) {
            // Lazily created, shared completion delegate for GetDocumentProperties.
            if ((this.GetDocumentPropertiesOperationCompleted == null)) {
                this.GetDocumentPropertiesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetDocumentPropertiesOperationCompleted);
            }
            // The request array matches the blocking call.
            this.InvokeAsync("GetDocumentProperties", new object[] {
                        IDToken,
                        documentId,
                        revision}, this.GetDocumentPropertiesOperationCompleted, userState);
        }
        
        /// <summary>
        /// Passes the three-slot Results array to GetDocumentPropertiesCompletedEventArgs.
        /// </summary>
        private void OnGetDocumentPropertiesOperationCompleted(object arg) {
            if ((this.GetDocumentPropertiesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetDocumentPropertiesCompleted(this, new GetDocumentPropertiesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// The return element is literally named return.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("#AddRendition", RequestNamespace="urn:SDMSSOAP", ResponseNamespace="urn:SDMSSOAP")]
        [return: System.Xml.Serialization.SoapElementAttribute("return")]
        public string AddRendition(string IDToken, string documentId, string transactionId, string renditionFilename, long fileSize, int crc32) {
            // fileSize is a long, so sizes above 2147483647 fit. crc32 is an int, so a 32-bit
            // checksum with its top bit set must be passed as a negative number: for example,
            // 0xFFFFFFFF becomes -1 through unchecked((int)0xFFFFFFFFu).
            object[] results = this.Invoke("AddRendition", new object[] {
                    IDToken,
                    documentId,
                    transactionId,
                    renditionFilename,
                    fileSize,
                    crc32});
            // Single-value response: only slot 0 is read, and a null there is returned as null.
            return ((string)(results[0]));
        }
        
        /// <SUMMARY>
        /// <para>UM_TAG: SDMS-SOAP</para>
        /// <para>UM_CLASS: QSDMSSoapClient</para>
        /// <para>UM_METHOD: AddRendition</para>
        /// <para> <NOTE>This method can run asynchronously.</NOTE></para>
        /// </SUMMARY>
        public System.IAsyncResult BeginAddRendition(string IDToken, string documentId, string transactionId, string renditionFilename, long fileSize, int crc32, System.AsyncCallback callback, object asyncState) {
            // Non-blocking start. The six arguments keep the blocking call's order, including the
            // long and int types for size and checksum.
            return this.BeginInvoke("AddRendition", new object[] {
                        IDToken,
                        documentId,
                        transactionId,
                        renditionFilename,
                        fileSize,
                        crc32}, callback, asyncState);
        }
        
        /// <SUMMARY>
        /// <para>UM_TAG: SDMS-SOAP</para>
        /// <para>UM_CLASS: QSDMSSoapClient</para>
        /// <para>UM_METHOD: AddRendition</para>
        /// <para> <NOTE>This method can run asynchronously.</NOTE></para>
        /// </SUMMARY>
        public string EndAddRendition(System.IAsyncResult asyncResult) {
            // Waits, rethrows any failure, and returns the string from slot 0.
            object[] results = this.EndInvoke(asyncResult);
            return ((string)(results[0]));
        }
        
        /// <SUMMARY>
        /// <para>UM_TAG: SDMS-SOAP</para>
        /// <para>UM_CLASS: QSDMSSoapClient</para>
        /// <para>UM_METHOD: AddRendition</para>
        /// <para> <NOTE>This method can run asynchronously.</NOTE></para>
        /// </SUMMARY>
        public void AddRenditionAsync(string IDToken, string documentId, string transactionId, string renditionFilename, long fileSize, int crc32) {
            // Null user state overload.
            this.AddRenditionAsync(IDToken, documentId, transactionId, renditionFilename, fileSize, crc32, null);
        }
        
        /// <SUMMARY>
        /// <para>UM_TAG: SDMS-SOAP</para>
        /// <para>UM_CLASS: QSDMSSoapClient</para>
        /// <para>UM_METHOD: AddRendition</para>
        /// <para> <NOTE>This method can run asynchronously.</NOTE></para>
        /// </SUMMARY>
        public void AddRenditionAsync(string IDToken, string documentId, string transactionId, string renditionFilename, long fileSize, int crc32, object userState) {
            // Lazily created, shared completion delegate for AddRendition.
            if ((this.AddRenditionOperationCompleted == null)) {
                this.AddRenditionOperationCompleted = new System.Threading.SendOrPostCallback(this.OnAddRenditionOperationCompleted);
            }
            // Returns at once. The returned string is available only through
            // AddRenditionCompleted.
            this.InvokeAsync("AddRendition", new object[] {
                        IDToken,
                        documentId,
                        transactionId,
                        renditionFilename,
                        fileSize,
                        crc32}, this.AddRenditionOperationCompleted, userState);
        }
        
        /// <summary>
        /// Wraps the one-slot Results array in AddRenditionCompletedEventArgs.
        /// </summary>
        private void OnAddRenditionOperationCompleted(object arg) {
            if ((this.AddRenditionCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.AddRenditionCompleted(this, new AddRenditionCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// Return element ppFileNameArray, followed by four out arrays.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("#GetDocumentRenditions", RequestNamespace="urn:SDMSSOAP", ResponseNamespace="urn:SDMSSOAP")]
        [return: System.Xml.Serialization.SoapElementAttribute("ppFileNameArray")]
        public string[] GetDocumentRenditions(string IDToken, string documentId, int revision, out string[] ppRenditionIdArray, out int[] ppCrc32Array, out long[] ppFileSizeArray, out double[] ppCreateDatesArray) {
            // Token, document id and revision go out, so renditions are listed for one revision.
            object[] results = this.Invoke("GetDocumentRenditions", new object[] {
                    IDToken,
                    documentId,
                    revision});
            // Slots 1 to 4 fill rendition ids, checksums, file sizes and creation dates in
            // declaration order. Checksums come back as int, so values above 0x7FFFFFFF appear
            // negative.
            ppRenditionIdArray = ((string[])(results[1]));
            ppCrc32Array = ((int[])(results[2]));
            // File sizes are long values, which matches the long fileSize that AddRendition sends.
            ppFileSizeArray = ((long[])(results[3]));
            ppCreateDatesArray = ((double[])(results[4]));
            // File names come from slot 0.
            return ((string[])(results[0]));
        }
        
        /// <SUMMARY>
        /// <para>UM_TAG: SDMS-SOAP</para>
        /// <para>UM_CLASS: QSDMSSoapClient</para>
        /// <para>UM_METHOD: GetDocumentRenditions</para>
        /// <para> <NOTE>This method can run asynchronously.</NOTE></para>
        /// </SUMMARY>
        public System.IAsyncResult BeginGetDocumentRenditions(string IDToken, string documentId, int revision, System.AsyncCallback callback, object asyncState) {
            // Three-input non-blocking start. All five arrays are read by
            // EndGetDocumentRenditions.
            return this.BeginInvoke("GetDocumentRenditions", new object[] {
                        IDToken,
                        documentId,
                        revision}, callback, asyncState);
        }
        
        /// <SUMMARY>
        /// <para>UM_TAG: SDMS-SOAP</para>
        /// <para>UM_CLASS: QSDMSSoapClient</para>
        /// <para>UM_METHOD: GetDocumentRenditions</para>
        /// <para> <NOTE>This method can run asynchronously.</NOTE></para>
        /// </SUMMARY>
        public string[] EndGetDocumentRenditions(System.IAsyncResult asyncResult, out string[] ppRenditionIdArray, out int[] ppCrc32Array, out long[] ppFileSizeArray, out double[] ppCreateDatesArray) {
            // EndInvoke blocks until completion and rethrows any failure before any slot is read.
            object[] results = this.EndInvoke(asyncResult);
            // Same five-slot mapping as the blocking call.
            ppRenditionIdArray = ((string[])(results[1]));
            ppCrc32Array = ((int[])(results[2]));
            ppFileSizeArray = ((long[])(results[3]));
            ppCreateDatesArray = ((double[])(results[4]));
            return ((string[])(results[0]));
        }
        
        /// <SUMMARY>
        /// <para>UM_TAG: SDMS-SOAP</para>
        /// <para>UM_CLASS: QSDMSSoapClient</para>
        /// <para>UM_METHOD: GetDocumentRenditions</para>
        /// <para> <NOTE>This method can run asynchronously.</NOTE></para>
        /// </SUMMARY>
        public void GetDocumentRenditionsAsync(string IDToken, string documentId, int revision) {
            // Null user state overload.
            this.GetDocumentRenditionsAsync(IDToken, documentId, revision, null);
        }
        
        /// <SUMMARY>
        /// <para>UM_TAG: SDMS-SOAP</para>
        /// <para>UM_CLASS: QSDMSSoapClient</para>
        /// <para>UM_METHOD: GetDocumentRenditions</para>
        /// <para> <NOTE>This method can run asynchronously.</NOTE></para>
        /// </SUMMARY>
        public void GetDocumentRenditionsAsync(string IDToken, string documentId, int revision, object userState) {
            // Lazily created, shared completion delegate for GetDocumentRenditions.
            if ((this.GetDocumentRenditionsOperationCompleted == null)) {
                this.GetDocumentRenditionsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetDocumentRenditionsOperationCompleted);
            }
            // Request array identical to the blocking call.
            this.InvokeAsync("GetDocumentRenditions", new object[] {
                        IDToken,
                        documentId,
                        revision}, this.GetDocumentRenditionsOperationCompleted, userState);
        }
        
        /// <summary>
        /// Forwards the five-slot Results array to GetDocumentRenditionsCompletedEventArgs.
        /// </summary>
        private void OnGetDocumentRenditionsOperationCompleted(object arg) {
            if ((this.GetDocumentRenditionsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetDocumentRenditionsCompleted(this, new GetDocumentRenditionsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// Void RPC operation that defines a property. Failure is reported only by an exception.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("#CreateProperty", RequestNamespace="urn:SDMSSOAP", ResponseNamespace="urn:SDMSSOAP")]
        public void CreateProperty(string IDToken, string name, PropertyType type, bool isFreeList, bool isSearchable, string[] listValues) {
            // listValues is sent as given alongside isFreeList and isSearchable. Nothing here ties
            // whether the list is sent to the value of isFreeList.
            this.Invoke("CreateProperty", new object[] {
                    IDToken,
                    name,
                    type,
                    isFreeList,
                    isSearchable,
                    listValues});
        }
        
        /// <SUMMARY>
        /// <para>UM_TAG: SDMS-SOAP</para>
        /// <para>UM_CLASS: QSDMSSoapClient</para>
        /// <para>UM_METHOD: CreateProperty</para>
        /// <para> <NOTE>This method can run asynchronously.</NOTE></para>
        /// </SUMMARY>
        public System.IAsyncResult BeginCreateProperty(string IDToken, string name, PropertyType type, bool isFreeList, bool isSearchable, string[] listValues, System.AsyncCallback callback, object asyncState) {
            // Non-blocking start with the same six arguments in the same order.
            return this.BeginInvoke("CreateProperty", new object[] {
                        IDToken,
                        name,
                        type,
                        isFreeList,
                        isSearchable,
                        listValues}, callback, asyncState);
        }
        
        /// <SUMMARY>
        /// <para>UM_TAG: SDMS-SOAP</para>
        /// <para>UM_CLASS: QSDMSSoapClient</para>
        /// <para>UM_METHOD: CreateProperty</para>
        /// <para> <NOTE>This method can run asynchronously.</NOTE></para>
        /// </SUMMARY>
        public void EndCreateProperty(System.IAsyncResult asyncResult) {
            // Waits and rethrows, with nothing to return.
            this.EndInvoke(asyncResult);
        }
        
        /// <SUMMARY>
        /// <para>UM_TAG: SDMS-SOAP</para>
        /// <para>UM_CLASS: QSDMSSoapClient</para>
        /// <para>UM_METHOD: CreateProperty</para>
        /// <para> <NOTE>This method can run asynchronously.</NOTE></para>
        /// </SUMMARY>
        public void CreatePropertyAsync(string IDToken, string name, PropertyType type, bool isFreeList, bool isSearchable, string[] listValues) {
            // Null user state overload.
            this.CreatePropertyAsync(IDToken, name, type, isFreeList, isSearchable, listValues, null);
        }
        
        /// <SUMMARY>
        /// <para>UM_TAG: SDMS-SOAP</para>
        /// <para>UM_CLASS: QSDMSSoapClient</para>
        /// <para>UM_METHOD: CreateProperty</para>
        /// <para> <NOTE>This method can run asynchronously.</NOTE></para>
        /// </SUMMARY>
        public void CreatePropertyAsync(string IDToken, string name, PropertyType type, bool isFreeList, bool isSearchable, string[] listValues, object userState) {
            // Lazily created, shared completion delegate for CreateProperty.
            if ((this.CreatePropertyOperationCompleted == null)) {
                this.CreatePropertyOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCreatePropertyOperationCompleted);
            }
            // Any server rejection arrives later as Error in CreatePropertyCompleted.
            this.InvokeAsync("CreateProperty", new object[] {
                        IDToken,
                        name,
                        type,
                        isFreeList,
                        isSearchable,
                        listValues}, this.CreatePropertyOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises the plain AsyncCompletedEventArgs because the operation yields no values.
        /// </summary>
        private void OnCreatePropertyOperationCompleted(object arg) {
            if ((this.CreatePropertyCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CreatePropertyCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Return element names, with two out arrays after it.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("#GetDocumentProfiles", RequestNamespace="urn:SDMSSOAP", ResponseNamespace="urn:SDMSSOAP")]
        [return: System.Xml.Serialization.SoapElementAttribute("names")]
        public string[] GetDocumentProfiles(string IDToken, out bool[] isSystem, out string[] descriptions) {
            // Only the token is sent. All profiles come back in one response, with no paging
            // cookie.
            object[] results = this.Invoke("GetDocumentProfiles", new object[] {
                    IDToken});
            // isSystem and descriptions come from slots 1 and 2, in declaration order.
            isSystem = ((bool[])(results[1]));
            descriptions = ((string[])(results[2]));
            // Profile names come from slot 0.
            return ((string[])(results[0]));
        }
        
        /// <SUMMARY>
        /// <para>UM_TAG: SDMS-SOAP</para>
        /// <para>UM_CLASS: QSDMSSoapClient</para>
        /// <para>UM_METHOD: GetDocumentProfiles</para>
        /// <para> <NOTE>This method can run asynchronously.</NOTE></para>
        /// </SUMMARY>
        public System.IAsyncResult BeginGetDocumentProfiles(string IDToken, System.AsyncCallback callback, object asyncState) {
            // Single-input non-blocking start.
            return this.BeginInvoke("GetDocumentProfiles", new object[] {
                        IDToken}, callback, asyncState);
        }
        
        /// <SUMMARY>
        /// <para>UM_TAG: SDMS-SOAP</para>
        /// <para>UM_CLASS: QSDMSSoapClient</para>
        /// <para>UM_METHOD: GetDocumentProfiles</para>
        /// <para> <NOTE>This method can run asynchronously.</NOTE></para>
        /// </SUMMARY>
        public string[] EndGetDocumentProfiles(System.IAsyncResult asyncResult, out bool[] isSystem, out string[] descriptions) {
            // Waits, rethrows any failure, then reads the three-slot layout.
            object[] results = this.EndInvoke(asyncResult);
            isSystem = ((bool[])(results[1]));
            descriptions = ((string[])(results[2]));
            return ((string[])(results[0]));
        }
        
        /// <SUMMARY>
        /// <para>UM_TAG: SDMS-SOAP</para>
        /// <para>UM_CLASS: QSDMSSoapClient</para>
        /// <para>UM_METHOD: GetDocumentProfiles</para>
        /// <para> <NOTE>This method can run asynchronously.</NOTE></para>
        /// </SUMMARY>
        public void GetDocumentProfilesAsync(string IDToken) {
            // Null user state overload.
            this.GetDocumentProfilesAsync(IDToken, null);
        }
        
        /// <SUMMARY>
        /// <para>UM_TAG: SDMS-SOAP</para>
        /// <para>UM_CLASS: QSDMSSoapClient</para>
        /// <para>UM_METHOD: GetDocumentProfiles</para>
        /// <para> <NOTE>This method can run asynchronously.</NOTE></para>
        /// </SUMMARY>
        public void GetDocumentProfilesAsync(string IDToken, object userState) {
            // Lazily created, shared completion delegate for GetDocumentProfiles.
            if ((this.GetDocumentProfilesOperationCompleted == null)) {
                this.GetDocumentProfilesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetDocumentProfilesOperationCompleted);
            }
            // The request array holds only the token.
            this.InvokeAsync("GetDocumentProfiles", new object[] {
                        IDToken}, this.GetDocumentProfilesOperationCompleted, userState);
        }
        
        /// <summary>
        /// Passes the three-slot Results array to GetDocumentProfilesCompletedEventArgs.
        /// </summary>
        private void OnGetDocumentProfilesOperationCompleted(object arg) {
            if ((this.GetDocumentProfilesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetDocumentProfilesCompleted(this, new GetDocumentProfilesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// Void RPC operation that creates a profile from a name, a description and a list of
        /// properties.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("#CreateDocumentProfile", RequestNamespace="urn:SDMSSOAP", ResponseNamespace="urn:SDMSSOAP")]
        public void CreateDocumentProfile(string IDToken, string name, string description, string[] propNames, bool[] isRequiredIndicators) {
            // propNames and isRequiredIndicators are sent as two separate arrays. Nothing here
            // checks that they are the same length, so the caller must keep each flag at the same
            // index as its property name.
            this.Invoke("CreateDocumentProfile", new object[] {
                    IDToken,
                    name,
                    description,
                    propNames,
                    isRequiredIndicators});
        }
        
        /// <SUMMARY>
        /// <para>UM_TAG: SDMS-SOAP</para>
        /// <para>UM_CLASS: QSDMSSoapClient</para>
        /// <para>UM_METHOD: CreateDocumentProfile</para>
        /// <para> <NOTE>This method can run asynchronously.</NOTE></para>
        /// </SUMMARY>
        public System.IAsyncResult BeginCreateDocumentProfile(string IDToken, string name, string description, string[] propNames, bool[] isRequiredIndicators, System.AsyncCallback callback, object asyncState) {
            // Non-blocking start with the same five arguments in the same order.
            return this.BeginInvoke("CreateDocumentProfile", new object[] {
                        IDToken,
                        name,
                        description,
                        propNames,
                        isRequiredIndicators}, callback, asyncState);
        }
        
        /// <SUMMARY>
        /// <para>UM_TAG: SDMS-SOAP</para>
        /// <para>UM_CLASS: QSDMSSoapClient</para>
        /// <para>UM_METHOD: CreateDocumentProfile</para>
        /// <para> <NOTE>This method can run asynchronously.</NOTE></para>
        /// </SUMMARY>
        public void EndCreateDocumentProfile(System.IAsyncResult asyncResult) {
            // Completes the call and rethrows any failure. With no results, only an exception
            // tells the caller that creation failed.
            this.EndInvoke(asyncResult);
        }
    }
}
#pragma warning restore 1591
