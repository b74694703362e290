/*
 * CoClass ties this interface to InDBQueryHelperClass, so new InDBQueryHelper() creates that COM
 * class.
 */
using System.Runtime.InteropServices;

namespace STATISTICA
{

    [ComImport]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    [TypeLibType(0x1040)]
    [Guid("C9E2A032-3D45-11D4-9FF4-00C04FA0D540")]
    [CoClass(typeof (InDBQueryHelperClass))]
    public interface InDBQueryHelper : _InDBQueryHelper
    {
    }
}
