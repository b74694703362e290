using System;
using System.Collections.Generic;
using ViewModel = AlreRen.DataMinerNodes.ViewModel;
using WpfControlLibrary = AlreRen.WpfControlLibrary;
using System.Collections;
using System.Windows;
using System.Windows.Media;
using System.Windows.Interop;
using System.Threading;
using System.Windows.Controls;

namespace AlreRen.DataMinerNodes.View
{
    // inside the namespace, so that it is found before the namespace AlreRen.DataMinerNodes.Model
    using Model = AlreRen.DataMinerNodes.ViewModel;
    /// <summary>
    /// base class (derived from AlreRen.WpfControlLibrary.WindowBase) to be used for dialog boxes
    /// </summary>
	public abstract class WindowBaseForNode : WpfControlLibrary.WindowBase
	{
        static WindowBaseForNode()
        {
            EventManager.RegisterClassHandler(typeof(WindowBaseForNode), Xceed.Wpf.Toolkit.PropertyGrid.PropertyGrid.PreparePropertyItemEvent,
                new Xceed.Wpf.Toolkit.PropertyGrid.PropertyItemEventHandler(PropertyGrid_PreparePropertyItem));
        }

        /// <summary>
        /// A property grid in a node's window shows each command of the object it lists (e.g. the
        /// "select variables" command of a node's specifications) as a button that runs it. As in the
        /// node pages, the button is the command's parameter, so the handler finds its window from it.
        /// </summary>
        private static void PropertyGrid_PreparePropertyItem(object sender, Xceed.Wpf.Toolkit.PropertyGrid.PropertyItemEventArgs e)
        {
            Xceed.Wpf.Toolkit.PropertyGrid.PropertyItem item = e.PropertyItem as Xceed.Wpf.Toolkit.PropertyGrid.PropertyItem;
            if (item != null && typeof(System.Windows.Input.ICommand).IsAssignableFrom(item.PropertyType))
            {
                Button button = new Button { Content = item.DisplayName, Command = item.Value as System.Windows.Input.ICommand };
                button.CommandParameter = button;
                item.Editor = button;
            }
        }

        /// <summary>
        /// OVERIDES Base class method.
        /// Helps to implement context sensitive F1 key to get the appropriate help 
        /// </summary>
        public override int HelpId
        {
            get
            {
                // derived standard dialog is a two - layered structure. 
                // The outer the layer is window, the inner the layer is namely EditDataMiner
                // the inner layer is the first child

                int ret = 0;
                // The last match wins if several editors are found, though only one is expected.
                foreach (EditDataMinerNode edn in FindVisualChildren<EditDataMinerNode>(this))
                {
                    // this can be only one
                    ret = edn.CurrentHelpId;
                }

                // Values 0 and 1 from the editor count as unset and defer to the base help id.
                if (ret <= 1)
                    return base.HelpId;
                else
                    return ret;
            }
            set { base.HelpId = value; }
        }

