namespace ALREREN.SDMS.ClientLib {
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.7.2046.0")]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(FOLDER))]
    [System.Web.Services.WebServiceBindingAttribute(Name="SDMSSoapServiceSoap", Namespace="urn:SDMSSOAP")]
    public partial class SDMSSoapService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        private System.Threading.SendOrPostCallback GetConfigurationOptionsOperationCompleted;

        private System.Threading.SendOrPostCallback SetConfigurationOptionsOperationCompleted;

        private System.Threading.SendOrPostCallback CreateSessionOperationCompleted;

        private System.Threading.SendOrPostCallback VerifySessionOperationCompleted;

        private System.Threading.SendOrPostCallback LogInOperationCompleted;

        private System.Threading.SendOrPostCallback LogOutOperationCompleted;

        private System.Threading.SendOrPostCallback KeepAliveOperationCompleted;

        private System.Threading.SendOrPostCallback KeepAlive2OperationCompleted;
        
        private System.Threading.SendOrPostCallback GetSDMSUserNameOperationCompleted;
        
        private System.Threading.SendOrPostCallback LogOutUserOperationCompleted;
        
        private System.Threading.SendOrPostCallback AddUserOperationCompleted;
        
        private System.Threading.SendOrPostCallback SetUserPasswordStateOperationCompleted;
        
        private System.Threading.SendOrPostCallback EnableUserOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetLoggedInUsersOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetUsersOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetSessionIdOperationCompleted;
        
        private System.Threading.SendOrPostCallback LogOutUser2OperationCompleted;
        
        private System.Threading.SendOrPostCallback GetLoggedInUsers2OperationCompleted;
        
        private System.Threading.SendOrPostCallback GetUserDetailsOperationCompleted;
        
        private System.Threading.SendOrPostCallback SetUserDetailsOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetUserGroupMembershipsOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetUserGroupMemberships2OperationCompleted;
        
        private System.Threading.SendOrPostCallback SetPasswordOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetGroupsOperationCompleted;
        
        private System.Threading.SendOrPostCallback AddGroupOperationCompleted;
        
        private System.Threading.SendOrPostCallback DeleteGroupOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetGroupMembersOperationCompleted;
        
        private System.Threading.SendOrPostCallback ModifyGroupMembersOperationCompleted;
        
        private System.Threading.SendOrPostCallback RenameGroupOperationCompleted;
        
        private System.Threading.SendOrPostCallback SetGroupDescriptionOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetEntitiesWithPermissionSettingsOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetActionsOperationCompleted;
        
        private System.Threading.SendOrPostCallback SetDocumentInheritPermissionsOperationCompleted;
        
        private System.Threading.SendOrPostCallback SetFolderInheritPermissionsOperationCompleted;
        
        private System.Threading.SendOrPostCallback SetPermissionsOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetPermissionsOperationCompleted;
        
        private System.Threading.SendOrPostCallback CreateFolderOperationCompleted;
        
        private System.Threading.SendOrPostCallback DeleteFolderOperationCompleted;
        
        private System.Threading.SendOrPostCallback MoveFolderOperationCompleted;
        
        private System.Threading.SendOrPostCallback RenameFolderOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetFolderContentsOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetTimeLastChangeOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetChangedContentOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetFolderParentsOperationCompleted;

        private System.Threading.SendOrPostCallback SetApprovalRulesOperationCompleted;

        private System.Threading.SendOrPostCallback GetApprovalRulesOperationCompleted;

        private System.Threading.SendOrPostCallback SetDefaultDocumentProfileOperationCompleted;

        private System.Threading.SendOrPostCallback GetDefaultDocumentProfileOperationCompleted;
        
        private System.Threading.SendOrPostCallback SearchOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetSearchResultsOperationCompleted;
        
        private System.Threading.SendOrPostCallback MoveDocumentsOperationCompleted;
        
        private System.Threading.SendOrPostCallback PutDocumentBytesOperationCompleted;

        private System.Threading.SendOrPostCallback GetDocumentBytesOperationCompleted;

