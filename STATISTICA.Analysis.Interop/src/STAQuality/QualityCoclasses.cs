using System.Runtime.InteropServices;

namespace STAQuality
{
    /// <summary>
    /// Coclass interface of QuaShewhartChartResultsClass: the default interface
    /// _QuaShewhartChartResults plus its source interface's events, under the default interface's Guid.
    /// </summary>
    [ComImport]
    [Guid("C9E2C244-3D45-11D4-9FF4-00C04FA0D540")]
    [CoClass(typeof(QuaShewhartChartResultsClass))]
    public interface QuaShewhartChartResults : _QuaShewhartChartResults, IQCEvents_Event
    {
    }

    [ComVisible(false)]
    [ComEventInterface(typeof(IQCEvents), typeof(IQCEvents_EventProvider))]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface IQCEvents_Event
    {
        event IQCEvents_SampleOutOfControlEventHandler SampleOutOfControl;
        event IQCEvents_SampleOutsideWarningLimitsEventHandler SampleOutsideWarningLimits;
        event IQCEvents_RunsViolationEventHandler RunsViolation;
        event IQCEvents_ObsOutsideSpecsEventHandler ObsOutsideSpecs;
        event IQCEvents_OnUpdateEventHandler OnUpdate;
        event IQCEvents_BeginAlarmCheckingEventHandler BeginAlarmChecking;
        event IQCEvents_EndAlarmCheckingEventHandler EndAlarmChecking;
        event IQCEvents_StartInteractiveBrushingEventHandler StartInteractiveBrushing;
        event IQCEvents_EndInteractiveBrushingEventHandler EndInteractiveBrushing;
        event IQCEvents_BeforePopupDisplayEventHandler BeforePopupDisplay;
        event IQCEvents_BeforePromptEventHandler BeforePrompt;
        event IQCEvents_BeforeWriteEventHandler BeforeWrite;
    }

    /// <summary>
    /// The finalizer piece of the provider.
    /// </summary>
    internal sealed partial class IQCEvents_EventProvider
    {
        ~IQCEvents_EventProvider()
        {
            ReleaseConnection();
        }

        /// <summary>
        /// The cleanup that the type library importer puts in Finalize: unadvises every sink still
        /// connected and releases the connection point. Dispose runs it too.
        /// </summary>
        private void ReleaseConnection()
        {
            lock (this)
            {
                if (m_ConnectionPoint == null)
                {
                    return;
                }
                try
                {
                    foreach (IQCEvents_SinkHelper helper in m_aEventSinkHelpers)
                    {
                        m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                    }
                    Marshal.ReleaseComObject(m_ConnectionPoint);
                }
                catch (System.Exception)
                {
                }
                m_ConnectionPoint = null;
                m_aEventSinkHelpers = null;
            }
        }
    }
}
