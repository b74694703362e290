/*
 * Receives the callbacks of the IQCEvents interface and forwards each one to a matching public
 * delegate field, so one object can act as a COM event sink. Every callback checks its own field
 * and does nothing when that field is null, which leaves any ref arguments as they arrived.
 * Callers set one or more delegate fields and the m_dwCookie field after construction. The class
 * itself never reads the cookie.
 */
namespace STAQuality
{
    /// <summary>
    /// The type is hidden in the type library and exposes no class interface, so COM clients see it
    /// only through IQCEvents.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public sealed class IQCEvents_SinkHelper : STAQuality.IQCEvents
    {
        /// <summary>
        /// This field is the target of SampleOutOfControl, and null means the callback is dropped.
        /// The other delegate fields follow the same rule for their own callbacks.
        /// </summary>
        public STAQuality.IQCEvents_SampleOutOfControlEventHandler m_SampleOutOfControlDelegate;

        public STAQuality.IQCEvents_SampleOutsideWarningLimitsEventHandler m_SampleOutsideWarningLimitsDelegate;

        public STAQuality.IQCEvents_RunsViolationEventHandler m_RunsViolationDelegate;

        public STAQuality.IQCEvents_ObsOutsideSpecsEventHandler m_ObsOutsideSpecsDelegate;

        public STAQuality.IQCEvents_OnUpdateEventHandler m_OnUpdateDelegate;

        public STAQuality.IQCEvents_BeginAlarmCheckingEventHandler m_BeginAlarmCheckingDelegate;

        public STAQuality.IQCEvents_EndAlarmCheckingEventHandler m_EndAlarmCheckingDelegate;

        public STAQuality.IQCEvents_StartInteractiveBrushingEventHandler m_StartInteractiveBrushingDelegate;

        public STAQuality.IQCEvents_EndInteractiveBrushingEventHandler m_EndInteractiveBrushingDelegate;

        public STAQuality.IQCEvents_BeforePopupDisplayEventHandler m_BeforePopupDisplayDelegate;

        public STAQuality.IQCEvents_BeforePromptEventHandler m_BeforePromptDelegate;

        public STAQuality.IQCEvents_BeforeWriteEventHandler m_BeforeWriteDelegate;

        /// <summary>
        /// Holds the connection cookie assigned by whoever registers this sink. It starts at 0 and
        /// is not read anywhere in this class.
        /// </summary>
        public int m_dwCookie;

        public void SampleOutOfControl(System.Object A_1, ref System.Array A_2, ref System.Array A_3, bool A_4, int A_5)
        {
            if (this.m_SampleOutOfControlDelegate != null)
            {
                // The two arrays are passed by reference, so a handler that replaces them hands
                // the new arrays back to the caller of SampleOutOfControl.
                this.m_SampleOutOfControlDelegate.Invoke(A_1, ref A_2, ref A_3, A_4, A_5);
                return;
            }
        }

        public void SampleOutsideWarningLimits(System.Object A_1, ref System.Array A_2, ref System.Array A_3, bool A_4, int A_5)
        {
            if (this.m_SampleOutsideWarningLimitsDelegate != null)
            {
                this.m_SampleOutsideWarningLimitsDelegate.Invoke(A_1, ref A_2, ref A_3, A_4, A_5);
                return;
            }
        }

        public void RunsViolation(System.Object A_1, ref System.Array A_2, ref System.Array A_3, ref System.Array A_4, ref System.Array A_5, ref System.Array A_6, bool A_7, int A_8)
        {
            if (this.m_RunsViolationDelegate != null)
            {
                // All five arrays go by reference, while the flag and the integer pass through
                // unchanged.
                this.m_RunsViolationDelegate.Invoke(A_1, ref A_2, ref A_3, ref A_4, ref A_5, ref A_6, A_7, A_8);
                return;
            }
        }

        public void ObsOutsideSpecs(System.Object A_1, ref System.Array A_2, ref System.Array A_3, ref System.Array A_4, bool A_5, int A_6)
        {
            if (this.m_ObsOutsideSpecsDelegate != null)
            {
                this.m_ObsOutsideSpecsDelegate.Invoke(A_1, ref A_2, ref A_3, ref A_4, A_5, A_6);
                return;
            }
        }

        public void OnUpdate(System.Object A_1, string A_2, string A_3, string A_4, string A_5)
        {
            if (this.m_OnUpdateDelegate != null)
            {
                this.m_OnUpdateDelegate.Invoke(A_1, A_2, A_3, A_4, A_5);
                return;
            }
        }

        public void BeginAlarmChecking(System.Object A_1, ref bool A_2)
        {
            if (this.m_BeginAlarmCheckingDelegate != null)
            {
                // The ref flag is handed to the handler as an out argument, so an attached handler
                // must assign it before returning. Without a handler, the caller's value is left
                // as it was.
                this.m_BeginAlarmCheckingDelegate.Invoke(A_1, out A_2);
                return;
            }
        }

        public void EndAlarmChecking(System.Object A_1)
        {
            if (this.m_EndAlarmCheckingDelegate != null)
            {
                this.m_EndAlarmCheckingDelegate.Invoke(A_1);
                return;
            }
        }

        public void StartInteractiveBrushing(ref System.Array A_1, ref System.Array A_2, ref STAQuality.StatusCode A_3)
        {
            if (this.m_StartInteractiveBrushingDelegate != null)
            {
                // The status code is also forwarded as out, so an attached handler decides the
                // value returned, while an empty field leaves it untouched.
                this.m_StartInteractiveBrushingDelegate.Invoke(ref A_1, ref A_2, out A_3);
                return;
            }
        }

        public void EndInteractiveBrushing()
        {
            if (this.m_EndInteractiveBrushingDelegate != null)
            {
                this.m_EndInteractiveBrushingDelegate.Invoke();
                return;
            }
        }

        public void BeforePopupDisplay(string A_1, string A_2, ref string A_3, ref bool A_4)
        {
            if (this.m_BeforePopupDisplayDelegate != null)
            {
                // The text goes by ref and the flag by out, so the handler may rewrite the text
                // and must set the flag.
                this.m_BeforePopupDisplayDelegate.Invoke(A_1, A_2, ref A_3, out A_4);
                return;
            }
        }

        public void BeforePrompt(STAQuality.InputType A_1, string A_2, string A_3, ref string A_4, ref STAQuality.StatusCode A_5)
        {
            if (this.m_BeforePromptDelegate != null)
            {
                this.m_BeforePromptDelegate.Invoke(A_1, A_2, A_3, ref A_4, out A_5);
                return;
            }
        }

        public void BeforeWrite(STAQuality.InputType A_1, string A_2, string A_3, ref string A_4, ref bool A_5)
        {
            if (this.m_BeforeWriteDelegate != null)
            {
                // BeforeWrite has the same shape as BeforePrompt except that its last out value is
                // a bool rather than a StatusCode.
                this.m_BeforeWriteDelegate.Invoke(A_1, A_2, A_3, ref A_4, out A_5);
                return;
            }
        }

        /// <summary>
        /// The constructor is internal, so sinks are created only inside this assembly. The
        /// assignments repeat the defaults that a new object already has.
        /// </summary>
        internal IQCEvents_SinkHelper()
        {
            this.m_dwCookie = 0;
            this.m_SampleOutOfControlDelegate = null;
            this.m_SampleOutsideWarningLimitsDelegate = null;
            this.m_RunsViolationDelegate = null;
            this.m_ObsOutsideSpecsDelegate = null;
            this.m_OnUpdateDelegate = null;
            this.m_BeginAlarmCheckingDelegate = null;
            this.m_EndAlarmCheckingDelegate = null;
            this.m_StartInteractiveBrushingDelegate = null;
            this.m_EndInteractiveBrushingDelegate = null;
            this.m_BeforePopupDisplayDelegate = null;
            this.m_BeforePromptDelegate = null;
            this.m_BeforeWriteDelegate = null;
        }
    }
}