        private System.Threading.SendOrPostCallback AddDocumentOperationCompleted;

        private System.Threading.SendOrPostCallback AddDocument2OperationCompleted;

        private System.Threading.SendOrPostCallback CheckInOperationCompleted;

        private System.Threading.SendOrPostCallback CheckOutOperationCompleted;

        private System.Threading.SendOrPostCallback CheckOutMultipleOperationCompleted;

        private System.Threading.SendOrPostCallback CheckOutMultipleExOperationCompleted;

        private System.Threading.SendOrPostCallback UndoCheckOutMultipleOperationCompleted;

        private System.Threading.SendOrPostCallback UndoCheckOutOperationCompleted;

        private System.Threading.SendOrPostCallback UndoCheckOutMultipleExOperationCompleted;

        private System.Threading.SendOrPostCallback GetDocumentOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetDocumentsOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetFoldersOperationCompleted;
        
        private System.Threading.SendOrPostCallback RenameDocumentOperationCompleted;
        
        private System.Threading.SendOrPostCallback MarkDocumentsDeletedOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetDeletedDocumentsOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetDeletedDocumentsExOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetAbandonedDocumentsOperationCompleted;
        
        private System.Threading.SendOrPostCallback UndeleteDocumentsOperationCompleted;

        private System.Threading.SendOrPostCallback GetDocumentApprovalsOperationCompleted;

        private System.Threading.SendOrPostCallback GetDocumentHistoryOperationCompleted;

        private System.Threading.SendOrPostCallback ApproveDocumentOperationCompleted;

        private System.Threading.SendOrPostCallback GetApprovalTypesOperationCompleted;

        private System.Threading.SendOrPostCallback GetPendingApprovalsOperationCompleted;

        private System.Threading.SendOrPostCallback GetDocumentPropertiesOperationCompleted;

        private System.Threading.SendOrPostCallback AddRenditionOperationCompleted;

        private System.Threading.SendOrPostCallback GetDocumentRenditionsOperationCompleted;
        
        private System.Threading.SendOrPostCallback CreatePropertyOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetDocumentProfilesOperationCompleted;

        private System.Threading.SendOrPostCallback CreateDocumentProfileOperationCompleted;
        
        private System.Threading.SendOrPostCallback ModifyDocumentProfileOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetAllPropertiesOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetDocumentProfilePropertiesOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetSearchablePropertiesOperationCompleted;
        
        private System.Threading.SendOrPostCallback ModifyListPropertyOperationCompleted;
        
        private System.Threading.SendOrPostCallback DeletePropertyOperationCompleted;
        
        private System.Threading.SendOrPostCallback RenamePropertyOperationCompleted;
        
        private System.Threading.SendOrPostCallback DeleteProfileOperationCompleted;
        
        private System.Threading.SendOrPostCallback RenameProfileOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetTimeLastChange2OperationCompleted;
        
        private bool useDefaultCredentialsSetExplicitly;
        
        [System.Runtime.InteropServices.DllImportAttribute("wininet.dll", SetLastError=true, CharSet=System.Runtime.InteropServices.CharSet.Auto, EntryPoint="InternetGetCookie")]
        public static extern bool InternetGetCookie(
                    string url, 
                    string name, 
                    System.Text.StringBuilder data, 
                    ref int dataSize);
        
        [System.Runtime.InteropServices.DllImportAttribute("wininet.dll", SetLastError=true, CharSet=System.Runtime.InteropServices.CharSet.Auto, EntryPoint="InternetSetCookie")]
        public static extern bool InternetSetCookie(
                    string url, 
                    string name, 
                    string data);
        
        [System.ThreadStatic()]
        protected static System.Exception m_lastException;

        private System.Net.WebResponse m_webResponse;

        public SDMSSoapService() {
        }
        public System.Exception LastException {
            get {
                return m_lastException;
            }
        }
        
