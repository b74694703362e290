using System;
using System.Windows;
using System.Windows.Interop;
using System.Runtime.InteropServices;
using System.Windows.Controls;
using System.Windows.Media;


namespace AlreRen.STATISTICA.Solution.ReportingTable.View
{
  /// <summary>
  /// Hosts a native spreadsheet dialog window inside WPF and clips it with a window region to the
  /// visible part of the enclosing ScrollViewer.
  /// </summary>
  public class SpreadsheetHost : HwndHost
  {
    #region DLLImports

    [DllImport("stl_tab.dll", EntryPoint = "RptTableDlg")]
    public static extern int RptTableDlg(Object spreadsheet, System.IntPtr hwndparent);
    [DllImport("stl_tab.dll", EntryPoint = "RptTableDlgClose")]
    public static extern void RptTableDlgClose(Int32 hWnd);

    // native method for Windows Region. 
    [DllImport("GDI32.DLL")]
    private static extern IntPtr CreateRectRgn(int x1, int y1, int x2, int y2);

    // Based upon sample code from msdn hosting win32 controls in wpf 
    // or look at windows form snipets
    // http://msdn.microsoft.com/library/default.asp?url=/library/EN-US/dnwpf/html/Wpf_And_Win32.asp
    // http://www.codeproject.com/csharp/winformwpf.asp
    // http://msdn.microsoft.com/library/default.asp?url=/library/EN-US/dnwpf/html/wpf_and_win32.asp 

    [DllImport("User32.dll", SetLastError = true)]
    private static extern int SetWindowRgn(IntPtr hwnd, IntPtr rgn, bool redraw);
    const int LOGPIXELSX = 88;
    const int LOGPIXELSY = 90;
    [DllImport("gdi32.dll")]
    private static extern int GetDeviceCaps(IntPtr hDc, int nIndex);
    [DllImport("user32.dll")]
    private static extern IntPtr GetDC(IntPtr hWnd);
    [DllImport("user32.dll")]
    private static extern int ReleaseDC(IntPtr hWnd, IntPtr hDc);

    #endregion
    
    #region Constructor

    public SpreadsheetHost(object spreadsheet):base()
    {
      Spreadsheet = spreadsheet;
      // -1 never matches a computed region, which is at least 0, so the first scroll pass always
      // applies a region.
      TopLeftX = -1;
      TopLeftY = -1;
      BottomRightX = -1;
      BottomRightY = -1;

    }

    #endregion

    #region Propertys

  /// <summary>
    /// Window handle of the hosted dialog
    /// </summary>
    public Int32 Hwnd
    {
      get;
      set;
    }
    /// <summary>
    /// COM Object
    /// </summary>
    public Object Spreadsheet
    {
      get;
      set;
    }
    public Int32 TopLeftX
    {
      get;
      set;
    }

    public Int32 TopLeftY
    {
      get;
      set;
    }

    public Int32 BottomRightX
    {
      get;
      set;
    }

    public Int32 BottomRightY
    {
      get;
      set;
    }
    public ScrollViewer ScrollViewerObj
    {
      get;
      set;
    }

    public bool IsDisposed
    {
      get;
      set;
    }

    #endregion
    
    #region Methods

    protected override System.Runtime.InteropServices.HandleRef BuildWindowCore(System.Runtime.InteropServices.HandleRef hwndParent)
    {
      Hwnd = RptTableDlg(Spreadsheet, hwndParent.Handle);
      // Applies the clip immediately on creation; the window would otherwise draw unclipped until
      // the first scroll.
      ScrollViewerObj_ScrollHandler(ScrollViewerObj, null);
      return new HandleRef(this, new IntPtr(Hwnd));
    }

    protected override void DestroyWindowCore(HandleRef hwnd)
    {
      RptTableDlgClose(Hwnd);
      // The COM spreadsheet is released only after the native dialog closes, since the dialog uses
      // it until then.
      Marshal.ReleaseComObject(Spreadsheet);
      Spreadsheet = null;
    }

    protected override void Dispose(bool disposing)
    {
      //Detach the scroll handler once, as the WPF UI is no longer available for further actions
      if (disposing)
      {
        try
        {
          // Guards against detaching the scroll handler twice on repeated Dispose calls.
          if (!IsDisposed)
          {
            if (ScrollViewerObj != null)
              if (m_scrollhandler != null)
                ScrollViewerObj.ScrollChanged -= m_scrollhandler;
          }
          IsDisposed = true;
        }
        finally
        {
          // Base disposal runs even if detaching fails, so the native window is still destroyed.
          base.Dispose(disposing);
        }
      }
    }

