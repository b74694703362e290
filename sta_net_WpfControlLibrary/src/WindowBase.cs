namespace AlreRen.WpfControlLibrary
{
  using System;
  using System.Runtime.InteropServices;
  using System.Windows;
  using System.Windows.Input;
  using System.Windows.Interop;
  using STATISTICA.Solution.Resources;
  using System.Collections.Generic;
  using System.Windows.Media;

  public abstract class WindowBase : Window
  {
    internal const uint WS_EX_CONTEXTHELP = 0x00000400;          // Help Button.
    // Windows Constants for minimize/maximize buttons.
    internal const uint WS_MINIMIZEBOX = 0x00020000;
    internal const uint WS_MAXIMIZEBOX = 0x00010000;
    // Windows Constants for SetWindowLong and SetWindowPos.
    internal const int GWL_STYLE = (-16);
    internal const int GWL_EXSTYLE = (-20);
    internal const int SWP_NOSIZE = 0x0001;
    internal const int SWP_NOMOVE = 0x0002;
    internal const int SWP_NOZORDER = 0x0004;
    internal const int SWP_FRAMECHANGED = 0x0020;
    // Windows Constants for HwdSource window messages for WinProc hook.
    internal const int WM_SYSCOMMAND = 0x0112;
    internal const int SC_CONTEXTHELP = 0xF180;
    internal const int WM_KEYDOWN = 0x0100;
    internal const int VK_F1 = 0x70;
    internal const int WM_HELP = 0x53;

    [DllImport("user32.dll")]
    internal static extern uint GetWindowLong(IntPtr hwnd, int index);

    [DllImport("user32.dll")]
    internal static extern int SetWindowLong(IntPtr hwnd, int index, uint newStyle);

    [DllImport("user32.dll")]
    internal static extern bool SetWindowPos(IntPtr hwnd,
                        IntPtr hwndInsertAfter,
                        int x,
                        int y,
                        int width,
                        int height,
                        uint flags);

    /// <summary>
    /// Loads a native library at first call; a missing DLL is swallowed in CallHelp, other load
    /// errors are not.
    /// </summary>
    [DllImport("stl_tab.dll", EntryPoint = "WinHelpSTATISTICA", CallingConvention = CallingConvention.StdCall)]
    public static extern void WinHelpSTATISTICA(int dwData, int nCmd);

    public static readonly DependencyProperty HelpIdProperty =
                                               DependencyProperty.Register("HelpId",
                                               typeof(int),
                                               typeof(WindowBase),
                                               new PropertyMetadata(1));

    public WindowBase()
      : base()
    {
      this.KeyDown += OnButtonKeyDown;
    }

    public virtual int HelpId
    {
      get { return (int)GetValue(HelpIdProperty); }
      set { SetValue(HelpIdProperty, value); }
    }

    /// <summary>
    /// Always false and the setter ignores values; derived classes must override the getter to
    /// enable minimizing on deactivate.
    /// </summary>
    public virtual bool MinimizeWindowWhenFocusLostOrDeactivated
    {
      get { return false; }
      set { return; }
    }
    /// <summary>
    /// The handle exists only from this point, so style changes and the message hook must be done
    /// here, not in the constructor.
    /// </summary>
    protected override void OnSourceInitialized(EventArgs e)
    {
      base.OnSourceInitialized(e);

      // Get Window Handle.
      IntPtr hwnd = new WindowInteropHelper(this).Handle;
      // Change GWL_STYLE Window style for this window.
      uint style = WindowBase.GetWindowLong(hwnd, WindowBase.GWL_STYLE);
      // Remove minimize and maximize buttons.
      // Note: The bits need to be cleared,
      // so, apply an 'AND NOT' to it.
      style &= ~(WindowBase.WS_MAXIMIZEBOX | WindowBase.WS_MINIMIZEBOX);
      WindowBase.SetWindowLong(hwnd, WindowBase.GWL_STYLE, style);
      style = WindowBase.GetWindowLong(hwnd, WindowBase.GWL_EXSTYLE);
      // Set extended style for this window.
      style |= WindowBase.WS_EX_CONTEXTHELP;
      WindowBase.SetWindowLong(hwnd, WindowBase.GWL_EXSTYLE, style);
      // Update the window.
      SetWindowPos(hwnd, IntPtr.Zero,
      0, 0, 0, 0, WindowBase.SWP_NOMOVE | WindowBase.SWP_NOSIZE |
                  WindowBase.SWP_NOZORDER | WindowBase.SWP_FRAMECHANGED);

      // Set up Windows Proc callback for catching HelpRequest.
      ((HwndSource)HwndSource.FromVisual(this)).AddHook(new HwndSourceHook(HelpHook));
    }

    public virtual void CallHelp(int helpid, int ncmd)
    {
      System.Diagnostics.Trace.WriteLine("Help ID: " + helpid);

      try
      {
        WinHelpSTATISTICA(helpid, ncmd);
      }
      catch (DllNotFoundException) 
      {
        //Suppress if help can't be found.
      }
    }

    public virtual IntPtr HelpHook(IntPtr hwnd, int msg, IntPtr wParam, IntPtr lParam, ref bool handled)
    {
      // Check for WM_HELP and SC_CONTEXTHELP messages.
      // Call help with SCH command if either is found.
      if ((msg == WM_SYSCOMMAND) && (((int)wParam & 0xFFF0) == SC_CONTEXTHELP))
      {
        handled = true;
        CallHelp(this.HelpId, 1);
      }
      else if (msg == WM_HELP)
      {
        handled = true;
        CallHelp(this.HelpId, 1);
      }
      // Returning zero is correct in both cases; handled tells WPF not to process the message
      // further.
      return IntPtr.Zero;
    }


    /// <summary>
    /// Depth-first, parent before its children; matches nested inside matches are returned too.
    /// </summary>
    public static IEnumerable<T> FindVisualChildren<T>(DependencyObject depObj) where T : DependencyObject
    {
      if (depObj != null)
      {
        for (int i = 0; i < VisualTreeHelper.GetChildrenCount(depObj); i++)
        {
          DependencyObject child = VisualTreeHelper.GetChild(depObj, i);
          if (child != null && child is T)
          {
            yield return (T)child;
          }

          foreach (T childOfChild in FindVisualChildren<T>(child))
          {
            yield return childOfChild;
          }
        }
      }
    }

    protected override void OnDeactivated(EventArgs e)
    {
      base.OnDeactivated(e);
      if (this.MinimizeWindowWhenFocusLostOrDeactivated)
      {
        this.WindowMinimize();
      }
    }

    public void WindowMinimize()
    {
      this.WindowState = WindowState.Minimized;
    }

    public void WindowMaximize()
    {
      this.WindowState = WindowState.Maximized;
    }

    public void WindowNormal()
    {
      this.WindowState = WindowState.Normal;
    }


    /// <summary>
    /// It is a quick means of imposing a given window to be "owned"
    /// by some other window.  
    /// 
    /// NOTE: 'ShowDialog' is used to open the window.
    /// </summary>
    /// <param name="hwnd">Another (parent) window.</param>
    protected Nullable<bool> ShowDialog(int hwnd)
    {
      System.Windows.Interop.WindowInteropHelper helper =
                  new WindowInteropHelper(this);

      helper.Owner = new IntPtr(hwnd);

      return ShowDialog();

    }

    /// <summary>
    /// F1 may reach both this handler and the WM_HELP hook, so help can be called twice for one key
    /// press.
    /// </summary>
    private void OnButtonKeyDown(object sender, KeyEventArgs e)
    {
      if (e.Key == Key.F1)
      {
        this.CallHelp(this.HelpId, 1);
      }
    }
  }
}
