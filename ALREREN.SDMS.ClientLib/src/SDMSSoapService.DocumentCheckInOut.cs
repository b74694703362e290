/*
 * Wraps a set of document operations of one SOAP service as client calls: adding documents,
 * checking them in and out, undoing check-outs, reading documents and folders, renaming documents
 * and marking them deleted. Most operations come in four forms that all send the same positional
 * argument array under the same operation name: a blocking call marked with
 * SoapRpcMethodAttribute, a Begin/End pair, and XxxAsync overloads that raise an XxxCompleted
 * event. The blocking and Begin forms go through Invoke and BeginInvoke. The Async forms go
 * through InvokeAsync with a SendOrPostCallback kept in a per-operation field, which is created on
 * first use and then reused. When a reply arrives, a private OnXxxOperationCompleted method
 * unpacks InvokeCompletedEventArgs into the event's argument type and raises the event only if it
 * has subscribers.
 */
namespace ALREREN.SDMS.ClientLib {
    using System;
    using System.Web.Services;
    
    
    public partial class SDMSSoapService {
        
        /// <summary>
        /// Overload that passes a null userState. Completions of this call therefore carry null in
        /// UserState and cannot be told apart by that value from other calls started with null.
        /// </summary>
        public void GetDocumentBytesAsync(string IDToken, string docId, int revision, string renditionId, long startOffset, int nbToRead) {
            this.GetDocumentBytesAsync(IDToken, docId, revision, renditionId, startOffset, nbToRead, null);
        }
        
        /// <summary>
        /// Starts GetDocumentBytes without blocking and returns at once; the outcome arrives later
        /// through GetDocumentBytesCompleted. The operation name given to InvokeAsync picks the
        /// proxy method whose SOAP attributes describe the message, so the string must match that
        /// method's name exactly.
        /// </summary>
        public void GetDocumentBytesAsync(string IDToken, string docId, int revision, string renditionId, long startOffset, int nbToRead, object userState) {
            // The completion delegate is built on the first async call and kept in its field, so
            // later calls reuse that one delegate instead of allocating a new one each time.
            if ((this.GetDocumentBytesOperationCompleted == null)) {
                this.GetDocumentBytesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetDocumentBytesOperationCompleted);
            }
            // The arguments are positional: array slot n is serialized as the SOAP method's
            // parameter n, so this order must match that method's parameter order. startOffset (a
            // long) and nbToRead (an int) go out unchanged, with no range check on the client
            // side.
            this.InvokeAsync("GetDocumentBytes", new object[] {
                        IDToken,
                        docId,
                        revision,
                        renditionId,
                        startOffset,
                        nbToRead}, this.GetDocumentBytesOperationCompleted, userState);
        }
        