        protected object[] Invoke(string methodName, object[] parameters) {
            try {
                if (this.CookieContainer == null) {
                    this.CookieContainer = GetCookieContainerForUrl(new System.Uri(this.Url));
                }
            } catch {
            }
            m_lastException = null;
            m_webResponse = null;
            
            object[] results;
            try {
                results = base.Invoke(methodName, parameters);
            } catch (System.Exception ex) {
                m_lastException = ex;
                throw ex;
            }

            try {
                if (m_webResponse != null) {
                    string setCookie = m_webResponse.Headers["Set-Cookie"];
                    if (setCookie != null) {
                        InternetSetCookie(this.Url, null, setCookie);
                    }
                }
            } catch {
            }
            return results;
        }

        protected System.IAsyncResult BeginInvoke(string methodName, object[] parameters, System.AsyncCallback callback, object asyncState) {
            try {
                if (this.CookieContainer == null) {
                    this.CookieContainer = GetCookieContainerForUrl(new System.Uri(this.Url));
                }
            } catch {
            }
            try {
                m_lastException = null;
                m_webResponse = null;
                return base.BeginInvoke(methodName, parameters, callback, asyncState);
            } catch (System.Exception ex) {
                m_lastException = ex;
                throw ex;
            }
        }
        protected object[] EndInvoke(System.IAsyncResult asyncResult) {
            object[] results;
            try {
                m_lastException = null;
                results = base.EndInvoke(asyncResult);
            } catch (System.Exception ex) {
                m_lastException = ex;
                throw ex;
            }

            try {
                if (m_webResponse != null) {
                    string setCookie = m_webResponse.Headers["Set-Cookie"];
                    if (setCookie != null) {
                        InternetSetCookie(this.Url, null, setCookie);
                    }
                }
            } catch {
            }
            return results;
        }

        protected override System.Net.WebResponse GetWebResponse(System.Net.WebRequest request) {
            m_webResponse = base.GetWebResponse(request);
            return m_webResponse;
        }

        protected override System.Net.WebResponse GetWebResponse(System.Net.WebRequest request, System.IAsyncResult result) {
            m_webResponse = base.GetWebResponse(request, result);
            return m_webResponse;
        }

        private static string RetrieveIECookiesForUrl(string url) {
            int cookieDataSize = 0;
            if (InternetGetCookie(url, null, null, ref cookieDataSize)) {
                if (cookieDataSize < 0)
                    return string.Empty;
                System.Text.StringBuilder cookieData = new System.Text.StringBuilder(cookieDataSize);
                InternetGetCookie(url, null, cookieData, ref cookieDataSize);
                return cookieData.ToString();
            }
            return string.Empty;
        }

        public static System.Net.CookieContainer GetCookieContainerForUrl(System.Uri url) {
            System.Net.CookieContainer cookies = new System.Net.CookieContainer();
            string cookieStr = RetrieveIECookiesForUrl(url.AbsoluteUri);
            if ((cookieStr.Length > 0)) {
                foreach (string cookiePart in cookieStr.Split(';')) {
                    string trimmed = cookiePart.Trim();
                    if (trimmed.Length > 0)
                        cookies.SetCookies(url, trimmed);
                }
            }
            return cookies;
        }
        
        /// <remarks/>
        public new string Url {
            get {
                return base.Url;
            }
            set {
                if ((((this.IsLocalFileSystemWebService(base.Url) == true) 
                            && (this.useDefaultCredentialsSetExplicitly == false)) 
                            && (this.IsLocalFileSystemWebService(value) == false))) {
                    base.UseDefaultCredentials = false;
                }
                base.Url = value;
            }
        }
        
        /// <remarks/>
        public new bool UseDefaultCredentials {
            get {
                return base.UseDefaultCredentials;
            }
            set {
                base.UseDefaultCredentials = value;
                this.useDefaultCredentialsSetExplicitly = true;
            }
        }
        
        /// <remarks/>
        public event GetConfigurationOptionsCompletedEventHandler GetConfigurationOptionsCompleted;
        
