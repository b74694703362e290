namespace ALREREN.SDMS.ClientLib {
    using System.Web.Services;
    using System.ComponentModel;
    using System.Web.Services.Protocols;
    using System;
    using System.Xml.Serialization;
    
    
    public partial class SDMSSoapService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <summary>
        /// Passes a null userState, so the MoveFolderCompleted event args carry null as UserState
        /// and a handler cannot tell overlapping MoveFolder calls apart by state.
        /// </summary>
        public void MoveFolderAsync(string IDToken, string folderId, string currentParentId, string newParentId) {
            this.MoveFolderAsync(IDToken, folderId, currentParentId, newParentId, null);
        }
        
        /// <summary>
        /// Returns without waiting: InvokeAsync sends the four ids in parameter order and, when the
        /// reply or a failure arrives, posts MoveFolderOperationCompleted to the synchronization
        /// context captured at call time, so on a UI thread the handler runs on that thread.
        /// </summary>
        public void MoveFolderAsync(string IDToken, string folderId, string currentParentId, string newParentId, object userState) {
            // The delegate is created on the first Async call and stored, and every later
            // MoveFolderAsync call on this proxy reuses the same instance instead of allocating a
            // new one.
            if ((this.MoveFolderOperationCompleted == null)) {
                this.MoveFolderOperationCompleted = new System.Threading.SendOrPostCallback(this.OnMoveFolderOperationCompleted);
            }
            this.InvokeAsync("MoveFolder", new object[] {
                        IDToken,
                        folderId,
                        currentParentId,
                        newParentId}, this.MoveFolderOperationCompleted, userState);
        }
        
        /// <summary>
        /// Receives the InvokeCompletedEventArgs built by InvokeAsync; because MoveFolder yields no
        /// values, Results is dropped and only Error, Cancelled and UserState are passed on to
        /// subscribers.
        /// </summary>
        private void OnMoveFolderOperationCompleted(object arg) {
            // With no subscriber attached, the outcome, including any Error from the request, is
            // simply not reported; the check also keeps a null event from being invoked.
            if ((this.MoveFolderCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.MoveFolderCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// RPC-style binding: the SOAPAction is "#RenameFolder" and both the request and response
        /// wrappers live in the urn:SDMSSOAP namespace; BeginRenameFolder and RenameFolderAsync
        /// reuse this metadata because they invoke by the same name.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("#RenameFolder", RequestNamespace="urn:SDMSSOAP", ResponseNamespace="urn:SDMSSOAP")]
        public void RenameFolder(string IDToken, string folderId, string newName) {
            // The string passed to Invoke is matched against this class's SOAP-attributed methods
            // by name, so it has to equal the method name exactly. The call blocks until the reply
            // arrives, and a SOAP fault surfaces as a SoapException thrown from Invoke; the
            // returned array is ignored because there are no return or out values.
            this.Invoke("RenameFolder", new object[] {
                        IDToken,
                        folderId,
                        newName});
        }
        
        /// <summary>
        /// Starts the same request and returns at once; the IAsyncResult has to be passed to
        /// EndRenameFolder to finish the call and see any fault.
        /// </summary>
        public System.IAsyncResult BeginRenameFolder(string IDToken, string folderId, string newName, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("RenameFolder", new object[] {
                        IDToken,
                        folderId,
                        newName}, callback, asyncState);
        }
        
        /// <summary>
        /// Blocks if the request is still running; an exception raised by the request is rethrown
        /// here, not from BeginRenameFolder.
        /// </summary>
        public void EndRenameFolder(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        /// <summary>
        /// Convenience overload with a null userState; completion still arrives through
        /// RenameFolderCompleted.
        /// </summary>
        public void RenameFolderAsync(string IDToken, string folderId, string newName) {
            this.RenameFolderAsync(IDToken, folderId, newName, null);
        }
        
        /// <summary>
        /// Same pattern as MoveFolderAsync: the callback field is built once, and the outcome is
        /// reported through RenameFolderCompleted with no result values.
        /// </summary>
        public void RenameFolderAsync(string IDToken, string folderId, string newName, object userState) {
            if ((this.RenameFolderOperationCompleted == null)) {
                this.RenameFolderOperationCompleted = new System.Threading.SendOrPostCallback(this.OnRenameFolderOperationCompleted);
            }
            this.InvokeAsync("RenameFolder", new object[] {
                        IDToken,
                        folderId,
                        newName}, this.RenameFolderOperationCompleted, userState);
        }
        
        /// <summary>
        /// Subscribers only learn of success or failure through Error and Cancelled, since
        /// RenameFolder returns nothing.
        /// </summary>
        private void OnRenameFolderOperationCompleted(object arg) {
            if ((this.RenameFolderCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.RenameFolderCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// On the wire the return element is named folderArr, and the docArr out value arrives as
        /// the second part of the response.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("#GetFolderContents", RequestNamespace="urn:SDMSSOAP", ResponseNamespace="urn:SDMSSOAP")]
        [return: System.Xml.Serialization.SoapElementAttribute("folderArr")]
        public FOLDER[] GetFolderContents(string IDToken, string folderId, int flags, out DOCUMENT[] docArr) {
            // The flags integer is sent unchanged; any meaning it carries is applied by the
            // service, and nothing in this method inspects it.
            object[] results = this.Invoke("GetFolderContents", new object[] {
                        IDToken,
                        folderId,
                        flags});
            // Results holds the return value first and the out value second, so for a reply with 3
            // folders and 5 documents results[0] is a FOLDER[3] and results[1] a DOCUMENT[5]; a
            // null slot casts to a null array without error.
            docArr = ((DOCUMENT[])(results[1]));
            return ((FOLDER[])(results[0]));
        }
        
        /// <summary>
        /// Only the three inputs go into the request; docArr is absent because it is filled from
        /// the reply in EndGetFolderContents.
        /// </summary>
        public System.IAsyncResult BeginGetFolderContents(string IDToken, string folderId, int flags, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetFolderContents", new object[] {
                        IDToken,
                        folderId,
                        flags}, callback, asyncState);
        }
        
        /// <summary>
        /// Unpacks the same two-slot array as the blocking method, so both paths give the same
        /// folder and document arrays for the same reply.
        /// </summary>
        public FOLDER[] EndGetFolderContents(System.IAsyncResult asyncResult, out DOCUMENT[] docArr) {
            object[] results = this.EndInvoke(asyncResult);
            docArr = ((DOCUMENT[])(results[1]));
            return ((FOLDER[])(results[0]));
        }
        
        /// <summary>
        /// Null-userState overload; results reach GetFolderContentsCompleted.
        /// </summary>
        public void GetFolderContentsAsync(string IDToken, string folderId, int flags) {
            this.GetFolderContentsAsync(IDToken, folderId, flags, null);
        }
        
        /// <summary>
        /// The shared callback field is built once and reused; the reply is unpacked later in
        /// OnGetFolderContentsOperationCompleted, not here.
        /// </summary>
        public void GetFolderContentsAsync(string IDToken, string folderId, int flags, object userState) {
            if ((this.GetFolderContentsOperationCompleted == null)) {
                this.GetFolderContentsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetFolderContentsOperationCompleted);
            }
            this.InvokeAsync("GetFolderContents", new object[] {
                        IDToken,
                        folderId,
                        flags}, this.GetFolderContentsOperationCompleted, userState);
        }
        
        /// <summary>
        /// Unlike the void operations, the raw Results array is handed to
        /// GetFolderContentsCompletedEventArgs, so the folder and document arrays both reach
        /// subscribers through the event.
        /// </summary>
        private void OnGetFolderContentsOperationCompleted(object arg) {
            if ((this.GetFolderContentsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetFolderContentsCompleted(this, new GetFolderContentsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Returns two doubles: the element named dtLastFolderMod at index 0 and dtLastDocMod at
        /// index 1.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("#GetTimeLastChange", RequestNamespace="urn:SDMSSOAP", ResponseNamespace="urn:SDMSSOAP")]
        [return: System.Xml.Serialization.SoapElementAttribute("dtLastFolderMod")]
        public double GetTimeLastChange(string IDToken, string[] arrayOfFolderParentIds, out double dtLastDocMod) {
            // All parent ids travel in one request, however many the array holds; a null or empty
            // array is sent as given.
            object[] results = this.Invoke("GetTimeLastChange", new object[] {
                        IDToken,
                        arrayOfFolderParentIds});
            // Unboxing to double needs a boxed double in the slot; a null slot would throw
            // NullReferenceException here rather than give zero.
            dtLastDocMod = ((double)(results[1]));
            return ((double)(results[0]));
        }
        
        /// <summary>
        /// Sends the same two inputs as the blocking call; the two doubles come back only through
        /// EndGetTimeLastChange.
        /// </summary>
        public System.IAsyncResult BeginGetTimeLastChange(string IDToken, string[] arrayOfFolderParentIds, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetTimeLastChange", new object[] {
                        IDToken,
                        arrayOfFolderParentIds}, callback, asyncState);
        }
        
        /// <summary>
        /// Same slot order as GetTimeLastChange: index 1 goes to dtLastDocMod and index 0 is
        /// returned as the folder time.
        /// </summary>
        public double EndGetTimeLastChange(System.IAsyncResult asyncResult, out double dtLastDocMod) {
            object[] results = this.EndInvoke(asyncResult);
            dtLastDocMod = ((double)(results[1]));
            return ((double)(results[0]));
        }
        
        /// <summary>
        /// Null-userState overload of GetTimeLastChangeAsync.
        /// </summary>
        public void GetTimeLastChangeAsync(string IDToken, string[] arrayOfFolderParentIds) {
            this.GetTimeLastChangeAsync(IDToken, arrayOfFolderParentIds, null);
        }
        
        /// <summary>
        /// The callback field is created on first use; the two doubles are unpacked by the event
        /// args class, not here.
        /// </summary>
        public void GetTimeLastChangeAsync(string IDToken, string[] arrayOfFolderParentIds, object userState) {
            if ((this.GetTimeLastChangeOperationCompleted == null)) {
                this.GetTimeLastChangeOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetTimeLastChangeOperationCompleted);
            }
            this.InvokeAsync("GetTimeLastChange", new object[] {
                        IDToken,
                        arrayOfFolderParentIds}, this.GetTimeLastChangeOperationCompleted, userState);
        }
        
        /// <summary>
        /// GetTimeLastChangeCompletedEventArgs receives the raw array, so the folder time sits at
        /// index 0 and the document time at index 1 there as well.
        /// </summary>
        private void OnGetTimeLastChangeOperationCompleted(object arg) {
            if ((this.GetTimeLastChangeCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetTimeLastChangeCompleted(this, new GetTimeLastChangeCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// The two cutoff parameters are doubles, the same type GetTimeLastChange returns, so
        /// values read there can be passed here without conversion; the return element is named
        /// foldersArray.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("#GetChangedContent", RequestNamespace="urn:SDMSSOAP", ResponseNamespace="urn:SDMSSOAP")]
        [return: System.Xml.Serialization.SoapElementAttribute("foldersArray")]
        public FOLDER[] GetChangedContent(string IDToken, int flags, double dtFolderModifiedOnOrAfter, double dtDocModifiedOnOrAfter, string[] arrayOfFolderParentIds, out DOCUMENT[] docArray) {
            // Five inputs go in this exact order; swapping the two double cutoffs would still
            // compile but send the folder cutoff as the document cutoff, since both are plain
            // doubles.
            object[] results = this.Invoke("GetChangedContent", new object[] {
                        IDToken,
                        flags,
                        dtFolderModifiedOnOrAfter,
                        dtDocModifiedOnOrAfter,
                        arrayOfFolderParentIds});
            // Documents come from index 1 and folders from index 0, matching the out-then-return
            // order used throughout this class.
            docArray = ((DOCUMENT[])(results[1]));
            return ((FOLDER[])(results[0]));
        }
        
        /// <summary>
        /// Begin variant carrying the same five inputs in the same order as the blocking call.
        /// </summary>
        public System.IAsyncResult BeginGetChangedContent(string IDToken, int flags, double dtFolderModifiedOnOrAfter, double dtDocModifiedOnOrAfter, string[] arrayOfFolderParentIds, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetChangedContent", new object[] {
                        IDToken,
                        flags,
                        dtFolderModifiedOnOrAfter,
                        dtDocModifiedOnOrAfter,
                        arrayOfFolderParentIds}, callback, asyncState);
        }
        
        /// <summary>
        /// Same unpacking as GetChangedContent: index 1 to docArray, index 0 returned.
        /// </summary>
        public FOLDER[] EndGetChangedContent(System.IAsyncResult asyncResult, out DOCUMENT[] docArray) {
            object[] results = this.EndInvoke(asyncResult);
            docArray = ((DOCUMENT[])(results[1]));
            return ((FOLDER[])(results[0]));
        }
        
        /// <summary>
        /// Null-userState overload; results reach GetChangedContentCompleted.
        /// </summary>
        public void GetChangedContentAsync(string IDToken, int flags, double dtFolderModifiedOnOrAfter, double dtDocModifiedOnOrAfter, string[] arrayOfFolderParentIds) {
            this.GetChangedContentAsync(IDToken, flags, dtFolderModifiedOnOrAfter, dtDocModifiedOnOrAfter, arrayOfFolderParentIds, null);
        }
        
        /// <summary>
        /// Keep the argument order here identical to the blocking method, because the serializer
        /// maps the array by position, not by name.
        /// </summary>
        public void GetChangedContentAsync(string IDToken, int flags, double dtFolderModifiedOnOrAfter, double dtDocModifiedOnOrAfter, string[] arrayOfFolderParentIds, object userState) {
            if ((this.GetChangedContentOperationCompleted == null)) {
                this.GetChangedContentOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetChangedContentOperationCompleted);
            }
            this.InvokeAsync("GetChangedContent", new object[] {
                        IDToken,
                        flags,
                        dtFolderModifiedOnOrAfter,
                        dtDocModifiedOnOrAfter,
                        arrayOfFolderParentIds}, this.GetChangedContentOperationCompleted, userState);
        }
        
        /// <summary>
        /// The raw Results array goes to GetChangedContentCompletedEventArgs, which receives
        /// folders at index 0 and documents at index 1.
        /// </summary>
        private void OnGetChangedContentOperationCompleted(object arg) {
            if ((this.GetChangedContentCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetChangedContentCompleted(this, new GetChangedContentCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Returns only a FOLDER array with no out values, so the reply is read from index 0 alone.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("#GetFolderParents", RequestNamespace="urn:SDMSSOAP", ResponseNamespace="urn:SDMSSOAP")]
        [return: System.Xml.Serialization.SoapElementAttribute("folderArr")]
        public FOLDER[] GetFolderParents(string IDToken, string folderId, int options, bool getAuntsAndUncles) {
            // The options integer and the getAuntsAndUncles flag are sent unchanged beside the
            // folder id; nothing here validates them.
            object[] results = this.Invoke("GetFolderParents", new object[] {
                        IDToken,
                        folderId,
                        options,
                        getAuntsAndUncles});
            return ((FOLDER[])(results[0]));
        }
        
        /// <summary>
        /// Begin variant with the same four inputs.
        /// </summary>
        public System.IAsyncResult BeginGetFolderParents(string IDToken, string folderId, int options, bool getAuntsAndUncles, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetFolderParents", new object[] {
                        IDToken,
                        folderId,
                        options,
                        getAuntsAndUncles}, callback, asyncState);
        }
        
        /// <summary>
        /// Reads index 0 only, as the blocking call does.
        /// </summary>
        public FOLDER[] EndGetFolderParents(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((FOLDER[])(results[0]));
        }
        
        /// <summary>
        /// Null-userState overload of GetFolderParentsAsync.
        /// </summary>
        public void GetFolderParentsAsync(string IDToken, string folderId, int options, bool getAuntsAndUncles) {
            this.GetFolderParentsAsync(IDToken, folderId, options, getAuntsAndUncles, null);
        }
        
        /// <summary>
        /// The callback field is created once and reused by later calls on this proxy.
        /// </summary>
        public void GetFolderParentsAsync(string IDToken, string folderId, int options, bool getAuntsAndUncles, object userState) {
            if ((this.GetFolderParentsOperationCompleted == null)) {
                this.GetFolderParentsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetFolderParentsOperationCompleted);
            }
            this.InvokeAsync("GetFolderParents", new object[] {
                        IDToken,
                        folderId,
                        options,
                        getAuntsAndUncles}, this.GetFolderParentsOperationCompleted, userState);
        }
        
        /// <summary>
        /// The folder array reaches subscribers through GetFolderParentsCompletedEventArgs, built
        /// from the raw Results array.
        /// </summary>
        private void OnGetFolderParentsOperationCompleted(object arg) {
            if ((this.GetFolderParentsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetFolderParentsCompleted(this, new GetFolderParentsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// The two enum arguments are written by SOAP encoding as their member names unless a
        /// SoapEnum attribute renames them, so renaming a member of ApprovalStrategy or ModifyMode
        /// changes what the server receives.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("#SetApprovalRules", RequestNamespace="urn:SDMSSOAP", ResponseNamespace="urn:SDMSSOAP")]
        public void SetApprovalRules(string IDToken, string folderId, ApprovalStrategy approvalStrategy, ModifyMode mode, string[] approverUsernames) {
            // The approver name array is sent as given; an empty or null array is not replaced
            // with anything.
            this.Invoke("SetApprovalRules", new object[] {
                        IDToken,
                        folderId,
                        approvalStrategy,
                        mode,
                        approverUsernames});
        }
        
        /// <summary>
        /// Begin variant; any fault from applying the rules surfaces in EndSetApprovalRules.
        /// </summary>
        public System.IAsyncResult BeginSetApprovalRules(string IDToken, string folderId, ApprovalStrategy approvalStrategy, ModifyMode mode, string[] approverUsernames, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("SetApprovalRules", new object[] {
                        IDToken,
                        folderId,
                        approvalStrategy,
                        mode,
                        approverUsernames}, callback, asyncState);
        }
        
        /// <summary>
        /// Void end call: it returns nothing but still has to be called to observe a failure.
        /// </summary>
        public void EndSetApprovalRules(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        /// <summary>
        /// Null-userState overload of SetApprovalRulesAsync.
        /// </summary>
        public void SetApprovalRulesAsync(string IDToken, string folderId, ApprovalStrategy approvalStrategy, ModifyMode mode, string[] approverUsernames) {
            this.SetApprovalRulesAsync(IDToken, folderId, approvalStrategy, mode, approverUsernames, null);
        }
        
        /// <summary>
        /// Completion is reported through SetApprovalRulesCompleted with no result values.
        /// </summary>
        public void SetApprovalRulesAsync(string IDToken, string folderId, ApprovalStrategy approvalStrategy, ModifyMode mode, string[] approverUsernames, object userState) {
            if ((this.SetApprovalRulesOperationCompleted == null)) {
                this.SetApprovalRulesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSetApprovalRulesOperationCompleted);
            }
            this.InvokeAsync("SetApprovalRules", new object[] {
                        IDToken,
                        folderId,
                        approvalStrategy,
                        mode,
                        approverUsernames}, this.SetApprovalRulesOperationCompleted, userState);
        }
        
        /// <summary>
        /// Only Error, Cancelled and UserState are forwarded, since the operation yields no values.
        /// </summary>
        private void OnSetApprovalRulesOperationCompleted(object arg) {
            if ((this.SetApprovalRulesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SetApprovalRulesCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Three-part reply: the strategy enum at index 0, inheritedFromFolder at index 1 and the
        /// approver names at index 2.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("#GetApprovalRules", RequestNamespace="urn:SDMSSOAP", ResponseNamespace="urn:SDMSSOAP")]
        [return: System.Xml.Serialization.SoapElementAttribute("approvalStrategy")]
        public ApprovalStrategy GetApprovalRules(string IDToken, string folderId, out string inheritedFromFolder, out string[] approversUsernames) {
            object[] results = this.Invoke("GetApprovalRules", new object[] {
                        IDToken,
                        folderId});
            // For a reply holding a strategy, one folder id and two names, inheritedFromFolder
            // gets the id and approversUsernames a two-element array; null string slots stay null,
            // while the enum cast at index 0 needs a value to unbox.
            inheritedFromFolder = ((string)(results[1]));
            approversUsernames = ((string[])(results[2]));
            return ((ApprovalStrategy)(results[0]));
        }
        
        /// <summary>
        /// Only the token and folder id are sent; both out values come back through
        /// EndGetApprovalRules.
        /// </summary>
        public System.IAsyncResult BeginGetApprovalRules(string IDToken, string folderId, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetApprovalRules", new object[] {
                        IDToken,
                        folderId}, callback, asyncState);
        }
        
        /// <summary>
        /// Same three-slot unpacking as GetApprovalRules.
        /// </summary>
        public ApprovalStrategy EndGetApprovalRules(System.IAsyncResult asyncResult, out string inheritedFromFolder, out string[] approversUsernames) {
            object[] results = this.EndInvoke(asyncResult);
            inheritedFromFolder = ((string)(results[1]));
            approversUsernames = ((string[])(results[2]));
            return ((ApprovalStrategy)(results[0]));
        }
        
        /// <summary>
        /// Null-userState overload of GetApprovalRulesAsync.
        /// </summary>
        public void GetApprovalRulesAsync(string IDToken, string folderId) {
            this.GetApprovalRulesAsync(IDToken, folderId, null);
        }
        
        /// <summary>
        /// The callback field is built on the first call; the three result slots are unpacked by
        /// the event args class.
        /// </summary>
        public void GetApprovalRulesAsync(string IDToken, string folderId, object userState) {
            if ((this.GetApprovalRulesOperationCompleted == null)) {
                this.GetApprovalRulesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetApprovalRulesOperationCompleted);
            }
            this.InvokeAsync("GetApprovalRules", new object[] {
                        IDToken,
                        folderId}, this.GetApprovalRulesOperationCompleted, userState);
        }
        
        /// <summary>
        /// GetApprovalRulesCompletedEventArgs receives the raw array in the same three-slot order.
        /// </summary>
        private void OnGetApprovalRulesOperationCompleted(object arg) {
            if ((this.GetApprovalRulesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetApprovalRulesCompleted(this, new GetApprovalRulesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Sends the folder id and profile name in that order; nothing comes back but a possible
        /// fault.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("#SetDefaultDocumentProfile", RequestNamespace="urn:SDMSSOAP", ResponseNamespace="urn:SDMSSOAP")]
        public void SetDefaultDocumentProfile(string IDToken, string folderId, string profileName) {
            this.Invoke("SetDefaultDocumentProfile", new object[] {
                        IDToken,
                        folderId,
                        profileName});
        }
        
        /// <summary>
        /// Begin variant with the same three inputs.
        /// </summary>
        public System.IAsyncResult BeginSetDefaultDocumentProfile(string IDToken, string folderId, string profileName, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("SetDefaultDocumentProfile", new object[] {
                        IDToken,
                        folderId,
                        profileName}, callback, asyncState);
        }
        
        /// <summary>
        /// Completes the call and rethrows any fault from the request.
        /// </summary>
        public void EndSetDefaultDocumentProfile(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        /// <summary>
        /// Null-userState overload of SetDefaultDocumentProfileAsync.
        /// </summary>
        public void SetDefaultDocumentProfileAsync(string IDToken, string folderId, string profileName) {
            this.SetDefaultDocumentProfileAsync(IDToken, folderId, profileName, null);
        }
        
        /// <summary>
        /// The callback field is created once; completion carries no values.
        /// </summary>
        public void SetDefaultDocumentProfileAsync(string IDToken, string folderId, string profileName, object userState) {
            if ((this.SetDefaultDocumentProfileOperationCompleted == null)) {
                this.SetDefaultDocumentProfileOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSetDefaultDocumentProfileOperationCompleted);
            }
            this.InvokeAsync("SetDefaultDocumentProfile", new object[] {
                        IDToken,
                        folderId,
                        profileName}, this.SetDefaultDocumentProfileOperationCompleted, userState);
        }
        
        /// <summary>
        /// Only the outcome fields reach subscribers, since the operation returns nothing.
        /// </summary>
        private void OnSetDefaultDocumentProfileOperationCompleted(object arg) {
            if ((this.SetDefaultDocumentProfileCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SetDefaultDocumentProfileCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// The element named inheritedFromFolderId is the return value at index 0, and the profile
        /// name is the out value at index 1, so the folder id, not the name, is what the method
        /// returns.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("#GetDefaultDocumentProfile", RequestNamespace="urn:SDMSSOAP", ResponseNamespace="urn:SDMSSOAP")]
        [return: System.Xml.Serialization.SoapElementAttribute("inheritedFromFolderId")]
        public string GetDefaultDocumentProfile(string IDToken, string folderId, out string profileName) {
            object[] results = this.Invoke("GetDefaultDocumentProfile", new object[] {
                        IDToken,
                        folderId});
            // Both slots are cast to string; a null slot gives null, with no error.
            profileName = ((string)(results[1]));
            return ((string)(results[0]));
        }
        
        /// <summary>
        /// Begin variant sending only the token and folder id.
        /// </summary>
        public System.IAsyncResult BeginGetDefaultDocumentProfile(string IDToken, string folderId, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetDefaultDocumentProfile", new object[] {
                        IDToken,
                        folderId}, callback, asyncState);
        }
        
        /// <summary>
        /// Same slot order as the blocking call: index 1 to profileName, index 0 returned.
        /// </summary>
        public string EndGetDefaultDocumentProfile(System.IAsyncResult asyncResult, out string profileName) {
            object[] results = this.EndInvoke(asyncResult);
            profileName = ((string)(results[1]));
            return ((string)(results[0]));
        }
        
        /// <summary>
        /// Null-userState overload of GetDefaultDocumentProfileAsync.
        /// </summary>
        public void GetDefaultDocumentProfileAsync(string IDToken, string folderId) {
            this.GetDefaultDocumentProfileAsync(IDToken, folderId, null);
        }
        
        /// <summary>
        /// The callback field is built on first use; both strings are later unpacked by the event
        /// args class.
        /// </summary>
        public void GetDefaultDocumentProfileAsync(string IDToken, string folderId, object userState) {
            if ((this.GetDefaultDocumentProfileOperationCompleted == null)) {
                this.GetDefaultDocumentProfileOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetDefaultDocumentProfileOperationCompleted);
            }
            this.InvokeAsync("GetDefaultDocumentProfile", new object[] {
                        IDToken,
                        folderId}, this.GetDefaultDocumentProfileOperationCompleted, userState);
        }
        
        /// <summary>
        /// GetDefaultDocumentProfileCompletedEventArgs receives the raw two-slot array.
        /// </summary>
        private void OnGetDefaultDocumentProfileOperationCompleted(object arg) {
            if ((this.GetDefaultDocumentProfileCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetDefaultDocumentProfileCompleted(this, new GetDefaultDocumentProfileCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// The largest request in this class: fourteen inputs, a DOCUMENT array named pDocArr on
        /// return, and a search id as the out value.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("#Search", RequestNamespace="urn:SDMSSOAP", ResponseNamespace="urn:SDMSSOAP")]
        [return: System.Xml.Serialization.SoapElementAttribute("pDocArr")]
        public DOCUMENT[] Search(string IDToken, string folderId, bool recursive, string[] searchStrings, SearchStringType[] searchStringTypes, string[] propNames, SearchCompareOperation[] propCompOps, string[] propCompVals, SearchRevision revisionsToSearch, string reserved1, string reserved2, int maxResultsTotal, int maxResultsToReturn, int options, out int searchId) {
            // The caller keeps searchStrings aligned with searchStringTypes, and propNames,
            // propCompOps and propCompVals aligned with one another; the proxy sends all five
            // arrays exactly as given, in this order, without comparing their lengths.
            object[] results = this.Invoke("Search", new object[] {
                        IDToken,
                        folderId,
                        recursive,
                        searchStrings,
                        searchStringTypes,
                        propNames,
                        propCompOps,
                        propCompVals,
                        revisionsToSearch,
                        reserved1,
                        reserved2,
                        maxResultsTotal,
                        maxResultsToReturn,
                        options});
            // The search id comes back at index 1 beside the documents at index 0; it is an int,
            // the same type GetSearchResults takes as its searchId.
            searchId = ((int)(results[1]));
            return ((DOCUMENT[])(results[0]));
        }
        
        /// <summary>
        /// Begin variant; its fourteen inputs must stay in the same positions as in Search, because
        /// they are mapped by position.
        /// </summary>
        public System.IAsyncResult BeginSearch(string IDToken, string folderId, bool recursive, string[] searchStrings, SearchStringType[] searchStringTypes, string[] propNames, SearchCompareOperation[] propCompOps, string[] propCompVals, SearchRevision revisionsToSearch, string reserved1, string reserved2, int maxResultsTotal, int maxResultsToReturn, int options, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("Search", new object[] {
                        IDToken,
                        folderId,
                        recursive,
                        searchStrings,
                        searchStringTypes,
                        propNames,
                        propCompOps,
                        propCompVals,
                        revisionsToSearch,
                        reserved1,
                        reserved2,
                        maxResultsTotal,
                        maxResultsToReturn,
                        options}, callback, asyncState);
        }
        
        /// <summary>
        /// Same unpacking as Search: index 1 to searchId, index 0 returned.
        /// </summary>
        public DOCUMENT[] EndSearch(System.IAsyncResult asyncResult, out int searchId) {
            object[] results = this.EndInvoke(asyncResult);
            searchId = ((int)(results[1]));
            return ((DOCUMENT[])(results[0]));
        }
        
        /// <summary>
        /// Null-userState overload; it forwards all fourteen inputs unchanged.
        /// </summary>
        public void SearchAsync(string IDToken, string folderId, bool recursive, string[] searchStrings, SearchStringType[] searchStringTypes, string[] propNames, SearchCompareOperation[] propCompOps, string[] propCompVals, SearchRevision revisionsToSearch, string reserved1, string reserved2, int maxResultsTotal, int maxResultsToReturn, int options) {
            this.SearchAsync(IDToken, folderId, recursive, searchStrings, searchStringTypes, propNames, propCompOps, propCompVals, revisionsToSearch, reserved1, reserved2, maxResultsTotal, maxResultsToReturn, options, null);
        }
        
        /// <summary>
        /// The callback field is created once; the search id and documents are unpacked later by
        /// SearchCompletedEventArgs.
        /// </summary>
        public void SearchAsync(string IDToken, string folderId, bool recursive, string[] searchStrings, SearchStringType[] searchStringTypes, string[] propNames, SearchCompareOperation[] propCompOps, string[] propCompVals, SearchRevision revisionsToSearch, string reserved1, string reserved2, int maxResultsTotal, int maxResultsToReturn, int options, object userState) {
            if ((this.SearchOperationCompleted == null)) {
                this.SearchOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSearchOperationCompleted);
            }
            this.InvokeAsync("Search", new object[] {
                        IDToken,
                        folderId,
                        recursive,
                        searchStrings,
                        searchStringTypes,
                        propNames,
                        propCompOps,
                        propCompVals,
                        revisionsToSearch,
                        reserved1,
                        reserved2,
                        maxResultsTotal,
                        maxResultsToReturn,
                        options}, this.SearchOperationCompleted, userState);
        }
        
        /// <summary>
        /// SearchCompletedEventArgs receives the raw Results array, documents at index 0 and search
        /// id at index 1.
        /// </summary>
        private void OnSearchOperationCompleted(object arg) {
            if ((this.SearchCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SearchCompleted(this, new SearchCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// The bool at index 0 is named moreExist on the wire, and the documents come back as the
        /// out value at index 1.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("#GetSearchResults", RequestNamespace="urn:SDMSSOAP", ResponseNamespace="urn:SDMSSOAP")]
        [return: System.Xml.Serialization.SoapElementAttribute("moreExist")]
        public bool GetSearchResults(string IDToken, int searchId, int options, int maxResultsToReturn, out DOCUMENT[] pDocArr) {
            // Sends the search id with options and a per-call limit; the limit is passed through,
            // and nothing here trims the returned array to it.
            object[] results = this.Invoke("GetSearchResults", new object[] {
                        IDToken,
                        searchId,
                        options,
                        maxResultsToReturn});
            // Documents are read from index 1 before the flag at index 0 is returned; a null
            // document slot gives a null array.
            pDocArr = ((DOCUMENT[])(results[1]));
            return ((bool)(results[0]));
        }
        
        /// <summary>
        /// Begin variant with the same four inputs.
        /// </summary>
        public System.IAsyncResult BeginGetSearchResults(string IDToken, int searchId, int options, int maxResultsToReturn, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetSearchResults", new object[] {
                        IDToken,
                        searchId,
                        options,
                        maxResultsToReturn}, callback, asyncState);
        }
        
        /// <summary>
        /// Same unpacking as GetSearchResults.
        /// </summary>
        public bool EndGetSearchResults(System.IAsyncResult asyncResult, out DOCUMENT[] pDocArr) {
            object[] results = this.EndInvoke(asyncResult);
            pDocArr = ((DOCUMENT[])(results[1]));
            return ((bool)(results[0]));
        }
        
        /// <summary>
        /// Null-userState overload of GetSearchResultsAsync.
        /// </summary>
        public void GetSearchResultsAsync(string IDToken, int searchId, int options, int maxResultsToReturn) {
            this.GetSearchResultsAsync(IDToken, searchId, options, maxResultsToReturn, null);
        }
        
        /// <summary>
        /// The callback field is built on the first call and reused.
        /// </summary>
        public void GetSearchResultsAsync(string IDToken, int searchId, int options, int maxResultsToReturn, object userState) {
            if ((this.GetSearchResultsOperationCompleted == null)) {
                this.GetSearchResultsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetSearchResultsOperationCompleted);
            }
            this.InvokeAsync("GetSearchResults", new object[] {
                        IDToken,
                        searchId,
                        options,
                        maxResultsToReturn}, this.GetSearchResultsOperationCompleted, userState);
        }
        
        /// <summary>
        /// GetSearchResultsCompletedEventArgs receives the flag at index 0 and the documents at
        /// index 1.
        /// </summary>
        private void OnGetSearchResultsOperationCompleted(object arg) {
            if ((this.GetSearchResultsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetSearchResultsCompleted(this, new GetSearchResultsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// All document ids travel in one request together with the current and new parent ids, in
        /// that order.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("#MoveDocuments", RequestNamespace="urn:SDMSSOAP", ResponseNamespace="urn:SDMSSOAP")]
        public void MoveDocuments(string IDToken, string[] docIds, string currentParentId, string newParentId) {
            this.Invoke("MoveDocuments", new object[] {
                        IDToken,
                        docIds,
                        currentParentId,
                        newParentId});
        }
        
        /// <summary>
        /// Begin variant; any fault from the move surfaces in EndMoveDocuments.
        /// </summary>
        public System.IAsyncResult BeginMoveDocuments(string IDToken, string[] docIds, string currentParentId, string newParentId, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("MoveDocuments", new object[] {
                        IDToken,
                        docIds,
                        currentParentId,
                        newParentId}, callback, asyncState);
        }
        
        /// <summary>
        /// Completes the call and rethrows any fault from the request.
        /// </summary>
        public void EndMoveDocuments(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        /// <summary>
        /// Null-userState overload of MoveDocumentsAsync.
        /// </summary>
        public void MoveDocumentsAsync(string IDToken, string[] docIds, string currentParentId, string newParentId) {
            this.MoveDocumentsAsync(IDToken, docIds, currentParentId, newParentId, null);
        }
        
        /// <summary>
        /// Completion is reported through MoveDocumentsCompleted with no values.
        /// </summary>
        public void MoveDocumentsAsync(string IDToken, string[] docIds, string currentParentId, string newParentId, object userState) {
            if ((this.MoveDocumentsOperationCompleted == null)) {
                this.MoveDocumentsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnMoveDocumentsOperationCompleted);
            }
            this.InvokeAsync("MoveDocuments", new object[] {
                        IDToken,
                        docIds,
                        currentParentId,
                        newParentId}, this.MoveDocumentsOperationCompleted, userState);
        }
        
        /// <summary>
        /// Only Error, Cancelled and UserState are forwarded.
        /// </summary>
        private void OnMoveDocumentsOperationCompleted(object arg) {
            if ((this.MoveDocumentsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.MoveDocumentsCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// The first input is idIn rather than IDToken, and inBlob is serialized as base64Binary
        /// because of its parameter attribute; the string result is the element named "return".
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("#PutDocumentBytes", RequestNamespace="urn:SDMSSOAP", ResponseNamespace="urn:SDMSSOAP")]
        [return: System.Xml.Serialization.SoapElementAttribute("return")]
        public string PutDocumentBytes(string idIn, bool firstCall, long startOffset, [System.Xml.Serialization.SoapElementAttribute(DataType="base64Binary")] byte[] inBlob) {
            // Base64 enlarges the payload by four thirds, so a 3000-byte inBlob travels as 4000
            // characters; startOffset is a long, so offsets beyond the int range fit in the
            // request.
            object[] results = this.Invoke("PutDocumentBytes", new object[] {
                        idIn,
                        firstCall,
                        startOffset,
                        inBlob});
            return ((string)(results[0]));
        }

        /// <summary>
        /// This overload's inBlob has no attribute of its own, yet it is still sent as base64Binary
        /// because BeginInvoke resolves the PutDocumentBytes metadata by name.
        /// </summary>
        public System.IAsyncResult BeginPutDocumentBytes(string idIn, bool firstCall, long startOffset, byte[] inBlob, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("PutDocumentBytes", new object[] {
                        idIn,
                        firstCall,
                        startOffset,
                        inBlob}, callback, asyncState);
        }
        
        /// <summary>
        /// Returns the string at index 0, as the blocking call does.
        /// </summary>
        public string EndPutDocumentBytes(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((string)(results[0]));
        }
        
        /// <summary>
        /// Null-userState overload of PutDocumentBytesAsync.
        /// </summary>
        public void PutDocumentBytesAsync(string idIn, bool firstCall, long startOffset, byte[] inBlob) {
            this.PutDocumentBytesAsync(idIn, firstCall, startOffset, inBlob, null);
        }
        
        /// <summary>
        /// Uses the same by-name metadata as the Begin variant, so the blob is encoded the same
        /// way.
        /// </summary>
        public void PutDocumentBytesAsync(string idIn, bool firstCall, long startOffset, byte[] inBlob, object userState) {
            if ((this.PutDocumentBytesOperationCompleted == null)) {
                this.PutDocumentBytesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnPutDocumentBytesOperationCompleted);
            }
            this.InvokeAsync("PutDocumentBytes", new object[] {
                        idIn,
                        firstCall,
                        startOffset,
                        inBlob}, this.PutDocumentBytesOperationCompleted, userState);
        }
        
        /// <summary>
        /// PutDocumentBytesCompletedEventArgs receives the raw array with the returned string at
        /// index 0.
        /// </summary>
        private void OnPutDocumentBytesOperationCompleted(object arg) {
            if ((this.PutDocumentBytesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.PutDocumentBytesCompleted(this, new PutDocumentBytesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// The return element is named "return" and decoded from base64Binary into a byte array.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("#GetDocumentBytes", RequestNamespace="urn:SDMSSOAP", ResponseNamespace="urn:SDMSSOAP")]
        [return: System.Xml.Serialization.SoapElementAttribute("return", DataType="base64Binary")]
        public byte[] GetDocumentBytes(string IDToken, string docId, int revision, string renditionId, long startOffset, int nbToRead) {
            // startOffset is a long and nbToRead an int; both go out unchanged, and the length of
            // the returned array is not compared with nbToRead, so a caller reading in pieces
            // should advance startOffset by the returned length.
            object[] results = this.Invoke("GetDocumentBytes", new object[] {
                        IDToken,
                        docId,
                        revision,
                        renditionId,
                        startOffset,
                        nbToRead});
            return ((byte[])(results[0]));
        }
        
        /// <summary>
        /// Begin variant with the same six inputs in the same order.
        /// </summary>
        public System.IAsyncResult BeginGetDocumentBytes(string IDToken, string docId, int revision, string renditionId, long startOffset, int nbToRead, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetDocumentBytes", new object[] {
                        IDToken,
                        docId,
                        revision,
                        renditionId,
                        startOffset,
                        nbToRead}, callback, asyncState);
        }
        
        /// <summary>
        /// Returns the decoded bytes at index 0; a null slot gives a null array.
        /// </summary>
        public byte[] EndGetDocumentBytes(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((byte[])(results[0]));
        }
    }
}
