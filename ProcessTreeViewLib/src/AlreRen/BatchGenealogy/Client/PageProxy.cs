/*
 * Exposes the WPF ProcessTreeView to COM callers under the given ProgId, either in its own window
 * or as a child pane of a native window. ShowPage runs a new WPF Application with the view as the
 * main window content. AttachToDialog wraps a new view in an HwndSource under the given parent
 * handle and returns the child handle. ResizeMe works only after AttachToDialog, because it reads
 * the view stored there.
 */
using System;

using System.Runtime.InteropServices;
using System.Windows.Interop;
using System.Windows;
using System.Windows.Controls;

namespace AlreRen.BatchGenealogy.Client
{
    [ComVisible(true)]
    [Guid("5eef3d0d-74ce-4776-9c0a-84e68a402db3")]
    [ProgId("AlreRen.BatchGenealogy.ProcessViewProxy")]
    public class PageProxy
    {
        private ProcessTreeView m_ProcessTreeView;

        public string Message
        {
            get { return "Success in TreeViewLib.Class1!"; }
        }

        [STAThread]
        public void ShowPage()
        {
            try
            {
                // Run blocks until the window closes, and an exception such as a second
                // Application in the same domain is written to the console instead of being
                // thrown.
                Application app = new Application();

                Window window1 = new Window();
                window1.Title = PTResourceLib.ProcessTreeViewLibResources.MainTitle;
                window1.Content = new ProcessTreeView(null);

                app.Run(window1);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }

        }

        /// <summary>
        /// The caller's int handle becomes the parent of the new pane, and the returned handle is
        /// the pane the caller must lay out.
        /// </summary>
        public IntPtr AttachToDialog(int hwnd, int width, int height)
        {
            ProcessTreeView ptv = new ProcessTreeView(null);
            m_ProcessTreeView = ptv;

            HwndSourceParameters hsp = new HwndSourceParameters();
            hsp.Width = width;
            hsp.Height = height;
            hsp.ParentWindow = new IntPtr(hwnd);
            hsp.WindowStyle = unchecked((int)0x50000000);

            // Make a pane for it and return its Handle.
            HwndSource hs = new HwndSource(hsp);

            hs.RootVisual = ptv;

            return hs.Handle;
        }

        protected Panel GetPanel()
        {
            // Requires AttachToDialog to have stored the view, and requires the view's Content to
            // be a Panel, or the cast throws.
            return (Panel)m_ProcessTreeView.Content;
        }
        public void ResizeMe(int width, int height)
        {
            Panel panel = GetPanel();
            // Sizes the panel inside the pane, not the native pane window itself.
            panel.Width = width;
            panel.Height = height;
        }
    }
}
