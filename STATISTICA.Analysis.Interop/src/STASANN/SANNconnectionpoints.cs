/*
 * Connects managed training-progress handlers to the COM connection point of a source object. The
 * provider holds the source only through a weak reference and finds the connection point lazily,
 * on the first add. Each add creates a new sink helper, registers it with Advise, and stores the
 * returned cookie and the handler in that helper. Each remove finds the first helper whose handler
 * equals the one given and unregisters it with its cookie. When that helper was the only one,
 * remove also releases the connection point, so a later add starts over through Init. Both
 * accessors lock on the provider instance.
 */
namespace STASANN
{
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
    public sealed class SANNEvents_SinkHelper : STASANN.SANNEvents
    {
        /// <summary>
        /// The event provider's add accessor sets this field after Advise, and while it is null
        /// OnTrainingProgress does nothing.
        /// </summary>
        public STASANN.SANNEvents_OnTrainingProgressEventHandler m_OnTrainingProgressDelegate;

        public int m_dwCookie;

        public void OnTrainingProgress(string A_1, string A_2, string A_3, double A_4, ref STASANN.SANNOnTrainingAction A_5)
        {
            if (this.m_OnTrainingProgressDelegate != null)
            {
                // The action value is forwarded as out, so an attached handler must choose it.
                // With no handler, the caller's value stays as passed.
                this.m_OnTrainingProgressDelegate.Invoke(A_1, A_2, A_3, A_4, out A_5);
                return;
            }
        }

        internal SANNEvents_SinkHelper()
        {
            this.m_dwCookie = 0;
            this.m_OnTrainingProgressDelegate = null;
        }
    }

    internal sealed partial class SANNEvents_EventProvider : STASANN.SANNEvents_Event, System.IDisposable
    {
        /// <summary>
        /// The reference is weak, so the provider does not keep the COM source alive.
        /// </summary>
        private System.WeakReference m_wkConnectionPointContainer;

        /// <summary>
        /// Holds one sink helper per added handler, in the order they were added. It is null until
        /// Init runs and becomes null again after the last handler is removed.
        /// </summary>
        private System.Collections.ArrayList m_aEventSinkHelpers;

        /// <summary>
        /// Null means not connected, and the add accessor checks this to decide whether to call
        /// Init.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;

        private void Init()
        {
            System.Runtime.InteropServices.ComTypes.IConnectionPoint connectionPoint = null;
            // These 16 bytes form the interface id of the event interface requested from the
            // container.
            var guidBytes = new byte[16];
            guidBytes[0] = (byte)105;
            guidBytes[1] = (byte)195;
            guidBytes[2] = (byte)226;
            guidBytes[3] = (byte)201;
            guidBytes[4] = (byte)69;
            guidBytes[5] = (byte)61;
            guidBytes[6] = (byte)212;
            guidBytes[7] = (byte)17;
            guidBytes[8] = (byte)159;
            guidBytes[9] = (byte)244;
            guidBytes[10] = (byte)0;
            guidBytes[11] = (byte)192;
            guidBytes[12] = (byte)79;
            guidBytes[13] = (byte)160;
            guidBytes[14] = (byte)213;
            guidBytes[15] = (byte)64;
            System.Guid eventsGuid = new System.Guid(guidBytes);
            ((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)this.m_wkConnectionPointContainer.Target).FindConnectionPoint(ref eventsGuid, out connectionPoint);
            // The connection point and a new empty helper list are set together, so both are
            // non-null once any handler has been added.
            this.m_ConnectionPoint = (System.Runtime.InteropServices.ComTypes.IConnectionPoint)connectionPoint;
            this.m_aEventSinkHelpers = new System.Collections.ArrayList();
        }

        public event STASANN.SANNEvents_OnTrainingProgressEventHandler OnTrainingProgress
        {
            add
            {
                var lockTaken = false;
                try
                {
                    // Taking the lock through the ref flag lets the finally block release it only
                    // when it was actually acquired.
                    System.Threading.Monitor.Enter(this, ref lockTaken);
                    if (this.m_ConnectionPoint == null)
                    {
                        this.Init();
                    }
                    STASANN.SANNEvents_SinkHelper sinkHelper = new STASANN.SANNEvents_SinkHelper();
                    int cookie = 0;
                    // Unadvise needs the cookie later, so it is stored in the helper. If Advise
                    // throws, the helper never reaches the list.
                    this.m_ConnectionPoint.Advise((System.Object)sinkHelper, out cookie);
                    sinkHelper.m_dwCookie = cookie;
                    sinkHelper.m_OnTrainingProgressDelegate = value;
                    this.m_aEventSinkHelpers.Add((System.Object)sinkHelper);
                }
                finally
                {
                    if (lockTaken)
                    {
                        System.Threading.Monitor.Exit((object)this);
                    }
                }
            }
            remove
            {
                var lockTaken = false;
                try
                {
                    System.Threading.Monitor.Enter(this, ref lockTaken);
                    if (this.m_aEventSinkHelpers != null)
                    {
                        // count is read before any removal, so it still includes the helper that
                        // is about to be removed.
                        int count = this.m_aEventSinkHelpers.Count;
                        int index = 0;
                        if (0 < count)
                        {
                            while (true)
                            {
                                STASANN.SANNEvents_SinkHelper sinkHelper = (STASANN.SANNEvents_SinkHelper)this.m_aEventSinkHelpers[index];
                                if (sinkHelper.m_OnTrainingProgressDelegate != null)
                                {
                                    // Delegate equality compares target and method. If a handler
                                    // was added twice, one remove takes out only the first
                                    // matching helper, because the loop stops after a match.
                                    if (((System.Delegate)sinkHelper.m_OnTrainingProgressDelegate).Equals((System.Object)value))
                                    {
                                        this.m_aEventSinkHelpers.RemoveAt(index);
                                        this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                        // Worked case: with helpers A and B, removing A sees count
                                        // 2, so the loop ends and B stays connected. Removing B
                                        // afterwards sees count 1, so the connection point is
                                        // released and both fields return to null.
                                        if (count > 1)
                                        {
                                            break;
                                        }
                                        // After the release, the next add finds m_ConnectionPoint
                                        // null and calls Init again to get a new connection point.
                                        System.Runtime.InteropServices.Marshal.ReleaseComObject((System.Object)this.m_ConnectionPoint);
                                        this.m_ConnectionPoint = null;
                                        this.m_aEventSinkHelpers = null;
                                        break;
                                    }
                                }
                                index = index + 1;
                                // This is reached only when the current helper did not match. If
                                // no helper matches, remove changes nothing.
                                if (index >= count)
                                {
                                    break;
                                }
                            }
                        }
                    }
                }
                finally
                {
                    if (lockTaken)
                    {
                        System.Threading.Monitor.Exit((System.Object)this);
                    }
                }
            }
        }

        public SANNEvents_EventProvider(System.Object A_1)
        {
            // Only the weak reference is kept. The cast throws InvalidCastException if the
            // argument does not implement IConnectionPointContainer.
            this.m_wkConnectionPointContainer = new System.WeakReference((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)A_1, false);
        }

        public void Dispose()
        {
            // The instance's Finalize is run through reflection and the later finalizer call is
            // then suppressed, so that work happens here rather than at collection.
            typeof(System.Object).GetMethod("Finalize", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(this, null);
            System.GC.SuppressFinalize((System.Object)this);
        }
    }
}
