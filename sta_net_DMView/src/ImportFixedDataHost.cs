using System;
using System.Runtime.InteropServices;
using AlreRen.DataMinerNodes.ViewModel.Support;

namespace AlreRen.DataMinerNodes.View
{
    /// <summary>
    /// Hosts the native fixed-format text import dialog inside WPF (sta_net_DMModel finds it as "_ImportFixedDataHost" and passes m_hwnd to the
    /// TextImportDlg* calls of stl_tab.dll).
    /// </summary>
    public class ImportFixedDataHost : System.Windows.Interop.HwndHost
    {
        public IntPtr m_hwnd;

        protected override HandleRef BuildWindowCore(HandleRef hwndParent)
        {
            m_hwnd = TextImportPInvoke.TextImportDlg(hwndParent.Handle);
            return new HandleRef(this, m_hwnd);
        }

        protected override void DestroyWindowCore(HandleRef hwnd)
        {
        }
    }
}
