/*
 * Wraps the SOAP client base class for COM callers. It sets default credentials, an infinite
 * timeout and a service URL read from the registry, offers proxy and credential setters, and
 * reports recorded failures through error properties. The session-opening calls (CreateSession,
 * LogIn and their End forms) hand the returned token to a background thread that pings KeepAlive2
 * until LogOut, EndLogOut or the finalizer stops it. The caller's thread and the ping thread share
 * three pieces of state: the thread, its stop event and the token. The remaining methods take
 * COM-friendly arguments, such as arrays passed by [In] ref and sizes or offsets passed as boxed
 * objects, convert them, and forward them to overloads of the same name.
 */
using System;
using System.Net;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Threading;
using ALREREN.SDMS.ClientLib;
using Microsoft.Win32;

namespace ALREREN.SDMS.ClientLib
{
    /// <summary>
    /// ClassInterfaceType.None means COM gets no generated class interface, so COM clients reach
    /// members only through ISDMSWebService. The fixed Guid sets the class's CLSID, so it stays the
    /// same from build to build.
    /// </summary>
    [ComVisible(true)]
    [Guid("0F5767B8-FD7A-4833-A701-C6DAD9C48113")]
    [ClassInterface(ClassInterfaceType.None)]
    public class SDMSWebService : SDMSSoapService, ISDMSWebService
	{
        #region "Internal Logic To Support Keep Alive Pings"

        /// <summary>
        /// Session token passed to each KeepAlive2 ping. StartKeepAliveThread writes it on every
        /// session start, even when a ping thread is already running. The ping loop reads it afresh
        /// on each pass without a lock, so a new login switches an existing thread to the new token
        /// from its next ping on.
        /// </summary>
        String m_idtoken;

        /// <summary>
        /// Non-null while a ping thread has been started and not yet stopped; StartKeepAliveThread
        /// uses it to avoid starting a second thread. StopKeepAliveThread clears it. The thread
        /// also clears it itself when a ping fails, but only if the field still refers to that
        /// thread.
        /// </summary>
        private Thread m_keepAliveThread;

        /// <summary>
        /// Created anew for each ping thread and left unsignalled until StopKeepAliveThread sets
        /// it. As a manual-reset event it stays signalled, so a thread that is in the middle of a
        /// ping when stop is requested sees the signal at its next wait and exits at once.
        /// </summary>
        private ManualResetEvent m_threadStopEvent;
		
		/// <summary>
		/// Only the registry step is guarded. The credentials therefore always take effect, while a
		/// missing or unreadable registry entry silently leaves Url at whatever the base class set.
		/// </summary>
		public SDMSWebService()
        {
            // DefaultCredentials are the credentials of the process's current security context;
            // they stay in use until SetNetworkCredentials replaces them.
            this.Credentials = CredentialCache.DefaultCredentials;
            try
            {
                // Make the class tolerant of time outs: never time out.
                this.Timeout = -1;
                // Read the console constructor value from the registry if it exists.
                //
                RegistryKey sdmsClientKey = Registry.LocalMachine.OpenSubKey("SOFTWARE\\AlreRen\\ServerLocations\\SDMS");
                // GetValue(null) reads the key's unnamed default value. When the key is absent,
                // OpenSubKey returns null and this line throws a NullReferenceException; a value
                // that is not a string fails the cast. Both cases end in the empty catch below,
                // and Url is not assigned.
                String SoapServiceURL = (String)sdmsClientKey.GetValue(null);
                Url = SoapServiceURL;
            }
            catch
            {
                // suppress registry errors because the vb code doesn't expect any exceptions.
            }
        }

        /// <summary>
        /// Runs on the finalizer thread, so the Join inside StopKeepAliveThread can hold that
        /// thread for up to two seconds while the ping thread winds down.
        /// </summary>
        ~SDMSWebService()
        {
            // Make sure we stop the Keep Alive thread. It isn't 100% necessary because
            // the system will kill all threads when unloading the DLL it just
            // makes sense to try to stop it in a timely fashion.
            //
           StopKeepAliveThread();

        }

        public bool SDMSErrorOccurred
        {
            // The type name is fully qualified because, inside this class, the bare name SDMSError
            // refers to the property declared below and not to the type. The result is whatever
            // the static IsSDMSError says about the current LastException.
            get { return ALREREN.SDMS.ClientLib.SDMSError.IsSDMSError(LastException); }
        }

        public ISDMSError SDMSError
        {
            // Calls the static SDMSError.Create on every read, passing the current LastException;
            // nothing is cached in this class.
            get { return ALREREN.SDMS.ClientLib.SDMSError.Create(LastException); }
        }

        public bool WebErrorOccurred
        {
            // True only when LastException is a WebException or a subclass of it; a null
            // LastException gives false.
            get { return (LastException is WebException); }
        }

        public IWebError WebError
        {
            // The cast needs LastException to be a WebException, so check WebErrorOccurred first.
            // Any other exception type throws InvalidCastException here, while a null one passes
            // null to the WebError constructor.
            get { return new WebError((WebException)LastException); }
        }
        #endregion

        #region Public Members

        /// <summary>
        /// Reading returns the proxy address that requests to Url would use; writing replaces Proxy
        /// with a new WebProxy. Both accessors store any exception in m_lastException before
        /// rethrowing it, so a failed proxy read or write leaves its details behind.
        /// </summary>
        public string ProxyServer
        {
            get
            {
                try
                {
                    // Clearing the stored exception first means a successful read leaves no
                    // earlier failure in m_lastException.
                    m_lastException = null;

                    // Uri construction throws when Url is null or not an absolute URI; the catch
                    // below records that exception and rethrows it.
                    Uri referencedServer = new Uri(Url);

                    // With no proxy assigned, the system default proxy is asked for the answer.
                    if (this.Proxy == null)
                    {
                        // GetProxy returns the proxy's Uri, or the destination itself when that
                        // destination bypasses the proxy, so a direct connection reads back as the
                        // service URL.
                        return WebRequest.DefaultWebProxy.GetProxy(referencedServer).ToString();
                    }
                    else
                    {
                        // After the setter has stored a WebProxy with no address, every
                        // destination counts as bypassed, so the property reads back as Url itself
                        // and not as an empty string.
                        return this.Proxy.GetProxy(referencedServer).ToString();
                    }
                }
                catch (Exception e)
                {
                    // Storing the exception in m_lastException before rethrowing keeps the details
                    // available after the failure reaches the caller.
                    m_lastException = e;
                    throw e;
                }
            }
            set
            {
                try
                {
                    // Same reset as in the getter, so a successful assignment clears any earlier
                    // recorded failure.
                    m_lastException = null;

                    if (value == null || value.Length == 0)
                    {
                        // Passing null into the constructor below states the pass the proxy settings 
                        // to this class which then defaults to the system proxy settings if null
                        // and sets Proxy to null so this class never uses a proxy server.
                        //
                        this.Proxy = new WebProxy((Uri)null, true);
                    }
                    else
                    {
                        // A non-empty value becomes the proxy address. The second argument,
                        // bypassOnLocal, sends requests for local addresses directly. A string
                        // that cannot be parsed as a URI throws here, and the catch below records
                        // it.
                        this.Proxy = new WebProxy(value, true);
                    }
                }
                catch (Exception e)
                {
                    // Proxy keeps its old value when construction fails, because the exception is
                    // thrown before the assignment happens.
                    m_lastException = e;
                    throw e;
                }
            }
        }

