/*
 * Client-side wrappers that send RPC-style SOAP calls in the urn:SDMSSOAP namespace for groups,
 * group membership, permissions, inheritance flags and folders. Most operations come in three
 * forms: a blocking call through Invoke, a Begin/End pair through BeginInvoke and EndInvoke, and
 * an event-based XxxAsync call through InvokeAsync. The event-based form shares one per-operation
 * SendOrPostCallback field, created on first use, that unpacks InvokeCompletedEventArgs and raises
 * the matching Completed event. Every form packs its arguments into an object array in parameter
 * order and reads replies from the result array: the return value at index 0, then out parameters
 * in declaration order.
 */
namespace ALREREN.SDMS.ClientLib {
    using System;
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    using System.ComponentModel;

    public partial class SDMSSoapService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <remarks/>
        public System.IAsyncResult BeginGetGroups(string IDToken, System.AsyncCallback callback, object asyncState) {
            // Starts the request without blocking and returns the IAsyncResult token that
            // EndGetGroups needs. The callback runs when the reply arrives, and asyncState comes
            // back through the token's AsyncState property.
            return this.BeginInvoke("GetGroups", new object[] {
                        IDToken}, callback, asyncState);
        }
        
        /// <remarks/>
        public string[] EndGetGroups(System.IAsyncResult asyncResult, out string[] groupNames, out string[] groupDescs) {
            // EndInvoke waits if the call is still running. It rethrows any failure from the call,
            // such as a SoapException for a SOAP fault reply, so the casts below run only when a
            // reply was received.
            object[] results = this.EndInvoke(asyncResult);
            // Out values follow the return value in the result array. Index 1 feeds groupNames and
            // index 2 feeds groupDescs, in the order the out parameters are declared. Reordering
            // them would put the wrong arrays in the wrong slots.
            groupNames = ((string[])(results[1]));
            groupDescs = ((string[])(results[2]));
            // Index 0 holds the operation's own return value. The explicit cast throws
            // InvalidCastException if the deserialized element is not a string array.
            return ((string[])(results[0]));
        }
        
        /// <remarks/>
        public void GetGroupsAsync(string IDToken) {
            // Convenience overload that passes a null userState. The call can still complete and
            // raise the event, but the caller then cannot tell overlapping GetGroups calls apart
            // by their state.
            this.GetGroupsAsync(IDToken, null);
        }
        