        /// <remarks/>
        public event SetConfigurationOptionsCompletedEventHandler SetConfigurationOptionsCompleted;

        /// <remarks/>
        public event CreateSessionCompletedEventHandler CreateSessionCompleted;

        /// <remarks/>
        public event VerifySessionCompletedEventHandler VerifySessionCompleted;

        /// <remarks/>
        public event LogInCompletedEventHandler LogInCompleted;

        /// <remarks/>
        public event LogOutCompletedEventHandler LogOutCompleted;

        /// <remarks/>
        public event KeepAliveCompletedEventHandler KeepAliveCompleted;

        /// <remarks/>
        public event KeepAlive2CompletedEventHandler KeepAlive2Completed;

        /// <remarks/>
        public event GetSDMSUserNameCompletedEventHandler GetSDMSUserNameCompleted;
        
        /// <remarks/>
        public event LogOutUserCompletedEventHandler LogOutUserCompleted;
        
        /// <remarks/>
        public event AddUserCompletedEventHandler AddUserCompleted;
        
        /// <remarks/>
        public event SetUserPasswordStateCompletedEventHandler SetUserPasswordStateCompleted;
        
        /// <remarks/>
        public event EnableUserCompletedEventHandler EnableUserCompleted;
        
        /// <remarks/>
        public event GetLoggedInUsersCompletedEventHandler GetLoggedInUsersCompleted;
        
        /// <remarks/>
        public event GetUsersCompletedEventHandler GetUsersCompleted;
        
        /// <remarks/>
        public event GetSessionIdCompletedEventHandler GetSessionIdCompleted;
        
        /// <remarks/>
        public event LogOutUser2CompletedEventHandler LogOutUser2Completed;
        
        /// <remarks/>
        public event GetLoggedInUsers2CompletedEventHandler GetLoggedInUsers2Completed;
        
        /// <remarks/>
        public event GetUserDetailsCompletedEventHandler GetUserDetailsCompleted;
        
        /// <remarks/>
        public event SetUserDetailsCompletedEventHandler SetUserDetailsCompleted;
        
        /// <remarks/>
        public event GetUserGroupMembershipsCompletedEventHandler GetUserGroupMembershipsCompleted;
        
        /// <remarks/>
        public event GetUserGroupMemberships2CompletedEventHandler GetUserGroupMemberships2Completed;
        
        /// <remarks/>
        public event SetPasswordCompletedEventHandler SetPasswordCompleted;
        
        /// <remarks/>
        public event GetGroupsCompletedEventHandler GetGroupsCompleted;
        
        /// <remarks/>
        public event AddGroupCompletedEventHandler AddGroupCompleted;
        
        /// <remarks/>
        public event DeleteGroupCompletedEventHandler DeleteGroupCompleted;
        
        /// <remarks/>
        public event GetGroupMembersCompletedEventHandler GetGroupMembersCompleted;
        
        /// <remarks/>
        public event ModifyGroupMembersCompletedEventHandler ModifyGroupMembersCompleted;
        
        /// <remarks/>
        public event RenameGroupCompletedEventHandler RenameGroupCompleted;
        
        /// <remarks/>
        public event SetGroupDescriptionCompletedEventHandler SetGroupDescriptionCompleted;
        
        /// <remarks/>
        public event GetEntitiesWithPermissionSettingsCompletedEventHandler GetEntitiesWithPermissionSettingsCompleted;
        
        /// <remarks/>
        public event GetActionsCompletedEventHandler GetActionsCompleted;
        
        /// <remarks/>
        public event SetDocumentInheritPermissionsCompletedEventHandler SetDocumentInheritPermissionsCompleted;
        
        /// <remarks/>
        public event SetFolderInheritPermissionsCompletedEventHandler SetFolderInheritPermissionsCompleted;
        
        /// <remarks/>
        public event SetPermissionsCompletedEventHandler SetPermissionsCompleted;
        
        /// <remarks/>
        public event GetPermissionsCompletedEventHandler GetPermissionsCompleted;
        