        /// <summary>
        /// Replaces the DefaultCredentials set in the constructor with an explicit account for
        /// later requests.
        /// </summary>
        public void SetNetworkCredentials(String username, String password, String domain)
        {
            Credentials = new NetworkCredential(username, password, domain);
        }

        /// <summary>
        /// Attaches credentials to the proxy object that Proxy holds, or to the system default
        /// proxy when none is set. A later assignment to ProxyServer replaces Proxy with a new
        /// WebProxy that carries no credentials, so this call must be repeated after it.
        /// </summary>
        public void SetProxyServerCredentials(String username, String password, String domain)
        {
            if (Proxy == null)
            {
                // default system proxy apparently hands back null sometimes. Since we want to
                // manipulate a value we test and set it.
                Proxy = System.Net.WebRequest.DefaultWebProxy;
            }
            Proxy.Credentials = new NetworkCredential(username, password, domain);
        }

        // To prevent the server from timing out the user.
        // This function gets called by a thread that wakes up 
        // periodically.
        private void KeepAliveProc()
        {
            // Body of the ping thread. Each pass sends KeepAlive2 with the current token, then
            // waits on the stop event for a time derived from the server's answer. A signalled
            // event ends the loop, and a timed-out wait leads to another ping. Any exception, from
            // the ping or from the wait, ends the thread quietly.
            int timeToSleep;

            // Catching everything keeps an exception from escaping a background thread, where it
            // would end the process. In the catch, CompareExchange clears m_keepAliveThread only
            // if it still points at this thread, so a newer thread started by a later login is not
            // lost, and the next StartKeepAliveThread can start pinging afresh.
            try
            {
                // The stop event is read from the field on every pass. If StopKeepAliveThread has
                // already given up its two-second Join and cleared the field, and nothing has
                // replaced it, that read yields null; the wait then throws, and the catch ends the
                // thread.
                do
                {
                    // The wait is the returned value times 800 ms. A return of 600 gives 480,000
                    // ms, which is 80 percent of the span if the value is in seconds, so the next
                    // ping comes before that span runs out. A return of 0 ends the wait at once
                    // and pings again immediately. Any negative return gives a negative wait other
                    // than -1, which makes WaitOne throw, and the catch turns that into the end of
                    // the thread.
                    timeToSleep = KeepAlive2(m_idtoken);
                    // make sure we always sleep less than the
                    // server's session expiration time
                }
                while (!m_threadStopEvent.WaitOne(timeToSleep * 800, false));
            }
            catch (Exception)
            {
                // ERROR_INVALID_WINDOW_HANDLE is a common transient error, ignore it.
                // It has been observed when the web user's Logout() calls halts the KeepAlive thread.
                // Clear the field so a later login starts pinging again.
                Interlocked.CompareExchange(ref m_keepAliveThread, null, Thread.CurrentThread);
            }
        }

        // called from session setup functions
        private void StartKeepAliveThread(String idtoken)
        {
            // Called after each successful session setup. The token is stored first, so a thread
            // that is already running picks up the new token at its next ping. A thread and its
            // stop event are created only when none is recorded.
            m_idtoken = idtoken;

            if (m_keepAliveThread == null)
            {
                // Each thread gets a fresh, unsignalled event. The previous event was either set
                // and then cleared by StopKeepAliveThread, or left behind by a thread that ended
                // on an error.
                m_threadStopEvent = new ManualResetEvent(false);
                m_keepAliveThread = new Thread(new ThreadStart(KeepAliveProc));
                // A background thread does not keep the process alive, so a host that exits
                // without logging out is not held open by the ping loop.
                m_keepAliveThread.IsBackground = true;
                // Start is called only after both fields are assigned, so the new thread's first
                // wait finds the event already in place.
                m_keepAliveThread.Start();
            }
        }

        // called from logout functions
        private void StopKeepAliveThread()
        {
            // Called from the logout paths and the finalizer; it does nothing when no thread is
            // recorded. It signals the event, waits up to 2000 ms for the thread to end, then
            // drops both objects whether or not the thread has finished. A thread still inside a
            // slow KeepAlive2 call completes that call before it can see the signal.
            if (m_keepAliveThread != null)
            {
                // Setting the event wakes a thread that is waiting between pings right away:
                // WaitOne returns true and the loop exits without another ping.
                m_threadStopEvent.Set();
                // Join returns false after 2000 ms if the thread is still busy. The result is
                // ignored, so this step never waits longer than two seconds.
                m_keepAliveThread.Join(2000);
                // Clearing both fields lets the next StartKeepAliveThread create a new thread and
                // a new event.
                m_threadStopEvent = null;
                m_keepAliveThread = null;
            }
        }

        /// <summary>
        /// Declared with new, so a call through this class also starts the ping thread with the
        /// returned token. A call made through a reference typed as the base class reaches the base
        /// method and starts no pinging.
        /// </summary>
        public new String CreateSession(String reserved, bool bLogoutExisting)
        {
            String idtoken;
            // If the base call throws, the exception propagates before StartKeepAliveThread runs,
            // so a failed session setup never starts pinging.
            idtoken = base.CreateSession(reserved, bLogoutExisting);
            StartKeepAliveThread(idtoken);
            return idtoken;
        }

        /// <summary>
        /// Completes an asynchronous CreateSession. Pinging starts here, once the token exists; no
        /// BeginCreateSession is declared in this class.
        /// </summary>
        new public String EndCreateSession(IAsyncResult asyncResult)
        {
            String idToken;

            idToken = base.EndCreateSession(asyncResult);
            StartKeepAliveThread(idToken);
            return idToken;
        }

