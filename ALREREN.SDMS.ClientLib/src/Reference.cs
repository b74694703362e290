namespace ALREREN.SDMS.ClientLib {
    
    
    public partial class SDMSSoapService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <remarks/>
        public void CreateDocumentProfileAsync(string IDToken, string name, string description, string[] propNames, bool[] isRequiredIndicators) {
            this.CreateDocumentProfileAsync(IDToken, name, description, propNames, isRequiredIndicators, null);
        }
        
        /// <remarks/>
        public void CreateDocumentProfileAsync(string IDToken, string name, string description, string[] propNames, bool[] isRequiredIndicators, object userState) {
            if ((this.CreateDocumentProfileOperationCompleted == null)) {
                this.CreateDocumentProfileOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCreateDocumentProfileOperationCompleted);
            }
            this.InvokeAsync("CreateDocumentProfile", new object[] {
                        IDToken,
                        name,
                        description,
                        propNames,
                        isRequiredIndicators}, this.CreateDocumentProfileOperationCompleted, userState);
        }
        
        private void OnCreateDocumentProfileOperationCompleted(object arg) {
            if ((this.CreateDocumentProfileCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CreateDocumentProfileCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("#ModifyDocumentProfile", RequestNamespace="urn:SDMSSOAP", ResponseNamespace="urn:SDMSSOAP")]
        public void ModifyDocumentProfile(string IDToken, string name, string[] propNames, bool[] isRequiredIndicators, ModifyMode mode) {
            this.Invoke("ModifyDocumentProfile", new object[] {
                        IDToken,
                        name,
                        propNames,
                        isRequiredIndicators,
                        mode});
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginModifyDocumentProfile(string IDToken, string name, string[] propNames, bool[] isRequiredIndicators, ModifyMode mode, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("ModifyDocumentProfile", new object[] {
                        IDToken,
                        name,
                        propNames,
                        isRequiredIndicators,
                        mode}, callback, asyncState);
        }
        
        /// <remarks/>
        public void EndModifyDocumentProfile(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        /// <remarks/>
        public void ModifyDocumentProfileAsync(string IDToken, string name, string[] propNames, bool[] isRequiredIndicators, ModifyMode mode) {
            this.ModifyDocumentProfileAsync(IDToken, name, propNames, isRequiredIndicators, mode, null);
        }
        
        /// <remarks/>
        public void ModifyDocumentProfileAsync(string IDToken, string name, string[] propNames, bool[] isRequiredIndicators, ModifyMode mode, object userState) {
            if ((this.ModifyDocumentProfileOperationCompleted == null)) {
                this.ModifyDocumentProfileOperationCompleted = new System.Threading.SendOrPostCallback(this.OnModifyDocumentProfileOperationCompleted);
            }
            this.InvokeAsync("ModifyDocumentProfile", new object[] {
                        IDToken,
                        name,
                        propNames,
                        isRequiredIndicators,
                        mode}, this.ModifyDocumentProfileOperationCompleted, userState);
        }
        
        private void OnModifyDocumentProfileOperationCompleted(object arg) {
            if ((this.ModifyDocumentProfileCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ModifyDocumentProfileCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("#GetAllProperties", RequestNamespace="urn:SDMSSOAP", ResponseNamespace="urn:SDMSSOAP")]
        [return: System.Xml.Serialization.SoapElementAttribute("propNames")]
        public string[] GetAllProperties(string IDToken, out PropertyType[] propertyTypes, out int[] propertyFlags, out string[] potentialListValues) {
            object[] results = this.Invoke("GetAllProperties", new object[] {
                        IDToken});
            propertyTypes = ((PropertyType[])(results[1]));
            propertyFlags = ((int[])(results[2]));
            potentialListValues = ((string[])(results[3]));
            return ((string[])(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetAllProperties(string IDToken, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetAllProperties", new object[] {
                        IDToken}, callback, asyncState);
        }
        
        /// <remarks/>
        public string[] EndGetAllProperties(System.IAsyncResult asyncResult, out PropertyType[] propertyTypes, out int[] propertyFlags, out string[] potentialListValues) {
            object[] results = this.EndInvoke(asyncResult);
            propertyTypes = ((PropertyType[])(results[1]));
            propertyFlags = ((int[])(results[2]));
            potentialListValues = ((string[])(results[3]));
            return ((string[])(results[0]));
        }
        
        /// <remarks/>
        public void GetAllPropertiesAsync(string IDToken) {
            this.GetAllPropertiesAsync(IDToken, null);
        }
        
        /// <remarks/>
        public void GetAllPropertiesAsync(string IDToken, object userState) {
            if ((this.GetAllPropertiesOperationCompleted == null)) {
                this.GetAllPropertiesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetAllPropertiesOperationCompleted);
            }
            this.InvokeAsync("GetAllProperties", new object[] {
                        IDToken}, this.GetAllPropertiesOperationCompleted, userState);
        }
        
        private void OnGetAllPropertiesOperationCompleted(object arg) {
            if ((this.GetAllPropertiesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetAllPropertiesCompleted(this, new GetAllPropertiesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("#GetDocumentProfileProperties", RequestNamespace="urn:SDMSSOAP", ResponseNamespace="urn:SDMSSOAP")]
        [return: System.Xml.Serialization.SoapElementAttribute("propNames")]
        public string[] GetDocumentProfileProperties(string IDToken, string profileName, out PropertyType[] propertyTypes, out int[] propertyFlags, out string[] potentialListValues) {
            object[] results = this.Invoke("GetDocumentProfileProperties", new object[] {
                        IDToken,
                        profileName});
            propertyTypes = ((PropertyType[])(results[1]));
            propertyFlags = ((int[])(results[2]));
            potentialListValues = ((string[])(results[3]));
            return ((string[])(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetDocumentProfileProperties(string IDToken, string profileName, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetDocumentProfileProperties", new object[] {
                        IDToken,
                        profileName}, callback, asyncState);
        }
        
        /// <remarks/>
        public string[] EndGetDocumentProfileProperties(System.IAsyncResult asyncResult, out PropertyType[] propertyTypes, out int[] propertyFlags, out string[] potentialListValues) {
            object[] results = this.EndInvoke(asyncResult);
            propertyTypes = ((PropertyType[])(results[1]));
            propertyFlags = ((int[])(results[2]));
            potentialListValues = ((string[])(results[3]));
            return ((string[])(results[0]));
        }
        
        /// <remarks/>
        public void GetDocumentProfilePropertiesAsync(string IDToken, string profileName) {
            this.GetDocumentProfilePropertiesAsync(IDToken, profileName, null);
        }
        
        /// <remarks/>
        public void GetDocumentProfilePropertiesAsync(string IDToken, string profileName, object userState) {
            if ((this.GetDocumentProfilePropertiesOperationCompleted == null)) {
                this.GetDocumentProfilePropertiesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetDocumentProfilePropertiesOperationCompleted);
            }
            this.InvokeAsync("GetDocumentProfileProperties", new object[] {
                        IDToken,
                        profileName}, this.GetDocumentProfilePropertiesOperationCompleted, userState);
        }
        
        private void OnGetDocumentProfilePropertiesOperationCompleted(object arg) {
            if ((this.GetDocumentProfilePropertiesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetDocumentProfilePropertiesCompleted(this, new GetDocumentProfilePropertiesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("#GetSearchableProperties", RequestNamespace="urn:SDMSSOAP", ResponseNamespace="urn:SDMSSOAP")]
        [return: System.Xml.Serialization.SoapElementAttribute("propNames")]
        public string[] GetSearchableProperties(string IDToken, out string[] propFriendlyNames, out int[] ppFlags) {
            object[] results = this.Invoke("GetSearchableProperties", new object[] {
                        IDToken});
            propFriendlyNames = ((string[])(results[1]));
            ppFlags = ((int[])(results[2]));
            return ((string[])(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetSearchableProperties(string IDToken, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetSearchableProperties", new object[] {
                        IDToken}, callback, asyncState);
        }
        
        /// <remarks/>
        public string[] EndGetSearchableProperties(System.IAsyncResult asyncResult, out string[] propFriendlyNames, out int[] ppFlags) {
            object[] results = this.EndInvoke(asyncResult);
            propFriendlyNames = ((string[])(results[1]));
            ppFlags = ((int[])(results[2]));
            return ((string[])(results[0]));
        }
        
        /// <remarks/>
        public void GetSearchablePropertiesAsync(string IDToken) {
            this.GetSearchablePropertiesAsync(IDToken, null);
        }
        
        /// <remarks/>
        public void GetSearchablePropertiesAsync(string IDToken, object userState) {
            if ((this.GetSearchablePropertiesOperationCompleted == null)) {
                this.GetSearchablePropertiesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetSearchablePropertiesOperationCompleted);
            }
            this.InvokeAsync("GetSearchableProperties", new object[] {
                        IDToken}, this.GetSearchablePropertiesOperationCompleted, userState);
        }
        
        private void OnGetSearchablePropertiesOperationCompleted(object arg) {
            if ((this.GetSearchablePropertiesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetSearchablePropertiesCompleted(this, new GetSearchablePropertiesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("#ModifyListProperty", RequestNamespace="urn:SDMSSOAP", ResponseNamespace="urn:SDMSSOAP")]
        public void ModifyListProperty(string IDToken, string propName, int flags, bool bIsFreeList, string[] listValues, string reasonComment) {
            this.Invoke("ModifyListProperty", new object[] {
                        IDToken,
                        propName,
                        flags,
                        bIsFreeList,
                        listValues,
                        reasonComment});
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginModifyListProperty(string IDToken, string propName, int flags, bool bIsFreeList, string[] listValues, string reasonComment, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("ModifyListProperty", new object[] {
                        IDToken,
                        propName,
                        flags,
                        bIsFreeList,
                        listValues,
                        reasonComment}, callback, asyncState);
        }
        
        /// <remarks/>
        public void EndModifyListProperty(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        /// <remarks/>
        public void ModifyListPropertyAsync(string IDToken, string propName, int flags, bool bIsFreeList, string[] listValues, string reasonComment) {
            this.ModifyListPropertyAsync(IDToken, propName, flags, bIsFreeList, listValues, reasonComment, null);
        }
        
        /// <remarks/>
        public void ModifyListPropertyAsync(string IDToken, string propName, int flags, bool bIsFreeList, string[] listValues, string reasonComment, object userState) {
            if ((this.ModifyListPropertyOperationCompleted == null)) {
                this.ModifyListPropertyOperationCompleted = new System.Threading.SendOrPostCallback(this.OnModifyListPropertyOperationCompleted);
            }
            this.InvokeAsync("ModifyListProperty", new object[] {
                        IDToken,
                        propName,
                        flags,
                        bIsFreeList,
                        listValues,
                        reasonComment}, this.ModifyListPropertyOperationCompleted, userState);
        }
        
        private void OnModifyListPropertyOperationCompleted(object arg) {
            if ((this.ModifyListPropertyCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ModifyListPropertyCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("#DeleteProperty", RequestNamespace="urn:SDMSSOAP", ResponseNamespace="urn:SDMSSOAP")]
        public void DeleteProperty(string IDToken, string propName, string reasonComment) {
            this.Invoke("DeleteProperty", new object[] {
                        IDToken,
                        propName,
                        reasonComment});
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginDeleteProperty(string IDToken, string propName, string reasonComment, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("DeleteProperty", new object[] {
                        IDToken,
                        propName,
                        reasonComment}, callback, asyncState);
        }
        
        /// <remarks/>
        public void EndDeleteProperty(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        /// <remarks/>
        public void DeletePropertyAsync(string IDToken, string propName, string reasonComment) {
            this.DeletePropertyAsync(IDToken, propName, reasonComment, null);
        }
        
        /// <remarks/>
        public void DeletePropertyAsync(string IDToken, string propName, string reasonComment, object userState) {
            if ((this.DeletePropertyOperationCompleted == null)) {
                this.DeletePropertyOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDeletePropertyOperationCompleted);
            }
            this.InvokeAsync("DeleteProperty", new object[] {
                        IDToken,
                        propName,
                        reasonComment}, this.DeletePropertyOperationCompleted, userState);
        }
        
        private void OnDeletePropertyOperationCompleted(object arg) {
            if ((this.DeletePropertyCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.DeletePropertyCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("#RenameProperty", RequestNamespace="urn:SDMSSOAP", ResponseNamespace="urn:SDMSSOAP")]
        public void RenameProperty(string IDToken, string propName, string newName, string reasonComment) {
            this.Invoke("RenameProperty", new object[] {
                        IDToken,
                        propName,
                        newName,
                        reasonComment});
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginRenameProperty(string IDToken, string propName, string newName, string reasonComment, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("RenameProperty", new object[] {
                        IDToken,
                        propName,
                        newName,
                        reasonComment}, callback, asyncState);
        }
        
        /// <remarks/>
        public void EndRenameProperty(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        /// <remarks/>
        public void RenamePropertyAsync(string IDToken, string propName, string newName, string reasonComment) {
            this.RenamePropertyAsync(IDToken, propName, newName, reasonComment, null);
        }
        
        /// <remarks/>
        public void RenamePropertyAsync(string IDToken, string propName, string newName, string reasonComment, object userState) {
            if ((this.RenamePropertyOperationCompleted == null)) {
                this.RenamePropertyOperationCompleted = new System.Threading.SendOrPostCallback(this.OnRenamePropertyOperationCompleted);
            }
            this.InvokeAsync("RenameProperty", new object[] {
                        IDToken,
                        propName,
                        newName,
                        reasonComment}, this.RenamePropertyOperationCompleted, userState);
        }
        
        private void OnRenamePropertyOperationCompleted(object arg) {
            if ((this.RenamePropertyCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.RenamePropertyCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("#DeleteProfile", RequestNamespace="urn:SDMSSOAP", ResponseNamespace="urn:SDMSSOAP")]
        public void DeleteProfile(string IDToken, string profileName, string reasonComment) {
            this.Invoke("DeleteProfile", new object[] {
                        IDToken,
                        profileName,
                        reasonComment});
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginDeleteProfile(string IDToken, string profileName, string reasonComment, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("DeleteProfile", new object[] {
                        IDToken,
                        profileName,
                        reasonComment}, callback, asyncState);
        }
        
        /// <remarks/>
        public void EndDeleteProfile(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        /// <remarks/>
        public void DeleteProfileAsync(string IDToken, string profileName, string reasonComment) {
            this.DeleteProfileAsync(IDToken, profileName, reasonComment, null);
        }
        
        /// <remarks/>
        public void DeleteProfileAsync(string IDToken, string profileName, string reasonComment, object userState) {
            if ((this.DeleteProfileOperationCompleted == null)) {
                this.DeleteProfileOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDeleteProfileOperationCompleted);
            }
            this.InvokeAsync("DeleteProfile", new object[] {
                        IDToken,
                        profileName,
                        reasonComment}, this.DeleteProfileOperationCompleted, userState);
        }
        
        private void OnDeleteProfileOperationCompleted(object arg) {
            if ((this.DeleteProfileCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.DeleteProfileCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("#RenameProfile", RequestNamespace="urn:SDMSSOAP", ResponseNamespace="urn:SDMSSOAP")]
        public void RenameProfile(string IDToken, string profileName, string newName, string reasonComment) {
            this.Invoke("RenameProfile", new object[] {
                        IDToken,
                        profileName,
                        newName,
                        reasonComment});
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginRenameProfile(string IDToken, string profileName, string newName, string reasonComment, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("RenameProfile", new object[] {
                        IDToken,
                        profileName,
                        newName,
                        reasonComment}, callback, asyncState);
        }
        
        /// <remarks/>
        public void EndRenameProfile(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        /// <remarks/>
        public void RenameProfileAsync(string IDToken, string profileName, string newName, string reasonComment) {
            this.RenameProfileAsync(IDToken, profileName, newName, reasonComment, null);
        }
        
        /// <remarks/>
        public void RenameProfileAsync(string IDToken, string profileName, string newName, string reasonComment, object userState) {
            if ((this.RenameProfileOperationCompleted == null)) {
                this.RenameProfileOperationCompleted = new System.Threading.SendOrPostCallback(this.OnRenameProfileOperationCompleted);
            }
            this.InvokeAsync("RenameProfile", new object[] {
                        IDToken,
                        profileName,
                        newName,
                        reasonComment}, this.RenameProfileOperationCompleted, userState);
        }
        
        private void OnRenameProfileOperationCompleted(object arg) {
            if ((this.RenameProfileCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.RenameProfileCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("#GetTimeLastChange2", RequestNamespace="urn:SDMSSOAP", ResponseNamespace="urn:SDMSSOAP")]
        [return: System.Xml.Serialization.SoapElementAttribute("dtLastFolderMod")]
        public double GetTimeLastChange2(string IDToken, string[] arrayOfFolderParentIds, out double dtLastDocMod, out double dtCurrentServerTime) {
            object[] results = this.Invoke("GetTimeLastChange2", new object[] {
                        IDToken,
                        arrayOfFolderParentIds});
            dtLastDocMod = ((double)(results[1]));
            dtCurrentServerTime = ((double)(results[2]));
            return ((double)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetTimeLastChange2(string IDToken, string[] arrayOfFolderParentIds, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetTimeLastChange2", new object[] {
                        IDToken,
                        arrayOfFolderParentIds}, callback, asyncState);
        }
        
        /// <remarks/>
        public double EndGetTimeLastChange2(System.IAsyncResult asyncResult, out double dtLastDocMod, out double dtCurrentServerTime) {
            object[] results = this.EndInvoke(asyncResult);
            dtLastDocMod = ((double)(results[1]));
            dtCurrentServerTime = ((double)(results[2]));
            return ((double)(results[0]));
        }
        
        /// <remarks/>
        public void GetTimeLastChange2Async(string IDToken, string[] arrayOfFolderParentIds) {
            this.GetTimeLastChange2Async(IDToken, arrayOfFolderParentIds, null);
        }
        
        /// <remarks/>
        public void GetTimeLastChange2Async(string IDToken, string[] arrayOfFolderParentIds, object userState) {
            if ((this.GetTimeLastChange2OperationCompleted == null)) {
                this.GetTimeLastChange2OperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetTimeLastChange2OperationCompleted);
            }
            this.InvokeAsync("GetTimeLastChange2", new object[] {
                        IDToken,
                        arrayOfFolderParentIds}, this.GetTimeLastChange2OperationCompleted, userState);
        }
        
        private void OnGetTimeLastChange2OperationCompleted(object arg) {
            if ((this.GetTimeLastChange2Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetTimeLastChange2Completed(this, new GetTimeLastChange2CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        public new void CancelAsync(object userState) {
            base.CancelAsync(userState);
        }
        
        private bool IsLocalFileSystemWebService(string url) {
            if (((url == null) 
                        || (url == string.Empty))) {
                return false;
            }
            System.Uri wsUri = new System.Uri(url);
            if (((wsUri.Port >= 1024) 
                        && (string.Compare(wsUri.Host, "localHost", System.StringComparison.OrdinalIgnoreCase) == 0))) {
                return true;
            }
            return false;
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.7.2046.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class KeepAlive2CompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal KeepAlive2CompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public int Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((int)(this.results[0]));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.7.2046.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class GetLoggedInUsersCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal GetLoggedInUsersCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public string[] Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string[])(this.results[0]));
            }
        }
        
        /// <remarks/>
        public double[] arrayOfIdleTimes {
            get {
                this.RaiseExceptionIfNecessary();
                return ((double[])(this.results[1]));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.7.2046.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class GetSessionIdCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal GetSessionIdCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public int Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((int)(this.results[0]));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.7.2046.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class GetLoggedInUsers2CompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal GetLoggedInUsers2CompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public string[] Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string[])(this.results[0]));
            }
        }
        
        /// <remarks/>
        public int[] sessionIds {
            get {
                this.RaiseExceptionIfNecessary();
                return ((int[])(this.results[1]));
            }
        }
        
        /// <remarks/>
        public double[] loginTimes {
            get {
                this.RaiseExceptionIfNecessary();
                return ((double[])(this.results[2]));
            }
        }
        
        /// <remarks/>
        public int[] idleSecs {
            get {
                this.RaiseExceptionIfNecessary();
                return ((int[])(this.results[3]));
            }
        }
        
        /// <remarks/>
        public int[] loginCounts {
            get {
                this.RaiseExceptionIfNecessary();
                return ((int[])(this.results[4]));
            }
        }
        
        /// <remarks/>
        public string[] loginDescs {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string[])(this.results[5]));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.7.2046.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class GetUserDetailsCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal GetUserDetailsCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public string[] Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string[])(this.results[0]));
            }
        }
        
        /// <remarks/>
        public string[] fullnames {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string[])(this.results[1]));
            }
        }
        
        /// <remarks/>
        public string[] descriptions {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string[])(this.results[2]));
            }
        }
        
        /// <remarks/>
        public string[] emailAddrs {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string[])(this.results[3]));
            }
        }
        
        /// <remarks/>
        public double[] pswd_create_dt {
            get {
                this.RaiseExceptionIfNecessary();
                return ((double[])(this.results[4]));
            }
        }
        
        /// <remarks/>
        public int[] flags {
            get {
                this.RaiseExceptionIfNecessary();
                return ((int[])(this.results[5]));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.7.2046.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class GetUserGroupMembershipsCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal GetUserGroupMembershipsCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public string[] Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string[])(this.results[0]));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.7.2046.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class GetUserGroupMemberships2CompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal GetUserGroupMemberships2CompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public string[] Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string[])(this.results[0]));
            }
        }
        
        /// <remarks/>
        public string[] arrayOfGroupIds {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string[])(this.results[1]));
            }
        }
    }
}