        /// <summary>
        /// Runs when InvokeAsync finishes, with an InvokeCompletedEventArgs as arg. The cast on the
        /// next lines would throw if anything else were passed. With no subscribers, the result is
        /// dropped silently, including any error.
        /// </summary>
        private void OnGetDocumentBytesOperationCompleted(object arg) {
            if ((this.GetDocumentBytesCompleted != null)) {
                // Results, Error, Cancelled and UserState are copied into the typed args. A fault
                // from the service arrives here as Error rather than being thrown, and UserState
                // is the value the caller passed to GetDocumentBytesAsync.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetDocumentBytesCompleted(this, new GetDocumentBytesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// RPC-style binding. The first argument is the SOAPAction value, and the request and
        /// response elements both use the urn:SDMSSOAP namespace. The return attribute names the
        /// response element that carries the result, here "return".
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("#AddDocument", RequestNamespace="urn:SDMSSOAP", ResponseNamespace="urn:SDMSSOAP")]
        [return: System.Xml.Serialization.SoapElementAttribute("return")]
        public string AddDocument(string IDToken, string transactionId, string fileName, string folderId, string comment, string profileName, bool bMajorRevision, string[] propNames, string[] propValues, long fileSize, int crc32) {
            // Invoke blocks until the reply arrives. It returns the values from the response, with
            // the method's return value at index 0. A service fault surfaces as an exception from
            // this call, so the line after it does not run.
            object[] results = this.Invoke("AddDocument", new object[] {
                        IDToken,
                        transactionId,
                        fileName,
                        folderId,
                        comment,
                        profileName,
                        bMajorRevision,
                        propNames,
                        propValues,
                        fileSize,
                        crc32});
            // Reference-type cast: a null result comes back as null. A value that deserialized to
            // a type other than string would throw InvalidCastException here.
            return ((string)(results[0]));
        }
        
        /// <summary>
        /// APM-style start: returns an IAsyncResult at once, and callback (if given) is called when
        /// the reply is in. asyncState is exposed as IAsyncResult.AsyncState. The call's outcome,
        /// including faults, is observed only by passing that IAsyncResult to EndAddDocument.
        /// </summary>
        public System.IAsyncResult BeginAddDocument(string IDToken, string transactionId, string fileName, string folderId, string comment, string profileName, bool bMajorRevision, string[] propNames, string[] propValues, long fileSize, int crc32, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("AddDocument", new object[] {
                        IDToken,
                        transactionId,
                        fileName,
                        folderId,
                        comment,
                        profileName,
                        bMajorRevision,
                        propNames,
                        propValues,
                        fileSize,
                        crc32}, callback, asyncState);
        }
        
        /// <summary>
        /// Must receive the IAsyncResult from BeginAddDocument on this same client. EndInvoke waits
        /// if the call is still running and rethrows any fault. Index 0 holds the string result, as
        /// in the blocking AddDocument.
        /// </summary>
        public string EndAddDocument(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((string)(results[0]));
        }
        
        /// <summary>
        /// Same as the next overload with a null userState, so the AddDocumentCompleted args report
        /// null in UserState.
        /// </summary>
        public void AddDocumentAsync(string IDToken, string transactionId, string fileName, string folderId, string comment, string profileName, bool bMajorRevision, string[] propNames, string[] propValues, long fileSize, int crc32) {
            this.AddDocumentAsync(IDToken, transactionId, fileName, folderId, comment, profileName, bMajorRevision, propNames, propValues, fileSize, crc32, null);
        }
        
        /// <summary>
        /// Sends the same eleven-value array as AddDocument. crc32 is a signed int, so a 32-bit
        /// value with the top bit set, such as 0x80000000, travels as -2147483648. fileSize is a
        /// long, so sizes above int.MaxValue fit.
        /// </summary>
        public void AddDocumentAsync(string IDToken, string transactionId, string fileName, string folderId, string comment, string profileName, bool bMajorRevision, string[] propNames, string[] propValues, long fileSize, int crc32, object userState) {
            // The field is null until the first AddDocumentAsync call on this instance; from then
            // on, every async AddDocument on this client shares the same callback.
            if ((this.AddDocumentOperationCompleted == null)) {
                this.AddDocumentOperationCompleted = new System.Threading.SendOrPostCallback(this.OnAddDocumentOperationCompleted);
            }
            this.InvokeAsync("AddDocument", new object[] {
                        IDToken,
                        transactionId,
                        fileName,
                        folderId,
                        comment,
                        profileName,
                        bMajorRevision,
                        propNames,
                        propValues,
                        fileSize,
                        crc32}, this.AddDocumentOperationCompleted, userState);
        }
        
        /// <summary>
        /// AddDocument returns a value, so the results array is wrapped in
        /// AddDocumentCompletedEventArgs. The void operations below use the plain
        /// AsyncCompletedEventArgs instead.
        /// </summary>
        private void OnAddDocumentOperationCompleted(object arg) {
            if ((this.AddDocumentCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.AddDocumentCompleted(this, new AddDocumentCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Same message shape as AddDocument plus a trailing docId. There is no return attribute
        /// because the method is void, so there is no return value to read from the reply.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("#AddDocument2", RequestNamespace="urn:SDMSSOAP", ResponseNamespace="urn:SDMSSOAP")]
        public void AddDocument2(string IDToken, string transactionId, string fileName, string folderId, string comment, string profileName, bool bMajorRevision, string[] propNames, string[] propValues, long fileSize, int crc32, string docId) {
            // Whatever Invoke returns is discarded. Success means only that no exception was
            // thrown.
            this.Invoke("AddDocument2", new object[] {
                        IDToken,
                        transactionId,
                        fileName,
                        folderId,
                        comment,
                        profileName,
                        bMajorRevision,
                        propNames,
                        propValues,
                        fileSize,
                        crc32,
                        docId});
        }
        
        /// <summary>
        /// Twelve positional values, with docId last, then the APM callback and state. Argument
        /// order must stay in step with AddDocument2 and AddDocument2Async.
        /// </summary>
        public System.IAsyncResult BeginAddDocument2(string IDToken, string transactionId, string fileName, string folderId, string comment, string profileName, bool bMajorRevision, string[] propNames, string[] propValues, long fileSize, int crc32, string docId, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("AddDocument2", new object[] {
                        IDToken,
                        transactionId,
                        fileName,
                        folderId,
                        comment,
                        profileName,
                        bMajorRevision,
                        propNames,
                        propValues,
                        fileSize,
                        crc32,
                        docId}, callback, asyncState);
        }
        
        /// <summary>
        /// EndInvoke is still needed even though nothing is returned: it is where a fault raised by
        /// AddDocument2 is rethrown.
        /// </summary>
        public void EndAddDocument2(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        /// <summary>
        /// Forwards with a null userState.
        /// </summary>
        public void AddDocument2Async(string IDToken, string transactionId, string fileName, string folderId, string comment, string profileName, bool bMajorRevision, string[] propNames, string[] propValues, long fileSize, int crc32, string docId) {
            this.AddDocument2Async(IDToken, transactionId, fileName, folderId, comment, profileName, bMajorRevision, propNames, propValues, fileSize, crc32, docId, null);
        }
        
        /// <summary>
        /// Adds docId as the twelfth and last slot, matching its place in AddDocument2's parameter
        /// list. The completion is reported through AddDocument2Completed.
        /// </summary>
        public void AddDocument2Async(string IDToken, string transactionId, string fileName, string folderId, string comment, string profileName, bool bMajorRevision, string[] propNames, string[] propValues, long fileSize, int crc32, string docId, object userState) {
            if ((this.AddDocument2OperationCompleted == null)) {
                this.AddDocument2OperationCompleted = new System.Threading.SendOrPostCallback(this.OnAddDocument2OperationCompleted);
            }
            this.InvokeAsync("AddDocument2", new object[] {
                        IDToken,
                        transactionId,
                        fileName,
                        folderId,
                        comment,
                        profileName,
                        bMajorRevision,
                        propNames,
                        propValues,
                        fileSize,
                        crc32,
                        docId}, this.AddDocument2OperationCompleted, userState);
        }
        
        /// <summary>
        /// Void operation: only Error, Cancelled and UserState are passed on, in the base
        /// AsyncCompletedEventArgs, and Results is not read.
        /// </summary>
        private void OnAddDocument2OperationCompleted(object arg) {
            if ((this.AddDocument2Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.AddDocument2Completed(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// CheckIn sends eleven positional values. newProfileName sits between comment and
        /// fileSize, and bKeepCheckedOut is last, so any change to the C# parameter order has to be
        /// mirrored in all three arrays for this operation.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("#CheckIn", RequestNamespace="urn:SDMSSOAP", ResponseNamespace="urn:SDMSSOAP")]
        public void CheckIn(string IDToken, string transactionId, string docId, bool isMajorRevision, string[] propNames, string[] propValues, string comment, string newProfileName, long fileSize, int crc32, bool bKeepCheckedOut) {
            // propNames and propValues are sent as two separate arrays as given; the proxy
            // compares neither their lengths nor their contents, so any pairing between them is
            // left to the service.
            this.Invoke("CheckIn", new object[] {
                        IDToken,
                        transactionId,
                        docId,
                        isMajorRevision,
                        propNames,
                        propValues,
                        comment,
                        newProfileName,
                        fileSize,
                        crc32,
                        bKeepCheckedOut});
        }
        
        /// <summary>
        /// Non-blocking form of CheckIn: returns an IAsyncResult for EndCheckIn, with callback and
        /// asyncState handed through unchanged.
        /// </summary>
        public System.IAsyncResult BeginCheckIn(string IDToken, string transactionId, string docId, bool isMajorRevision, string[] propNames, string[] propValues, string comment, string newProfileName, long fileSize, int crc32, bool bKeepCheckedOut, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("CheckIn", new object[] {
                        IDToken,
                        transactionId,
                        docId,
                        isMajorRevision,
                        propNames,
                        propValues,
                        comment,
                        newProfileName,
                        fileSize,
                        crc32,
                        bKeepCheckedOut}, callback, asyncState);
        }
        
        /// <summary>
        /// Returns nothing, but must still be called: a failed check-in is rethrown from here, not
        /// from BeginCheckIn.
        /// </summary>
        public void EndCheckIn(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        /// <summary>
        /// Forwards with a null userState.
        /// </summary>
        public void CheckInAsync(string IDToken, string transactionId, string docId, bool isMajorRevision, string[] propNames, string[] propValues, string comment, string newProfileName, long fileSize, int crc32, bool bKeepCheckedOut) {
            this.CheckInAsync(IDToken, transactionId, docId, isMajorRevision, propNames, propValues, comment, newProfileName, fileSize, crc32, bKeepCheckedOut, null);
        }
        
        /// <summary>
        /// Same argument array as CheckIn. The reply is reported through CheckInCompleted and not
        /// returned.
        /// </summary>
        public void CheckInAsync(string IDToken, string transactionId, string docId, bool isMajorRevision, string[] propNames, string[] propValues, string comment, string newProfileName, long fileSize, int crc32, bool bKeepCheckedOut, object userState) {
            if ((this.CheckInOperationCompleted == null)) {
                this.CheckInOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCheckInOperationCompleted);
            }
            this.InvokeAsync("CheckIn", new object[] {
                        IDToken,
                        transactionId,
                        docId,
                        isMajorRevision,
                        propNames,
                        propValues,
                        comment,
                        newProfileName,
                        fileSize,
                        crc32,
                        bKeepCheckedOut}, this.CheckInOperationCompleted, userState);
        }
        
        /// <summary>
        /// As with the other void operations, a failed check-in shows up only as Error on the event
        /// args. If nothing is subscribed to CheckInCompleted, the failure goes unseen.
        /// </summary>
        private void OnCheckInOperationCompleted(object arg) {
            if ((this.CheckInCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CheckInCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// The response element is named latestRevision, and its value becomes this method's int
        /// return.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("#CheckOut", RequestNamespace="urn:SDMSSOAP", ResponseNamespace="urn:SDMSSOAP")]
        [return: System.Xml.Serialization.SoapElementAttribute("latestRevision")]
        public int CheckOut(string IDToken, string documentId, string location) {
            // Three positional values: token, documentId, then location.
            object[] results = this.Invoke("CheckOut", new object[] {
                        IDToken,
                        documentId,
                        location});
            // Unboxing cast: if the first result were null or not a boxed int, this line would
            // throw instead of returning a default such as 0.
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// Starts CheckOut without blocking; pair it with EndCheckOut to read the revision number.
        /// </summary>
        public System.IAsyncResult BeginCheckOut(string IDToken, string documentId, string location, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("CheckOut", new object[] {
                        IDToken,
                        documentId,
                        location}, callback, asyncState);
        }
        
        /// <summary>
        /// Reads the same index-0 int as CheckOut, after waiting for the call and rethrowing any
        /// fault.
        /// </summary>
        public int EndCheckOut(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// Forwards with a null userState.
        /// </summary>
        public void CheckOutAsync(string IDToken, string documentId, string location) {
            this.CheckOutAsync(IDToken, documentId, location, null);
        }
        
        /// <summary>
        /// Non-blocking CheckOut; the int result is delivered by CheckOutCompleted.
        /// </summary>
        public void CheckOutAsync(string IDToken, string documentId, string location, object userState) {
            if ((this.CheckOutOperationCompleted == null)) {
                this.CheckOutOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCheckOutOperationCompleted);
            }
            this.InvokeAsync("CheckOut", new object[] {
                        IDToken,
                        documentId,
                        location}, this.CheckOutOperationCompleted, userState);
        }
        
        /// <summary>
        /// The Results array is passed whole to CheckOutCompletedEventArgs.
        /// </summary>
        private void OnCheckOutOperationCompleted(object arg) {
            if ((this.CheckOutCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CheckOutCompleted(this, new CheckOutCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Sends the ids and locations as two separate arrays. Nothing here compares their lengths,
        /// so any pairing between them is left to the service. The reply element is
        /// revisionNumbers.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("#CheckOutMultiple", RequestNamespace="urn:SDMSSOAP", ResponseNamespace="urn:SDMSSOAP")]
        [return: System.Xml.Serialization.SoapElementAttribute("revisionNumbers")]
        public int[] CheckOutMultiple(string IDToken, string[] docIds, string[] checkoutLocations) {
            object[] results = this.Invoke("CheckOutMultiple", new object[] {
                        IDToken,
                        docIds,
                        checkoutLocations});
            // The result is cast to int[], so a null reply yields null rather than an empty array.
            return ((int[])(results[0]));
        }
        
        /// <summary>
        /// Same two arrays as CheckOutMultiple, passed by reference into the request array when the
        /// call is started.
        /// </summary>
        public System.IAsyncResult BeginCheckOutMultiple(string IDToken, string[] docIds, string[] checkoutLocations, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("CheckOutMultiple", new object[] {
                        IDToken,
                        docIds,
                        checkoutLocations}, callback, asyncState);
        }
        
        /// <summary>
        /// Waits for and rethrows from the BeginCheckOutMultiple call, then reads the int array at
        /// index 0.
        /// </summary>
        public int[] EndCheckOutMultiple(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((int[])(results[0]));
        }
        
        /// <summary>
        /// Forwards with a null userState.
        /// </summary>
        public void CheckOutMultipleAsync(string IDToken, string[] docIds, string[] checkoutLocations) {
            this.CheckOutMultipleAsync(IDToken, docIds, checkoutLocations, null);
        }
        
        /// <summary>
        /// The completion is raised through CheckOutMultipleCompleted with the results array.
        /// </summary>
        public void CheckOutMultipleAsync(string IDToken, string[] docIds, string[] checkoutLocations, object userState) {
            if ((this.CheckOutMultipleOperationCompleted == null)) {
                this.CheckOutMultipleOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCheckOutMultipleOperationCompleted);
            }
            this.InvokeAsync("CheckOutMultiple", new object[] {
                        IDToken,
                        docIds,
                        checkoutLocations}, this.CheckOutMultipleOperationCompleted, userState);
        }
        
        /// <summary>
        /// Wraps the results array in CheckOutMultipleCompletedEventArgs.
        /// </summary>
        private void OnCheckOutMultipleOperationCompleted(object arg) {
            if ((this.CheckOutMultipleCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CheckOutMultipleCompleted(this, new CheckOutMultipleCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Same request as CheckOutMultiple plus getDocsOptions, an int forwarded unchanged. The
        /// reply is read as a DOCUMENT array from the docArr element instead of a list of revision
        /// numbers.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("#CheckOutMultipleEx", RequestNamespace="urn:SDMSSOAP", ResponseNamespace="urn:SDMSSOAP")]
        [return: System.Xml.Serialization.SoapElementAttribute("docArr")]
        public DOCUMENT[] CheckOutMultipleEx(string IDToken, string[] docIds, string[] checkoutLocations, int getDocsOptions) {
            // getDocsOptions is the fourth and last slot, after the two arrays.
            object[] results = this.Invoke("CheckOutMultipleEx", new object[] {
                        IDToken,
                        docIds,
                        checkoutLocations,
                        getDocsOptions});
            // A null docArr comes back as null.
            return ((DOCUMENT[])(results[0]));
        }
        
        public System.IAsyncResult BeginCheckOutMultipleEx(string IDToken, string[] docIds, string[] checkoutLocations, int getDocsOptions, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("CheckOutMultipleEx", new object[] {
                        IDToken,
                        docIds,
                        checkoutLocations,
                        getDocsOptions}, callback, asyncState);
        }
        
        /// <summary>
        /// Reads the DOCUMENT array at index 0 after EndInvoke rethrows any fault.
        /// </summary>
        public DOCUMENT[] EndCheckOutMultipleEx(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((DOCUMENT[])(results[0]));
        }
        
        public void CheckOutMultipleExAsync(string IDToken, string[] docIds, string[] checkoutLocations, int getDocsOptions) {
            this.CheckOutMultipleExAsync(IDToken, docIds, checkoutLocations, getDocsOptions, null);
        }
        
        /// <summary>
        /// The async form keeps the same four-value order as the blocking call.
        /// </summary>
        public void CheckOutMultipleExAsync(string IDToken, string[] docIds, string[] checkoutLocations, int getDocsOptions, object userState) {
            if ((this.CheckOutMultipleExOperationCompleted == null)) {
                this.CheckOutMultipleExOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCheckOutMultipleExOperationCompleted);
            }
            this.InvokeAsync("CheckOutMultipleEx", new object[] {
                        IDToken,
                        docIds,
                        checkoutLocations,
                        getDocsOptions}, this.CheckOutMultipleExOperationCompleted, userState);
        }
        
        /// <summary>
        /// Wraps the results array in CheckOutMultipleExCompletedEventArgs.
        /// </summary>
        private void OnCheckOutMultipleExOperationCompleted(object arg) {
            if ((this.CheckOutMultipleExCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CheckOutMultipleExCompleted(this, new CheckOutMultipleExCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Void operation taking only the token and an id array. The reply carries no value, so
        /// success is the absence of a fault.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("#UndoCheckOutMultiple", RequestNamespace="urn:SDMSSOAP", ResponseNamespace="urn:SDMSSOAP")]
        public void UndoCheckOutMultiple(string IDToken, string[] docIds) {
            // The return value of Invoke is ignored.
            this.Invoke("UndoCheckOutMultiple", new object[] {
                        IDToken,
                        docIds});
        }
        
        /// <summary>
        /// Starts UndoCheckOutMultiple; EndUndoCheckOutMultiple must be given the returned
        /// IAsyncResult.
        /// </summary>
        public System.IAsyncResult BeginUndoCheckOutMultiple(string IDToken, string[] docIds, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("UndoCheckOutMultiple", new object[] {
                        IDToken,
                        docIds}, callback, asyncState);
        }
        
        /// <summary>
        /// Nothing to return; this is where a fault from UndoCheckOutMultiple is rethrown.
        /// </summary>
        public void EndUndoCheckOutMultiple(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        public void UndoCheckOutMultipleAsync(string IDToken, string[] docIds) {
            this.UndoCheckOutMultipleAsync(IDToken, docIds, null);
        }
        
        /// <summary>
        /// Reported through UndoCheckOutMultipleCompleted with no results.
        /// </summary>
        public void UndoCheckOutMultipleAsync(string IDToken, string[] docIds, object userState) {
            if ((this.UndoCheckOutMultipleOperationCompleted == null)) {
                this.UndoCheckOutMultipleOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUndoCheckOutMultipleOperationCompleted);
            }
            this.InvokeAsync("UndoCheckOutMultiple", new object[] {
                        IDToken,
                        docIds}, this.UndoCheckOutMultipleOperationCompleted, userState);
        }
        
        /// <summary>
        /// Uses plain AsyncCompletedEventArgs because the operation is void.
        /// </summary>
        private void OnUndoCheckOutMultipleOperationCompleted(object arg) {
            if ((this.UndoCheckOutMultipleCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.UndoCheckOutMultipleCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Single-id form of undoing a check-out: two positional values, token then docId.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("#UndoCheckOut", RequestNamespace="urn:SDMSSOAP", ResponseNamespace="urn:SDMSSOAP")]
        public void UndoCheckOut(string IDToken, string docId) {
            this.Invoke("UndoCheckOut", new object[] {
                        IDToken,
                        docId});
        }
        
        /// <summary>
        /// APM start for UndoCheckOut.
        /// </summary>
        public System.IAsyncResult BeginUndoCheckOut(string IDToken, string docId, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("UndoCheckOut", new object[] {
                        IDToken,
                        docId}, callback, asyncState);
        }
        
        /// <summary>
        /// Rethrows any fault from UndoCheckOut.
        /// </summary>
        public void EndUndoCheckOut(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        public void UndoCheckOutAsync(string IDToken, string docId) {
            this.UndoCheckOutAsync(IDToken, docId, null);
        }
        
        /// <summary>
        /// Reported through UndoCheckOutCompleted with no results.
        /// </summary>
        public void UndoCheckOutAsync(string IDToken, string docId, object userState) {
            if ((this.UndoCheckOutOperationCompleted == null)) {
                this.UndoCheckOutOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUndoCheckOutOperationCompleted);
            }
            this.InvokeAsync("UndoCheckOut", new object[] {
                        IDToken,
                        docId}, this.UndoCheckOutOperationCompleted, userState);
        }
        
        /// <summary>
        /// Void operation, so only Error, Cancelled and UserState reach the subscribers.
        /// </summary>
        private void OnUndoCheckOutOperationCompleted(object arg) {
            if ((this.UndoCheckOutCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.UndoCheckOutCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Like UndoCheckOutMultiple, but with getDocsOptions appended, and it returns a DOCUMENT
        /// array read from the docArr element.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("#UndoCheckOutMultipleEx", RequestNamespace="urn:SDMSSOAP", ResponseNamespace="urn:SDMSSOAP")]
        [return: System.Xml.Serialization.SoapElementAttribute("docArr")]
        public DOCUMENT[] UndoCheckOutMultipleEx(string IDToken, string[] docIds, int getDocsOptions) {
            // Three positional values: token, docIds, then getDocsOptions.
            object[] results = this.Invoke("UndoCheckOutMultipleEx", new object[] {
                        IDToken,
                        docIds,
                        getDocsOptions});
            return ((DOCUMENT[])(results[0]));
        }
        
        /// <summary>
        /// Same three values as the blocking call, followed by the APM callback and state.
        /// </summary>
        public System.IAsyncResult BeginUndoCheckOutMultipleEx(string IDToken, string[] docIds, int getDocsOptions, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("UndoCheckOutMultipleEx", new object[] {
                        IDToken,
                        docIds,
                        getDocsOptions}, callback, asyncState);
        }
        
        /// <summary>
        /// Reads the DOCUMENT array at index 0 after EndInvoke rethrows any fault.
        /// </summary>
        public DOCUMENT[] EndUndoCheckOutMultipleEx(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((DOCUMENT[])(results[0]));
        }
        
        public void UndoCheckOutMultipleExAsync(string IDToken, string[] docIds, int getDocsOptions) {
            this.UndoCheckOutMultipleExAsync(IDToken, docIds, getDocsOptions, null);
        }
        
        /// <summary>
        /// The DOCUMENT array reaches UndoCheckOutMultipleExCompleted through its event args.
        /// </summary>
        public void UndoCheckOutMultipleExAsync(string IDToken, string[] docIds, int getDocsOptions, object userState) {
            if ((this.UndoCheckOutMultipleExOperationCompleted == null)) {
                this.UndoCheckOutMultipleExOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUndoCheckOutMultipleExOperationCompleted);
            }
            this.InvokeAsync("UndoCheckOutMultipleEx", new object[] {
                        IDToken,
                        docIds,
                        getDocsOptions}, this.UndoCheckOutMultipleExOperationCompleted, userState);
        }
        
        /// <summary>
        /// Wraps the results array in UndoCheckOutMultipleExCompletedEventArgs.
        /// </summary>
        private void OnUndoCheckOutMultipleExOperationCompleted(object arg) {
            if ((this.UndoCheckOutMultipleExCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.UndoCheckOutMultipleExCompleted(this, new UndoCheckOutMultipleExCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Fetches one document. revision and options go out as plain ints, and the proxy does not
        /// interpret either of them.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("#GetDocument", RequestNamespace="urn:SDMSSOAP", ResponseNamespace="urn:SDMSSOAP")]
        [return: System.Xml.Serialization.SoapElementAttribute("return")]
        public DOCUMENT GetDocument(string IDToken, string docId, int revision, int options) {
            // Order is token, docId, revision, options.
            object[] results = this.Invoke("GetDocument", new object[] {
                        IDToken,
                        docId,
                        revision,
                        options});
            // The single DOCUMENT from the "return" element, or null if the response carried none.
            return ((DOCUMENT)(results[0]));
        }
        
        /// <summary>
        /// APM start for GetDocument, with the same four values in the same order.
        /// </summary>
        public System.IAsyncResult BeginGetDocument(string IDToken, string docId, int revision, int options, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetDocument", new object[] {
                        IDToken,
                        docId,
                        revision,
                        options}, callback, asyncState);
        }
        
        /// <summary>
        /// Reads the DOCUMENT at index 0.
        /// </summary>
        public DOCUMENT EndGetDocument(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((DOCUMENT)(results[0]));
        }
        
        public void GetDocumentAsync(string IDToken, string docId, int revision, int options) {
            this.GetDocumentAsync(IDToken, docId, revision, options, null);
        }
        
        /// <summary>
        /// The DOCUMENT is delivered through GetDocumentCompleted.
        /// </summary>
        public void GetDocumentAsync(string IDToken, string docId, int revision, int options, object userState) {
            if ((this.GetDocumentOperationCompleted == null)) {
                this.GetDocumentOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetDocumentOperationCompleted);
            }
            this.InvokeAsync("GetDocument", new object[] {
                        IDToken,
                        docId,
                        revision,
                        options}, this.GetDocumentOperationCompleted, userState);
        }
        
        /// <summary>
        /// Wraps the results array in GetDocumentCompletedEventArgs.
        /// </summary>
        private void OnGetDocumentOperationCompleted(object arg) {
            if ((this.GetDocumentCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetDocumentCompleted(this, new GetDocumentCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Here options comes before the id array, unlike GetDocument, where it follows docId. The
        /// arrays in the Begin and Async forms keep this same order.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("#GetDocuments", RequestNamespace="urn:SDMSSOAP", ResponseNamespace="urn:SDMSSOAP")]
        [return: System.Xml.Serialization.SoapElementAttribute("docArr")]
        public DOCUMENT[] GetDocuments(string IDToken, int options, string[] docIds) {
            // Order is token, options, then docIds.
            object[] results = this.Invoke("GetDocuments", new object[] {
                        IDToken,
                        options,
                        docIds});
            return ((DOCUMENT[])(results[0]));
        }
        
        /// <summary>
        /// APM start for GetDocuments.
        /// </summary>
        public System.IAsyncResult BeginGetDocuments(string IDToken, int options, string[] docIds, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetDocuments", new object[] {
                        IDToken,
                        options,
                        docIds}, callback, asyncState);
        }
        
        /// <summary>
        /// Reads the DOCUMENT array at index 0.
        /// </summary>
        public DOCUMENT[] EndGetDocuments(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((DOCUMENT[])(results[0]));
        }
        
        public void GetDocumentsAsync(string IDToken, int options, string[] docIds) {
            this.GetDocumentsAsync(IDToken, options, docIds, null);
        }
        
        /// <summary>
        /// The result reaches GetDocumentsCompleted through its event args.
        /// </summary>
        public void GetDocumentsAsync(string IDToken, int options, string[] docIds, object userState) {
            if ((this.GetDocumentsOperationCompleted == null)) {
                this.GetDocumentsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetDocumentsOperationCompleted);
            }
            this.InvokeAsync("GetDocuments", new object[] {
                        IDToken,
                        options,
                        docIds}, this.GetDocumentsOperationCompleted, userState);
        }
        
        /// <summary>
        /// Wraps the results array in GetDocumentsCompletedEventArgs.
        /// </summary>
        private void OnGetDocumentsOperationCompleted(object arg) {
            if ((this.GetDocumentsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetDocumentsCompleted(this, new GetDocumentsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Folder counterpart of GetDocuments, with the same token/options/ids order. fids is
        /// forwarded as given, and the reply element ppFolders is read as a FOLDER array.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("#GetFolders", RequestNamespace="urn:SDMSSOAP", ResponseNamespace="urn:SDMSSOAP")]
        [return: System.Xml.Serialization.SoapElementAttribute("ppFolders")]
        public FOLDER[] GetFolders(string IDToken, int options, string[] fids) {
            // Three positional values: token, options, fids.
            object[] results = this.Invoke("GetFolders", new object[] {
                        IDToken,
                        options,
                        fids});
            return ((FOLDER[])(results[0]));
        }
        
        /// <summary>
        /// APM start for GetFolders.
        /// </summary>
        public System.IAsyncResult BeginGetFolders(string IDToken, int options, string[] fids, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetFolders", new object[] {
                        IDToken,
                        options,
                        fids}, callback, asyncState);
        }
        
        /// <summary>
        /// Reads the FOLDER array at index 0.
        /// </summary>
        public FOLDER[] EndGetFolders(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((FOLDER[])(results[0]));
        }
        
        public void GetFoldersAsync(string IDToken, int options, string[] fids) {
            this.GetFoldersAsync(IDToken, options, fids, null);
        }
        
        /// <summary>
        /// The FOLDER array reaches GetFoldersCompleted.
        /// </summary>
        public void GetFoldersAsync(string IDToken, int options, string[] fids, object userState) {
            if ((this.GetFoldersOperationCompleted == null)) {
                this.GetFoldersOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetFoldersOperationCompleted);
            }
            this.InvokeAsync("GetFolders", new object[] {
                        IDToken,
                        options,
                        fids}, this.GetFoldersOperationCompleted, userState);
        }
        
        /// <summary>
        /// Wraps the results array in GetFoldersCompletedEventArgs.
        /// </summary>
        private void OnGetFoldersOperationCompleted(object arg) {
            if ((this.GetFoldersCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetFoldersCompleted(this, new GetFoldersCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Void operation: documentId and newName go out unchanged, and success is the absence of a
        /// fault.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("#RenameDocument", RequestNamespace="urn:SDMSSOAP", ResponseNamespace="urn:SDMSSOAP")]
        public void RenameDocument(string IDToken, string documentId, string newName) {
            // The return value of Invoke is ignored.
            this.Invoke("RenameDocument", new object[] {
                        IDToken,
                        documentId,
                        newName});
        }
        
        /// <summary>
        /// APM start for RenameDocument.
        /// </summary>
        public System.IAsyncResult BeginRenameDocument(string IDToken, string documentId, string newName, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("RenameDocument", new object[] {
                        IDToken,
                        documentId,
                        newName}, callback, asyncState);
        }
        
        /// <summary>
        /// Rethrows any fault from RenameDocument.
        /// </summary>
        public void EndRenameDocument(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        public void RenameDocumentAsync(string IDToken, string documentId, string newName) {
            this.RenameDocumentAsync(IDToken, documentId, newName, null);
        }
        
        /// <summary>
        /// Reported through RenameDocumentCompleted with no results.
        /// </summary>
        public void RenameDocumentAsync(string IDToken, string documentId, string newName, object userState) {
            if ((this.RenameDocumentOperationCompleted == null)) {
                this.RenameDocumentOperationCompleted = new System.Threading.SendOrPostCallback(this.OnRenameDocumentOperationCompleted);
            }
            this.InvokeAsync("RenameDocument", new object[] {
                        IDToken,
                        documentId,
                        newName}, this.RenameDocumentOperationCompleted, userState);
        }
        
        /// <summary>
        /// Void operation, so plain AsyncCompletedEventArgs.
        /// </summary>
        private void OnRenameDocumentOperationCompleted(object arg) {
            if ((this.RenameDocumentCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.RenameDocumentCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Takes an array of ids and returns nothing. Whether all, some or none were marked can
        /// only be inferred from the absence or presence of a fault.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("#MarkDocumentsDeleted", RequestNamespace="urn:SDMSSOAP", ResponseNamespace="urn:SDMSSOAP")]
        public void MarkDocumentsDeleted(string IDToken, string[] docIds) {
            // The return value of Invoke is ignored.
            this.Invoke("MarkDocumentsDeleted", new object[] {
                        IDToken,
                        docIds});
        }
        
        /// <summary>
        /// APM start for MarkDocumentsDeleted.
        /// </summary>
        public System.IAsyncResult BeginMarkDocumentsDeleted(string IDToken, string[] docIds, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("MarkDocumentsDeleted", new object[] {
                        IDToken,
                        docIds}, callback, asyncState);
        }
        
        /// <summary>
        /// Rethrows any fault from MarkDocumentsDeleted.
        /// </summary>
        public void EndMarkDocumentsDeleted(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        public void MarkDocumentsDeletedAsync(string IDToken, string[] docIds) {
            this.MarkDocumentsDeletedAsync(IDToken, docIds, null);
        }
        
        /// <summary>
        /// Reported through MarkDocumentsDeletedCompleted with no results.
        /// </summary>
        public void MarkDocumentsDeletedAsync(string IDToken, string[] docIds, object userState) {
            if ((this.MarkDocumentsDeletedOperationCompleted == null)) {
                this.MarkDocumentsDeletedOperationCompleted = new System.Threading.SendOrPostCallback(this.OnMarkDocumentsDeletedOperationCompleted);
            }
            this.InvokeAsync("MarkDocumentsDeleted", new object[] {
                        IDToken,
                        docIds}, this.MarkDocumentsDeletedOperationCompleted, userState);
        }
        
        /// <summary>
        /// Void operation, so only Error, Cancelled and UserState are passed on.
        /// </summary>
        private void OnMarkDocumentsDeletedOperationCompleted(object arg) {
            if ((this.MarkDocumentsDeletedCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.MarkDocumentsDeletedCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Lists documents for one folderId, reading the docArray element of the reply as a
        /// DOCUMENT array.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("#GetDeletedDocuments", RequestNamespace="urn:SDMSSOAP", ResponseNamespace="urn:SDMSSOAP")]
        [return: System.Xml.Serialization.SoapElementAttribute("docArray")]
        public DOCUMENT[] GetDeletedDocuments(string IDToken, string folderId) {
            // Two positional values: token, then folderId.
            object[] results = this.Invoke("GetDeletedDocuments", new object[] {
                        IDToken,
                        folderId});
            return ((DOCUMENT[])(results[0]));
        }
        
        /// <summary>
        /// APM start for GetDeletedDocuments.
        /// </summary>
        public System.IAsyncResult BeginGetDeletedDocuments(string IDToken, string folderId, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetDeletedDocuments", new object[] {
                        IDToken,
                        folderId}, callback, asyncState);
        }
        
        /// <summary>
        /// Reads the DOCUMENT array at index 0 after EndInvoke rethrows any fault.
        /// </summary>
        public DOCUMENT[] EndGetDeletedDocuments(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((DOCUMENT[])(results[0]));
        }
        
        /// <summary>
        /// Forwards with a null userState.
        /// </summary>
        public void GetDeletedDocumentsAsync(string IDToken, string folderId) {
            this.GetDeletedDocumentsAsync(IDToken, folderId, null);
        }
        
        /// <summary>
        /// The callback field is filled on first use, as for the other operations, and then handed
        /// to InvokeAsync. The reply is delivered to OnGetDeletedDocumentsOperationCompleted
        /// through that delegate.
        /// </summary>
        public void GetDeletedDocumentsAsync(string IDToken, string folderId, object userState) {
            if ((this.GetDeletedDocumentsOperationCompleted == null)) {
                this.GetDeletedDocumentsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetDeletedDocumentsOperationCompleted);
            }
            this.InvokeAsync("GetDeletedDocuments", new object[] {
                        IDToken,
                        folderId}, this.GetDeletedDocumentsOperationCompleted, userState);
        }
    }
}