        /// <summary>
        /// Same pattern as CreateSession for a login with a username and password. If a ping thread
        /// is already running from an earlier session, it is kept and switched to the new token.
        /// </summary>
        public new String LogIn(String reserved,
                                  String username,
                                  String pswd,
                                  bool bLogoutExisting)
        {
            String idtoken;
            idtoken = base.LogIn(reserved, username, pswd, bLogoutExisting);
            StartKeepAliveThread(idtoken);
            return idtoken;
        }

        /// <summary>
        /// Asynchronous counterpart. As with EndCreateSession, pinging starts only after the token
        /// has been obtained, and a failing base.EndLogIn starts no thread.
        /// </summary>
        public new String EndLogIn(IAsyncResult asyncResult)
        {
            String idToken;

            idToken = base.EndLogIn(asyncResult);
            StartKeepAliveThread(idToken);
            return idToken;
        }

        /// <summary>
        /// Pinging stops before the server is asked to end the session, so no KeepAlive2 call is
        /// sent during or after the logout. The idtoken argument is not compared with the stored
        /// token, so any LogOut stops pinging, even one whose base call then fails.
        /// </summary>
        public new void LogOut(String idtoken)
        {
            StopKeepAliveThread();
            base.LogOut(idtoken);
        }

        /// <summary>
        /// An asynchronous logout stops pinging only when it completes, so pings may go on while
        /// the logout request is under way. Stopping before base.EndLogOut means that a logout
        /// which completes with an error still leaves the thread stopped.
        /// </summary>
        new public void EndLogOut(IAsyncResult asyncResult)
        {
            StopKeepAliveThread();

            base.EndLogOut(asyncResult);
        }


        /// <summary>
        /// Upload wrapper for COM. The offset arrives as a boxed value of whatever numeric type the
        /// caller used, and the block as a byte array passed by [In] ref. Both go on to an overload
        /// that takes an Int64 offset and the array by value. Because inBlob is passed without ref,
        /// that call cannot bind back to this method.
        /// </summary>
        public String PutDocumentBytes
                            (String idIn,
                              bool firstCall,
                              object startOffset,
                              [In] ref byte[] inBlob)
        {
            // The converter is chosen by the runtime type of the boxed value, for example an
            // Int32Converter for a VB6 Long.
            TypeConverter tc = TypeDescriptor.GetConverter(startOffset);
            // System.Type.GetType("System.Int64") is typeof(long). A VB6 Long offset of 65536
            // arrives boxed as Int32; the converter returns a boxed Int64 of 65536, and the cast
            // unboxes it. The cast works only if a boxed Int64 comes back.
            Int64 so = (Int64)tc.ConvertTo(startOffset, System.Type.GetType("System.Int64"));

            String retVal = PutDocumentBytes(idIn, firstCall, so, inBlob);

            return retVal;
        }

        /// <summary>
        /// Asynchronous form of the upload wrapper, with the same offset conversion. callback and
        /// asyncState pass through unchanged, and the caller completes the operation through the
        /// returned IAsyncResult.
        /// </summary>
        public IAsyncResult BeginPutDocumentBytes
                                     (String idIn,
                                      bool firstCall,
                                      object startOffset,
                                      [In] ref byte[] inBlob,
                                      AsyncCallback callback,
                                      object asyncState)
        {
            // Convert Variant Longs to Int64s. VB6 Longs are 32-bit signed ints
            TypeConverter tc = TypeDescriptor.GetConverter(startOffset);

            // Because the converter follows the runtime type, an Int16 or Double value is accepted
            // as well as a Long; for example, a Double of 1024.0 becomes 1024.
            Int64 so = (Int64)tc.ConvertTo(startOffset, System.Type.GetType("System.Int64"));

            IAsyncResult retVal = BeginPutDocumentBytes(idIn, firstCall, so, inBlob, callback, asyncState);

            return retVal;
        }

        /// <summary>
        /// Download wrapper. It converts the boxed offset, then calls the base class explicitly
        /// through base., so it never recurses into this method. revision, renditionId and nbToRead
        /// are forwarded as given.
        /// </summary>
        public new byte[] GetDocumentBytes(String IDToken,
                                    String docId,
                                    int revision,
                                    String renditionId, // if applicable, otherwise empty string
                                    object startOffset,
                                    int nbToRead)
        {
            // Convert Variant Longs to Int64s. VB6 Longs are 32-bit signed ints
            TypeConverter tc = TypeDescriptor.GetConverter(startOffset);

            // Same conversion as in the upload wrappers; the converted offset is the only argument
            // that changes on its way to the base call.
            Int64 so = (Int64)tc.ConvertTo(startOffset, System.Type.GetType("System.Int64"));

            byte[] retVal = base.GetDocumentBytes(IDToken, docId, revision, renditionId, so, nbToRead);

            return retVal;
        }

        /// <summary>
        /// Asynchronous download wrapper. The bytes come from completing the returned IAsyncResult;
        /// this class declares no End method for it.
        /// </summary>
        public new IAsyncResult BeginGetDocumentBytes(String IDToken,
                                           String docId,
                                           int revision,
                                           String renditionId,
                                           object startOffset,
                                           int nbToRead,
                                           AsyncCallback callback,
                                           object asyncState)
        {
            // Convert Variant Longs to Int64s. VB6 Longs are 32-bit signed ints
            TypeConverter tc = TypeDescriptor.GetConverter(startOffset);

            Int64 so = (Int64)tc.ConvertTo(startOffset, System.Type.GetType("System.Int64"));

            IAsyncResult retVal = base.BeginGetDocumentBytes(IDToken,
                                                       docId,
                                                       revision,
                                                       renditionId,
                                                       so,
                                                       nbToRead,
                                                       callback,
                                                       asyncState);

            return retVal;

        }


        /// <summary>
        /// Adds a document whose file size arrives as a boxed value. The size is converted to
        /// Int64, and the property arrays are now passed by value, so the call binds to the Int64
        /// overload and does not recurse. Both property arrays are handed on as the same array
        /// objects, in the same order.
        /// </summary>
        public String AddDocument(String IDToken,
                                   String transactionId,
                                   String fileName,
                                   String folderId,
                                   String comment,
                                   String profileName,
                                   bool bMajorRevision,
                                   [In] ref string[] propNames,
                                   [In] ref string[] propValues,
                                   object fileSize,
                                   Int32 crc32)
        {
            // Convert Variant Longs to Int64s. VB6 Longs are 32-bit signed ints
            TypeConverter tc = TypeDescriptor.GetConverter(fileSize);

            // For a file of 3,000,000 bytes sent as a VB6 Long, the boxed Int32 3000000 becomes
            // Int64 3000000. A Double or Currency value larger than the Int32 range also converts,
            // because the converter follows the runtime type.
            Int64 fs = (Int64)tc.ConvertTo(fileSize, System.Type.GetType("System.Int64"));

            String retVal = AddDocument(IDToken,
                                    transactionId,
                                    fileName,
                                    folderId,
                                    comment,
                                    profileName,
                                    bMajorRevision,
                                    propNames,
                                    propValues,
                                    fs,
                                    crc32);
            return retVal;
        }