        /// <summary>
        /// shows dialog
        /// </summary>
        /// <param name="hwnd">handle of the owner window</param>
        /// <param name="iTest">unit testing interface</param>
        /// <returns></returns>
        public virtual bool? ShowDialog(int hwnd, ViewModel.IModelUnitTesting iTest)
        {
            // set the owner
            WindowInteropHelper dialogHelper = new WindowInteropHelper(this);
            // The owner is set before showing so the dialog stays modal over the host window,
            // whose handle arrives as an int.
            dialogHelper.Owner = new IntPtr(hwnd);

            // In test mode the validation retry loop and icon setup are skipped entirely.
            if (iTest != null && iTest.IsUnitTesting)
            {
                // simulating user input
                Thread t = new Thread(new ParameterizedThreadStart(DoTest));
                // The test thread must start before the blocking ShowDialog call, because
                // ShowDialog does not return until the dialog closes.
                t.Start(iTest);
                return ShowDialog();
            }
            else
            {
                // The handler is kept in a field so the Loaded handler can detach the same
                // instance after the first load.
                if (_loadedHandler == null)
                    _loadedHandler = new RoutedEventHandler(WindowBaseForNode_Loaded);
                Loaded += _loadedHandler;
                bool? ret = null;
                // check upgrade
                bool bTryAgain = true;
                // set once another exception has been retried, so it is retried only once
                bool bRetried = false;
                // Repeats ShowDialog while a custom exception asks to show the dialog again, or
                // once after any other exception.
                do
                {
                    // inner try/catch - in this case we check the Custom exceptions
                    try
                    {
                        if (DataContext != null && DataContext is ViewModel.ViewModelMainBase)
                        {
                            ViewModel.ViewModelMainBase dc = DataContext as ViewModel.ViewModelMainBase;

                            // OK on the dialog box should specify the graph, and
                            // make sure the data access is made (through CheckAndDeleteNodeSpecifications)
                            if (iTest != null && iTest is Model.IModel)
                            {
                                // When the spec check fails the dialog is never shown and null is
                                // returned.
                                if (!(iTest as Model.IModel).CheckAndDeleteNodeSpecifications(dc, true))
                                return ret;
                            }
                        }
                        ret = this.ShowDialog();
                        bTryAgain = false;
                    }
                    catch (Exception e)
                    {
                        // Custom exceptions decide by their Action: CallUIMethod shows no message,
                        // ShowDialogAgain shows the message and retries, any other action shows it and
                        // stops.
                        if (e is Model.CustomNodeException)
                        {
                            // catch the derived exceptions for GUI silent OK
                            Model.CustomNodeException v = e as Model.CustomNodeException;
                            if (v.Action != Model.DialogAction.CallUIMethod)
                                MessageBox.Show(this, v.Message, Title);
                            if (v.Action == Model.DialogAction.ShowDialogAgain)
                            {
                                // we want to try it again
                                bTryAgain = true;
                                // The window is hidden, not closed, so the same instance can be
                                // shown again on the next pass.
                                Hide();
                            }
                            else
                                bTryAgain = false;
                        }
                        else
                        {
                            // Any other exception retries once; if it repeats, the loop ends.
                            bTryAgain = !bRetried; // the second try normal - e.g. after upgrade
                            bRetried = true;
                            MessageBox.Show(this, e.Message, Title);
                            Hide();
                        }
                    }
                } while (bTryAgain);

                return ret;
            }
        }

        private RoutedEventHandler _loadedHandler;

        private void WindowBaseForNode_Loaded(object sender, RoutedEventArgs e)
        {
            // set the icon.
            WindowInteropHelper dialogHelper = new WindowInteropHelper(this);
            if (DataContext != null && DataContext is ViewModel.ViewModelMainBase)
            {
                ViewModel.ViewModelMainBase dc = DataContext as ViewModel.ViewModelMainBase;

                // The icon needs the native handle, which exists only once the window is loaded.
                dc.ModelInterface.SetWindowIcon(dialogHelper.Handle);
            }
            // Detaching keeps the icon from being set again when a retry reloads the window.
            Loaded -= _loadedHandler;
            _loadedHandler = null;
        }

        /// <summary>
        /// helper for unit testing
        /// </summary>
        /// <param name="testinterface"></param>
        private void DoTest(object testinterface)
        {
            // it must be in different thread than the dialog thread, otherwise the dialog will block
            // it was called from
            if (testinterface != null)
            {
                // wait until the window is open first
                Thread.Sleep((testinterface as ViewModel.IModelUnitTesting).DelayInMillisecondAfterShowingDialog);
            }
            // Runs after the delay on the worker thread; RunTest then marshals itself onto the
            // dialog thread.
            RunTest(testinterface);
        }

