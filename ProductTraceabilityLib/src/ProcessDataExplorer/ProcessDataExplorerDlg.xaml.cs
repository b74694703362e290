/*
 * Hosts the process data explorer control in a dialog built on WindowBase. The dialog initialises
 * the shared view model with the service, the saved state and the control. After the first render
 * it asks the control to expand and preselect the state's profiles. WindowBase gives derived
 * windows a title-bar help button in place of the minimise and maximise buttons, and routes help
 * requests to a native help function with the window's HelpId.
 */
using ProcessDataExplorer.Model;
using ProcessDataExplorer.ViewModel;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Threading;

namespace ProcessDataExplorer
{
    public partial class ProcessDataExplorerDlg : WindowBase
    {
        private List<Profile> _profiles_to_preselect;
        public ProcessDataExplorerDlg(IBatchGenealogyServiceProxy service, ProcessDataExplorerState state, bool bSysViewAlphabeticalDefault)
        {
            // Kept until the first render, when the tree has containers to expand.
            _profiles_to_preselect = state.Profiles;

            this.InitializeComponent();
            // Insert code required on object creation below this point.

            var viewmodel = ProcessDataExplorerViewModel.GetInstance();
            viewmodel.Init(service, state, processDataExplorer, bSysViewAlphabeticalDefault);
            this.DataContext = viewmodel;

            ContentRendered += ProcessDataExplorerDlg_ContentRendered;
            HelpId = 16179; 
        }

        private void ProcessDataExplorerDlg_ContentRendered(object sender, EventArgs e)
        {
            ContentRendered -= ProcessDataExplorerDlg_ContentRendered;
            processDataExplorer.ExpandTree(_profiles_to_preselect);
        }
    }

    public class WindowBase : Window
    {
        internal const UInt32 WS_EX_CONTEXTHELP = 0x00000400;
        internal const UInt32 WS_MINIMIZEBOX = 0x00020000;
        internal const UInt32 WS_MAXIMIZEBOX = 0x00010000;
        internal const Int32 GWL_STYLE = (-16);
        internal const Int32 GWL_EXSTYLE = (-20);
        internal const Int32 SWP_NOSIZE = 0x0001;
        internal const Int32 SWP_NOMOVE = 0x0002;
        internal const Int32 SWP_NOZORDER = 0x0004;
        internal const Int32 SWP_FRAMECHANGED = 0x0020;
        internal const Int32 WM_SYSCOMMAND = 0x0112;
        internal const Int32 SC_CONTEXTHELP = 0xF180;
        internal const Int32 WM_KEYDOWN = 0x100;
        internal const Int32 VK_F1 = 0x70;
        internal const Int32 WM_HELP = 0x0053;

        [System.Runtime.InteropServices.DllImport("stl_tab.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
        public static extern void WinHelpSTATISTICA(int dwData, int nCmd);

        [System.Runtime.InteropServices.DllImport("user32.dll")]
        internal static extern UInt32 GetWindowLong(IntPtr hwnd, Int32 index);

        [System.Runtime.InteropServices.DllImport("user32.dll")]
        internal static extern int SetWindowLong(IntPtr hwnd, Int32 index, UInt32 newStyle);

        [System.Runtime.InteropServices.DllImport("user32.dll")]
        internal static extern bool SetWindowPos(IntPtr hwnd, IntPtr hwndInsertAfter, Int32 x, Int32 y, Int32 width, Int32 height, UInt32 flags);

        public WindowBase()
        {

        }

        /// <summary>
        /// Help topic ID passed to the native help call; the derived dialogs set it in their
        /// constructors.
        /// </summary>
        public int HelpId { get; set; }

        /// <summary>
        /// Runs once the native window handle exists. Windows shows the context help button only
        /// when the minimise and maximise boxes are absent, so both are removed before the extended
        /// style is added. SetWindowPos with SWP_FRAMECHANGED makes the new frame take effect. The
        /// hook then routes the window's messages to HelpHook.
        /// </summary>
        protected override void OnSourceInitialized(EventArgs e)
        {
            base.OnSourceInitialized(e);

            IntPtr windowHandle = new System.Windows.Interop.WindowInteropHelper(this).Handle;

            uint oldStyle = GetWindowLong(windowHandle, WindowBase.GWL_STYLE);
            oldStyle &= ~(WS_MINIMIZEBOX | WS_MAXIMIZEBOX);
            SetWindowLong(windowHandle, WindowBase.GWL_STYLE, oldStyle);

            oldStyle = GetWindowLong(windowHandle, WindowBase.GWL_EXSTYLE);
            oldStyle = oldStyle | WS_EX_CONTEXTHELP;
            SetWindowLong(windowHandle, GWL_EXSTYLE, oldStyle);
            SetWindowPos(windowHandle, IntPtr.Zero, 0, 0, 0, 0, SWP_NOMOVE | SWP_NOSIZE | SWP_NOZORDER |
                SWP_FRAMECHANGED);

            System.Windows.Interop.HwndSource hwndSource = (System.Windows.Interop.HwndSource)System.Windows.Interop.HwndSource.FromVisual(this);
            hwndSource.AddHook(HelpHook);
        }

        /// <summary>
        /// Writes the ID to the trace output and calls the native help function; a missing native
        /// library is ignored so the window keeps working without help.
        /// </summary>
        public virtual void CallHelp(int helpid, int ncmd)
        {
            System.Diagnostics.Trace.WriteLine("Help ID: " + helpid.ToString());
            try
            {
                WinHelpSTATISTICA(helpid, ncmd);
            }
            catch (System.DllNotFoundException)
            {
            }
        }

        public virtual IntPtr HelpHook(IntPtr hwnd, int msg, IntPtr wParam, IntPtr lParam, ref bool handled)
        {
            // Windows uses the low four bits of a system command's wParam, so they are masked off
            // before comparing with SC_CONTEXTHELP. WM_HELP is the help request Windows sends, for
            // example on F1.
            if ((msg == WindowBase.WM_SYSCOMMAND &&
                ((int)wParam & 0xFFF0) == SC_CONTEXTHELP) ||
                msg == WM_HELP)
            {
                handled = true;
                CallHelp(HelpId, 1);
            }
            return IntPtr.Zero;
        }
    }
}