        /// <summary>
        /// Asynchronous add with the same file-size conversion and the same binding to the by-value
        /// overload; callback and asyncState are forwarded unchanged.
        /// </summary>
        public IAsyncResult BeginAddDocument(String IDToken,
                                    String transactionId,
                                    String fileName,
                                    String folderId,
                                    String comment,
                                    String profileName,
                                    bool bMajorRevision,
                                    [In] ref string[] propNames,
                                    [In] ref string[] propValues,
                                    object fileSize,
                                    Int32 crc32,
                                    AsyncCallback callback,
                                    object asyncState)
        {
            // Convert Variant Longs to Int64s. VB6 Longs are 32-bit signed ints
            TypeConverter tc = TypeDescriptor.GetConverter(fileSize);

            Int64 fs = (Int64)tc.ConvertTo(fileSize, System.Type.GetType("System.Int64"));

            IAsyncResult retVal = BeginAddDocument(IDToken,
                                                   transactionId,
                                                   fileName,
                                                   folderId,
                                                   comment,
                                                   profileName,
                                                   bMajorRevision,
                                                   propNames,
                                                   propValues,
                                                   fs,
                                                   crc32,
                                                   callback,
                                                   asyncState);
            return retVal;
        }

        /// <summary>
        /// Here fileSize is already typed Int64, so the conversion hands back the same number.
        /// Apart from that, the method only moves the arrays from by-reference to by-value and
        /// passes docId along.
        /// </summary>
        public void AddDocument2(String IDToken,
                                   String transactionId,
                                   String fileName,
                                   String folderId,
                                   String comment,
                                   String profileName,
                                   bool bMajorRevision,
                                   [In] ref string[] propNames,
                                   [In] ref string[] propValues,
                                   Int64 fileSize,
                                   Int32 crc32,
                                   String docId)
        {
            // Convert Variant Longs to Int64s. VB6 Longs are 32-bit signed ints
            TypeConverter tc = TypeDescriptor.GetConverter(fileSize);

            // With an Int64 input the converter is an Int64Converter, and converting to Int64
            // returns the same value; for example, 42 stays 42.
            Int64 fs = (Int64)tc.ConvertTo(fileSize, System.Type.GetType("System.Int64"));

            AddDocument2(IDToken,
                         transactionId,
                         fileName,
                         folderId,
                         comment,
                         profileName,
                         bMajorRevision,
                         propNames,
                         propValues,
                         fs,
                         crc32,
                         docId);
        }

        /// <summary>
        /// Asynchronous form of AddDocument2, with the same pass-through of the Int64 size and the
        /// arrays, plus callback and asyncState.
        /// </summary>
        public IAsyncResult BeginAddDocument2(String IDToken,
                                    String transactionId,
                                    String fileName,
                                    String folderId,
                                    String comment,
                                    String profileName,
                                    bool bMajorRevision,
                                    [In] ref string[] propNames,
                                    [In] ref string[] propValues,
                                    Int64 fileSize,
                                    Int32 crc32,
                                    String docId,
                                    AsyncCallback callback,
                                    object asyncState)
        {
            // Convert Variant Longs to Int64s. VB6 Longs are 32-bit signed ints
            TypeConverter tc = TypeDescriptor.GetConverter(fileSize);

            Int64 fs = (Int64)tc.ConvertTo(fileSize, System.Type.GetType("System.Int64"));

            IAsyncResult retVal = BeginAddDocument2(IDToken,
                                                   transactionId,
                                                   fileName,
                                                   folderId,
                                                   comment,
                                                   profileName,
                                                   bMajorRevision,
                                                   propNames,
                                                   propValues,
                                                   fs,
                                                   crc32,
                                                   docId,
                                                   callback,
                                                   asyncState);
            return retVal;
        }

        /// <summary>
        /// Check-in with a boxed file size, following the AddDocument pattern. bKeepCheckedOut and
        /// newProfileName are forwarded untouched. The method returns nothing, so a failure shows
        /// up only as an exception from the inner call.
        /// </summary>
        public void CheckIn(String IDToken,
                         String transactionId,
                         String docId,
                         bool isMajorRevision,
                         [In] ref string[] propNames,
                         [In] ref string[] propValues,
                         String comment,
                         String newProfileName,
                         object fileSize,
                         Int32 crc32,
                         bool bKeepCheckedOut)
        {
            // Convert Variant Longs to Int64s. VB6 Longs are 32-bit signed ints
            TypeConverter tc = TypeDescriptor.GetConverter(fileSize);

            Int64 fs = (Int64)tc.ConvertTo(fileSize, System.Type.GetType("System.Int64"));

            CheckIn(IDToken,
                 transactionId,
                 docId,
                 isMajorRevision,
                 propNames,
                 propValues,
                 comment,
                 newProfileName,
                 fs,
                 crc32,
                 bKeepCheckedOut);
        }

        /// <summary>
        /// Asynchronous check-in. It converts fileSize the same way before starting the call and
        /// returns the inner IAsyncResult for the caller to complete.
        /// </summary>
        public IAsyncResult BeginCheckIn(String IDToken,
                         String transactionId,
                         String docId,
                         bool isMajorRevision,
                         [In] ref string[] propNames,
                         [In] ref string[] propValues,
                         String comment,
                         String newProfileName,
                         object fileSize,
                         Int32 crc32,
                         bool bKeepCheckedOut,
                         AsyncCallback callback,
                         object asyncState)
        {
            // Convert Variant Longs to Int64s. VB6 Longs are 32-bit signed ints
            TypeConverter tc = TypeDescriptor.GetConverter(fileSize);

            Int64 fs = (Int64)tc.ConvertTo(fileSize, System.Type.GetType("System.Int64"));

            IAsyncResult retVal = BeginCheckIn(IDToken,
                                         transactionId,
                                         docId,
                                         isMajorRevision,
                                         propNames,
                                         propValues,
                                         comment,
                                         newProfileName,
                                         fs,
                                         crc32,
                                         bKeepCheckedOut,
                                         callback,
                                         asyncState);
            return retVal;
        }

