/*
 * Embeds a native table window from stl_tab.dll in a WPF tree as an HwndHost. When WPF builds the
 * host, BuildWindowCore hands the stored spreadsheet object and parent handle to TableDlg and
 * keeps the returned handle in m_hwnd; UpdateSpreadsheet closes that native window, and
 * DestroySpreadsheet releases the COM spreadsheet object.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Controls;

using System.CodeDom;
using System.ComponentModel.Design;
using System.CodeDom.Compiler;

namespace AlreRen.DataMinerNodes.View
{
    public class SpreadsheetHost : System.Windows.Interop.HwndHost
    {
        [DllImport("stl_tab.dll")]
        public static extern int TableDlg(object spreadsheet, long hwndparent);
        [DllImport("stl_tab.dll")]
        public static extern void TableDlgClose(int hWnd);
        
        private object _Spreadsheet;
        private int m_hwnd;

        public SpreadsheetHost(object spreadsheet)
        {
            _Spreadsheet = spreadsheet;
        }

        public object Spreadsheet
        {
            get { return _Spreadsheet; }
        }

        protected override HandleRef BuildWindowCore(HandleRef hwndParent)
        {
            // The parent handle crosses as a 64-bit long, and the int handle returned is widened
            // back to an IntPtr for WPF.
            m_hwnd = TableDlg(_Spreadsheet, hwndParent.Handle.ToInt64());
            return new HandleRef(this, new IntPtr(m_hwnd));
        }
        
        public void UpdateSpreadsheet()
        {
            if (m_hwnd > 0)
                TableDlgClose(m_hwnd);
        }

        public void DestroySpreadsheet()
        {
            // m_hwnd stays 0 until BuildWindowCore runs, so nothing is released before the native
            // window exists.
            if (m_hwnd > 0 && Spreadsheet != null)
            {
                System.Runtime.InteropServices.Marshal.ReleaseComObject(_Spreadsheet);
                _Spreadsheet = null;
            }
        }

        protected override void DestroyWindowCore(HandleRef hwnd)
        {
        }

    }
}
