/*
 * Exposes to COM an entry that hosts the reporting-table WPF view inside a native parent window.
 * AttachToDialog builds the view, measures it at a default size, and scales that size by the
 * screen DPI. It clamps the result to the monitor's working area, fixes the current, minimum and
 * maximum sizes to it, creates the view model through ReportingTableMainModel.SetupModel, and
 * wraps the view in a child HwndSource whose handle it returns. The WPFDlg size getters return 0
 * until AttachToDialog has stored the view. BeforeClose closes the view model and then the preview
 * window.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Controls;
using AlreRen.STATISTICA.Solution.ReportingTable.View;
using AlreRen.STATISTICA.Solution.ReportingTable.ViewModel;
using AlreRen.STATISTICA.NET.Include.View;
using System.Diagnostics;
using System.Windows.Interop;
using System.Windows.Forms;
using AlreRen.STATISTICA.NET.Include.Support;
using AlreRen.STATISTICA.NET.Include.ViewModel;

namespace AlreRen.STATISTICA.Solution.ReportingTable.Model
{
    [ComVisible(true)]
    [GuidAttribute("c9e2a13e-3d45-11d4-9ff4-00c04fa0d540")]
    [ClassInterface(ClassInterfaceType.None)]
    [ProgIdAttribute("AlreRen.STATISTICA.Solution.ReportingTable.Model.ReportingTableMainEntry")]
    public class ReportingTableMainEntry : IAnalysisDialog
    {
        #region Private members

        /// <summary>
        /// Set only at the end of AttachToDialog. While it is null, the size getters return 0 and
        /// both steps of BeforeClose are skipped.
        /// </summary>
        private AlreRen.STATISTICA.Solution.ReportingTable.View.ReportingTableMainView m_theView;
        /// <summary>
        /// GetDeviceCaps indices for logical pixels per inch, horizontal and vertical.
        /// </summary>
        private const int LOGPIXELSX = 88;
        private const int LOGPIXELSY = 90;
        /// <summary>
        /// Default dialog size in WPF units; the scroll bar width is added to the width when
        /// measuring.
        /// </summary>
        private const int DEFWIDTH = 950;
        private const int DEFHEIGHT = 615;
        private const int DEFSCROLLBAR = 15;

        [DllImport("gdi32.dll")]
        static extern int GetDeviceCaps(IntPtr hDc, int nIndex);
        [DllImport("user32.dll")]
        static extern IntPtr GetDC(IntPtr hWnd);
        [DllImport("user32.dll")]
        static extern int ReleaseDC(IntPtr hWnd, IntPtr hDc);

        #endregion

        #region Helpers

        public object DialogName
        {
            get
            {
                // Returns null unless the data context is a ReportingTableDialog; otherwise
                // returns the resource prefix followed by the spreadsheet name.
                if (this.ViewModel != null && this.ViewModel is ReportingTableDialog)
                {
                    return (Resource.ID_REPORTINGTABLE + (this.ViewModel as ReportingTableDialog).SpreadSheetName);
                }
                return null;
            }
        }

        public ViewModelBase ViewModel
        {
            get
            {
                if (m_theView != null)
                {
                    object oContext = m_theView.DataContext;
                    // Only a ViewModel.ViewModel data context is returned; any other object, or no
                    // view yet, gives null.
                    if (oContext != null && oContext is ViewModel.ViewModel)
                        return oContext as ViewModel.ViewModel;
                }
                return null;
            }
        }

        /// <summary>
        /// Explicit interface member that returns the same view model typed as object.
        /// </summary>
        object IAnalysisDialog.ViewModel => this.ViewModel;

        public void LoadDataContext(object m_DataContext)
        { }

        private int Width
        {
            get;
            set;
        }
        private int Height
        {
            get;
            set;
        }

        private int MinWidth
        {
            get;
            set;
        }

        private int MinHeight
        {
            get;
            set;
        }

        private int MaxWidth
        {
            get;
            set;
        }

        private int MaxHeight
        {
            get;
            set;
        }

        public IntPtr AttachToDialog(Object analysis, int windowhandle)
        {
            AlreRen.STATISTICA.Solution.ReportingTable.View.ReportingTableMainView modelView = new AlreRen.STATISTICA.Solution.ReportingTable.View.ReportingTableMainView();

            // Reads the DPI from the screen DC and releases it right away. If no DC is obtained,
            // 96 DPI is assumed, which gives a coefficient of 1.
            IntPtr hDC = GetDC(IntPtr.Zero);
            Double dScreenDPIX = 96;
            Double dScreenDPIY = 96;
            if (hDC != IntPtr.Zero)
            {
                dScreenDPIX = GetDeviceCaps(hDC, LOGPIXELSX);
                dScreenDPIY = GetDeviceCaps(hDC, LOGPIXELSY);
                ReleaseDC(IntPtr.Zero, hDC);
            }
            // Example: at 144 DPI the coefficient is 1.5, so a view that arranges to 965 by 615
            // proposes 1447 by 922 pixels after truncation.
            Double xDpiCoef = dScreenDPIX / 96.0;
            Double yDpiCoef = dScreenDPIY / 96.0;

            #region Primary size attempt

            Size measurementSpaceSize = new Size(DEFWIDTH + DEFSCROLLBAR, DEFHEIGHT);
            // Measure and Arrange run before the view is shown, so ActualWidth and ActualHeight
            // hold a laid-out size to scale.
            modelView.Measure(measurementSpaceSize);
            modelView.Arrange(new Rect(measurementSpaceSize));
            // Working area of the monitor that holds the parent window; width and height are
            // clamped to it separately.
            System.Drawing.Rectangle bounds = Screen.FromHandle((new System.IntPtr(windowhandle))).WorkingArea;
            int iProposedWidth = (int)(modelView.ActualWidth * xDpiCoef);
            int iProposedHeight = (int)(modelView.ActualHeight * yDpiCoef);
            if (iProposedWidth > bounds.Width)
            {
                Width = bounds.Width;
            }
            else
            {
                Width = iProposedWidth;
            }
            if (iProposedHeight > bounds.Height)
            {
                Height = bounds.Height;
            }
            else
            {
                Height = iProposedHeight;
            }
            // Minimum and maximum equal the chosen size, so the WPFDlg getters report one fixed
            // size.
            MinWidth = Width;
            MinHeight = Height;
            MaxWidth = Width;
            MaxHeight = Height;

            // The data context is set after sizing, so the measured size comes from the view
            // without its view model data.
            modelView.DataContext = (Object)ReportingTableMainModel.SetupModel(analysis as global::STATISTICA.Analysis, new System.IntPtr(windowhandle));
            if (modelView.DataContext is ReportingTableDialog)
            {
                IModel oModel = (modelView.DataContext as ReportingTableDialog).ModelInterface;
            }
            #endregion

            const uint WS_CHILD = 0x40000000;
            const uint WS_VISIBLE = 0x10000000;

            // Hosts the view as a visible child of the native window at its top-left corner, using
            // the clamped pixel size.
            HwndSource oHost = new HwndSource(new HwndSourceParameters()
            {
                PositionX = 0,
                PositionY = 0,
                Width = Width,
                Height = Height,
                ParentWindow = new System.IntPtr(windowhandle),
                WindowStyle = unchecked((int)(WS_CHILD | WS_VISIBLE)),
            });
            oHost.RootVisual = modelView;

            m_theView = modelView;
            // Returns the HWND of the HwndSource that holds the view.
            return oHost.Handle;
        }


        public int WPFDlgMaxHeight
        {
            get
            {
                if (m_theView != null)
                {
                    return MaxHeight;
                }
                return 0;
            }
        }

        public int WPFDlgMaxWidth
        {
            get
            {
                if (m_theView != null)
                {
                    return MaxWidth;
                }
                return 0;
            }
        }

        public int WPFDlgMinHeight
        {
            get
            {
                if (m_theView != null)
                {
                    return MinHeight;
                }
                return 0;
            }
        }

        public int WPFDlgMinWidth
        {
            get
            {
                if (m_theView != null)
                {
                    return MinWidth;
                }
                return 0;
            }
        }

        public void CallHelp()
        {
            // Help topic id passed to the application help function; it is also written to the
            // trace output.
            const int ID_HELP_REPORTINGTABLE = 16144;
            Trace.WriteLine("Help ID " + ID_HELP_REPORTINGTABLE);
            Funcs.WinHelpSTATISTICA(ID_HELP_REPORTINGTABLE, 1);
        }

        #endregion

        public void ShowContainerAnalysis(Object sender, EventArgs e)
        {
        }

        #region IAnalysis Members

        public void OnCancel()
        {
        }

        public bool BeforeClose()
        {
            // The view model is closed before the preview window is closed.
            if (ViewModel != null)
            {
                (ViewModel as ViewModel.ViewModel).Close();
            }
            if (m_theView != null)
            {
                m_theView.ClosePreviewWindow();
            }
            return false;
        }
        #endregion

        public void ResizeMe(int width, int height)
        {
        }
    }
}