        /// <summary>
        /// Adds a rendition by calling base. explicitly after converting the boxed file size; the
        /// rendition id from the base call is returned unchanged.
        /// </summary>
        public new String AddRendition(String IDToken,
                                  String documentId,
                                  String transactionId,
                                  String renditionFilename,
                                  object fileSize,
                                  Int32 crc32)
        {
            // Convert Variant Longs to Int64s. VB6 Longs are 32-bit signed ints
            TypeConverter tc = TypeDescriptor.GetConverter(fileSize);

            Int64 fs = (Int64)tc.ConvertTo(fileSize, System.Type.GetType("System.Int64"));

            String renditionId = base.AddRendition(IDToken,
                                             documentId,
                                             transactionId,
                                             renditionFilename,
                                             fs,
                                             crc32);
            return renditionId;
        }

        /// <summary>
        /// Asynchronous rendition upload; callback and asyncState reach the base call unchanged.
        /// </summary>
        public new IAsyncResult BeginAddRendition(String IDToken,
                                         String documentId,
                                         String transactionId,
                                         String renditionFilename,
                                         object fileSize,
                                         Int32 crc32,
                                         AsyncCallback callback,
                                         object asyncState)
        {
            // Convert Variant Longs to Int64s. VB6 Longs are 32-bit signed ints
            TypeConverter tc = TypeDescriptor.GetConverter(fileSize);

            Int64 fs = (Int64)tc.ConvertTo(fileSize, System.Type.GetType("System.Int64"));

            IAsyncResult retVal = base.BeginAddRendition(IDToken,
                                                   documentId,
                                                   transactionId,
                                                   renditionFilename,
                                                   fs,
                                                   crc32,
                                                   callback,
                                                   asyncState);
            return retVal;
        }

        /// <summary>
        /// VB6 passes arrays only by reference, which is why the arrays here are [In] ref; [In]
        /// tells the interop marshaller not to copy them back to the caller. Passing the same
        /// arrays without ref makes the call bind to the by-value overload of the same name and not
        /// to this method. The same binding applies to each wrapper below that forwards its arrays
        /// this way.
        /// </summary>
        public void SetConfigurationOptions(String IDToken,
                                       [In] ref string[] optNames,
                                       [In] ref string[] optValues)
        {
            SetConfigurationOptions(IDToken, optNames, optValues);
        }

        /// <summary>
        /// Asynchronous form; optNames and optValues reach the by-value overload as the same array
        /// objects.
        /// </summary>
        public IAsyncResult BeginSetConfigurationOptions(String IDToken,
                                                      [In] ref string[] optNames,
                                                      [In] ref string[] optValues,
                                                      AsyncCallback callback,
                                                      object asyncState)
        {
            IAsyncResult retVal = BeginSetConfigurationOptions(IDToken,
                                                      optNames,
                                                      optValues,
                                                      callback,
                                                      asyncState);
            return retVal;
        }

        /// <summary>
        /// Synchronous user lookup. The five out arrays are filled by the inner overload and reach
        /// the COM caller together with the returned array.
        /// </summary>
        public String[] GetUserDetails(String AdminIDToken,
                                        [In] ref string[] usernameArrayIn,
                                        out String[] fullnames,
                                        out String[] descriptions,
                                        out String[] emailAddrs,
                                        out double[] pswd_create_dt,
                                        out Int32[] flags)
        {
            // The out arguments go straight into the inner call, so whatever it assigns, including
            // null, is what the caller receives.
            String[] retVal = GetUserDetails(AdminIDToken,
                                       usernameArrayIn,
                                       out fullnames,
                                       out descriptions,
                                       out emailAddrs,
                                       out pswd_create_dt,
                                       out flags);
            return retVal;
        }

        /// <summary>
        /// The asynchronous form takes only the usernames; the detail arrays that the synchronous
        /// form returns through out parameters are not part of this call.
        /// </summary>
        public IAsyncResult BeginGetUserDetails(String AdminIDToken,
                                        [In] ref string[] usernameArrayIn,
                                        AsyncCallback callback,
                                        object asyncState)
        {
            IAsyncResult retVal = BeginGetUserDetails(AdminIDToken,
                                               usernameArrayIn,
                                               callback,
                                               asyncState);
            return retVal;
        }


        /// <summary>
        /// Group membership change. mode and reasonComment pass through, and the two name arrays
        /// move from by-reference to by-value.
        /// </summary>
        public void ModifyGroupMembers(String IDToken,
                                [In] ref string[] groupNames,
                                [In] ref string[] userNames,
                                ModifyMode mode,
                                String reasonComment)
        {
            ModifyGroupMembers(IDToken, groupNames, userNames, mode, reasonComment);
        }

        /// <summary>
        /// Asynchronous form of ModifyGroupMembers; callback and asyncState are passed through.
        /// </summary>
        public IAsyncResult BeginModifyGroupMembers(String IDToken,
                                [In] ref string[] groupNames,
                                [In] ref string[] userNames,
                                ModifyMode mode,
                                String reasonComment,
                                AsyncCallback callback,
                                object asyncState)
        {
            IAsyncResult retVal = BeginModifyGroupMembers(IDToken,
                                                   groupNames,
                                                   userNames,
                                                   mode,
                                                   reasonComment, callback, asyncState);
            return retVal;
        }

        /// <summary>
        /// The three Action arrays are forwarded in allow, deny, remove order, together with
        /// permissionsFlags; this method converts nothing.
        /// </summary>
        public void SetPermissions(String IDToken,
                                   String userOrGroupName,
                                   String docOrFolderId,
                                   Int32 permissionsFlags,
                                   [In] ref Action[] allowActions,
                                   [In] ref Action[] denyActions,
                                   [In] ref Action[] removeActions,
                                   String reasonComment)
        {
            SetPermissions(IDToken,
                           userOrGroupName,
                           docOrFolderId,
                           permissionsFlags,
                           allowActions,
                           denyActions,
                           removeActions,
                           reasonComment);
        }

