using System;
using System.Runtime.InteropServices;
using AlreRen.DataMinerNodes.ViewModel.Support;

namespace AlreRen.DataMinerNodes.View
{
    /// <summary>
    /// Hosts the native text import dialog inside WPF (sta_net_DMModel finds it as "_ImportDataHost" and passes m_hwnd to the FreeImportDlg* calls of stl_tab.dll).
    /// </summary>
    public class ImportDataHost : System.Windows.Interop.HwndHost
    {
        public IntPtr m_hwnd;

        protected override HandleRef BuildWindowCore(HandleRef hwndParent)
        {
            m_hwnd = TextImportPInvoke.FreeImportDlg(hwndParent.Handle);
            return new HandleRef(this, m_hwnd);
        }

        protected override void DestroyWindowCore(HandleRef hwnd)
        {
        }
    }
}
