using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace Monitor
{
    /// <summary>
    /// The Windows calls on the host's windows (the analysis window, found by handle), on the
    /// progress dialog (enable, z-order, focus) and the message that tells the enterprise manager
    /// console to refresh.
    /// </summary>
    internal static class Win32
    {
        internal const uint GW_HWNDNEXT = 2;
        internal const uint SWP_NOSIZE = 0x0001;
        internal const uint SWP_NOMOVE = 0x0002;
        internal const uint SWP_ASYNCWINDOWPOS = 0x4000;

        [StructLayout(LayoutKind.Sequential)]
        private struct RECT
        {
            public int Left, Top, Right, Bottom;
        }

        [DllImport("user32.dll")]
        internal static extern bool EnableWindow(IntPtr hWnd, bool bEnable);

        [DllImport("user32.dll")]
        internal static extern bool ShowWindow(IntPtr hWnd, int nCmdShow);

        [DllImport("user32.dll")]
        internal static extern IntPtr GetWindow(IntPtr hWnd, uint uCmd);

        [DllImport("user32.dll")]
        internal static extern bool IsWindowVisible(IntPtr hWnd);

        [DllImport("user32.dll")]
        internal static extern bool SetWindowPos(IntPtr hWnd, IntPtr hWndInsertAfter, int X, int Y, int cx, int cy, uint uFlags);

        [DllImport("user32.dll")]
        internal static extern IntPtr GetForegroundWindow();

        [DllImport("user32.dll")]
        internal static extern bool SetForegroundWindow(IntPtr hWnd);

        [DllImport("user32.dll")]
        internal static extern IntPtr GetActiveWindow();

        [DllImport("user32.dll")]
        internal static extern IntPtr GetFocus();

        [DllImport("user32.dll", CharSet = CharSet.Unicode, EntryPoint = "RegisterWindowMessageW")]
        internal static extern uint RegisterWindowMessage(string lpString);

        [DllImport("user32.dll")]
        internal static extern bool PostMessage(int hWnd, int Msg, int wParam, int lParam);

        [DllImport("user32.dll")]
        private static extern IntPtr GetParent(IntPtr hWnd);

        [DllImport("user32.dll")]
        private static extern bool GetWindowRect(IntPtr hWnd, out RECT lpRect);

        /// <summary>
        /// The top-level window that holds the window.
        /// </summary>
        internal static IWin32Window GetTopParent(IntPtr hWnd)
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
        internal static void CenterWindow(IntPtr hWnd, IntPtr hWndCenterOn)
        {
            RECT r, on;
            if (!GetWindowRect(hWnd, out r) || !GetWindowRect(hWndCenterOn, out on)) return;
            int x = on.Left + ((on.Right - on.Left) - (r.Right - r.Left)) / 2;
            int y = on.Top + ((on.Bottom - on.Top) - (r.Bottom - r.Top)) / 2;
            SetWindowPos(hWnd, IntPtr.Zero, x, y, 0, 0, SWP_NOSIZE);
        }
    }

    /// <summary>
    /// A window known only by its handle (the host's analysis window), as the owner of a dialog.
    /// </summary>
    internal class WindowWrapper : IWin32Window
    {
        private readonly IntPtr m_Handle;

        internal WindowWrapper(IntPtr handle)
        {
            m_Handle = handle;
        }

        internal WindowWrapper(int handle)
            : this(new IntPtr(handle))
        {
        }

        public IntPtr Handle
        {
            get { return m_Handle; }
        }
    }
}