        /// <summary>
        /// Asynchronous permission change that forwards the same arguments in the same order.
        /// </summary>
        public IAsyncResult BeginSetPermissions(String IDToken,
                                                String userOrGroupName,
                                                String docOrFolderId,
                                                Int32 permissionsFlags,
                                                [In] ref Action[] allowActions,
                                                [In] ref Action[] denyActions,
                                                [In] ref Action[] removeActions,
                                                String reasonComment,
                                                AsyncCallback callback,
                                                object asyncState)
        {
            IAsyncResult retVal = BeginSetPermissions(IDToken,
                                                userOrGroupName,
                                                docOrFolderId,
                                                permissionsFlags,
                                                allowActions,
                                                denyActions,
                                                removeActions,
                                                reasonComment,
                                                callback,
                                                asyncState);
            return retVal;
        }

        /// <summary>
        /// Returns the inner overload's double and passes dtLastDocMod through as an out value.
        /// </summary>
        public double GetTimeLastChange(String IDToken,
                                      [In] ref string[] arrayOfFolderParentIds,
                                      out double dtLastDocMod)
        {
            double retVal = GetTimeLastChange(IDToken, arrayOfFolderParentIds, out dtLastDocMod);

            return retVal;
        }

        /// <summary>
        /// Asynchronous form; the out value of the synchronous method has no counterpart here.
        /// </summary>
        public IAsyncResult BeginGetTimeLastChange(String IDToken,
                                                   [In] ref string[] arrayOfFolderParentIds,
                                                   AsyncCallback callback,
                                                   object asyncState)
        {
            IAsyncResult retVal = BeginGetTimeLastChange(IDToken, arrayOfFolderParentIds, callback, asyncState);

            return retVal;
        }

        /// <summary>
        /// Like GetTimeLastChange, with a second out value, dtCurrentServerTime, also forwarded
        /// directly.
        /// </summary>
        public double GetTimeLastChange2(String IDToken,
                                 [In] ref string[] arrayOfFolderParentIds,
                                 out double dtLastDocMod,
                                 out double dtCurrentServerTime)
        {
            double retVal = GetTimeLastChange2(IDToken, arrayOfFolderParentIds, out dtLastDocMod, out dtCurrentServerTime);

            return retVal;
        }

        /// <summary>
        /// Asynchronous form of GetTimeLastChange2; only the ids, callback and asyncState are sent.
        /// </summary>
        public IAsyncResult BeginGetTimeLastChange2(String IDToken,
                                                    [In] ref string[] arrayOfFolderParentIds,
                                                    AsyncCallback callback,
                                                    object asyncState)
        {
            IAsyncResult retVal = BeginGetTimeLastChange2(IDToken, arrayOfFolderParentIds, callback, asyncState);

            return retVal;
        }

        /// <summary>
        /// The MarshalAs attribute sends docArray to COM as a SAFEARRAY of VT_DISPATCH, so the
        /// caller sees each DOCUMENT as an IDispatch object. Folders come back as the return value,
        /// documents through the out parameter.
        /// </summary>
        public FOLDER[] GetChangedContent(String IDToken,
                                                   int flags,
                                                   double dtFolderModifiedOnOrAfter,
                                                   double dtDocModifiedOnOrAfter,
                                                   [In] ref string[] arrayOfFolderParentIds,
                                                   [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType= VarEnum.VT_DISPATCH )] out DOCUMENT[] docArray)
        {
            // Neither array is checked here, so a null from the inner call reaches the caller as
            // null. GetFolderContents2, by contrast, replaces nulls with empty arrays.
            FOLDER[] retVal = GetChangedContent(IDToken, flags, dtFolderModifiedOnOrAfter, dtDocModifiedOnOrAfter, arrayOfFolderParentIds, out docArray);

            return retVal;
        }

        /// <summary>
        /// Asynchronous form; the folder and document arrays come only from completing the returned
        /// IAsyncResult.
        /// </summary>
        public IAsyncResult BeginGetChangedContent(String IDToken,
                                                   int flags,
                                                   double dtFolderModifiedOnOrAfter,
                                                   double dtDocModifiedOnOrAfter,
                                                   [In] ref string[] arrayOfFolderParentIds,
                                                   AsyncCallback callback,
                                                   object asyncState)
        {
            IAsyncResult retVal = BeginGetChangedContent(IDToken,
                                                   flags,
                                                   dtFolderModifiedOnOrAfter,
                                                   dtDocModifiedOnOrAfter,
                                                   arrayOfFolderParentIds,
                                                   callback,
                                                   asyncState);

            return retVal;
        }

        /// <summary>
        /// Approval rule change. approvalStrategy and mode are forwarded as enum values, and
        /// approverUsernames moves to a by-value argument.
        /// </summary>
        public void SetApprovalRules(String IDToken,
                                   String folderId,
                                   ApprovalStrategy approvalStrategy,
                                   ModifyMode mode,
                                   [In] ref string[] approverUsernames)
        {
            SetApprovalRules(IDToken,
                           folderId,
                           approvalStrategy,
                           mode,
                           approverUsernames);
        }

        /// <summary>
        /// Asynchronous form of SetApprovalRules, with callback and asyncState added.
        /// </summary>
        public IAsyncResult BeginSetApprovalRules(String IDToken,
                                                String folderId,
                                                ApprovalStrategy approvalStrategy,
                                                ModifyMode mode,
                                                [In] ref string[] approverUsernames,
                                                AsyncCallback callback,
                                                object asyncState)
        {
            IAsyncResult retVal = BeginSetApprovalRules(IDToken,
                                                    folderId,
                                                    approvalStrategy,
                                                    mode,
                                                    approverUsernames,
                                                    callback,
                                                    asyncState);
            return retVal;
        }

        /// <summary>
        /// Search wrapper. The five criteria arrays are forwarded as the same objects, with no
        /// length check here. searchId comes back through out, and the two reserved strings are
        /// passed on as given.
        /// </summary>
        public DOCUMENT[] Search(String IDToken,
                            String folderId,
                            bool recursive,
                            [In] ref string[] searchStrings,
                            [In] ref SearchStringType[] searchStringTypes,
                            [In] ref string[] propNames,
                            [In] ref SearchCompareOperation[] propCompOps,
                            [In] ref string[] propCompVals,
                            SearchRevision revisionsToSearch,
                            String reserved1,
                            String reserved2,
                            Int32 maxResultsTotal,
                            Int32 maxResultsToReturn,
                            Int32 options,
                            out Int32 searchId)
        {
            DOCUMENT[] retVal = Search(IDToken,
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
                                       options,
                                       out searchId);
            return retVal;
        }

