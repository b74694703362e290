/*
 * Wraps user, session and group operations of a SOAP service in the namespace urn:SDMSSOAP as
 * methods on a SoapHttpClientProtocol proxy, mostly in three calling styles per operation. The
 * synchronous method sends an RPC-encoded request through Invoke and casts the returned object
 * array: slot 0 holds the return part and later slots hold the out parameters in declaration
 * order. The Begin/End pair does the same work through the IAsyncResult pattern. The Async
 * overloads start an event-based call, keep a per-operation completion delegate in a field, and
 * raise a per-operation Completed event. Every operation takes a token string as its first
 * argument, and each End method must receive the IAsyncResult returned by its own Begin method.
 */
namespace ALREREN.SDMS.ClientLib {
    using System.Web.Services;
    using System.ComponentModel;
    using System.Web.Services.Protocols;
    using System;
    using System.Xml.Serialization;
    
    
    public partial class SDMSSoapService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <remarks/>
        public System.IAsyncResult BeginKeepAlive2(string idtoken, System.AsyncCallback callback, object asyncState) {
            // Starts KeepAlive2 without blocking and returns the IAsyncResult that EndKeepAlive2
            // needs. The name string must match the name of this class's method that carries the
            // SOAP attribute, because the base class looks up the serializer for the call by that
            // name. callback runs when the response arrives, and asyncState comes back through the
            // result.
            return this.BeginInvoke("KeepAlive2", new object[] {
                        idtoken}, callback, asyncState);
        }
        
