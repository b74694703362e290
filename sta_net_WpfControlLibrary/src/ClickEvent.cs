namespace AlreRen.WpfControlLibrary
{
  using System;
  using System.Linq;
  using System.Windows;
  using System.Windows.Controls;
  using System.Windows.Input;

  /// <summary>
  /// Class to wire click events like single,double, shift+click to commands in
  /// binding context
  /// Also adds a Delete key command and a generic click command
  /// </summary>
  public static class ClickEvent
  {
    /// <summary>
    /// Values are bit masks so they can be ORed into the int passed as the second element of an
    /// object[] CommandParameter.
    /// </summary>
    public enum ClickEventFlagsToCheck
    {
      LeftClick = 0x01,
      RightClick = 0x02,
      Single = 0x04,
      Double = 0x08
    }

    /// <summary>
    /// One parameter is shared by every command attached through this class; a single element
    /// cannot give different parameters to its double-click and single-click commands.
    /// </summary>
    public static readonly DependencyProperty CommandParameterProperty =
        DependencyProperty.RegisterAttached("CommandParameter", typeof(object), typeof(ClickEvent), new PropertyMetadata(null));

    /// <summary>
    /// Gets the command parameter property
    /// </summary>
    public static object GetCommandParameter(DependencyObject obj)
    {
      return obj.GetValue(CommandParameterProperty);
    }

    /// <summary>
    /// Sets the command parameter property
    /// </summary>
    public static void SetCommandParameter(DependencyObject obj, object value)
    {
      obj.SetValue(CommandParameterProperty, value);
    }

    //-----------double click command for connecting it to viewmodel
    // Using a DependencyProperty as the backing store for DoubleClickCommand.  This enables animation, styling, binding, etc...
    public static readonly DependencyProperty DoubleClickCommandProperty =
        DependencyProperty.RegisterAttached("DoubleClickCommand", typeof(ICommand), typeof(ClickEvent), new PropertyMetadata(null, DoubleClickCommandChanged));

    public static ICommand GetDoubleClickCommand(DependencyObject obj)
    {
      return (ICommand)obj.GetValue(DoubleClickCommandProperty);
    }

    public static void SetDoubleClickCommand(DependencyObject obj, ICommand value)
    {
      obj.SetValue(DoubleClickCommandProperty, value);
    }

    /// <summary>
    /// The handler is added on every value change and never removed, so setting the command twice
    /// makes one click run it twice, and clearing it to null leaves the handler attached.
    /// </summary>
    private static void DoubleClickCommandChanged(DependencyObject obj, DependencyPropertyChangedEventArgs e)
    {
      System.Windows.UIElement uiElement = obj as System.Windows.UIElement;
      if (uiElement != null)
      {
        uiElement.PreviewMouseLeftButtonDown += DoubleClickHandlePreviewMouseLeftButtonDown;
      }
    }

    /// <summary>
    /// Preview (tunnelling) event, so the command runs before the element itself sees the click;
    /// setting Handled stops the button's own press handling.
    /// </summary>
    private static void DoubleClickHandlePreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs mouseEventArgs)
    {
      // ClickCount is 2 only for the second press of a double click; the first press of that pair
      // arrives with ClickCount 1.
      if (mouseEventArgs.ClickCount == 2)
      {
        if (sender is DependencyObject)
        {
          UIElement uiElement = sender as UIElement;
          if (uiElement != null)
          {
            ICommand cmd = GetDoubleClickCommand(uiElement);
            object parameter = GetCommandParameter(uiElement);
            if (cmd != null && cmd.CanExecute(parameter))
            {
              mouseEventArgs.Handled = true;
              cmd.Execute(parameter);
            }
          }
        }
      }
    }
    //----------------------Double Click-----------

    //-----------single click command for connecting it to viewmodel

    // Using a DependencyProperty as the backing store for SingleClickCommand.  This enables animation, styling, binding, etc...
    public static readonly DependencyProperty SingleClickCommandProperty =
        DependencyProperty.RegisterAttached("SingleClickCommand", typeof(ICommand), typeof(ClickEvent), new PropertyMetadata(null, SingleClickCommandChanged));

    public static ICommand GetSingleClickCommand(DependencyObject obj)
    {
      return (ICommand)obj.GetValue(SingleClickCommandProperty);
    }

    public static void SetSingleClickCommand(DependencyObject obj, ICommand value)
    {
      obj.SetValue(SingleClickCommandProperty, value);
    }

    private static void SingleClickCommandChanged(DependencyObject obj, DependencyPropertyChangedEventArgs e)
    {
      UIElement uiElement = obj as UIElement;
      if (uiElement != null)
      {
        uiElement.PreviewMouseLeftButtonDown += SingleClickHandlePreviewMouseLeftButtonDown;
      }
    }
    /// <summary>
    /// This also fires on the first press of every double click, so an element with single and
    /// double commands runs the single command first; shift+click is left to a shift-click command.
    /// </summary>
    private static void SingleClickHandlePreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs mouseEventArgs)
    {
      if (mouseEventArgs.ClickCount == 1)
      {
        if (sender is DependencyObject)
        {
          UIElement uiElement = sender as UIElement;
          if (uiElement != null)
          {
            ICommand cmd = GetSingleClickCommand(uiElement);
            if ((Keyboard.IsKeyDown(Key.LeftShift) || Keyboard.IsKeyDown(Key.RightShift)) && GetShiftClickCommand(uiElement) != null)
            {
              return;
            }
            object parameter = GetCommandParameter(uiElement);
            if (cmd != null && cmd.CanExecute(parameter))
            {
              mouseEventArgs.Handled = true;
              cmd.Execute(parameter);
            }
          }
        }
      }
    }
    //----------------------Single Click-----------

    //-----------shift+click command for connecting it to viewmodel

    // Using a DependencyProperty as the backing store for ShiftClickCommand.  This enables animation, styling, binding, etc...
    public static readonly DependencyProperty ShiftClickCommandProperty =
        DependencyProperty.RegisterAttached("ShiftClickCommand", typeof(ICommand), typeof(ClickEvent), new PropertyMetadata(null, ShiftClickCommandChanged));

    public static ICommand GetShiftClickCommand(DependencyObject obj)
    {
      return (ICommand)obj.GetValue(ShiftClickCommandProperty);
    }

    public static void SetShiftClickCommand(DependencyObject obj, ICommand value)
    {
      obj.SetValue(ShiftClickCommandProperty, value);
    }

    private static void ShiftClickCommandChanged(DependencyObject obj, DependencyPropertyChangedEventArgs e)
    {
      UIElement uiElement = obj as UIElement;
      if (uiElement != null)
      {
        uiElement.PreviewMouseLeftButtonDown += ShiftClickHandlePreviewMouseLeftButtonDown;
      }
    }
    /// <summary>
    /// Shift is read from the current keyboard state rather than from the event, so it reflects the
    /// keys held when the handler runs.
    /// </summary>
    private static void ShiftClickHandlePreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs mouseEventArgs)
    {
      if (mouseEventArgs.ClickCount == 1)
      {
        if (Keyboard.IsKeyDown(Key.LeftShift) || Keyboard.IsKeyDown(Key.RightShift))
        {
          if (sender is DependencyObject)
          {
            UIElement uiElement = sender as UIElement;
            if (uiElement != null)
            {
              ICommand cmd = GetShiftClickCommand(uiElement);
              object parameter = GetCommandParameter(uiElement);
              if (cmd != null && cmd.CanExecute(parameter))
              {
                mouseEventArgs.Handled = true;
                cmd.Execute(parameter);
              }
            }
          }
        }
      }
    }
    //----------------------Shift+Click-----------

    public static readonly DependencyProperty KeyDownCommandProperty =
    DependencyProperty.RegisterAttached("KeyDownCommand", typeof(ICommand), typeof(ClickEvent), new PropertyMetadata(null, KeyDownCommandChanged));

    public static ICommand GetKeyDownCommand(DependencyObject obj)
    {
      return (ICommand)obj.GetValue(KeyDownCommandProperty);
    }
    public static void SetKeyDownCommand(DependencyObject obj, ICommand value)
    {
      obj.SetValue(KeyDownCommandProperty, value);
    }

    /// <summary>
    /// Subscribes to the bubbling KeyDown, so a child that marks the key as handled keeps this
    /// command from running.
    /// </summary>
    private static void KeyDownCommandChanged(DependencyObject obj, DependencyPropertyChangedEventArgs e)
    {
      UIElement uiElement = obj as UIElement;
      if (uiElement != null)
      {
        uiElement.KeyDown += KeyBoardKeyDown;
      }
    }

    /// <summary>
    /// Only Delete triggers the command, whatever key raised the event.
    /// </summary>
    private static void KeyBoardKeyDown(object sender, KeyboardEventArgs keyEventArgs)
    {
      if (Keyboard.IsKeyDown(Key.Delete))
      {
        if (sender is DependencyObject)
        {
          UIElement uiElement = sender as UIElement;
          if (uiElement != null)
          {
            ICommand cmd = GetKeyDownCommand(uiElement);
            object parameter = GetCommandParameter(uiElement);
            if (cmd != null && cmd.CanExecute(parameter))
            {
              keyEventArgs.Handled = true;
              cmd.Execute(parameter);
            }
          }
        }
      }
    }

    //-----------Generic click command for connecting it to viewmodel

    public static readonly DependencyProperty GenericClickCommandProperty =
        DependencyProperty.RegisterAttached("GenericClickCommand", typeof(ICommand), typeof(ClickEvent), new PropertyMetadata(null, GenericClickCommandChanged));

    public static ICommand GetGenericClickCommand(DependencyObject obj)
    {
      return (ICommand)obj.GetValue(GenericClickCommandProperty);
    }

    public static void SetGenericClickCommand(DependencyObject obj, ICommand value)
    {
      obj.SetValue(GenericClickCommandProperty, value);
    }

    private static void GenericClickCommandChanged(DependencyObject obj, DependencyPropertyChangedEventArgs e)
    {
      UIElement uiElement = obj as UIElement;
      if (uiElement != null)
      {
        uiElement.PreviewMouseDown += GenericCommandHandlePreviewMouseDown;
      }
    }

    /// <summary>
    /// Checks a flag in the command parameter.
    /// First member of command parameter object array should be the actual input
    /// Second member of the object array should be the flag or combination of all flags
    /// ORed together
    /// </summary>
    /// <param name="flags">Flags sent from client code</param>
    /// <param name="flag">Flag to check for</param>
    /// <returns>True if the flag is set, false if not</returns>
    private static bool IsFlagSet(int flags, ClickEventFlagsToCheck flag)
    {
      return ((flags & (int)flag) == (int)flag);
    }

    /// <summary>
    /// Without an object[] whose second item is an int, any button and any click count runs the
    /// command.
    /// </summary>
    private static void GenericCommandHandlePreviewMouseDown(object sender, MouseButtonEventArgs mouseEventArgs)
    {
      if (sender is DependencyObject)
      {
        UIElement uiElement = sender as UIElement;
        if (uiElement != null)
        {
          ICommand cmd = GetGenericClickCommand(uiElement);
          object parameterToPass = GetCommandParameter(uiElement);
          if (cmd != null && cmd.CanExecute(parameterToPass))
          {
            // The whole object[] is passed to Execute, not just its first element.
            if (parameterToPass is object[] && (parameterToPass as object[]).Length > 1 && (parameterToPass as object[])[1] is int)
            {
              int flags = (int)(parameterToPass as object[])[1];
              // The checks combine with AND: LeftClick with RightClick can never pass, and Single
              // with Double can never pass either.
              if (IsFlagSet(flags, ClickEventFlagsToCheck.LeftClick))
              {
                // Left click must have been pressed if not exit
                if (mouseEventArgs.ChangedButton != MouseButton.Left)
                {
                  // Exit to continue other events.
                  return;
                }
              }
              if (IsFlagSet(flags, ClickEventFlagsToCheck.RightClick))
              {
                // Right click must have been pressed if not exit
                if (mouseEventArgs.ChangedButton != MouseButton.Right)
                {
                  // Exit to continue other events.
                  return;
                }
              }
              if (IsFlagSet(flags, ClickEventFlagsToCheck.Single))
              {
                // Need single click, if not exit
                if (mouseEventArgs.ClickCount != 1)
                {
                  // Exit to continue other events.
                  return;
                }
              }
              if (IsFlagSet(flags, ClickEventFlagsToCheck.Double))
              {
                // Need double click, if not exit.
                if (mouseEventArgs.ClickCount != 2)
                {
                  // Exit to continue other events.
                  return;
                }
              }
              // Handled is set only when the command runs, so filtered-out clicks keep routing to
              // other handlers.
              mouseEventArgs.Handled = true;
              cmd.Execute(parameterToPass);
            }
            else
            {
              mouseEventArgs.Handled = true;
              cmd.Execute(parameterToPass);
            }
          }
        }
      }
    }
    //----------------------Generic Click-----------
  }
}