        /// <summary>
        /// Asynchronous search; it has no out parameter for searchId.
        /// </summary>
        public IAsyncResult BeginSearch(String IDToken,
                                        String folderId,
                                        bool recursive,
                                        [In] ref string[] searchStrings,
                                        [In] ref SearchStringType[] searchStringTypes,
                                        [In] ref string[] propNames,
                                        [In] ref SearchCompareOperation[] propCompOps,
                                        [In] ref string[] propCompVals,
                                        SearchRevision revisionsToSearch,
                                        String reserved1,
                                        String reserved2,
                                        Int32 maxResultsTotal,
                                        Int32 maxResultsToReturn,
                                        Int32 options,
                                        AsyncCallback callback,
                                        object asyncState)
        {
            IAsyncResult retVal = BeginSearch(IDToken,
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
                                        options,
                                        callback,
                                        asyncState);
            return retVal;
        }

        /// <summary>
        /// Moves documents by forwarding the ids and both parent ids unchanged.
        /// </summary>
        public void MoveDocuments(String IDToken,
                                    [In] ref string[] docIds,
                                    String currentParentId,
                                    String newParentId)
        {
            MoveDocuments(IDToken, docIds, currentParentId, newParentId);
        }

        /// <summary>
        /// Asynchronous form of MoveDocuments.
        /// </summary>
        public IAsyncResult BeginMoveDocuments(String IDToken,
                                    [In] ref string[] docIds,
                                    String currentParentId,
                                    String newParentId,
                                    AsyncCallback callback,
                                    object asyncState)
        {
            IAsyncResult retVal = BeginMoveDocuments(IDToken,
                                                   docIds,
                                                   currentParentId,
                                                   newParentId,
                                                   callback,
                                                   asyncState);
            return retVal;
        }

        /// <summary>
        /// Checks out several documents and returns the Int32 array from the inner overload without
        /// changes.
        /// </summary>
        public Int32[] CheckOutMultiple(String IDToken,
                     [In] ref string[] docIds,
                     [In] ref string[] checkoutLocations)
        {
            Int32[] retVal = CheckOutMultiple(IDToken, docIds, checkoutLocations);
            return retVal;
        }

        /// <summary>
        /// Asynchronous form of CheckOutMultiple.
        /// </summary>
        public IAsyncResult BeginCheckOutMultiple(String IDToken,
                        [In] ref string[] docIds,
                        [In] ref string[] checkoutLocations,
                        AsyncCallback callback,
                        object asyncState)
        {
            IAsyncResult retVal = BeginCheckOutMultiple(IDToken,
                                                 docIds,
                                                 checkoutLocations,
                                                 callback,
                                                 asyncState);
            return retVal;
        }

        /// <summary>
        /// Variant of CheckOutMultiple that also passes getDocsOptions and returns DOCUMENT objects
        /// instead of Int32 values.
        /// </summary>
        public DOCUMENT[] CheckOutMultipleEx(String IDToken,
                           [In] ref string[] docIds,
                           [In] ref string[] checkoutLocations,
                           Int32 getDocsOptions)
        {
            DOCUMENT[] retVal = CheckOutMultipleEx(IDToken, docIds, checkoutLocations, getDocsOptions);
            return retVal;
        }

        /// <summary>
        /// Asynchronous form of CheckOutMultipleEx.
        /// </summary>
        public IAsyncResult BeginCheckOutMultipleEx(String IDToken,
                            [In] ref string[] docIds,
                            [In] ref string[] checkoutLocations,
                            Int32 getDocsOptions,
                            AsyncCallback callback,
                            object asyncState)
        {
            IAsyncResult retVal = BeginCheckOutMultipleEx(IDToken,
                                                    docIds,
                                                    checkoutLocations,
                                                    getDocsOptions,
                                                    callback,
                                                    asyncState);
            return retVal;
        }

        /// <summary>
        /// Forwards the ids to undo their checkouts; a failure shows up only as an exception.
        /// </summary>
        public void UndoCheckOutMultiple(String IDToken,
                           [In] ref string[] docIds)
        {
            UndoCheckOutMultiple(IDToken, docIds);
        }

        /// <summary>
        /// Asynchronous form of UndoCheckOutMultiple.
        /// </summary>
        public IAsyncResult BeginUndoCheckOutMultiple(String IDToken,
                            [In] ref string[] docIds,
                            AsyncCallback callback,
                            object asyncState)
        {
            IAsyncResult retVal = BeginUndoCheckOutMultiple(IDToken, docIds, callback, asyncState);
            return retVal;
        }

        /// <summary>
        /// Returns the inner result directly, without a local variable; the effect is the same as
        /// in the other wrappers.
        /// </summary>
        public DOCUMENT[] GetDocuments(String IDToken,
                       Int32 options,
                       [In] ref string[] docIds)
        {
            return GetDocuments(IDToken, options, docIds);
        }

        /// <summary>
        /// Asynchronous form of GetDocuments; options is forwarded unchanged.
        /// </summary>
        public IAsyncResult BeginGetDocuments(String IDToken,
                       Int32 options,
                       [In] ref string[] docIds,
                       AsyncCallback callback,
                       object asyncState)
        {
            IAsyncResult retVal = BeginGetDocuments(IDToken, options, docIds, callback, asyncState);
            return retVal;
        }

        /// <summary>
        /// Fetches folders by id through the by-value overload and returns its array unchanged,
        /// null included.
        /// </summary>
        public FOLDER[] GetFolders(String IDToken,
                                   Int32 options,
                                   [In] ref string[] fids)
        {
            FOLDER[] retVal = GetFolders(IDToken, options, fids);
            return retVal;
        }

        /// <summary>
        /// Asynchronous form of GetFolders.
        /// </summary>
        public IAsyncResult BeginGetFolders(String IDToken,
                                            Int32 options,
                                            [In] ref string[] fids,
                                            AsyncCallback callback,
                                            object asyncState)
        {
            IAsyncResult retVal = BeginGetFolders(IDToken, options, fids, callback, asyncState);
            return retVal;
        }

        /// <summary>
        /// Marks the listed documents deleted; no result beyond an exception on failure.
        /// </summary>
        public void MarkDocumentsDeleted(String IDToken,
                           [In] ref string[] docIds)
        {
            MarkDocumentsDeleted(IDToken, docIds);
        }

        /// <summary>
        /// Asynchronous form of MarkDocumentsDeleted.
        /// </summary>
        public IAsyncResult BeginMarkDocumentsDeleted(String IDToken,
                           [In] ref string[] docIds,
                           AsyncCallback callback,
                           object asyncState)
        {
            IAsyncResult retVal = BeginMarkDocumentsDeleted(IDToken, docIds, callback, asyncState);
            return retVal;
        }