        /// <remarks/>
        public int EndKeepAlive2(System.IAsyncResult asyncResult) {
            // EndInvoke waits if the call is still running, then rethrows any SOAP fault or
            // transport error from the request, so the cast below runs only after a successful
            // reply.
            object[] results = this.EndInvoke(asyncResult);
            // Slot 0 is the return part. Unboxing to int throws if the reply left that slot null.
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public void KeepAlive2Async(string idtoken) {
            // Forwards with a null userState, so the completion event reports null as UserState.
            this.KeepAlive2Async(idtoken, null);
        }
        
        /// <remarks/>
        public void KeepAlive2Async(string idtoken, object userState) {
            // The completion delegate is built on the first async call and reused by every later
            // one, so repeated calls do not each allocate a new delegate.
            if ((this.KeepAlive2OperationCompleted == null)) {
                this.KeepAlive2OperationCompleted = new System.Threading.SendOrPostCallback(this.OnKeepAlive2OperationCompleted);
            }
            // InvokeAsync returns at once. When the call ends, the base class posts the delegate
            // through the synchronization context that was current here, so KeepAlive2Completed
            // handlers run on that context, for example a UI thread.
            this.InvokeAsync("KeepAlive2", new object[] {
                        idtoken}, this.KeepAlive2OperationCompleted, userState);
        }
        
        /// <summary>
        /// Receives what the base class posts after an asynchronous KeepAlive2 ends, whether it
        /// succeeded, failed or was cancelled.
        /// </summary>
        private void OnKeepAlive2OperationCompleted(object arg) {
            // If nothing is subscribed, the outcome of the call, including any error, is dropped
            // without notice.
            if ((this.KeepAlive2Completed != null)) {
                // The base class passes InvokeCompletedEventArgs to this callback, so the cast
                // matches the object it receives.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Results, Error, Cancelled and UserState are forwarded into
                // KeepAlive2CompletedEventArgs, and handlers read the outcome of the call from
                // that object.
                this.KeepAlive2Completed(this, new KeepAlive2CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("#GetSDMSUserName", RequestNamespace="urn:SDMSSOAP", ResponseNamespace="urn:SDMSSOAP")]
        [return: System.Xml.Serialization.SoapElementAttribute("return")]
        public string GetSDMSUserName(string idToken) {
            // Invoke blocks until the reply arrives. It throws a SoapException for a server fault
            // and a WebException for a transport failure; on success it returns the return part
            // first, followed by any out parts.
            object[] results = this.Invoke("GetSDMSUserName", new object[] {
                        idToken});
            // A missing return part gives null here rather than an exception, because casting null
            // to string succeeds.
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetSDMSUserName(string idToken, System.AsyncCallback callback, object asyncState) {
            // Sends the same single-part request as GetSDMSUserName but returns at once;
            // EndGetSDMSUserName collects the string later.
            return this.BeginInvoke("GetSDMSUserName", new object[] {
                        idToken}, callback, asyncState);
        }
        
        /// <remarks/>
        public string EndGetSDMSUserName(System.IAsyncResult asyncResult) {
            // Rethrows the error of the call, if any, before slot 0 is read.
            object[] results = this.EndInvoke(asyncResult);
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void GetSDMSUserNameAsync(string idToken) {
            // Shorthand for the overload below, with no userState.
            this.GetSDMSUserNameAsync(idToken, null);
        }
        
        /// <remarks/>
        public void GetSDMSUserNameAsync(string idToken, object userState) {
            // Lazy creation of the delegate, as for the other operations: built on the first call
            // and shared by every later GetSDMSUserNameAsync call.
            if ((this.GetSDMSUserNameOperationCompleted == null)) {
                this.GetSDMSUserNameOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetSDMSUserNameOperationCompleted);
            }
            // userState is returned as UserState in the completion args and can be passed to
            // CancelAsync to cancel this call while it is pending.
            this.InvokeAsync("GetSDMSUserName", new object[] {
                        idToken}, this.GetSDMSUserNameOperationCompleted, userState);
        }
        
        /// <summary>
        /// Turns the generic completion data into a GetSDMSUserNameCompleted event for subscribers.
        /// </summary>
        private void OnGetSDMSUserNameOperationCompleted(object arg) {
            // With no subscriber, the name and any error are discarded.
            if ((this.GetSDMSUserNameCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Forwards every field of the base-class args, including Error, so handlers must
                // check Error and Cancelled before they use the result.
                this.GetSDMSUserNameCompleted(this, new GetSDMSUserNameCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("#LogOutUser", RequestNamespace="urn:SDMSSOAP", ResponseNamespace="urn:SDMSSOAP")]
        public void LogOutUser(string IDTokenAdmin, string username) {
            // The reply of this operation is not read. Success means Invoke returned without
            // throwing. The array must follow the method's parameter order, administrator token
            // first and user name second, because the serializer pairs each element with the
            // parameter at the same position.
            this.Invoke("LogOutUser", new object[] {
                        IDTokenAdmin,
                        username});
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginLogOutUser(string IDTokenAdmin, string username, System.AsyncCallback callback, object asyncState) {
            // Starts the same two-part logout request without blocking.
            return this.BeginInvoke("LogOutUser", new object[] {
                        IDTokenAdmin,
                        username}, callback, asyncState);
        }
        
        /// <remarks/>
        public void EndLogOutUser(System.IAsyncResult asyncResult) {
            // No value is returned, but EndInvoke is still required, because a failed logout only
            // surfaces here as a rethrown exception.
            this.EndInvoke(asyncResult);
        }
        
        /// <remarks/>
        public void LogOutUserAsync(string IDTokenAdmin, string username) {
            // Forwards to the overload below, with a null userState.
            this.LogOutUserAsync(IDTokenAdmin, username, null);
        }
        
        /// <remarks/>
        public void LogOutUserAsync(string IDTokenAdmin, string username, object userState) {
            // Builds the shared completion delegate once, on the first LogOutUserAsync call.
            if ((this.LogOutUserOperationCompleted == null)) {
                this.LogOutUserOperationCompleted = new System.Threading.SendOrPostCallback(this.OnLogOutUserOperationCompleted);
            }
            // Returns immediately. The outcome arrives through OnLogOutUserOperationCompleted on
            // the synchronization context captured here.
            this.InvokeAsync("LogOutUser", new object[] {
                        IDTokenAdmin,
                        username}, this.LogOutUserOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises LogOutUserCompleted when a handler is attached; otherwise the outcome is ignored.
        /// </summary>
        private void OnLogOutUserOperationCompleted(object arg) {
            if ((this.LogOutUserCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Plain AsyncCompletedEventArgs is enough, because the operation returns no value:
                // handlers see only Error, Cancelled and UserState.
                this.LogOutUserCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("#AddUser", RequestNamespace="urn:SDMSSOAP", ResponseNamespace="urn:SDMSSOAP")]
        public void AddUser(string adminIDToken, string username, string password, string fullname, string description, string emailAddr, bool enabled, bool integrated, PasswordState password_state, string reasonComment) {
            // Sends ten parts in the method's parameter order. enabled, integrated and
            // password_state are boxed into the array and serialized by the types the method
            // declares, so reordering either the parameter list or the array would put values into
            // the wrong parts.
            this.Invoke("AddUser", new object[] {
                        adminIDToken,
                        username,
                        password,
                        fullname,
                        description,
                        emailAddr,
                        enabled,
                        integrated,
                        password_state,
                        reasonComment});
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginAddUser(string adminIDToken, string username, string password, string fullname, string description, string emailAddr, bool enabled, bool integrated, PasswordState password_state, string reasonComment, System.AsyncCallback callback, object asyncState) {
            // Same ten-part AddUser request in the Begin/End style. callback and asyncState are
            // not sent to the server; they stay in the IAsyncResult.
            return this.BeginInvoke("AddUser", new object[] {
                        adminIDToken,
                        username,
                        password,
                        fullname,
                        description,
                        emailAddr,
                        enabled,
                        integrated,
                        password_state,
                        reasonComment}, callback, asyncState);
        }
        
        /// <remarks/>
        public void EndAddUser(System.IAsyncResult asyncResult) {
            // Completes the add. Any server rejection is rethrown here, not in BeginAddUser.
            this.EndInvoke(asyncResult);
        }
        
        /// <remarks/>
        public void AddUserAsync(string adminIDToken, string username, string password, string fullname, string description, string emailAddr, bool enabled, bool integrated, PasswordState password_state, string reasonComment) {
            // Supplies null for userState and forwards every other argument unchanged.
            this.AddUserAsync(adminIDToken, username, password, fullname, description, emailAddr, enabled, integrated, password_state, reasonComment, null);
        }
        
        /// <remarks/>
        public void AddUserAsync(string adminIDToken, string username, string password, string fullname, string description, string emailAddr, bool enabled, bool integrated, PasswordState password_state, string reasonComment, object userState) {
            // The delegate stored here is shared by every AddUserAsync call made on this proxy
            // instance.
            if ((this.AddUserOperationCompleted == null)) {
                this.AddUserOperationCompleted = new System.Threading.SendOrPostCallback(this.OnAddUserOperationCompleted);
            }
            // Starts the ten-part request in the event-based style. Completion is reported through
            // AddUserCompleted.
            this.InvokeAsync("AddUser", new object[] {
                        adminIDToken,
                        username,
                        password,
                        fullname,
                        description,
                        emailAddr,
                        enabled,
                        integrated,
                        password_state,
                        reasonComment}, this.AddUserOperationCompleted, userState);
        }
        
        /// <summary>
        /// Converts the base-class completion data into an AddUserCompleted event.
        /// </summary>
        private void OnAddUserOperationCompleted(object arg) {
            if ((this.AddUserCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Only Error, Cancelled and UserState are passed on; the add has no return value
                // to expose.
                this.AddUserCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("#SetUserPasswordState", RequestNamespace="urn:SDMSSOAP", ResponseNamespace="urn:SDMSSOAP")]
        public void SetUserPasswordState(string AdminIDToken, string username, PasswordState state, string reasonComment) {
            // Four parts: token, user name, the PasswordState value and a reason comment. Nothing
            // is read back, so a thrown exception is the only sign of failure.
            this.Invoke("SetUserPasswordState", new object[] {
                        AdminIDToken,
                        username,
                        state,
                        reasonComment});
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginSetUserPasswordState(string AdminIDToken, string username, PasswordState state, string reasonComment, System.AsyncCallback callback, object asyncState) {
            // Asynchronous start of SetUserPasswordState. Pair the returned IAsyncResult with
            // EndSetUserPasswordState.
            return this.BeginInvoke("SetUserPasswordState", new object[] {
                        AdminIDToken,
                        username,
                        state,
                        reasonComment}, callback, asyncState);
        }
        
        /// <remarks/>
        public void EndSetUserPasswordState(System.IAsyncResult asyncResult) {
            // Waits for completion and rethrows any fault from the password state change.
            this.EndInvoke(asyncResult);
        }
        
        /// <remarks/>
        public void SetUserPasswordStateAsync(string AdminIDToken, string username, PasswordState state, string reasonComment) {
            // Passes null as userState to the full overload.
            this.SetUserPasswordStateAsync(AdminIDToken, username, state, reasonComment, null);
        }
        
        /// <remarks/>
        public void SetUserPasswordStateAsync(string AdminIDToken, string username, PasswordState state, string reasonComment, object userState) {
            // Creates the completion delegate on the first call and reuses it afterwards.
            if ((this.SetUserPasswordStateOperationCompleted == null)) {
                this.SetUserPasswordStateOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSetUserPasswordStateOperationCompleted);
            }
            // Sends the same four parts as the synchronous method, in the same order.
            this.InvokeAsync("SetUserPasswordState", new object[] {
                        AdminIDToken,
                        username,
                        state,
                        reasonComment}, this.SetUserPasswordStateOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises SetUserPasswordStateCompleted when it has subscribers.
        /// </summary>
        private void OnSetUserPasswordStateOperationCompleted(object arg) {
            if ((this.SetUserPasswordStateCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The event args carry no result, only the error, the cancel flag and the caller's
                // state.
                this.SetUserPasswordStateCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("#EnableUser", RequestNamespace="urn:SDMSSOAP", ResponseNamespace="urn:SDMSSOAP")]
        public void EnableUser(string AdminIDToken, string username, bool enable, string reasonComment) {
            // One operation covers both directions: the enable flag goes out as a single bool part
            // next to the user name and the reason comment.
            this.Invoke("EnableUser", new object[] {
                        AdminIDToken,
                        username,
                        enable,
                        reasonComment});
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginEnableUser(string AdminIDToken, string username, bool enable, string reasonComment, System.AsyncCallback callback, object asyncState) {
            // Starts EnableUser without blocking; the four parts follow the synchronous order.
            return this.BeginInvoke("EnableUser", new object[] {
                        AdminIDToken,
                        username,
                        enable,
                        reasonComment}, callback, asyncState);
        }
        
        /// <remarks/>
        public void EndEnableUser(System.IAsyncResult asyncResult) {
            // Surfaces the outcome of the call. If the server faulted, the exception is thrown
            // from here.
            this.EndInvoke(asyncResult);
        }
        
        /// <remarks/>
        public void EnableUserAsync(string AdminIDToken, string username, bool enable, string reasonComment) {
            // Convenience overload with no userState.
            this.EnableUserAsync(AdminIDToken, username, enable, reasonComment, null);
        }
        
        /// <remarks/>
        public void EnableUserAsync(string AdminIDToken, string username, bool enable, string reasonComment, object userState) {
            // Delegate created once per proxy instance and kept for later EnableUserAsync calls.
            if ((this.EnableUserOperationCompleted == null)) {
                this.EnableUserOperationCompleted = new System.Threading.SendOrPostCallback(this.OnEnableUserOperationCompleted);
            }
            // Event-based start; completion is reported through OnEnableUserOperationCompleted.
            this.InvokeAsync("EnableUser", new object[] {
                        AdminIDToken,
                        username,
                        enable,
                        reasonComment}, this.EnableUserOperationCompleted, userState);
        }
        
        /// <summary>
        /// Forwards the completion to EnableUserCompleted handlers, if any are attached.
        /// </summary>
        private void OnEnableUserOperationCompleted(object arg) {
            if ((this.EnableUserCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // No result part exists for this operation, so the plain AsyncCompletedEventArgs
                // type is used.
                this.EnableUserCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("#GetLoggedInUsers", RequestNamespace="urn:SDMSSOAP", ResponseNamespace="urn:SDMSSOAP")]
        [return: System.Xml.Serialization.SoapElementAttribute("arrayOfUsernames")]
        public string[] GetLoggedInUsers(string AdminIDToken, out double[] arrayOfIdleTimes) {
            // The request has one part, but the reply has two: slot 0 holds the user name array
            // and slot 1 the idle time array for the out parameter, so a successful call yields a
            // results array of length 2.
            object[] results = this.Invoke("GetLoggedInUsers", new object[] {
                        AdminIDToken});
            // The out parameter is set from slot 1 before slot 0 is returned. Either array cast
            // gives null when the reply leaves that part empty.
            arrayOfIdleTimes = ((double[])(results[1]));
            return ((string[])(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetLoggedInUsers(string AdminIDToken, System.AsyncCallback callback, object asyncState) {
            // Only the token is sent. The out data is not part of the Begin call and is collected
            // by EndGetLoggedInUsers.
            return this.BeginInvoke("GetLoggedInUsers", new object[] {
                        AdminIDToken}, callback, asyncState);
        }
        
        /// <remarks/>
        public string[] EndGetLoggedInUsers(System.IAsyncResult asyncResult, out double[] arrayOfIdleTimes) {
            // Reads the same two slots as the synchronous method, after rethrowing any error of
            // the call.
            object[] results = this.EndInvoke(asyncResult);
            arrayOfIdleTimes = ((double[])(results[1]));
            return ((string[])(results[0]));
        }
        
        /// <remarks/>
        public void GetLoggedInUsersAsync(string AdminIDToken) {
            // Forwards with userState null.
            this.GetLoggedInUsersAsync(AdminIDToken, null);
        }
        
        /// <remarks/>
        public void GetLoggedInUsersAsync(string AdminIDToken, object userState) {
            // Creates the shared GetLoggedInUsers completion delegate on first use.
            if ((this.GetLoggedInUsersOperationCompleted == null)) {
                this.GetLoggedInUsersOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetLoggedInUsersOperationCompleted);
            }
            // Starts the call and returns at once. Both arrays reach handlers through
            // GetLoggedInUsersCompletedEventArgs.
            this.InvokeAsync("GetLoggedInUsers", new object[] {
                        AdminIDToken}, this.GetLoggedInUsersOperationCompleted, userState);
        }
        
        /// <summary>
        /// Hands the finished call to GetLoggedInUsersCompleted subscribers.
        /// </summary>
        private void OnGetLoggedInUsersOperationCompleted(object arg) {
            if ((this.GetLoggedInUsersCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Results is passed whole, so both the name array and the idle time array travel
                // to the event args.
                this.GetLoggedInUsersCompleted(this, new GetLoggedInUsersCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("#GetUsers", RequestNamespace="urn:SDMSSOAP", ResponseNamespace="urn:SDMSSOAP")]
        [return: System.Xml.Serialization.SoapElementAttribute("arrayOfUsernames")]
        public string[] GetUsers(string adminIDToken, GetUsersOptions opt) {
            // opt is sent as the second part and serialized according to the GetUsersOptions type;
            // the reply carries only the name array in slot 0.
            object[] results = this.Invoke("GetUsers", new object[] {
                        adminIDToken,
                        opt});
            // Casting null to string[] succeeds, so an absent reply part gives null rather than an
            // exception.
            return ((string[])(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetUsers(string adminIDToken, GetUsersOptions opt, System.AsyncCallback callback, object asyncState) {
            // Begin form of GetUsers, with the same two request parts.
            return this.BeginInvoke("GetUsers", new object[] {
                        adminIDToken,
                        opt}, callback, asyncState);
        }
        
        /// <remarks/>
        public string[] EndGetUsers(System.IAsyncResult asyncResult) {
            // Waits if needed, rethrows any failure, then returns slot 0.
            object[] results = this.EndInvoke(asyncResult);
            return ((string[])(results[0]));
        }
        
        /// <remarks/>
        public void GetUsersAsync(string adminIDToken, GetUsersOptions opt) {
            // Calls the full overload with a null userState.
            this.GetUsersAsync(adminIDToken, opt, null);
        }
        
        /// <remarks/>
        public void GetUsersAsync(string adminIDToken, GetUsersOptions opt, object userState) {
            // One delegate instance serves every GetUsersAsync call on this proxy.
            if ((this.GetUsersOperationCompleted == null)) {
                this.GetUsersOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetUsersOperationCompleted);
            }
            // Event-based start; the name array arrives later through GetUsersCompleted.
            this.InvokeAsync("GetUsers", new object[] {
                        adminIDToken,
                        opt}, this.GetUsersOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises GetUsersCompleted only if a handler is present.
        /// </summary>
        private void OnGetUsersOperationCompleted(object arg) {
            if ((this.GetUsersCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Wraps Results together with the error, cancel flag and state, so a handler can
                // tell a failed call from an empty list.
                this.GetUsersCompleted(this, new GetUsersCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("#GetSessionId", RequestNamespace="urn:SDMSSOAP", ResponseNamespace="urn:SDMSSOAP")]
        [return: System.Xml.Serialization.SoapElementAttribute("return")]
        public int GetSessionId(string idToken) {
            // Sends the token and unboxes slot 0 as an int. A null there throws instead of
            // producing 0.
            object[] results = this.Invoke("GetSessionId", new object[] {
                        idToken});
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetSessionId(string idToken, System.AsyncCallback callback, object asyncState) {
            // Non-blocking start of GetSessionId; EndGetSessionId returns the int.
            return this.BeginInvoke("GetSessionId", new object[] {
                        idToken}, callback, asyncState);
        }
        
        /// <remarks/>
        public int EndGetSessionId(System.IAsyncResult asyncResult) {
            // Rethrows the error of the call before slot 0 is unboxed.
            object[] results = this.EndInvoke(asyncResult);
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public void GetSessionIdAsync(string idToken) {
            // Delegates to the userState overload with null.
            this.GetSessionIdAsync(idToken, null);
        }
        
        /// <remarks/>
        public void GetSessionIdAsync(string idToken, object userState) {
            // Lazily creates the completion delegate for GetSessionIdAsync.
            if ((this.GetSessionIdOperationCompleted == null)) {
                this.GetSessionIdOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetSessionIdOperationCompleted);
            }
            // Returns immediately; the session id is delivered through GetSessionIdCompleted.
            this.InvokeAsync("GetSessionId", new object[] {
                        idToken}, this.GetSessionIdOperationCompleted, userState);
        }
        
        /// <summary>
        /// Posted back by the base class when the asynchronous GetSessionId ends.
        /// </summary>
        private void OnGetSessionIdOperationCompleted(object arg) {
            if ((this.GetSessionIdCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Passes Results on, so handlers get the int through
                // GetSessionIdCompletedEventArgs.
                this.GetSessionIdCompleted(this, new GetSessionIdCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("#LogOutUser2", RequestNamespace="urn:SDMSSOAP", ResponseNamespace="urn:SDMSSOAP")]
        public void LogOutUser2(string IDTokenAdmin, string username, int sessionId) {
            // Like LogOutUser but with a third int part, sessionId, which the server receives next
            // to the user name. No reply data is read.
            this.Invoke("LogOutUser2", new object[] {
                        IDTokenAdmin,
                        username,
                        sessionId});
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginLogOutUser2(string IDTokenAdmin, string username, int sessionId, System.AsyncCallback callback, object asyncState) {
            // Begin form with the same three parts in the same order.
            return this.BeginInvoke("LogOutUser2", new object[] {
                        IDTokenAdmin,
                        username,
                        sessionId}, callback, asyncState);
        }
        
        /// <remarks/>
        public void EndLogOutUser2(System.IAsyncResult asyncResult) {
            // Completes the call; a server fault is rethrown here.
            this.EndInvoke(asyncResult);
        }
        
        /// <remarks/>
        public void LogOutUser2Async(string IDTokenAdmin, string username, int sessionId) {
            // Uses a null userState.
            this.LogOutUser2Async(IDTokenAdmin, username, sessionId, null);
        }
        
        /// <remarks/>
        public void LogOutUser2Async(string IDTokenAdmin, string username, int sessionId, object userState) {
            // Shared completion delegate, created on the first LogOutUser2Async call.
            if ((this.LogOutUser2OperationCompleted == null)) {
                this.LogOutUser2OperationCompleted = new System.Threading.SendOrPostCallback(this.OnLogOutUser2OperationCompleted);
            }
            // Starts the three-part request; the result is reported through LogOutUser2Completed.
            this.InvokeAsync("LogOutUser2", new object[] {
                        IDTokenAdmin,
                        username,
                        sessionId}, this.LogOutUser2OperationCompleted, userState);
        }
        
        /// <summary>
        /// Converts the posted completion into a LogOutUser2Completed event.
        /// </summary>
        private void OnLogOutUser2OperationCompleted(object arg) {
            if ((this.LogOutUser2Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Carries no result, because this operation returns nothing.
                this.LogOutUser2Completed(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("#GetLoggedInUsers2", RequestNamespace="urn:SDMSSOAP", ResponseNamespace="urn:SDMSSOAP")]
        [return: System.Xml.Serialization.SoapElementAttribute("usernames")]
        public string[] GetLoggedInUsers2(string AdminIDToken, out int[] sessionIds, out double[] loginTimes, out int[] idleSecs, out int[] loginCounts, out string[] loginDescs) {
            // Six slots come back: 0 user names, 1 sessionIds, 2 loginTimes, 3 idleSecs, 4
            // loginCounts, 5 loginDescs. Each index matches the position of its out parameter, so
            // inserting an out parameter in the middle would shift every later index.
            object[] results = this.Invoke("GetLoggedInUsers2", new object[] {
                        AdminIDToken});
            // Each cast must match the element type the reply declares: int arrays for 1, 3 and 4,
            // a double array for 2 and a string array for 5. A mismatch throws
            // InvalidCastException.
            sessionIds = ((int[])(results[1]));
            loginTimes = ((double[])(results[2]));
            idleSecs = ((int[])(results[3]));
            loginCounts = ((int[])(results[4]));
            loginDescs = ((string[])(results[5]));
            return ((string[])(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetLoggedInUsers2(string AdminIDToken, System.AsyncCallback callback, object asyncState) {
            // Only the token is sent; all six arrays are read in EndGetLoggedInUsers2.
            return this.BeginInvoke("GetLoggedInUsers2", new object[] {
                        AdminIDToken}, callback, asyncState);
        }
        
        /// <remarks/>
        public string[] EndGetLoggedInUsers2(System.IAsyncResult asyncResult, out int[] sessionIds, out double[] loginTimes, out int[] idleSecs, out int[] loginCounts, out string[] loginDescs) {
            // Reads slots 1 to 5 into the out parameters and returns slot 0, using the same
            // mapping as the synchronous method.
            object[] results = this.EndInvoke(asyncResult);
            sessionIds = ((int[])(results[1]));
            loginTimes = ((double[])(results[2]));
            idleSecs = ((int[])(results[3]));
            loginCounts = ((int[])(results[4]));
            loginDescs = ((string[])(results[5]));
            return ((string[])(results[0]));
        }
        
        /// <remarks/>
        public void GetLoggedInUsers2Async(string AdminIDToken) {
            // Forwards with null userState.
            this.GetLoggedInUsers2Async(AdminIDToken, null);
        }
        
        /// <remarks/>
        public void GetLoggedInUsers2Async(string AdminIDToken, object userState) {
            // Creates the delegate for GetLoggedInUsers2Async once and reuses it.
            if ((this.GetLoggedInUsers2OperationCompleted == null)) {
                this.GetLoggedInUsers2OperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetLoggedInUsers2OperationCompleted);
            }
            // Non-blocking start; all six arrays reach handlers through
            // GetLoggedInUsers2CompletedEventArgs.
            this.InvokeAsync("GetLoggedInUsers2", new object[] {
                        AdminIDToken}, this.GetLoggedInUsers2OperationCompleted, userState);
        }
        
        /// <summary>
        /// Runs on the captured synchronization context when the call finishes.
        /// </summary>
        private void OnGetLoggedInUsers2OperationCompleted(object arg) {
            if ((this.GetLoggedInUsers2Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Forwards the full Results array so that all six reply parts stay available to
                // handlers.
                this.GetLoggedInUsers2Completed(this, new GetLoggedInUsers2CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("#GetUserDetails", RequestNamespace="urn:SDMSSOAP", ResponseNamespace="urn:SDMSSOAP")]
        [return: System.Xml.Serialization.SoapElementAttribute("usernameArrayOut")]
        public string[] GetUserDetails(string AdminIDToken, string[] usernameArrayIn, out string[] fullnames, out string[] descriptions, out string[] emailAddrs, out double[] pswd_create_dt, out int[] flags) {
            // Sends the token and the whole usernameArrayIn as one array part. The reply returns
            // usernameArrayOut in slot 0 and five out arrays in slots 1 to 5.
            object[] results = this.Invoke("GetUserDetails", new object[] {
                        AdminIDToken,
                        usernameArrayIn});
            // Slots 1 to 5 are assigned in out-parameter order: fullnames, descriptions,
            // emailAddrs, pswd_create_dt and flags.
            fullnames = ((string[])(results[1]));
            descriptions = ((string[])(results[2]));
            emailAddrs = ((string[])(results[3]));
            // Slot 4 is cast to double[] and slot 5 to int[]; these types must match the reply, or
            // the cast throws.
            pswd_create_dt = ((double[])(results[4]));
            flags = ((int[])(results[5]));
            return ((string[])(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetUserDetails(string AdminIDToken, string[] usernameArrayIn, System.AsyncCallback callback, object asyncState) {
            // Begin form; the input name array is sent as the second part.
            return this.BeginInvoke("GetUserDetails", new object[] {
                        AdminIDToken,
                        usernameArrayIn}, callback, asyncState);
        }
        
        /// <remarks/>
        public string[] EndGetUserDetails(System.IAsyncResult asyncResult, out string[] fullnames, out string[] descriptions, out string[] emailAddrs, out double[] pswd_create_dt, out int[] flags) {
            // Same slot mapping as GetUserDetails, applied after EndInvoke has rethrown any error.
            object[] results = this.EndInvoke(asyncResult);
            fullnames = ((string[])(results[1]));
            descriptions = ((string[])(results[2]));
            emailAddrs = ((string[])(results[3]));
            pswd_create_dt = ((double[])(results[4]));
            flags = ((int[])(results[5]));
            return ((string[])(results[0]));
        }
        
        /// <remarks/>
        public void GetUserDetailsAsync(string AdminIDToken, string[] usernameArrayIn) {
            // Passes null as userState.
            this.GetUserDetailsAsync(AdminIDToken, usernameArrayIn, null);
        }
        
        /// <remarks/>
        public void GetUserDetailsAsync(string AdminIDToken, string[] usernameArrayIn, object userState) {
            // First call creates the delegate; later GetUserDetailsAsync calls reuse it.
            if ((this.GetUserDetailsOperationCompleted == null)) {
                this.GetUserDetailsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetUserDetailsOperationCompleted);
            }
            // Starts the two-part request without waiting for the reply.
            this.InvokeAsync("GetUserDetails", new object[] {
                        AdminIDToken,
                        usernameArrayIn}, this.GetUserDetailsOperationCompleted, userState);
        }
        
        /// <summary>
        /// Dispatches the finished GetUserDetails call to its event.
        /// </summary>
        private void OnGetUserDetailsOperationCompleted(object arg) {
            if ((this.GetUserDetailsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Results carries all six reply parts into GetUserDetailsCompletedEventArgs.
                this.GetUserDetailsCompleted(this, new GetUserDetailsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("#SetUserDetails", RequestNamespace="urn:SDMSSOAP", ResponseNamespace="urn:SDMSSOAP")]
        public void SetUserDetails(string AdminIDToken, string username, string fullname, string description, string emailAddr) {
            // Five parts in parameter order: token, user name, full name, description and e-mail
            // address. Nothing is returned, so only an exception signals failure.
            this.Invoke("SetUserDetails", new object[] {
                        AdminIDToken,
                        username,
                        fullname,
                        description,
                        emailAddr});
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginSetUserDetails(string AdminIDToken, string username, string fullname, string description, string emailAddr, System.AsyncCallback callback, object asyncState) {
            // Begin form of SetUserDetails with the same five parts.
            return this.BeginInvoke("SetUserDetails", new object[] {
                        AdminIDToken,
                        username,
                        fullname,
                        description,
                        emailAddr}, callback, asyncState);
        }
        
        /// <remarks/>
        public void EndSetUserDetails(System.IAsyncResult asyncResult) {
            // Waits for and surfaces the result of the update, rethrowing any fault.
            this.EndInvoke(asyncResult);
        }
        
        /// <remarks/>
        public void SetUserDetailsAsync(string AdminIDToken, string username, string fullname, string description, string emailAddr) {
            // Forwards with null userState.
            this.SetUserDetailsAsync(AdminIDToken, username, fullname, description, emailAddr, null);
        }
        
        /// <remarks/>
        public void SetUserDetailsAsync(string AdminIDToken, string username, string fullname, string description, string emailAddr, object userState) {
            // Creates the SetUserDetails completion delegate lazily.
            if ((this.SetUserDetailsOperationCompleted == null)) {
                this.SetUserDetailsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSetUserDetailsOperationCompleted);
            }
            // Event-based start; completion is reported through SetUserDetailsCompleted.
            this.InvokeAsync("SetUserDetails", new object[] {
                        AdminIDToken,
                        username,
                        fullname,
                        description,
                        emailAddr}, this.SetUserDetailsOperationCompleted, userState);
        }
        
        /// <summary>
        /// Fires SetUserDetailsCompleted when there are subscribers.
        /// </summary>
        private void OnSetUserDetailsOperationCompleted(object arg) {
            if ((this.SetUserDetailsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // No result to carry, so plain AsyncCompletedEventArgs is used.
                this.SetUserDetailsCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("#GetUserGroupMemberships", RequestNamespace="urn:SDMSSOAP", ResponseNamespace="urn:SDMSSOAP")]
        [return: System.Xml.Serialization.SoapElementAttribute("arrayOfGroupNames")]
        public string[] GetUserGroupMemberships(string IDToken, string username) {
            // Sends token and user name; slot 0 of the reply is the array of group names.
            object[] results = this.Invoke("GetUserGroupMemberships", new object[] {
                        IDToken,
                        username});
            return ((string[])(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetUserGroupMemberships(string IDToken, string username, System.AsyncCallback callback, object asyncState) {
            // Begin form; pair the result with EndGetUserGroupMemberships.
            return this.BeginInvoke("GetUserGroupMemberships", new object[] {
                        IDToken,
                        username}, callback, asyncState);
        }
        
        /// <remarks/>
        public string[] EndGetUserGroupMemberships(System.IAsyncResult asyncResult) {
            // Returns slot 0 after any error of the call has been rethrown.
            object[] results = this.EndInvoke(asyncResult);
            return ((string[])(results[0]));
        }
        
        /// <remarks/>
        public void GetUserGroupMembershipsAsync(string IDToken, string username) {
            // Uses a null userState.
            this.GetUserGroupMembershipsAsync(IDToken, username, null);
        }
        
        /// <remarks/>
        public void GetUserGroupMembershipsAsync(string IDToken, string username, object userState) {
            // Builds the delegate once for every GetUserGroupMembershipsAsync call.
            if ((this.GetUserGroupMembershipsOperationCompleted == null)) {
                this.GetUserGroupMembershipsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetUserGroupMembershipsOperationCompleted);
            }
            // Starts the request; the group names arrive through GetUserGroupMembershipsCompleted.
            this.InvokeAsync("GetUserGroupMemberships", new object[] {
                        IDToken,
                        username}, this.GetUserGroupMembershipsOperationCompleted, userState);
        }
        
        /// <summary>
        /// Handles the posted completion for GetUserGroupMemberships.
        /// </summary>
        private void OnGetUserGroupMembershipsOperationCompleted(object arg) {
            if ((this.GetUserGroupMembershipsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Forwards Results so handlers can read the name array from the event args.
                this.GetUserGroupMembershipsCompleted(this, new GetUserGroupMembershipsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("#GetUserGroupMemberships2", RequestNamespace="urn:SDMSSOAP", ResponseNamespace="urn:SDMSSOAP")]
        [return: System.Xml.Serialization.SoapElementAttribute("arrayOfGroupNames")]
        public string[] GetUserGroupMemberships2(string IDToken, string username, out string[] arrayOfGroupIds) {
            // Same request as GetUserGroupMemberships, but the reply has two slots: group names in
            // slot 0 and group ids, the out parameter, in slot 1.
            object[] results = this.Invoke("GetUserGroupMemberships2", new object[] {
                        IDToken,
                        username});
            // The out array is filled from slot 1 before the names in slot 0 are returned.
            arrayOfGroupIds = ((string[])(results[1]));
            return ((string[])(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetUserGroupMemberships2(string IDToken, string username, System.AsyncCallback callback, object asyncState) {
            // Begin form; the id array is not available until EndGetUserGroupMemberships2.
            return this.BeginInvoke("GetUserGroupMemberships2", new object[] {
                        IDToken,
                        username}, callback, asyncState);
        }
        
        /// <remarks/>
        public string[] EndGetUserGroupMemberships2(System.IAsyncResult asyncResult, out string[] arrayOfGroupIds) {
            // Reads the same two slots after EndInvoke has rethrown any failure.
            object[] results = this.EndInvoke(asyncResult);
            arrayOfGroupIds = ((string[])(results[1]));
            return ((string[])(results[0]));
        }
        
        /// <remarks/>
        public void GetUserGroupMemberships2Async(string IDToken, string username) {
            // Forwards with null userState.
            this.GetUserGroupMemberships2Async(IDToken, username, null);
        }
        
        /// <remarks/>
        public void GetUserGroupMemberships2Async(string IDToken, string username, object userState) {
            // Creates the GetUserGroupMemberships2 completion delegate on first use.
            if ((this.GetUserGroupMemberships2OperationCompleted == null)) {
                this.GetUserGroupMemberships2OperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetUserGroupMemberships2OperationCompleted);
            }
            // Non-blocking start; both arrays reach handlers through the completed event args.
            this.InvokeAsync("GetUserGroupMemberships2", new object[] {
                        IDToken,
                        username}, this.GetUserGroupMemberships2OperationCompleted, userState);
        }
        
        /// <summary>
        /// Runs when the asynchronous GetUserGroupMemberships2 ends, however it ended.
        /// </summary>
        private void OnGetUserGroupMemberships2OperationCompleted(object arg) {
            if ((this.GetUserGroupMemberships2Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Passes the whole Results array so both names and ids are forwarded.
                this.GetUserGroupMemberships2Completed(this, new GetUserGroupMemberships2CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("#SetPassword", RequestNamespace="urn:SDMSSOAP", ResponseNamespace="urn:SDMSSOAP")]
        public void SetPassword(string IDToken, string username, string currentpassword, string newpassword, string reasonComment) {
            // Five parts in parameter order: token, user name, current password, new password and
            // a reason comment. The reply is not read, so a rejected change shows up only as a
            // thrown exception.
            this.Invoke("SetPassword", new object[] {
                        IDToken,
                        username,
                        currentpassword,
                        newpassword,
                        reasonComment});
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginSetPassword(string IDToken, string username, string currentpassword, string newpassword, string reasonComment, System.AsyncCallback callback, object asyncState) {
            // Begin form of SetPassword with the same five parts.
            return this.BeginInvoke("SetPassword", new object[] {
                        IDToken,
                        username,
                        currentpassword,
                        newpassword,
                        reasonComment}, callback, asyncState);
        }
        
        /// <remarks/>
        public void EndSetPassword(System.IAsyncResult asyncResult) {
            // Surfaces the outcome; a rejected password change is rethrown here.
            this.EndInvoke(asyncResult);
        }
        
        /// <remarks/>
        public void SetPasswordAsync(string IDToken, string username, string currentpassword, string newpassword, string reasonComment) {
            // Calls the full overload with a null userState.
            this.SetPasswordAsync(IDToken, username, currentpassword, newpassword, reasonComment, null);
        }
        
        /// <remarks/>
        public void SetPasswordAsync(string IDToken, string username, string currentpassword, string newpassword, string reasonComment, object userState) {
            // Lazily creates the shared SetPassword completion delegate.
            if ((this.SetPasswordOperationCompleted == null)) {
                this.SetPasswordOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSetPasswordOperationCompleted);
            }
            // Starts the five-part request and returns without waiting.
            this.InvokeAsync("SetPassword", new object[] {
                        IDToken,
                        username,
                        currentpassword,
                        newpassword,
                        reasonComment}, this.SetPasswordOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises SetPasswordCompleted if anything is subscribed.
        /// </summary>
        private void OnSetPasswordOperationCompleted(object arg) {
            if ((this.SetPasswordCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Only the error, cancel flag and state are reported, since the operation returns
                // no value.
                this.SetPasswordCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("#GetGroups", RequestNamespace="urn:SDMSSOAP", ResponseNamespace="urn:SDMSSOAP")]
        [return: System.Xml.Serialization.SoapElementAttribute("groupIds")]
        public string[] GetGroups(string IDToken, out string[] groupNames, out string[] groupDescs) {
            // Sends only the token. The return part in slot 0 is the array of group ids, slot 1
            // holds group names and slot 2 group descriptions, so the return value is the ids, not
            // the names.
            object[] results = this.Invoke("GetGroups", new object[] {
                        IDToken});
            // The out parameters take slots 1 and 2 in declaration order before slot 0 is
            // returned.
            groupNames = ((string[])(results[1]));
            groupDescs = ((string[])(results[2]));
            return ((string[])(results[0]));
        }
    }
}