        private void RunTest(object testinterface)
        {
            // Visual tree access and RaiseEvent require the dispatcher thread, so calls from other
            // threads are re-invoked there synchronously.
            if (Dispatcher.Thread == Thread.CurrentThread)
            {
                // next block - we need the thread of the dialog
                ViewModel.IModelUnitTesting testInterface = testinterface as ViewModel.IModelUnitTesting;
                // View is the first child
                DependencyObject editNode = FindInVisualTreeDown(this.GetVisualChild(0), typeof(EditDataMinerNode));
                if (editNode != null)
                {
                    IEnumerable<Button> buttons = AlreRen.WpfControlLibrary.WindowBase.FindVisualChildren<Button>(editNode);
                    // Commands run in array order; entries that are not ITestCommand are skipped.
                    if (testInterface.CommandsArray != null && testInterface.CommandsArray is Array)
                    {
                        foreach (object o in testInterface.CommandsArray as Array)
                        {
                            if (o != null && o is ViewModel.ITestCommand)
                            {
                                ViewModel.ITestCommand tc = o as ViewModel.ITestCommand;
                                if (tc != null)
                                {
                                    switch (tc.CommandType)
                                    {
                                        case Model.TestCommandType.scButtonClick:
                                            foreach (Button b in buttons)
                                            {
                                                // Every button whose Name matches is clicked, not
                                                // only the first one.
                                                if (b != null && tc.ControlName.Equals(b.Name))
                                                {
                                                    if (tc.ContextMenuTag == null)
                                                    {
                                                        // RaiseEvent but for unit testing we need the root visual in the main thread
                                                        b.RaiseEvent(new RoutedEventArgs(Button.ClickEvent));
                                                    }
                                                    else
                                                    {
                                                        if (b.ContextMenu != null)
                                                        {
                                                            foreach (MenuItem mi in b.ContextMenu.Items)
                                                            {
                                                                // Context menu items are matched by the string form
                                                                // of their Tag; every matching item is clicked.
                                                                if (mi.Tag != null && tc.ContextMenuTag.Equals(mi.Tag.ToString()))
                                                                    mi.RaiseEvent(new RoutedEventArgs(MenuItem.ClickEvent));
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                            break;
                                        case Model.TestCommandType.scRecordUIValues:
                                            if ((DataContext != null) && (DataContext is ViewModel.ViewModelMainBase))
                                            {
                                                // Only a model that also implements the unit testing
                                                // interface receives the report.
                                                if ((DataContext as ViewModel.ViewModelMainBase).ModelInterface is Model.IModelUnitTesting)
                                                {
                                                    string v = "UI report";
                                                    // The report starts with the "UI report" header
                                                    // line, followed by one "Uid=value" line per
                                                    // control.
                                                    WalkThroughValue(this, ref v);
                                                    ((DataContext as ViewModel.ViewModelMainBase).ModelInterface as ViewModel.IModelUnitTesting).UIText = v;
                                                }
                                            }
                                            break;
                                    }
                                }
                            }
                        }
                    }
                }
            }
            else
            {
                // called from another thread - pass the call to the thread of the dialog
                Dispatcher.Invoke((delegate_RunTest)RunTest, new object[] { testinterface });
            }
        }

        private delegate void delegate_RunTest(object testinterface);

        private string DependencyObjectOutput(DependencyObject obj)
        {
            Type t = obj.GetType();
            if (t == typeof(WpfControlLibrary.numericUpDownControl))
            {
                WpfControlLibrary.numericUpDownControl dn = obj as WpfControlLibrary.numericUpDownControl;
                // Each output has the form "Uid=value"; an empty Uid still gives a line such as
                // "=5".
                return dn.Uid + "=" + dn.NumericUpdownValue.ToString();
            }
            else if (t == typeof(CheckBox))
            {
                CheckBox cb = obj as CheckBox;
                return cb.Uid + "=" + cb.IsChecked.ToString();
            }
            else if (t == typeof(TextBlock))
            {
                TextBlock txtb = obj as TextBlock;
                return txtb.Uid + "=" + txtb.Text;
            }
            else if (t == typeof(TextBlockDynamicDisplay))
            {
                TextBlockDynamicDisplay txtb = obj as TextBlockDynamicDisplay;
                // A null Text gives an empty value instead of throwing.
                return txtb.Uid + "=" + (txtb.Text == null ? "" : txtb.Text.DisplayText);
            }
            // Null tells the walkers to descend into this element's children.
            return null;
        }

        private void WalkThroughValue(DependencyObject obj, ref string outText)
        {
            // dependency ojbects are not iterable, thus
            PropertySheet ps = null;
            ArrayList listofPropertyPages = new ArrayList();
            // The first pass collects values and gathers pages of the property sheet so that pages
            // not currently visible can be read too.
            WalkThroughAllValues(obj, ref ps, ref listofPropertyPages, ref outText);
            if (ps != null)
            {
                // there are propertyPages separated with propertysheets - getting each page in turn
                // through selectedItem
                foreach (Object o in listofPropertyPages)
                {
                    // Each page is selected first so its content is built before it is read.
                    Dispatcher.Invoke((delegate_SetSelectedItem)ps.SetSelectedItem, new object[] { o as PropertyPage });
                    WalkThroughPropertyPage(o as DependencyObject, ref outText);
                }
            }
        }

        // delegate needed to call PropertySheet.SetSelectedItem in the context
        // of ui thread
        private delegate void delegate_SetSelectedItem(PropertyPage pp);

        private void WalkThroughPropertyPage(DependencyObject propertypage, ref string outText)
        {
            // A reportable element is written once; other elements are walked through their
            // children.
            string ret = DependencyObjectOutput(propertypage);
            if (ret != null && ret.Length > 0)
                outText += ret + "\r\n";
            else
            {
                for (int i = 0; i < VisualTreeHelper.GetChildrenCount(propertypage); i++)
                    WalkThroughPropertyPage(VisualTreeHelper.GetChild(propertypage, i), ref outText);
            }
        }

        /// <summary>
        /// ps and the page list are shared across the whole recursion, so the last sheet found is
        /// the one used.
        /// </summary>
        private void WalkThroughAllValues(DependencyObject obj, ref PropertySheet ps,ref ArrayList listofPropertyPages, ref string outText)
        {
            string ret = DependencyObjectOutput(obj);
            if (ret != null && ret.Length > 0)
                outText += ret + "\r\n";
            else
            {   
                // this is necessary to get not only visible pages of concerned PropertySheet                 
                if(obj.GetType()==typeof(PropertyPage))
                {
                    // Pages met after a sheet are saved for the second pass instead of being
                    // walked now.
                    if (ps != null)
                    {
                        listofPropertyPages.Add(obj);
                        return;
                    }                      
                }
                if(obj.GetType()==typeof(PropertySheet))
                {
                    ps = obj as PropertySheet;
                }

                for (int i = 0; i < VisualTreeHelper.GetChildrenCount(obj); i++)
                    WalkThroughAllValues(VisualTreeHelper.GetChild(obj, i), ref ps, ref listofPropertyPages, ref outText);
            }
        }

        /// <summary>
        /// iterated visual tree
        /// </summary>
        /// <param name="obj"></param>
        /// <param name="type"></param>
        /// <returns></returns>
        public static DependencyObject FindInVisualTreeDown(DependencyObject obj, Type type)
        {
            // Depth-first, returning the first element whose exact type matches; derived types do
            // not match.
            if (obj != null)
            {
                if (obj.GetType() == type)
                {
                    return obj;
                }

                for (int i = 0; i < VisualTreeHelper.GetChildrenCount(obj); i++)
                {
                    DependencyObject child = FindInVisualTreeDown(VisualTreeHelper.GetChild(obj, i), type);
                    if (child != null)
                        return child;
                }
            }
            return null;
        }
    }
}