        /// <summary>
        /// Restores documents into destinationfolderId, forwarding both arguments unchanged.
        /// </summary>
        public void UndeleteDocuments(String IDToken,
                           [In] ref string[] docIds,
                           String destinationfolderId)
        {
            UndeleteDocuments(IDToken, docIds, destinationfolderId);
        }

        /// <summary>
        /// Asynchronous form of UndeleteDocuments.
        /// </summary>
        public IAsyncResult BeginUndeleteDocuments(String IDToken,
                           [In] ref string[] docIds,
                           String destinationfolderId,
                           AsyncCallback callback,
                           object asyncState)
        {
            IAsyncResult retVal = BeginUndeleteDocuments(IDToken, docIds, destinationfolderId, callback, asyncState);
            return retVal;
        }

        /// <summary>
        /// Creates a property definition. type, isFreeList and isSearchable pass through, and
        /// listValues moves to a by-value argument.
        /// </summary>
        public void CreateProperty(String IDToken,
                                   String name,
                                   PropertyType type,
                                   bool isFreeList,
                                   bool isSearchable,
                                   [In] ref string[] listValues)
        {
            CreateProperty(IDToken,
                           name,
                           type,
                           isFreeList,
                           isSearchable,
                           listValues);
        }

        /// <summary>
        /// Asynchronous form of CreateProperty.
        /// </summary>
        public IAsyncResult BeginCreateProperty(String IDToken,
                                        String name,
                                        PropertyType type,
                                        bool isFreeList,
                                        bool isSearchable,
                                        [In] ref string[] listValues,
                                        AsyncCallback callback,
                                        object asyncState)
        {
            IAsyncResult retVal = BeginCreateProperty(IDToken,
                                               name,
                                               type,
                                               isFreeList,
                                               isSearchable,
                                               listValues,
                                               callback,
                                               asyncState);
            return retVal;
        }

        /// <summary>
        /// Creates a document profile from two arrays, names and required flags, forwarded as the
        /// same objects.
        /// </summary>
        public void CreateDocumentProfile(String IDToken,
                                          String name,
                                          String description,
                                          [In] ref string[] propNames,
                                          [In] ref bool[] isRequiredIndicators)
        {
            CreateDocumentProfile(IDToken,
                                  name,
                                  description,
                                  propNames,
                                  isRequiredIndicators);
        }

        /// <summary>
        /// Asynchronous form of CreateDocumentProfile.
        /// </summary>
        public IAsyncResult BeginCreateDocumentProfile(String IDToken,
                                                String name,
                                                String description,
                                                [In] ref string[] propNames,
                                                [In] ref bool[] isRequiredIndicators,
                                                AsyncCallback callback,
                                                object asyncState)
        {
            IAsyncResult retVal = BeginCreateDocumentProfile(IDToken,
                                                      name,
                                                      description,
                                                      propNames,
                                                      isRequiredIndicators,
                                                      callback,
                                                      asyncState);
            return retVal;
        }

        /// <summary>
        /// Changes a profile's properties using mode; the two arrays are forwarded as in
        /// CreateDocumentProfile.
        /// </summary>
        public void ModifyDocumentProfile(String IDToken,
                                          String name,
                                          [In] ref string[] propNames,
                                          [In] ref bool[] isRequiredIndicators,
                                          ModifyMode mode)
        {
            ModifyDocumentProfile(IDToken,
                                  name,
                                  propNames,
                                  isRequiredIndicators,
                                  mode);
        }

        /// <summary>
        /// Asynchronous form of ModifyDocumentProfile.
        /// </summary>
        public IAsyncResult BeginModifyDocumentProfile(String IDToken,
                                                String name,
                                                [In] ref string[] propNames,
                                                [In] ref bool[] isRequiredIndicators,
                                                ModifyMode mode,
                                                AsyncCallback callback,
                                                object asyncState)
        {
            IAsyncResult retVal = BeginModifyDocumentProfile(IDToken,
                                                      name,
                                                      propNames,
                                                      isRequiredIndicators,
                                                      mode,
                                                      callback,
                                                      asyncState);
            return retVal;
        }

        /// <summary>
        /// Changes a list property's values and flags, forwarding reasonComment unchanged.
        /// </summary>
        public void ModifyListProperty(String IDToken,
                                       String propName,
                                       Int32 flags,
                                       bool bIsFreeList,
                                       [In] ref string[] listValues,
                                       String reasonComment)
        {
            ModifyListProperty(IDToken, propName, flags, bIsFreeList, listValues, reasonComment);
        }

        /// <summary>
        /// Asynchronous form of ModifyListProperty.
        /// </summary>
        public IAsyncResult BeginModifyListProperty(String IDToken,
                                                    String propName,
                                                    Int32 flags,
                                                    bool bIsFreeList,
                                                    [In] ref string[] listValues,
                                                    String reasonComment,
                                                    AsyncCallback callback,
                                                    object asyncState)
        {
            IAsyncResult retVal = BeginModifyListProperty(IDToken,
                                                   propName,
                                                   flags,
                                                   bIsFreeList,
                                                   listValues,
                                                   reasonComment,
                                                   callback,
                                                   asyncState);
            return retVal;
        }

        /// <summary>
        /// Folder listing for COM. It calls GetFolderContents and returns both arrays typed as
        /// object, so the COM caller receives them as VARIANTs. A null array from the inner call is
        /// replaced by an empty one, so the caller can test the length instead of checking for
        /// Nothing.
        /// </summary>
        public object GetFolderContents2(
            String IDToken,
            String FolderId,
            Int32 flags,
            out object docArr
        )
        {
            FOLDER[] arrFolders;
            DOCUMENT[] arrDocs2 = null;

            arrFolders = GetFolderContents(IDToken,
                                            FolderId,
                                            flags,
                                            out arrDocs2);
            // Each conditional casts one branch to object so that both branches share a type. For
            // example, if the inner call yields null for a folder with no documents, docArr gets a
            // zero-length DOCUMENT array.
            docArr = arrDocs2 == null ? new DOCUMENT[] { } : (object)arrDocs2;
            return arrFolders == null ? new FOLDER[] { } : (object)arrFolders;
        }

        // We have to explicitely override this member because the ISDMSWebService interface defines it.
        int ISDMSWebService.Timeout
        {
            // Forwards to the Timeout property inherited by this class; the -1 set in the
            // constructor means no timeout.
            get { return this.Timeout; }
            // A value set through the interface goes to the same property the constructor set,
            // replacing the no-timeout default for later requests.
            set { this.Timeout = value; }
        }
        #endregion
    }
}