        /// <remarks/>
        public event CreateFolderCompletedEventHandler CreateFolderCompleted;
        
        /// <remarks/>
        public event DeleteFolderCompletedEventHandler DeleteFolderCompleted;
        
        /// <remarks/>
        public event MoveFolderCompletedEventHandler MoveFolderCompleted;
        
        /// <remarks/>
        public event RenameFolderCompletedEventHandler RenameFolderCompleted;
        
        /// <remarks/>
        public event GetFolderContentsCompletedEventHandler GetFolderContentsCompleted;
        
        /// <remarks/>
        public event GetTimeLastChangeCompletedEventHandler GetTimeLastChangeCompleted;
        
        /// <remarks/>
        public event GetChangedContentCompletedEventHandler GetChangedContentCompleted;
        
        /// <remarks/>
        public event GetFolderParentsCompletedEventHandler GetFolderParentsCompleted;

        /// <remarks/>
        public event SetApprovalRulesCompletedEventHandler SetApprovalRulesCompleted;

        /// <remarks/>
        public event GetApprovalRulesCompletedEventHandler GetApprovalRulesCompleted;

        /// <remarks/>
        public event SetDefaultDocumentProfileCompletedEventHandler SetDefaultDocumentProfileCompleted;

        /// <remarks/>
        public event GetDefaultDocumentProfileCompletedEventHandler GetDefaultDocumentProfileCompleted;
        
        /// <remarks/>
        public event SearchCompletedEventHandler SearchCompleted;
        
        /// <remarks/>
        public event GetSearchResultsCompletedEventHandler GetSearchResultsCompleted;
        
        /// <remarks/>
        public event MoveDocumentsCompletedEventHandler MoveDocumentsCompleted;
        
        /// <remarks/>
        public event PutDocumentBytesCompletedEventHandler PutDocumentBytesCompleted;

        /// <remarks/>
        public event GetDocumentBytesCompletedEventHandler GetDocumentBytesCompleted;

        /// <remarks/>
        public event AddDocumentCompletedEventHandler AddDocumentCompleted;
        
        /// <remarks/>
        public event AddDocument2CompletedEventHandler AddDocument2Completed;

        /// <remarks/>
        public event CheckInCompletedEventHandler CheckInCompleted;

        /// <remarks/>
        public event CheckOutCompletedEventHandler CheckOutCompleted;

        /// <remarks/>
        public event CheckOutMultipleCompletedEventHandler CheckOutMultipleCompleted;

        /// <remarks/>
        public event CheckOutMultipleExCompletedEventHandler CheckOutMultipleExCompleted;

        /// <remarks/>
        public event UndoCheckOutMultipleCompletedEventHandler UndoCheckOutMultipleCompleted;

        /// <remarks/>
        public event UndoCheckOutCompletedEventHandler UndoCheckOutCompleted;

        /// <remarks/>
        public event UndoCheckOutMultipleExCompletedEventHandler UndoCheckOutMultipleExCompleted;

        /// <remarks/>
        public event GetDocumentCompletedEventHandler GetDocumentCompleted;
        
        /// <remarks/>
        public event GetDocumentsCompletedEventHandler GetDocumentsCompleted;
        
        /// <remarks/>
        public event GetFoldersCompletedEventHandler GetFoldersCompleted;
        
        /// <remarks/>
        public event RenameDocumentCompletedEventHandler RenameDocumentCompleted;
        
        /// <remarks/>
        public event MarkDocumentsDeletedCompletedEventHandler MarkDocumentsDeletedCompleted;
        
        /// <remarks/>
        public event GetDeletedDocumentsCompletedEventHandler GetDeletedDocumentsCompleted;
        
        /// <remarks/>
        public event GetDeletedDocumentsExCompletedEventHandler GetDeletedDocumentsExCompleted;
        
        /// <remarks/>
        public event GetAbandonedDocumentsCompletedEventHandler GetAbandonedDocumentsCompleted;
        
        /// <remarks/>
        public event UndeleteDocumentsCompletedEventHandler UndeleteDocumentsCompleted;

