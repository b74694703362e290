using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace AlreRen.DataMinerRecipe.Core
{
    /// <summary>
    /// The Windows calls on the host's windows (its analysis window found by handle) and on the
    /// progress dialog: title, show/restore, enable, z-order and focus.
    /// </summary>
    [ComVisible(false)]
    public static class Win32
    {
        public const int WM_SYSCOMMAND = 0x0112;
        public const int SC_RESTORE = 0xF120;
        public const uint GW_HWNDNEXT = 2;
        public const uint SWP_NOSIZE = 0x0001;
        public const uint SWP_NOMOVE = 0x0002;
        public const uint SWP_ASYNCWINDOWPOS = 0x4000;

        public enum WindowShowStyle
        {
            Hide = 0,
            ShowNormal = 1,
            Show = 5,
            Restore = 9
        }

        [StructLayout(LayoutKind.Sequential)]
        private struct RECT
        {
            public int Left, Top, Right, Bottom;
        }

        [DllImport("user32.dll")]
        public static extern bool EnableWindow(IntPtr hWnd, bool bEnable);

        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        public static extern bool SetWindowText(IntPtr hWnd, string lpString);

        [DllImport("user32.dll")]
        public static extern bool PostMessage(int hWnd, int Msg, int wParam, int lParam);

        [DllImport("user32.dll", EntryPoint = "SendMessage")]
        public static extern int SendMessageUserDefined(int hWnd, int Msg, int wParam, int lParam);

        [DllImport("user32.dll")]
        public static extern bool ShowWindow(IntPtr hWnd, int nCmdShow);

        [DllImport("user32.dll")]
        public static extern IntPtr GetWindow(IntPtr hWnd, uint uCmd);

        [DllImport("user32.dll")]
        public static extern bool IsWindowVisible(IntPtr hWnd);

        [DllImport("user32.dll")]
        public static extern bool SetWindowPos(IntPtr hWnd, IntPtr hWndInsertAfter, int X, int Y, int cx, int cy, uint uFlags);

        [DllImport("user32.dll")]
        public static extern IntPtr GetForegroundWindow();

        [DllImport("user32.dll")]
        public static extern bool SetForegroundWindow(IntPtr hWnd);

        [DllImport("user32.dll")]
        public static extern IntPtr GetActiveWindow();

        [DllImport("user32.dll")]
        public static extern IntPtr GetFocus();

        [DllImport("user32.dll")]
        private static extern IntPtr GetParent(IntPtr hWnd);

        [DllImport("user32.dll")]
        private static extern bool GetWindowRect(IntPtr hWnd, out RECT lpRect);

        /// <summary>
        /// The top-level window that holds the window.
        /// </summary>
        public static IWin32Window GetTopParent(IntPtr hWnd)
        {
            IntPtr parent = hWnd;
            while (parent != IntPtr.Zero)
            {
                hWnd = parent;
                parent = GetParent(hWnd);
            }
            return new WindowWrapper(hWnd);
        }

        /// <summary>
        /// Moves the window to the middle of the other one.
        /// </summary>
        public static void CenterWindow(IntPtr hWnd, IntPtr hWndCenterOn)
        {
            RECT r, on;
            if (!GetWindowRect(hWnd, out r) || !GetWindowRect(hWndCenterOn, out on)) return;
            int x = on.Left + ((on.Right - on.Left) - (r.Right - r.Left)) / 2;
            int y = on.Top + ((on.Bottom - on.Top) - (r.Bottom - r.Top)) / 2;
            SetWindowPos(hWnd, IntPtr.Zero, x, y, 0, 0, SWP_NOSIZE);
        }
    }
}
