using System;
using System.Runtime.InteropServices;

namespace AlreRen.STATISTICA.NET.Include.View
{
    /// <summary>
    /// The COM interface through which the host shows a WPF analysis dialog inside its own
    /// dialog window: it attaches the view to the host window, sizes it, and asks before closing.
    /// </summary>
    [ComVisible(true)]
    [Guid("5B0C3C71-2E8A-4C39-9E0B-6F1D4A7E2C11")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IAnalysisDialog
    {
        IntPtr AttachToDialog(object analysis, int windowhandle);

        void LoadDataContext(object m_DataContext);

        void ResizeMe(int width, int height);

        object DialogName { get; }

        object ViewModel { get; }

        int WPFDlgMaxHeight { get; }

        int WPFDlgMaxWidth { get; }

        int WPFDlgMinHeight { get; }

        int WPFDlgMinWidth { get; }

        void CallHelp();

        void ShowContainerAnalysis(object sender, EventArgs e);

        void OnCancel();

        bool BeforeClose();
    }
}
