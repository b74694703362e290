/*
 * Declares integer-valued enums used with a COM object model, and a dual COM interface for reading
 * and setting R integration options on an application object. The interface has no managed body:
 * ComImport and InternalCall pass each property access to the COM object, either through its
 * vtable or through IDispatch by DispId. Only the enums' numeric values matter to the COM side.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace STATISTICA
{
    public enum RTFImportType
    {
        scRTFImportToReport = 0,
        scRTFImportToWord = 1,
        scRTFImportPrompt = 2,
    }

    public enum RandomSamplingType
    {
        scRandomSamplingPercentOfCases = 0,
        scRandomSamplingApproximateNumberOfCases = 1,
        // named by the Stepwise Model Builder; values not confirmed
        Percent = scRandomSamplingPercentOfCases,
        STS_PERCENTAGE = scRandomSamplingPercentOfCases,
        RSCOUNTEXACTSAMPLE = 2,
        rsWithReplacement = 3,
        // names used by sta_net_DMModel: those set to a member above are its other names; the rest, values not confirmed
        rstPercentage = scRandomSamplingPercentOfCases,
        rstNumber = scRandomSamplingApproximateNumberOfCases,
    }

    /// <summary>
    /// A dual interface can be called early-bound through this vtable or late-bound through
    /// IDispatch, so member order and DispIds must stay as declared.
    /// </summary>
    [ComImport]
    [Guid("C9E2A4FF-3D45-11D4-9FF4-00C04FA0D540")]
    [TypeLibType((TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual))]
    public interface RIntegrationOption
    {
        [DispId(1610743808)]
        _Application Application
        {
            // The result is marshaled as a COM interface pointer and wrapped in a runtime-callable
            // wrapper.
            [DispId(1610743808)]
            [return: MarshalAs(UnmanagedType.Interface)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        [DispId(1610743809)]
        _Application Parent
        {
            [DispId(1610743809)]
            [return: MarshalAs(UnmanagedType.Interface)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        [DispId(1610743810)]
        bool ShowRInstallationSuggestionDialog
        {
            // The getter and setter share one DispId. IDispatch tells them apart by the
            // property-get or property-put flag.
            [DispId(1610743810)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [DispId(1610743810)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }

        [DispId(1610743812)]
        bool ShowRIntegrationDialog
        {
            [DispId(1610743812)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [DispId(1610743812)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }

        [DispId(1610743814)]
        bool IncludeCommentsInROutput
        {
            [DispId(1610743814)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [DispId(1610743814)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }

        [DispId(1610743816)]
        bool ShowCOMadaptRUpdateDialog
        {
            [DispId(1610743816)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [DispId(1610743816)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }
    }
}