        /// <remarks/>
        public void GetGroupsAsync(string IDToken, object userState) {
            // The completion delegate is built lazily on the first event-based call and then
            // reused for every later GetGroups call on this instance. It points back at
            // OnGetGroupsOperationCompleted.
            if ((this.GetGroupsOperationCompleted == null)) {
                this.GetGroupsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetGroupsOperationCompleted);
            }
            // InvokeAsync returns at once. When the reply or an error arrives, it posts the
            // delegate through the synchronization context captured at call time, so handlers on a
            // UI thread run on that thread.
            this.InvokeAsync("GetGroups", new object[] {
                        IDToken}, this.GetGroupsOperationCompleted, userState);
        }
        
        /// <summary>
        /// Receives the framework's completion object as a plain object and turns it into the
        /// public GetGroupsCompleted event.
        /// </summary>
        private void OnGetGroupsOperationCompleted(object arg) {
            // With no subscribers the outcome is dropped, including any error. An exception from a
            // failed call is never rethrown here.
            if ((this.GetGroupsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Hands the raw Results array to the typed event args together with Error,
                // Cancelled and UserState. Subscribers should check Error and Cancelled before
                // trusting the results.
                this.GetGroupsCompleted(this, new GetGroupsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("#AddGroup", RequestNamespace="urn:SDMSSOAP", ResponseNamespace="urn:SDMSSOAP")]
        public void AddGroup(string AdminIDToken, string groupName, bool integrated, string description, string reasonComment) {
            // Blocking call. The server's reply is read and discarded, and an error reply surfaces
            // as an exception. The five values must stay in this exact order because RPC encoding
            // maps them to the SOAP parameters by position, with integrated serialized as a SOAP
            // boolean.
            this.Invoke("AddGroup", new object[] {
                        AdminIDToken,
                        groupName,
                        integrated,
                        description,
                        reasonComment});
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginAddGroup(string AdminIDToken, string groupName, bool integrated, string description, string reasonComment, System.AsyncCallback callback, object asyncState) {
            // Same argument array as the blocking AddGroup, so both forms send an identical
            // request. The returned token must later go to EndAddGroup so that errors are
            // observed.
            return this.BeginInvoke("AddGroup", new object[] {
                        AdminIDToken,
                        groupName,
                        integrated,
                        description,
                        reasonComment}, callback, asyncState);
        }
        
        /// <remarks/>
        public void EndAddGroup(System.IAsyncResult asyncResult) {
            // The returned array is ignored because AddGroup has no return value or out
            // parameters. The call still matters: it waits for completion and rethrows any failure
            // from the server or transport.
            this.EndInvoke(asyncResult);
        }
        
        /// <remarks/>
        public void AddGroupAsync(string AdminIDToken, string groupName, bool integrated, string description, string reasonComment) {
            // Delegates with a null userState, so completion handlers see UserState as null.
            this.AddGroupAsync(AdminIDToken, groupName, integrated, description, reasonComment, null);
        }
        
        /// <remarks/>
        public void AddGroupAsync(string AdminIDToken, string groupName, bool integrated, string description, string reasonComment, object userState) {
            // Lazily creates the shared completion delegate on the first event-based AddGroup call
            // and keeps it for the life of this proxy instance.
            if ((this.AddGroupOperationCompleted == null)) {
                this.AddGroupOperationCompleted = new System.Threading.SendOrPostCallback(this.OnAddGroupOperationCompleted);
            }
            // Queues the request and returns immediately. The userState given here comes back
            // unchanged in the completion args and can be passed to CancelAsync to cancel this
            // particular call.
            this.InvokeAsync("AddGroup", new object[] {
                        AdminIDToken,
                        groupName,
                        integrated,
                        description,
                        reasonComment}, this.AddGroupOperationCompleted, userState);
        }
        
        /// <summary>
        /// Runs when the AddGroup reply, error or cancellation is posted back through the captured
        /// context.
        /// </summary>
        private void OnAddGroupOperationCompleted(object arg) {
            // The null check guards against raising an event with no handlers. Without
            // subscribers, a failed AddGroup goes unnoticed.
            if ((this.AddGroupCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // AddGroup returns nothing, so a plain AsyncCompletedEventArgs carrying only
                // Error, Cancelled and UserState is enough, and the Results array is not
                // forwarded.
                this.AddGroupCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("#DeleteGroup", RequestNamespace="urn:SDMSSOAP", ResponseNamespace="urn:SDMSSOAP")]
        public void DeleteGroup(string AdminIDToken, string groupName, bool bDeleteMembers, string reasonComment) {
            // Blocking delete. bDeleteMembers and reasonComment go out exactly as given. Any
            // server-side effect of the flag is decided by the service, and this code only
            // serializes it as a boolean.
            this.Invoke("DeleteGroup", new object[] {
                        AdminIDToken,
                        groupName,
                        bDeleteMembers,
                        reasonComment});
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginDeleteGroup(string AdminIDToken, string groupName, bool bDeleteMembers, string reasonComment, System.AsyncCallback callback, object asyncState) {
            // Starts DeleteGroup without blocking. The IAsyncResult must be passed to
            // EndDeleteGroup to learn whether the delete succeeded.
            return this.BeginInvoke("DeleteGroup", new object[] {
                        AdminIDToken,
                        groupName,
                        bDeleteMembers,
                        reasonComment}, callback, asyncState);
        }
        
        /// <remarks/>
        public void EndDeleteGroup(System.IAsyncResult asyncResult) {
            // No results to read. EndInvoke is called for its wait and for rethrowing a failed
            // call.
            this.EndInvoke(asyncResult);
        }
        
        /// <remarks/>
        public void DeleteGroupAsync(string AdminIDToken, string groupName, bool bDeleteMembers, string reasonComment) {
            // Null userState overload that forwards all four arguments unchanged.
            this.DeleteGroupAsync(AdminIDToken, groupName, bDeleteMembers, reasonComment, null);
        }
        
        /// <remarks/>
        public void DeleteGroupAsync(string AdminIDToken, string groupName, bool bDeleteMembers, string reasonComment, object userState) {
            // One delegate per proxy instance serves every event-based DeleteGroup call, created
            // only when the field is still null.
            if ((this.DeleteGroupOperationCompleted == null)) {
                this.DeleteGroupOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDeleteGroupOperationCompleted);
            }
            // The four arguments keep the same positions as in the blocking form, so all three
            // ways of calling send the same SOAP body.
            this.InvokeAsync("DeleteGroup", new object[] {
                        AdminIDToken,
                        groupName,
                        bDeleteMembers,
                        reasonComment}, this.DeleteGroupOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises DeleteGroupCompleted once the posted completion arrives.
        /// </summary>
        private void OnDeleteGroupOperationCompleted(object arg) {
            if ((this.DeleteGroupCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Only status is forwarded, because the operation has no output values.
                this.DeleteGroupCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("#GetGroupMembers", RequestNamespace="urn:SDMSSOAP", ResponseNamespace="urn:SDMSSOAP")]
        [return: System.Xml.Serialization.SoapElementAttribute("usernames")]
        public string[] GetGroupMembers(string IDToken, string groupName) {
            // Two arguments, token then group name. The reply element for the return value is
            // named usernames by the attribute above, and the serializer uses that name to find
            // it.
            object[] results = this.Invoke("GetGroupMembers", new object[] {
                        IDToken,
                        groupName});
            // The member list is index 0. If the service returns no element, the cast of a null
            // entry yields null rather than an empty array, so callers should handle null.
            return ((string[])(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetGroupMembers(string IDToken, string groupName, System.AsyncCallback callback, object asyncState) {
            // Non-blocking start. Pair the token with EndGetGroupMembers to read the member names.
            return this.BeginInvoke("GetGroupMembers", new object[] {
                        IDToken,
                        groupName}, callback, asyncState);
        }
        
        /// <remarks/>
        public string[] EndGetGroupMembers(System.IAsyncResult asyncResult) {
            // Waits if needed, rethrows failures, and then reads the single result the operation
            // returns.
            object[] results = this.EndInvoke(asyncResult);
            // The only slot in the result array, since GetGroupMembers has no out parameters.
            return ((string[])(results[0]));
        }
        
        /// <remarks/>
        public void GetGroupMembersAsync(string IDToken, string groupName) {
            // Forwards with a null userState.
            this.GetGroupMembersAsync(IDToken, groupName, null);
        }
        
        /// <remarks/>
        public void GetGroupMembersAsync(string IDToken, string groupName, object userState) {
            // First event-based call on this instance creates the completion delegate. Later calls
            // reuse it.
            if ((this.GetGroupMembersOperationCompleted == null)) {
                this.GetGroupMembersOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetGroupMembersOperationCompleted);
            }
            // Returns at once. Completion later flows through OnGetGroupMembersOperationCompleted
            // on the captured context.
            this.InvokeAsync("GetGroupMembers", new object[] {
                        IDToken,
                        groupName}, this.GetGroupMembersOperationCompleted, userState);
        }
        
        /// <summary>
        /// Converts the framework completion into the GetGroupMembersCompleted event.
        /// </summary>
        private void OnGetGroupMembersOperationCompleted(object arg) {
            if ((this.GetGroupMembersCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The Results array is passed whole so the typed args can expose index 0 as the
                // member names.
                this.GetGroupMembersCompleted(this, new GetGroupMembersCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("#ModifyGroupMembers", RequestNamespace="urn:SDMSSOAP", ResponseNamespace="urn:SDMSSOAP")]
        public void ModifyGroupMembers(string IDToken, string[] groupNames, string[] userNames, ModifyMode mode, string reasonComment) {
            // Sends both arrays in full along with the ModifyMode value, which the SOAP serializer
            // writes as its enum name. How the mode combines groups and users is decided by the
            // server, and no filtering or validation happens here.
            this.Invoke("ModifyGroupMembers", new object[] {
                        IDToken,
                        groupNames,
                        userNames,
                        mode,
                        reasonComment});
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginModifyGroupMembers(string IDToken, string[] groupNames, string[] userNames, ModifyMode mode, string reasonComment, System.AsyncCallback callback, object asyncState) {
            // Same five-element argument array as the blocking call, followed by the APM callback
            // and state.
            return this.BeginInvoke("ModifyGroupMembers", new object[] {
                        IDToken,
                        groupNames,
                        userNames,
                        mode,
                        reasonComment}, callback, asyncState);
        }
        
        /// <remarks/>
        public void EndModifyGroupMembers(System.IAsyncResult asyncResult) {
            // Observes completion and any error. There is no data to return.
            this.EndInvoke(asyncResult);
        }
        
        /// <remarks/>
        public void ModifyGroupMembersAsync(string IDToken, string[] groupNames, string[] userNames, ModifyMode mode, string reasonComment) {
            // Adds a null userState and calls the full overload.
            this.ModifyGroupMembersAsync(IDToken, groupNames, userNames, mode, reasonComment, null);
        }
        
        /// <remarks/>
        public void ModifyGroupMembersAsync(string IDToken, string[] groupNames, string[] userNames, ModifyMode mode, string reasonComment, object userState) {
            // Lazy, once-per-instance creation of the completion delegate for ModifyGroupMembers.
            if ((this.ModifyGroupMembersOperationCompleted == null)) {
                this.ModifyGroupMembersOperationCompleted = new System.Threading.SendOrPostCallback(this.OnModifyGroupMembersOperationCompleted);
            }
            // Array arguments are handed to the serializer by reference. Changing them before
            // serialization finishes could change what is sent.
            this.InvokeAsync("ModifyGroupMembers", new object[] {
                        IDToken,
                        groupNames,
                        userNames,
                        mode,
                        reasonComment}, this.ModifyGroupMembersOperationCompleted, userState);
        }
        
        /// <summary>
        /// Bridges the posted completion to the public event.
        /// </summary>
        private void OnModifyGroupMembersOperationCompleted(object arg) {
            if ((this.ModifyGroupMembersCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Status-only args, because ModifyGroupMembers declares no return value.
                this.ModifyGroupMembersCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("#RenameGroup", RequestNamespace="urn:SDMSSOAP", ResponseNamespace="urn:SDMSSOAP")]
        public void RenameGroup(string IDToken, string oldName, string newName) {
            // Three positional arguments: token, old name, new name. Swapping the two names here
            // would rename in the opposite direction, because RPC binding is by position.
            this.Invoke("RenameGroup", new object[] {
                        IDToken,
                        oldName,
                        newName});
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginRenameGroup(string IDToken, string oldName, string newName, System.AsyncCallback callback, object asyncState) {
            // Asynchronous start of the rename. The result token goes to EndRenameGroup.
            return this.BeginInvoke("RenameGroup", new object[] {
                        IDToken,
                        oldName,
                        newName}, callback, asyncState);
        }
        
        /// <remarks/>
        public void EndRenameGroup(System.IAsyncResult asyncResult) {
            // Rethrows any server error from the rename. Otherwise it returns nothing.
            this.EndInvoke(asyncResult);
        }
        
        /// <remarks/>
        public void RenameGroupAsync(string IDToken, string oldName, string newName) {
            // Null userState overload.
            this.RenameGroupAsync(IDToken, oldName, newName, null);
        }
        
        /// <remarks/>
        public void RenameGroupAsync(string IDToken, string oldName, string newName, object userState) {
            // The completion delegate is built once on first use and shared by later rename calls.
            if ((this.RenameGroupOperationCompleted == null)) {
                this.RenameGroupOperationCompleted = new System.Threading.SendOrPostCallback(this.OnRenameGroupOperationCompleted);
            }
            // Non-blocking send with the same argument order as the synchronous form.
            this.InvokeAsync("RenameGroup", new object[] {
                        IDToken,
                        oldName,
                        newName}, this.RenameGroupOperationCompleted, userState);
        }
        
        /// <summary>
        /// Handles the posted completion for RenameGroup.
        /// </summary>
        private void OnRenameGroupOperationCompleted(object arg) {
            if ((this.RenameGroupCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Forwards only error, cancel flag and user state.
                this.RenameGroupCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("#SetGroupDescription", RequestNamespace="urn:SDMSSOAP", ResponseNamespace="urn:SDMSSOAP")]
        public void SetGroupDescription(string IDToken, string groupName, string groupDesc) {
            // Sends the new description for the named group. Nothing is returned, and an error
            // reply becomes an exception.
            this.Invoke("SetGroupDescription", new object[] {
                        IDToken,
                        groupName,
                        groupDesc});
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginSetGroupDescription(string IDToken, string groupName, string groupDesc, System.AsyncCallback callback, object asyncState) {
            // Starts SetGroupDescription without waiting for the reply.
            return this.BeginInvoke("SetGroupDescription", new object[] {
                        IDToken,
                        groupName,
                        groupDesc}, callback, asyncState);
        }
        
        /// <remarks/>
        public void EndSetGroupDescription(System.IAsyncResult asyncResult) {
            // Completes the call and surfaces any failure.
            this.EndInvoke(asyncResult);
        }
        
        /// <remarks/>
        public void SetGroupDescriptionAsync(string IDToken, string groupName, string groupDesc) {
            // Passes a null userState.
            this.SetGroupDescriptionAsync(IDToken, groupName, groupDesc, null);
        }
        
        /// <remarks/>
        public void SetGroupDescriptionAsync(string IDToken, string groupName, string groupDesc, object userState) {
            // Lazily initialises the shared completion delegate.
            if ((this.SetGroupDescriptionOperationCompleted == null)) {
                this.SetGroupDescriptionOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSetGroupDescriptionOperationCompleted);
            }
            // Queues the request. The reply is reported later through
            // SetGroupDescriptionCompleted.
            this.InvokeAsync("SetGroupDescription", new object[] {
                        IDToken,
                        groupName,
                        groupDesc}, this.SetGroupDescriptionOperationCompleted, userState);
        }
        
        /// <summary>
        /// Converts the completion object into the public event.
        /// </summary>
        private void OnSetGroupDescriptionOperationCompleted(object arg) {
            if ((this.SetGroupDescriptionCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Status-only completion, since there is nothing to return.
                this.SetGroupDescriptionCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("#GetEntitiesWithPermissionSettings", RequestNamespace="urn:SDMSSOAP", ResponseNamespace="urn:SDMSSOAP")]
        [return: System.Xml.Serialization.SoapElementAttribute("userNames")]
        public string[] GetEntitiesWithPermissionSettings(string IDToken, string docOrFolderId, int permissionsFlags, out string[] groupNames) {
            // Sends token, document or folder id, and the integer flags value, which is serialized
            // as a plain int without interpretation here. The reply's return element is named
            // userNames by the attribute above.
            object[] results = this.Invoke("GetEntitiesWithPermissionSettings", new object[] {
                        IDToken,
                        docOrFolderId,
                        permissionsFlags});
            // Index 1 is the single out parameter, the group names list.
            groupNames = ((string[])(results[1]));
            // Index 0 is the user names list named by the return attribute. The two lists are
            // separate arrays, and this code does not pair their indexes.
            return ((string[])(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetEntitiesWithPermissionSettings(string IDToken, string docOrFolderId, int permissionsFlags, System.AsyncCallback callback, object asyncState) {
            // Asynchronous start. EndGetEntitiesWithPermissionSettings extracts both lists
            // afterwards.
            return this.BeginInvoke("GetEntitiesWithPermissionSettings", new object[] {
                        IDToken,
                        docOrFolderId,
                        permissionsFlags}, callback, asyncState);
        }
        
        /// <remarks/>
        public string[] EndGetEntitiesWithPermissionSettings(System.IAsyncResult asyncResult, out string[] groupNames) {
            // Waits for and validates the reply before reading its two slots.
            object[] results = this.EndInvoke(asyncResult);
            // Same slot layout as the blocking call: index 1 for the group names.
            groupNames = ((string[])(results[1]));
            // Index 0 for the user names.
            return ((string[])(results[0]));
        }
        
        /// <remarks/>
        public void GetEntitiesWithPermissionSettingsAsync(string IDToken, string docOrFolderId, int permissionsFlags) {
            // Forwards with a null userState.
            this.GetEntitiesWithPermissionSettingsAsync(IDToken, docOrFolderId, permissionsFlags, null);
        }
        
        /// <remarks/>
        public void GetEntitiesWithPermissionSettingsAsync(string IDToken, string docOrFolderId, int permissionsFlags, object userState) {
            // Completion delegate created on the first event-based call and kept for later ones.
            if ((this.GetEntitiesWithPermissionSettingsOperationCompleted == null)) {
                this.GetEntitiesWithPermissionSettingsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetEntitiesWithPermissionSettingsOperationCompleted);
            }
            // Returns immediately. The three arguments keep the blocking call's order.
            this.InvokeAsync("GetEntitiesWithPermissionSettings", new object[] {
                        IDToken,
                        docOrFolderId,
                        permissionsFlags}, this.GetEntitiesWithPermissionSettingsOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises the completed event with the raw results attached.
        /// </summary>
        private void OnGetEntitiesWithPermissionSettingsOperationCompleted(object arg) {
            if ((this.GetEntitiesWithPermissionSettingsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The typed args receive the full Results array so both the user and group lists
                // can be read from it.
                this.GetEntitiesWithPermissionSettingsCompleted(this, new GetEntitiesWithPermissionSettingsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("#GetActions", RequestNamespace="urn:SDMSSOAP", ResponseNamespace="urn:SDMSSOAP")]
        [return: System.Xml.Serialization.SoapElementAttribute("actionIds")]
        public Action[] GetActions(string IDToken, bool bTranslateApprovalActionNames, out string[] actionNames, out string[] actionDescriptions, out int[] actionFlags) {
            // The boolean asks the server whether to translate approval action names. The reply
            // carries four parallel-position values: the return element actionIds followed by
            // three out arrays.
            object[] results = this.Invoke("GetActions", new object[] {
                        IDToken,
                        bTranslateApprovalActionNames});
            // Results 1 to 3 map, in order, to names, descriptions and the integer flags. Their
            // positions must match the out parameter order declared on the method.
            actionNames = ((string[])(results[1]));
            actionDescriptions = ((string[])(results[2]));
            // Flags come back as an int array. This cast fails if the service sends a different
            // element type.
            actionFlags = ((int[])(results[3]));
            // Index 0 is deserialized straight into the Action array returned to the caller.
            return ((Action[])(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetActions(string IDToken, bool bTranslateApprovalActionNames, System.AsyncCallback callback, object asyncState) {
            // Starts GetActions. All four arrays are read later by EndGetActions.
            return this.BeginInvoke("GetActions", new object[] {
                        IDToken,
                        bTranslateApprovalActionNames}, callback, asyncState);
        }
        
        /// <remarks/>
        public Action[] EndGetActions(System.IAsyncResult asyncResult, out string[] actionNames, out string[] actionDescriptions, out int[] actionFlags) {
            // Waits for the reply and rethrows any error before unpacking.
            object[] results = this.EndInvoke(asyncResult);
            // Same four-slot layout as the blocking GetActions: 1 names, 2 descriptions, 3 flags,
            // 0 the action ids.
            actionNames = ((string[])(results[1]));
            actionDescriptions = ((string[])(results[2]));
            actionFlags = ((int[])(results[3]));
            return ((Action[])(results[0]));
        }
        
        /// <remarks/>
        public void GetActionsAsync(string IDToken, bool bTranslateApprovalActionNames) {
            // Null userState overload.
            this.GetActionsAsync(IDToken, bTranslateApprovalActionNames, null);
        }
        
        /// <remarks/>
        public void GetActionsAsync(string IDToken, bool bTranslateApprovalActionNames, object userState) {
            // Lazily creates the GetActions completion delegate.
            if ((this.GetActionsOperationCompleted == null)) {
                this.GetActionsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetActionsOperationCompleted);
            }
            // Queues the request. Results later reach subscribers through
            // GetActionsCompletedEventArgs.
            this.InvokeAsync("GetActions", new object[] {
                        IDToken,
                        bTranslateApprovalActionNames}, this.GetActionsOperationCompleted, userState);
        }
        
        /// <summary>
        /// Bridges the posted completion to GetActionsCompleted.
        /// </summary>
        private void OnGetActionsOperationCompleted(object arg) {
            if ((this.GetActionsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Passes the whole four-slot Results array to the typed args.
                this.GetActionsCompleted(this, new GetActionsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("#SetDocumentInheritPermissions", RequestNamespace="urn:SDMSSOAP", ResponseNamespace="urn:SDMSSOAP")]
        public void SetDocumentInheritPermissions(string IDToken, string docId, bool bInheritPermissions, string reasonComment) {
            // Sets the inherit flag on one document and sends the reason text with it. The order
            // is token, id, flag, comment.
            this.Invoke("SetDocumentInheritPermissions", new object[] {
                        IDToken,
                        docId,
                        bInheritPermissions,
                        reasonComment});
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginSetDocumentInheritPermissions(string IDToken, string docId, bool bInheritPermissions, string reasonComment, System.AsyncCallback callback, object asyncState) {
            // Asynchronous start of SetDocumentInheritPermissions.
            return this.BeginInvoke("SetDocumentInheritPermissions", new object[] {
                        IDToken,
                        docId,
                        bInheritPermissions,
                        reasonComment}, callback, asyncState);
        }
        
        /// <remarks/>
        public void EndSetDocumentInheritPermissions(System.IAsyncResult asyncResult) {
            // Completes the call. The only observable outcome is whether it throws.
            this.EndInvoke(asyncResult);
        }
        
        /// <remarks/>
        public void SetDocumentInheritPermissionsAsync(string IDToken, string docId, bool bInheritPermissions, string reasonComment) {
            // Forwards with a null userState.
            this.SetDocumentInheritPermissionsAsync(IDToken, docId, bInheritPermissions, reasonComment, null);
        }
        
        /// <remarks/>
        public void SetDocumentInheritPermissionsAsync(string IDToken, string docId, bool bInheritPermissions, string reasonComment, object userState) {
            // Completion delegate is created once per instance on first use.
            if ((this.SetDocumentInheritPermissionsOperationCompleted == null)) {
                this.SetDocumentInheritPermissionsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSetDocumentInheritPermissionsOperationCompleted);
            }
            // Non-blocking send using the same four arguments as the blocking form.
            this.InvokeAsync("SetDocumentInheritPermissions", new object[] {
                        IDToken,
                        docId,
                        bInheritPermissions,
                        reasonComment}, this.SetDocumentInheritPermissionsOperationCompleted, userState);
        }
        
        /// <summary>
        /// Turns the posted completion into SetDocumentInheritPermissionsCompleted.
        /// </summary>
        private void OnSetDocumentInheritPermissionsOperationCompleted(object arg) {
            if ((this.SetDocumentInheritPermissionsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Status-only args for a void operation.
                this.SetDocumentInheritPermissionsCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("#SetFolderInheritPermissions", RequestNamespace="urn:SDMSSOAP", ResponseNamespace="urn:SDMSSOAP")]
        public void SetFolderInheritPermissions(string IDToken, string fid, bool bInheritPermissions, string reasonComment) {
            // Folder counterpart of the document call above. It differs only in the SOAP operation
            // name and the id argument.
            this.Invoke("SetFolderInheritPermissions", new object[] {
                        IDToken,
                        fid,
                        bInheritPermissions,
                        reasonComment});
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginSetFolderInheritPermissions(string IDToken, string fid, bool bInheritPermissions, string reasonComment, System.AsyncCallback callback, object asyncState) {
            // Asynchronous start. The token must reach EndSetFolderInheritPermissions.
            return this.BeginInvoke("SetFolderInheritPermissions", new object[] {
                        IDToken,
                        fid,
                        bInheritPermissions,
                        reasonComment}, callback, asyncState);
        }
        
        /// <remarks/>
        public void EndSetFolderInheritPermissions(System.IAsyncResult asyncResult) {
            // Waits and rethrows any failure.
            this.EndInvoke(asyncResult);
        }
        
        /// <remarks/>
        public void SetFolderInheritPermissionsAsync(string IDToken, string fid, bool bInheritPermissions, string reasonComment) {
            // Null userState overload.
            this.SetFolderInheritPermissionsAsync(IDToken, fid, bInheritPermissions, reasonComment, null);
        }
        
        /// <remarks/>
        public void SetFolderInheritPermissionsAsync(string IDToken, string fid, bool bInheritPermissions, string reasonComment, object userState) {
            // Lazy creation of the shared completion delegate.
            if ((this.SetFolderInheritPermissionsOperationCompleted == null)) {
                this.SetFolderInheritPermissionsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSetFolderInheritPermissionsOperationCompleted);
            }
            // Queues the folder inheritance change and returns immediately.
            this.InvokeAsync("SetFolderInheritPermissions", new object[] {
                        IDToken,
                        fid,
                        bInheritPermissions,
                        reasonComment}, this.SetFolderInheritPermissionsOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises SetFolderInheritPermissionsCompleted for the posted completion.
        /// </summary>
        private void OnSetFolderInheritPermissionsOperationCompleted(object arg) {
            if ((this.SetFolderInheritPermissionsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Forwards status only.
                this.SetFolderInheritPermissionsCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("#SetPermissions", RequestNamespace="urn:SDMSSOAP", ResponseNamespace="urn:SDMSSOAP")]
        public void SetPermissions(string IDToken, string userOrGroupName, string docOrFolderId, int permissionsFlags, Action[] allowActions, Action[] denyActions, Action[] removeActions, string reasonComment) {
            // Sends eight positional values. allowActions, denyActions and removeActions are three
            // separate Action arrays, and this code does not check for overlap or emptiness
            // between them, so any combination reaches the server as given.
            this.Invoke("SetPermissions", new object[] {
                        IDToken,
                        userOrGroupName,
                        docOrFolderId,
                        permissionsFlags,
                        allowActions,
                        denyActions,
                        removeActions,
                        reasonComment});
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginSetPermissions(string IDToken, string userOrGroupName, string docOrFolderId, int permissionsFlags, Action[] allowActions, Action[] denyActions, Action[] removeActions, string reasonComment, System.AsyncCallback callback, object asyncState) {
            // Same eight arguments plus callback and state. The blocking and APM forms build
            // identical requests.
            return this.BeginInvoke("SetPermissions", new object[] {
                        IDToken,
                        userOrGroupName,
                        docOrFolderId,
                        permissionsFlags,
                        allowActions,
                        denyActions,
                        removeActions,
                        reasonComment}, callback, asyncState);
        }
        
        /// <remarks/>
        public void EndSetPermissions(System.IAsyncResult asyncResult) {
            // Completes SetPermissions and surfaces any error. There is no output.
            this.EndInvoke(asyncResult);
        }
        
        /// <remarks/>
        public void SetPermissionsAsync(string IDToken, string userOrGroupName, string docOrFolderId, int permissionsFlags, Action[] allowActions, Action[] denyActions, Action[] removeActions, string reasonComment) {
            // Forwards every argument with a null userState.
            this.SetPermissionsAsync(IDToken, userOrGroupName, docOrFolderId, permissionsFlags, allowActions, denyActions, removeActions, reasonComment, null);
        }
        
        /// <remarks/>
        public void SetPermissionsAsync(string IDToken, string userOrGroupName, string docOrFolderId, int permissionsFlags, Action[] allowActions, Action[] denyActions, Action[] removeActions, string reasonComment, object userState) {
            // First event-based SetPermissions call builds the completion delegate.
            if ((this.SetPermissionsOperationCompleted == null)) {
                this.SetPermissionsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSetPermissionsOperationCompleted);
            }
            // Argument order must match the blocking form exactly, because the same SOAP operation
            // binds them by position.
            this.InvokeAsync("SetPermissions", new object[] {
                        IDToken,
                        userOrGroupName,
                        docOrFolderId,
                        permissionsFlags,
                        allowActions,
                        denyActions,
                        removeActions,
                        reasonComment}, this.SetPermissionsOperationCompleted, userState);
        }
        
        /// <summary>
        /// Handles the completion of SetPermissions.
        /// </summary>
        private void OnSetPermissionsOperationCompleted(object arg) {
            if ((this.SetPermissionsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Status-only completion args.
                this.SetPermissionsCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("#GetPermissions", RequestNamespace="urn:SDMSSOAP", ResponseNamespace="urn:SDMSSOAP")]
        [return: System.Xml.Serialization.SoapElementAttribute("actionIds")]
        public Action[] GetPermissions(string IDToken, string userOrGroupName, string docOrFolderId, int permissionsFlagsIn, out int[] permissionsFlagsOut, out bool[] allows, out string[] inheritedFromFolderIds, out string[] groupNames) {
            // Four inputs, with permissionsFlagsIn as the flags sent. The reply has five slots:
            // the actionIds return element plus four out arrays.
            object[] results = this.Invoke("GetPermissions", new object[] {
                        IDToken,
                        userOrGroupName,
                        docOrFolderId,
                        permissionsFlagsIn});
            // Slots 1 to 4 fill permissionsFlagsOut, allows, inheritedFromFolderIds and groupNames
            // in that order. Each is cast to its declared array type.
            permissionsFlagsOut = ((int[])(results[1]));
            allows = ((bool[])(results[2]));
            inheritedFromFolderIds = ((string[])(results[3]));
            groupNames = ((string[])(results[4]));
            // Slot 0 is returned as the Action array. Callers line it up with the out arrays by
            // index if the server returns them at equal lengths, which this code does not check.
            return ((Action[])(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetPermissions(string IDToken, string userOrGroupName, string docOrFolderId, int permissionsFlagsIn, System.AsyncCallback callback, object asyncState) {
            // Asynchronous start. EndGetPermissions unpacks all five slots.
            return this.BeginInvoke("GetPermissions", new object[] {
                        IDToken,
                        userOrGroupName,
                        docOrFolderId,
                        permissionsFlagsIn}, callback, asyncState);
        }
        
        /// <remarks/>
        public Action[] EndGetPermissions(System.IAsyncResult asyncResult, out int[] permissionsFlagsOut, out bool[] allows, out string[] inheritedFromFolderIds, out string[] groupNames) {
            // Waits for the reply and rethrows failures before any cast runs.
            object[] results = this.EndInvoke(asyncResult);
            // Same slot layout as the blocking GetPermissions, in the same order.
            permissionsFlagsOut = ((int[])(results[1]));
            allows = ((bool[])(results[2]));
            inheritedFromFolderIds = ((string[])(results[3]));
            groupNames = ((string[])(results[4]));
            return ((Action[])(results[0]));
        }
        
        /// <remarks/>
        public void GetPermissionsAsync(string IDToken, string userOrGroupName, string docOrFolderId, int permissionsFlagsIn) {
            // Null userState overload.
            this.GetPermissionsAsync(IDToken, userOrGroupName, docOrFolderId, permissionsFlagsIn, null);
        }
        
        /// <remarks/>
        public void GetPermissionsAsync(string IDToken, string userOrGroupName, string docOrFolderId, int permissionsFlagsIn, object userState) {
            // Completion delegate created lazily and reused.
            if ((this.GetPermissionsOperationCompleted == null)) {
                this.GetPermissionsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetPermissionsOperationCompleted);
            }
            // Queues the request. All five result slots reach subscribers through
            // GetPermissionsCompletedEventArgs.
            this.InvokeAsync("GetPermissions", new object[] {
                        IDToken,
                        userOrGroupName,
                        docOrFolderId,
                        permissionsFlagsIn}, this.GetPermissionsOperationCompleted, userState);
        }
        
        /// <summary>
        /// Bridges the posted completion to GetPermissionsCompleted.
        /// </summary>
        private void OnGetPermissionsOperationCompleted(object arg) {
            if ((this.GetPermissionsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The typed args receive the raw Results array to expose each slot.
                this.GetPermissionsCompleted(this, new GetPermissionsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("#CreateFolder", RequestNamespace="urn:SDMSSOAP", ResponseNamespace="urn:SDMSSOAP")]
        [return: System.Xml.Serialization.SoapElementAttribute("return")]
        public string CreateFolder(string IDToken, string parentId, string newFolderName) {
            // Creates a folder under parentId. The single reply element is named return, and the
            // caller receives it as a string.
            object[] results = this.Invoke("CreateFolder", new object[] {
                        IDToken,
                        parentId,
                        newFolderName});
            // The created folder's value from index 0 is cast to string. A null entry stays null.
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginCreateFolder(string IDToken, string parentId, string newFolderName, System.AsyncCallback callback, object asyncState) {
            // Asynchronous start. EndCreateFolder yields the string result.
            return this.BeginInvoke("CreateFolder", new object[] {
                        IDToken,
                        parentId,
                        newFolderName}, callback, asyncState);
        }
        
        /// <remarks/>
        public string EndCreateFolder(System.IAsyncResult asyncResult) {
            // Waits for completion and rethrows any error.
            object[] results = this.EndInvoke(asyncResult);
            // Single result slot, cast to string.
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void CreateFolderAsync(string IDToken, string parentId, string newFolderName) {
            // Null userState overload.
            this.CreateFolderAsync(IDToken, parentId, newFolderName, null);
        }
        
        /// <remarks/>
        public void CreateFolderAsync(string IDToken, string parentId, string newFolderName, object userState) {
            // First event-based CreateFolder call creates the delegate.
            if ((this.CreateFolderOperationCompleted == null)) {
                this.CreateFolderOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCreateFolderOperationCompleted);
            }
            // Returns at once. The string result later arrives through
            // CreateFolderCompletedEventArgs.
            this.InvokeAsync("CreateFolder", new object[] {
                        IDToken,
                        parentId,
                        newFolderName}, this.CreateFolderOperationCompleted, userState);
        }
        
        /// <summary>
        /// Turns the posted completion into CreateFolderCompleted.
        /// </summary>
        private void OnCreateFolderOperationCompleted(object arg) {
            if ((this.CreateFolderCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Results are passed so the typed args can expose the returned string.
                this.CreateFolderCompleted(this, new CreateFolderCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("#DeleteFolder", RequestNamespace="urn:SDMSSOAP", ResponseNamespace="urn:SDMSSOAP")]
        public void DeleteFolder(string IDToken, string folderId) {
            // Blocking delete of one folder by id, with no return value. An error reply surfaces
            // as an exception.
            this.Invoke("DeleteFolder", new object[] {
                        IDToken,
                        folderId});
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginDeleteFolder(string IDToken, string folderId, System.AsyncCallback callback, object asyncState) {
            // Asynchronous start of DeleteFolder.
            return this.BeginInvoke("DeleteFolder", new object[] {
                        IDToken,
                        folderId}, callback, asyncState);
        }
        
        /// <remarks/>
        public void EndDeleteFolder(System.IAsyncResult asyncResult) {
            // Completes the delete and rethrows any failure.
            this.EndInvoke(asyncResult);
        }
        
        /// <remarks/>
        public void DeleteFolderAsync(string IDToken, string folderId) {
            // Forwards with a null userState.
            this.DeleteFolderAsync(IDToken, folderId, null);
        }
        
        /// <remarks/>
        public void DeleteFolderAsync(string IDToken, string folderId, object userState) {
            // Lazy creation of the DeleteFolder completion delegate.
            if ((this.DeleteFolderOperationCompleted == null)) {
                this.DeleteFolderOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDeleteFolderOperationCompleted);
            }
            // Queues the delete. The outcome is reported only through DeleteFolderCompleted.
            this.InvokeAsync("DeleteFolder", new object[] {
                        IDToken,
                        folderId}, this.DeleteFolderOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises DeleteFolderCompleted when the posted completion arrives.
        /// </summary>
        private void OnDeleteFolderOperationCompleted(object arg) {
            if ((this.DeleteFolderCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Status-only args, because DeleteFolder returns nothing.
                this.DeleteFolderCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("#MoveFolder", RequestNamespace="urn:SDMSSOAP", ResponseNamespace="urn:SDMSSOAP")]
        public void MoveFolder(string IDToken, string folderId, string currentParentId, string newParentId) {
            // Sends the folder id with both its current and its new parent id, in that order.
            // Swapping the two parent ids would ask the server for the reverse move.
            this.Invoke("MoveFolder", new object[] {
                        IDToken,
                        folderId,
                        currentParentId,
                        newParentId});
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginMoveFolder(string IDToken, string folderId, string currentParentId, string newParentId, System.AsyncCallback callback, object asyncState) {
            // Asynchronous start with the same four arguments. The token goes to EndMoveFolder.
            return this.BeginInvoke("MoveFolder", new object[] {
                        IDToken,
                        folderId,
                        currentParentId,
                        newParentId}, callback, asyncState);
        }
        
        /// <remarks/>
        public void EndMoveFolder(System.IAsyncResult asyncResult) {
            // Waits for MoveFolder to finish and rethrows any server or transport error. There is
            // no data to return.
            this.EndInvoke(asyncResult);
        }
    }
}