        /// <remarks/>
        public event GetDocumentApprovalsCompletedEventHandler GetDocumentApprovalsCompleted;

        /// <remarks/>
        public event GetDocumentHistoryCompletedEventHandler GetDocumentHistoryCompleted;

        /// <remarks/>
        public event ApproveDocumentCompletedEventHandler ApproveDocumentCompleted;

        /// <remarks/>
        public event GetApprovalTypesCompletedEventHandler GetApprovalTypesCompleted;

        /// <remarks/>
        public event GetPendingApprovalsCompletedEventHandler GetPendingApprovalsCompleted;

        /// <remarks/>
        public event GetDocumentPropertiesCompletedEventHandler GetDocumentPropertiesCompleted;

        /// <remarks/>
        public event AddRenditionCompletedEventHandler AddRenditionCompleted;

        /// <remarks/>
        public event GetDocumentRenditionsCompletedEventHandler GetDocumentRenditionsCompleted;
        
        /// <remarks/>
        public event CreatePropertyCompletedEventHandler CreatePropertyCompleted;
        
        /// <remarks/>
        public event GetDocumentProfilesCompletedEventHandler GetDocumentProfilesCompleted;

        /// <remarks/>
        public event CreateDocumentProfileCompletedEventHandler CreateDocumentProfileCompleted;

        /// <remarks/>
        public event ModifyDocumentProfileCompletedEventHandler ModifyDocumentProfileCompleted;
        
        /// <remarks/>
        public event GetAllPropertiesCompletedEventHandler GetAllPropertiesCompleted;
        
        /// <remarks/>
        public event GetDocumentProfilePropertiesCompletedEventHandler GetDocumentProfilePropertiesCompleted;
        
        /// <remarks/>
        public event GetSearchablePropertiesCompletedEventHandler GetSearchablePropertiesCompleted;
        
        /// <remarks/>
        public event ModifyListPropertyCompletedEventHandler ModifyListPropertyCompleted;
        
        /// <remarks/>
        public event DeletePropertyCompletedEventHandler DeletePropertyCompleted;
        
        /// <remarks/>
        public event RenamePropertyCompletedEventHandler RenamePropertyCompleted;
        
        /// <remarks/>
        public event DeleteProfileCompletedEventHandler DeleteProfileCompleted;
        
        /// <remarks/>
        public event RenameProfileCompletedEventHandler RenameProfileCompleted;
        