    ScrollChangedEventHandler m_scrollhandler = null;
    public void RegisterScrollViewerObj(ScrollViewer scrollViewerObj)
    {
      //  Remove a previous registration of the handler on this ScrollViewer object
      if (scrollViewerObj != null)
      {
        // Removes any earlier subscription so repeated registration never attaches the handler
        // twice.
        UnregisterScrollViewerObj(scrollViewerObj);
      }
      //  Register the event handler for the ScrollViewer object
      if (m_scrollhandler == null)
        m_scrollhandler = new ScrollChangedEventHandler(ScrollViewerObj_ScrollHandler);
      // Throws if scrollViewerObj is null; a viewer is required.
      scrollViewerObj.ScrollChanged += m_scrollhandler;
      ScrollViewerObj = scrollViewerObj;
    }
    public void UnregisterScrollViewerObj(ScrollViewer scrollViewerObj)
    {
      if (scrollViewerObj != null)
      {
        if (m_scrollhandler != null)
        {
          scrollViewerObj.ScrollChanged -= m_scrollhandler;
          scrollViewerObj = null;
        }
      }
    }
    /// <summary>
    /// Handles ScrollChanged event triggered by the user control that contains this object
    /// This will mask the parts where this Spreadsheet host object does not need to be displayed
    /// so it always appears renders within the visible area of the containing user control
    /// </summary>
    private void ScrollViewerObj_ScrollHandler(object sender, ScrollChangedEventArgs e)
    {
      PresentationSource ps = PresentationSource.FromVisual(this);
      if (ps == null)
      {
        //Owner component has not yet initialized
        return;
      }
      Visual root = ps.RootVisual;
      if (root == null)
      {
        //Owner component has not yet initialized
        return;
      }

      // Sender must be the ScrollViewer; BuildWindowCore passes ScrollViewerObj, which must
      // therefore be registered first.
      ScrollViewer scrollViewerObj = (ScrollViewer)sender;
      if (!scrollViewerObj.IsDescendantOf(root))
      {
        return;
      }

      // Viewport rectangle and host rectangle are both mapped into root coordinates so they can be
      // intersected.
      Rect sjonas = scrollViewerObj.TransformToAncestor(root).TransformBounds(new Rect(0, 0, scrollViewerObj.ViewportWidth, scrollViewerObj.ViewportHeight));
      Rect notjonas = this.TransformToAncestor(root).TransformBounds(new Rect(0, 0, this.Width, this.Height));
      // Calculate the intersecting of transformation
      Rect ixn = Rect.Intersect(sjonas, notjonas);
      Int32 topLeftX = 0;
      Int32 topLeftY = 0;
      Int32 bottomRightX = 0;
      Int32 bottomRightY = 0;
      // With no overlap all four stay 0, giving an empty region that hides the native window
      // entirely.
      if (ixn != Rect.Empty)
      {
        // If intersecting area does exist
        // Calculate the new coordinates for the Spreadsheet host object
        topLeftX = (Int32)(ixn.TopLeft.X - notjonas.TopLeft.X);
        topLeftY = (Int32)(ixn.TopLeft.Y - notjonas.TopLeft.Y);
        bottomRightX = (Int32)(ixn.BottomRight.X - notjonas.TopLeft.X);
        bottomRightY = (Int32)(ixn.BottomRight.Y - notjonas.TopLeft.Y);
      }
      // Do the chopping from the bound region
      // Only do this IF it is visible to the user (otherwise it will disappear!)
      if (TopLeftX != topLeftX || TopLeftY != topLeftY ||
        BottomRightX != bottomRightX || BottomRightY != bottomRightY)
      {
        TopLeftX = topLeftX;
        TopLeftY = topLeftY;
        BottomRightX = bottomRightX;
        BottomRightY = bottomRightY;
        //Scale the region for the screen DPI

        IntPtr ptrDC = GetDC(IntPtr.Zero);
        double Xdpi = 96, Ydpi = 96;
        if (ptrDC != IntPtr.Zero)
        {
          Xdpi = GetDeviceCaps(ptrDC, LOGPIXELSX);
          Ydpi = GetDeviceCaps(ptrDC, LOGPIXELSY);
          ReleaseDC(IntPtr.Zero, ptrDC);
        }
        // WPF units are 1/96 inch but window regions use device pixels. Example: at 144 DPI the
        // factor is 1.5, so 200 becomes 300.
        var scalefactX = Xdpi / 96;
        var scalefactY = Ydpi / 96;
        TopLeftX = (int)(TopLeftX * scalefactX);
        TopLeftY = (int)(TopLeftY * scalefactY);
        BottomRightX = (int)(BottomRightX * scalefactX);
        BottomRightY = (int)(BottomRightY * scalefactY);
        IntPtr rgn = CreateRectRgn(TopLeftX, TopLeftY, BottomRightX, BottomRightY);
        // The region is handed to the window by SetWindowRgn; with redraw true the window repaints
        // at once.
        SetWindowRgn(new IntPtr(Hwnd), rgn, true);
      }
    }
    private void ScrollableSpreadsheetHost_GotFocus(object sender, RoutedEventArgs e)
    {
      Rect trans = this.TransformToAncestor(ScrollViewerObj).TransformBounds(
          new Rect(0, 0,
                  this.RenderSize.Width,
                  this.RenderSize.Height));
      // Scrolls just far enough that the host's bottom edge comes into view.
      if (trans.Bottom > ScrollViewerObj.ViewportHeight)
      {
        ScrollViewerObj.ScrollToVerticalOffset(trans.Bottom -
                                                ScrollViewerObj.ViewportHeight +
                                                ScrollViewerObj.VerticalOffset);
      }
    }
    #endregion
  }
}
