using System.Runtime.InteropServices;

namespace STAVGDA
{
    // Analysis dialogs named by sta_net_DMModel. Their GUIDs and
    // DispIds are not known, so they are plain dispatch interfaces; members are those the callers use.

    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface ViewProfilerResults
    {
    }
}