        /// <remarks/>
        public event GetTimeLastChange2CompletedEventHandler GetTimeLastChange2Completed;
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("#GetConfigurationOptions", RequestNamespace="urn:SDMSSOAP", ResponseNamespace="urn:SDMSSOAP")]
        [return: System.Xml.Serialization.SoapElementAttribute("xml")]
        public string GetConfigurationOptions(string IDToken) {
            object[] results = this.Invoke("GetConfigurationOptions", new object[] {
                        IDToken});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetConfigurationOptions(string IDToken, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetConfigurationOptions", new object[] {
                        IDToken}, callback, asyncState);
        }
        
        /// <remarks/>
        public string EndGetConfigurationOptions(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void GetConfigurationOptionsAsync(string IDToken) {
            this.GetConfigurationOptionsAsync(IDToken, null);
        }
        
        /// <remarks/>
        public void GetConfigurationOptionsAsync(string IDToken, object userState) {
            if ((this.GetConfigurationOptionsOperationCompleted == null)) {
                this.GetConfigurationOptionsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetConfigurationOptionsOperationCompleted);
            }
            this.InvokeAsync("GetConfigurationOptions", new object[] {
                        IDToken}, this.GetConfigurationOptionsOperationCompleted, userState);
        }
        
        private void OnGetConfigurationOptionsOperationCompleted(object arg) {
            if ((this.GetConfigurationOptionsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetConfigurationOptionsCompleted(this, new GetConfigurationOptionsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("#SetConfigurationOptions", RequestNamespace="urn:SDMSSOAP", ResponseNamespace="urn:SDMSSOAP")]
        public void SetConfigurationOptions(string IDToken, string[] optNames, string[] optValues) {
            this.Invoke("SetConfigurationOptions", new object[] {
                        IDToken,
                        optNames,
                        optValues});
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginSetConfigurationOptions(string IDToken, string[] optNames, string[] optValues, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("SetConfigurationOptions", new object[] {
                        IDToken,
                        optNames,
                        optValues}, callback, asyncState);
        }
        
        /// <remarks/>
        public void EndSetConfigurationOptions(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        /// <remarks/>
        public void SetConfigurationOptionsAsync(string IDToken, string[] optNames, string[] optValues) {
            this.SetConfigurationOptionsAsync(IDToken, optNames, optValues, null);
        }
        
        /// <remarks/>
        public void SetConfigurationOptionsAsync(string IDToken, string[] optNames, string[] optValues, object userState) {
            if ((this.SetConfigurationOptionsOperationCompleted == null)) {
                this.SetConfigurationOptionsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSetConfigurationOptionsOperationCompleted);
            }
            this.InvokeAsync("SetConfigurationOptions", new object[] {
                        IDToken,
                        optNames,
                        optValues}, this.SetConfigurationOptionsOperationCompleted, userState);
        }
        
        private void OnSetConfigurationOptionsOperationCompleted(object arg) {
            if ((this.SetConfigurationOptionsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SetConfigurationOptionsCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("#CreateSession", RequestNamespace="urn:SDMSSOAP", ResponseNamespace="urn:SDMSSOAP")]
        [return: System.Xml.Serialization.SoapElementAttribute("return")]
        public string CreateSession(string reserved, bool bLogoutExisting) {
            object[] results = this.Invoke("CreateSession", new object[] {
                        reserved,
                        bLogoutExisting});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginCreateSession(string reserved, bool bLogoutExisting, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("CreateSession", new object[] {
                        reserved,
                        bLogoutExisting}, callback, asyncState);
        }
        
        /// <remarks/>
        public string EndCreateSession(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void CreateSessionAsync(string reserved, bool bLogoutExisting) {
            this.CreateSessionAsync(reserved, bLogoutExisting, null);
        }
        
        /// <remarks/>
        public void CreateSessionAsync(string reserved, bool bLogoutExisting, object userState) {
            if ((this.CreateSessionOperationCompleted == null)) {
                this.CreateSessionOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCreateSessionOperationCompleted);
            }
            this.InvokeAsync("CreateSession", new object[] {
                        reserved,
                        bLogoutExisting}, this.CreateSessionOperationCompleted, userState);
        }
        
        private void OnCreateSessionOperationCompleted(object arg) {
            if ((this.CreateSessionCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CreateSessionCompleted(this, new CreateSessionCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("#VerifySession", RequestNamespace="urn:SDMSSOAP", ResponseNamespace="urn:SDMSSOAP")]
        public void VerifySession(string IDToken) {
            this.Invoke("VerifySession", new object[] {
                        IDToken});
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginVerifySession(string IDToken, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("VerifySession", new object[] {
                        IDToken}, callback, asyncState);
        }
        
        /// <remarks/>
        public void EndVerifySession(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        /// <remarks/>
        public void VerifySessionAsync(string IDToken) {
            this.VerifySessionAsync(IDToken, null);
        }
        
        /// <remarks/>
        public void VerifySessionAsync(string IDToken, object userState) {
            if ((this.VerifySessionOperationCompleted == null)) {
                this.VerifySessionOperationCompleted = new System.Threading.SendOrPostCallback(this.OnVerifySessionOperationCompleted);
            }
            this.InvokeAsync("VerifySession", new object[] {
                        IDToken}, this.VerifySessionOperationCompleted, userState);
        }
        
        private void OnVerifySessionOperationCompleted(object arg) {
            if ((this.VerifySessionCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.VerifySessionCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("#LogIn", RequestNamespace="urn:SDMSSOAP", ResponseNamespace="urn:SDMSSOAP")]
        [return: System.Xml.Serialization.SoapElementAttribute("return")]
        public string LogIn(string reserved, string username, string pswd, bool bLogoutExisting) {
            object[] results = this.Invoke("LogIn", new object[] {
                        reserved,
                        username,
                        pswd,
                        bLogoutExisting});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginLogIn(string reserved, string username, string pswd, bool bLogoutExisting, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("LogIn", new object[] {
                        reserved,
                        username,
                        pswd,
                        bLogoutExisting}, callback, asyncState);
        }
        
        /// <remarks/>
        public string EndLogIn(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void LogInAsync(string reserved, string username, string pswd, bool bLogoutExisting) {
            this.LogInAsync(reserved, username, pswd, bLogoutExisting, null);
        }
        
        /// <remarks/>
        public void LogInAsync(string reserved, string username, string pswd, bool bLogoutExisting, object userState) {
            if ((this.LogInOperationCompleted == null)) {
                this.LogInOperationCompleted = new System.Threading.SendOrPostCallback(this.OnLogInOperationCompleted);
            }
            this.InvokeAsync("LogIn", new object[] {
                        reserved,
                        username,
                        pswd,
                        bLogoutExisting}, this.LogInOperationCompleted, userState);
        }
        
        private void OnLogInOperationCompleted(object arg) {
            if ((this.LogInCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.LogInCompleted(this, new LogInCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("#LogOut", RequestNamespace="urn:SDMSSOAP", ResponseNamespace="urn:SDMSSOAP")]
        public void LogOut(string idtoken) {
            this.Invoke("LogOut", new object[] {
                        idtoken});
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginLogOut(string idtoken, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("LogOut", new object[] {
                        idtoken}, callback, asyncState);
        }
        
        /// <remarks/>
        public void EndLogOut(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        /// <remarks/>
        public void LogOutAsync(string idtoken) {
            this.LogOutAsync(idtoken, null);
        }
        
        /// <remarks/>
        public void LogOutAsync(string idtoken, object userState) {
            if ((this.LogOutOperationCompleted == null)) {
                this.LogOutOperationCompleted = new System.Threading.SendOrPostCallback(this.OnLogOutOperationCompleted);
            }
            this.InvokeAsync("LogOut", new object[] {
                        idtoken}, this.LogOutOperationCompleted, userState);
        }
        
        private void OnLogOutOperationCompleted(object arg) {
            if ((this.LogOutCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.LogOutCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("#KeepAlive", RequestNamespace="urn:SDMSSOAP", ResponseNamespace="urn:SDMSSOAP")]
        public void KeepAlive(string idtoken) {
            this.Invoke("KeepAlive", new object[] {
                        idtoken});
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginKeepAlive(string idtoken, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("KeepAlive", new object[] {
                        idtoken}, callback, asyncState);
        }
        
        /// <remarks/>
        public void EndKeepAlive(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        /// <remarks/>
        public void KeepAliveAsync(string idtoken) {
            this.KeepAliveAsync(idtoken, null);
        }
        
        /// <remarks/>
        public void KeepAliveAsync(string idtoken, object userState) {
            if ((this.KeepAliveOperationCompleted == null)) {
                this.KeepAliveOperationCompleted = new System.Threading.SendOrPostCallback(this.OnKeepAliveOperationCompleted);
            }
            this.InvokeAsync("KeepAlive", new object[] {
                        idtoken}, this.KeepAliveOperationCompleted, userState);
        }
        
        private void OnKeepAliveOperationCompleted(object arg) {
            if ((this.KeepAliveCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.KeepAliveCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("#KeepAlive2", RequestNamespace="urn:SDMSSOAP", ResponseNamespace="urn:SDMSSOAP")]
        [return: System.Xml.Serialization.SoapElementAttribute("return")]
        public int KeepAlive2(string idtoken) {
            object[] results = this.Invoke("KeepAlive2", new object[] {
                        idtoken});
            return ((int)(results[0]));
        }
    }
}
