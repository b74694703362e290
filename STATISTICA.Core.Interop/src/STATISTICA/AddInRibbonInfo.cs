/*
 * Declares a vtable-only COM interface whose one method takes the application as IDispatch and
 * returns XML as a BSTR.
 */
namespace STATISTICA {
    using System.Runtime.InteropServices;

    [ComImportAttribute()]
    [InterfaceTypeAttribute(ComInterfaceType.InterfaceIsIUnknown)]
    [GuidAttribute("BBAD2BD5-B762-4E4F-8C4A-387F915B3435")]
    public interface AddInRibbonInfo {
        
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetRibbonXML([MarshalAs(UnmanagedType.IDispatch), In] object iApp);
    }
}
