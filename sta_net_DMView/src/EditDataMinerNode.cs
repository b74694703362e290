/*
 * A WPF templated control that hosts a single property sheet in its template's container grid and
 * wires the template's OK, options, case, weight and by-group buttons to command properties.
 * OnApplyTemplate must run before the buttons exist. Until then the fields that hold the buttons
 * are null, and the property-changed callbacks skip them. OK runs OKButtonClickCommand, closes the
 * hosting Window on success, and treats a ValidateOnOKException by the action it carries. When the
 * view model reports property-grid design mode, clicks on templated controls are logged into a
 * text box and every control in the tree is re-enabled.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using AlreRen.DataMinerNodes.View.Support.Controls;
using AMS_DataMiner.View.UIUtilities;
using AlreRen.DataMinerNodes.ViewModel;

namespace AlreRen.DataMinerNodes.View
{
    /// <summary>
    /// The default look comes from the theme style keyed on this type, which the static constructor
    /// registers; the template's named parts are looked up by name in OnApplyTemplate.
    /// </summary>
    public class EditDataMinerNode : System.Windows.Controls.Control
    {
        /// <summary>
        /// Grid from the template that receives the single property sheet in row 0; it is null
        /// until OnApplyTemplate finds a part named "_ContainerGrid".
        /// </summary>
        private Grid _ContainerGrid = null;
        /// <summary>
        /// Template parts fetched in OnApplyTemplate. Each stays null before the template is
        /// applied, or when the template has no part with that name, and the callbacks below check
        /// for null before touching them.
        /// </summary>
        internal System.Windows.Controls.Button _OkButton = null;
        internal CustomBoolButton _Case = null;
        internal CustomBoolButton _Weight = null;
        internal System.Windows.Controls.Button _OptionsButtons = null;
        internal CustomBoolButton _ByGroup = null;

        #region Dependency Properties

        /// <summary>
        /// Read only in OnApplyTemplate, to decide whether the template's home page is added to the
        /// property sheet's pages. Changing it after the template is applied has no effect.
        /// </summary>
        public static readonly DependencyProperty IsHomePageVisibleProperty = DependencyProperty.RegisterAttached("IsHomePageVisible", typeof(bool), typeof(EditDataMinerNode), null);

		public bool IsHomePageVisible
		{
			get { return (bool)GetValue(IsHomePageVisibleProperty); }
			set { SetValue(IsHomePageVisibleProperty, value); }
		}

        /// <summary>
        /// Registered with a shared ObservableCollection as its default. The PropertySheetControl
        /// CLR property below does not read or write this registered property.
        /// </summary>
        public static readonly DependencyProperty PropertySheetControlProperty =
            DependencyProperty.Register("PropertySheetControlProperty", typeof(ObservableCollection<FrameworkElement>), typeof(EditDataMinerNode),
            new PropertyMetadata(new ObservableCollection<FrameworkElement>()));


        /// <summary>
        /// Backed by the _PropertySheetControl field, which starts as an empty collection.
        /// OnApplyTemplate, CurrentHelpId and the design-mode code read this collection and act
        /// only when it holds exactly one element.
        /// </summary>
        public ObservableCollection<FrameworkElement> PropertySheetControl
        {
            get { return _PropertySheetControl; }
            set { _PropertySheetControl = value; }
        }

        public static readonly DependencyProperty SetAsDefaultButtonClickCommandProperty = DependencyProperty.RegisterAttached("SetAsDefaultButtonClickCommand", typeof(ICommand), typeof(EditDataMinerNode), new UIPropertyMetadata(null));

        public ICommand SetAsDefaultButtonClickCommand
        {
            get { return (ICommand)GetValue(SetAsDefaultButtonClickCommandProperty); }
            set { SetValue(SetAsDefaultButtonClickCommandProperty, value); }
        }

        /// <summary>
        /// Run by OKButton_Click with OKButtonClickCommandParameter. The handler expects this
        /// command to be set.
        /// </summary>
        public static readonly DependencyProperty OKButtonClickCommandProperty = DependencyProperty.RegisterAttached("OKButtonClickCommand", typeof(ICommand), typeof(EditDataMinerNode), new UIPropertyMetadata(null));

        /// <summary>
        /// Like VisibleCase and VisibleOption, its default is false, because the metadata gives
        /// only a callback. OnApplyTemplate reads the current value for the initial visibility, and
        /// the callback handles later changes.
        /// </summary>
        public static readonly DependencyProperty VisibleWeightProperty = DependencyProperty.RegisterAttached("VisibleWeight", typeof(bool), typeof(EditDataMinerNode), new PropertyMetadata(new PropertyChangedCallback(OnVisibleWeightChanged)));

        public static readonly DependencyProperty VisibleCaseProperty = DependencyProperty.RegisterAttached("VisibleCase", typeof(bool), typeof(EditDataMinerNode), new PropertyMetadata(new PropertyChangedCallback(OnVisibleCaseChanged)));

        /// <summary>
        /// Controls the options button. When false, OnApplyTemplate hides the button with Hidden,
        /// which keeps its layout space, while the change callback uses Collapsed.
        /// </summary>
        public static readonly DependencyProperty VisibleOptionProperty = DependencyProperty.RegisterAttached("VisibleOption", typeof(bool), typeof(EditDataMinerNode), new PropertyMetadata(new PropertyChangedCallback(OnVisibleOptionChanged)));

        public bool VisibleWeight
        {
            get { return (bool)GetValue(VisibleWeightProperty); }
            set { SetValue(VisibleWeightProperty, value); }
        }

        public bool VisibleCase
        {
            get { return (bool)GetValue(VisibleCaseProperty); }
            set { SetValue(VisibleCaseProperty, value); }
        }

        public bool VisibleOption
        {
            get { return (bool)GetValue(VisibleOptionProperty); }
            set { SetValue(VisibleOptionProperty, value); }
        }

        public ICommand OKButtonClickCommand
        {
            get { return (ICommand)GetValue(OKButtonClickCommandProperty); }
            set { SetValue(OKButtonClickCommandProperty, value); }
        }

        public static readonly DependencyProperty OKButtonClickCommandParameterProperty =
            DependencyProperty.RegisterAttached("OKButtonClickCommandParameter", typeof(object), typeof(EditDataMinerNode), new PropertyMetadata(null));

        public object OKButtonClickCommandParameter
        {
            get { return GetValue(OKButtonClickCommandParameterProperty); }
            set { SetValue(OKButtonClickCommandParameterProperty, value); }
        }

        public static readonly DependencyProperty CaseButtonClickCommandProperty =
            DependencyProperty.RegisterAttached("CaseButtonClickCommand", typeof(ICommand), typeof(EditDataMinerNode), new UIPropertyMetadata(null));

        public ICommand CaseButtonClickCommand
        {
            get { return (ICommand)GetValue(CaseButtonClickCommandProperty); }
            set { SetValue(CaseButtonClickCommandProperty, value); }
        }

        public static readonly DependencyProperty CaseButtonClickCommandParameterProperty =
            DependencyProperty.RegisterAttached("CaseButtonClickCommandParameter", typeof(object), typeof(EditDataMinerNode), new PropertyMetadata(null));

        public object CaseButtonClickCommandParameter
        {
            get { return GetValue(CaseButtonClickCommandParameterProperty); }
            set { SetValue(CaseButtonClickCommandParameterProperty, value); }
        }

        public static readonly DependencyProperty WeightButtonClickCommandProperty =
            DependencyProperty.RegisterAttached("WeightButtonClickCommand", typeof(ICommand), typeof(EditDataMinerNode), new UIPropertyMetadata(null));

        public ICommand WeightButtonClickCommand
        {
            get { return (ICommand)GetValue(WeightButtonClickCommandProperty); }
            set { SetValue(WeightButtonClickCommandProperty, value); }
        }

        public static readonly DependencyProperty WeightButtonClickCommandParameterProperty =
            DependencyProperty.RegisterAttached("WeightButtonClickCommandParameter", typeof(object), typeof(EditDataMinerNode), new PropertyMetadata(null));

        public object WeightButtonClickCommandParameter
        {
            get { return GetValue(WeightButtonClickCommandParameterProperty); }
            set { SetValue(WeightButtonClickCommandParameterProperty, value); }
        }

        public static readonly DependencyProperty GetDefaultButtonClickCommandProperty = DependencyProperty.RegisterAttached("GetDefaultButtonClickCommand", typeof(ICommand), typeof(EditDataMinerNode), new UIPropertyMetadata(null));

        public ICommand GetDefaultButtonClickCommand
        {
            get { return (ICommand)GetValue(GetDefaultButtonClickCommandProperty); }
            set { SetValue(GetDefaultButtonClickCommandProperty, value); }
        }

        public static readonly DependencyProperty CreateMacroButtonClickCommandProperty = DependencyProperty.RegisterAttached("CreateMacroButtonClickCommand", typeof(ICommand), typeof(EditDataMinerNode), new UIPropertyMetadata(null));

        public ICommand CreateMacroButtonClickCommand
        {
            get { return (ICommand)GetValue(CreateMacroButtonClickCommandProperty); }
            set { SetValue(CreateMacroButtonClickCommandProperty, value); }
        }

        /// <summary>
        /// Defaults to true. It is read only in OnApplyTemplate, where it sets IsEnabled on the
        /// options menu item tagged 2. Later changes do not reach that item.
        /// </summary>
        public static readonly DependencyProperty IsCreateMacroButtonEnabledProperty =
            DependencyProperty.Register("IsCreateMacroButtonEnabled", typeof(bool), typeof(EditDataMinerNode),
            new PropertyMetadata(true));


        public bool IsCreateMacroButtonEnabled
        {
            get { return (bool)GetValue(IsCreateMacroButtonEnabledProperty); }
            set { SetValue(IsCreateMacroButtonEnabledProperty, value); }
        }



        /// <summary>
        /// Defaults to false, so the OK button is enabled only once a true value arrives and
        /// OkEnabledChangedCallback copies it onto the button.
        /// </summary>
        public static readonly DependencyProperty IsOkButtonEnabledProperty =
            DependencyProperty.Register("IsOkButtonEnabled", typeof(bool), typeof(EditDataMinerNode),
            new PropertyMetadata(OkEnabledChangedCallback));

        public bool IsOkButtonEnabled
        {
            get { return (bool)GetValue(IsOkButtonEnabledProperty); }
            set { SetValue(IsOkButtonEnabledProperty, value); }
        }

public bool IsCaseSelectionConditionOn
        {
            get { return (bool)GetValue(IsCaseSelectionConditionOnProperty); }
            set { SetValue(IsCaseSelectionConditionOnProperty, value); }
        }

        public static readonly DependencyProperty IsCaseSelectionConditionOnProperty =
            DependencyProperty.Register("IsCaseSelectionConditionOn", typeof(bool), typeof(EditDataMinerNode),
            new PropertyMetadata(IsCaseSelectionConditionOnCallback));


        /// <summary>
        /// Copies the new value into the case button's IsChecked. A change made before the template
        /// is applied finds no button, and OnApplyTemplate does not copy the value over later.
        /// </summary>
        public static void IsCaseSelectionConditionOnCallback(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            EditDataMinerNode node = (EditDataMinerNode)d;
            if (node._Case != null)
            {
                node._Case.IsChecked = (bool)e.NewValue;
            }
        }

public bool IsWeightsOn
        {
            get { return (bool)GetValue(IsWeightsOnProperty); }
            set { SetValue(IsWeightsOnProperty, value); }
        }

        public static readonly DependencyProperty IsWeightsOnProperty =
            DependencyProperty.Register("IsWeightsOn", typeof(bool), typeof(EditDataMinerNode),
            new PropertyMetadata(IsWeightsOnCallback));


        /// <summary>
        /// Same pattern as the case callback: it mirrors the value onto the weight button only when
        /// that button already exists.
        /// </summary>
        public static void IsWeightsOnCallback(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            EditDataMinerNode node = (EditDataMinerNode)d;
            if (node._Weight != null)
            {
                node._Weight.IsChecked = (bool)e.NewValue;
            }
        }

        /// <summary>
        /// Returns the hosted sheet's help id, or -1 when the collection is null, does not hold
        /// exactly one element, that element is null, or its exact runtime type is not
        /// PropertySheet.
        /// </summary>
        public int CurrentHelpId
        {
            get
            {
                if ((PropertySheetControl != null) && (PropertySheetControl.Count == 1) && PropertySheetControl[0] != null)
                {
                    // An exact type comparison, so a subclass of PropertySheet yields -1.
                    // OnApplyTemplate, by contrast, uses "is" and accepts subclasses.
                    if (PropertySheetControl[0].GetType() == typeof(PropertySheet))
                    {
                        return ((PropertySheet)PropertySheetControl[0]).CurrentHelpId;
                    }
                }
                return -1;
            }
        }

        public static readonly DependencyProperty ByGroupButtonClickCommandProperty = DependencyProperty.RegisterAttached("ByGroupButtonClickCommand", typeof(ICommand), typeof(EditDataMinerNode), new UIPropertyMetadata(null));

        public static readonly DependencyProperty ByGroupButtonClickCommandParameterProperty =
            DependencyProperty.RegisterAttached("ByGroupButtonClickCommandParameter", typeof(object), typeof(EditDataMinerNode), new PropertyMetadata(null));

        /// <summary>
        /// The metadata default is true, but the CLR getter below bypasses that default when no
        /// local value is set.
        /// </summary>
        public static readonly DependencyProperty VisibleByGroupProperty = DependencyProperty.RegisterAttached("VisibleByGroup", typeof(bool), typeof(EditDataMinerNode), new PropertyMetadata(true, new PropertyChangedCallback(OnVisibleByGroupChanged)));

        public bool VisibleByGroup
        {
            get
            {
                // With a local value set, that value wins. Otherwise the answer comes from
                // SupportsByGroup. For example, with no local value and a ViewModelMainBase
                // DataContext whose NodeSupportByGroup returns false, the getter returns false and
                // OnApplyTemplate collapses the button.
                if (ReadLocalValue(VisibleByGroupProperty) != DependencyProperty.UnsetValue)
                {
                    return (bool)GetValue(VisibleByGroupProperty);
                }
                return SupportsByGroup();
            }
            set { SetValue(VisibleByGroupProperty, value); }
        }

        public ICommand ByGroupButtonClickCommand
        {
            get { return (ICommand)GetValue(ByGroupButtonClickCommandProperty); }
            set { SetValue(ByGroupButtonClickCommandProperty, value); }
        }

        public object ByGroupButtonClickCommandParameter
        {
            get { return GetValue(ByGroupButtonClickCommandParameterProperty); }
            set { SetValue(ByGroupButtonClickCommandParameterProperty, value); }
        }

        /// <summary>
        /// Returns true when there is no DataContext or the DataContext is not a ViewModelMainBase.
        /// Only a ViewModelMainBase can turn by-group support off. It is virtual, so subclasses can
        /// override it.
        /// </summary>
        protected virtual bool SupportsByGroup()
        {
            return DataContext == null || !(DataContext is ViewModelMainBase) || ((ViewModelMainBase)DataContext).NodeSupportByGroup();
        }
        public static readonly DependencyProperty IsByGroupsOnProperty =
    DependencyProperty.Register("IsByGroupsOn", typeof(bool), typeof(EditDataMinerNode),
    new PropertyMetadata(IsByGroupsOnCallback));

        public bool IsByGroupsOn
        {
            get { return (bool)GetValue(IsByGroupsOnProperty); }
            set { SetValue(IsByGroupsOnProperty, value); }
        }

        public static void IsByGroupsOnCallback(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            EditDataMinerNode node = (EditDataMinerNode)d;
            if (node._ByGroup != null)
            {
                node._ByGroup.IsChecked = (bool)e.NewValue;
            }
        }

        /// <summary>
        /// A bound ByGroupButtonClickCommand takes priority. Without one, the click is handed to
        /// the view model's ByGroupSelection with the clicked button as argument. With neither,
        /// nothing happens.
        /// </summary>
        protected virtual void ByGroupButton_Click(object sender, RoutedEventArgs e)
        {
            if (sender is DependencyObject && sender is UIElement)
            {
				if (ByGroupButtonClickCommand != null)
                {
                    ByGroupButtonClickCommand.Execute(ByGroupButtonClickCommandParameter);
                }
                else if (DataContext != null && DataContext is ViewModelMainBase)
                {
                    ((ViewModelMainBase)DataContext).ByGroupSelection(sender);
                }
            }
        }

        /// <summary>
        /// Sets the by-group button's check state directly, without going through IsByGroupsOn, so
        /// that property can differ from what the button shows.
        /// </summary>
        public void EnableByGroupCheckBox(bool bChecked)
        {
            if (_ByGroup != null)
            {
                _ByGroup.IsChecked = bChecked;
            }
        }

        /// <summary>
        /// Runs on any change to VisibleByGroup and toggles the by-group button between Visible and
        /// Collapsed when the button exists.
        /// </summary>
        private static void OnVisibleByGroupChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if ((d is EditDataMinerNode) && e.NewValue != e.OldValue)
            {
                EditDataMinerNode cp = d as EditDataMinerNode;

                if (cp != null)
                {
                    // Writing through the property stores the value as a local value. From then
                    // on, the VisibleByGroup getter returns it instead of asking SupportsByGroup.
                    // The value is unchanged, so no second callback is raised.
                    cp.VisibleByGroup = (bool)e.NewValue;
                    if (cp._ByGroup != null)
                    {
                        if (!cp.VisibleByGroup)
                        {
                            cp._ByGroup.Visibility = Visibility.Collapsed;
                        }
                        else
                        {
                            cp._ByGroup.Visibility = Visibility.Visible;
                        }
                    }
                }
            }
        }
        #endregion

        /// <summary>
        /// Points DefaultStyleKey at this type so WPF looks up the control's template in the theme
        /// style for EditDataMinerNode.
        /// </summary>
        static EditDataMinerNode()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(EditDataMinerNode), new FrameworkPropertyMetadata(typeof(EditDataMinerNode)));
        }

        /// <summary>
        /// Mirrors IsOkButtonEnabled onto the OK button. A value set before the template exists is
        /// not pushed to the button afterwards.
        /// </summary>
        public static void OkEnabledChangedCallback(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            EditDataMinerNode node = (EditDataMinerNode)d;
            if (node._OkButton != null)
            {
                node._OkButton.IsEnabled = (bool)e.NewValue;
            }
        }

        /// <summary>
        /// Builds the control from its template. It places the property sheet, wires the options
        /// menu, OK, case, weight and by-group buttons, and sets their initial visibility from the
        /// Visible* properties. The design-mode setup runs last.
        /// </summary>
        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();
            _ContainerGrid = GetTemplateChild("_ContainerGrid") as Grid;
            // The home page is always removed from the container grid. It comes back only as a
            // page of the property sheet, and only when IsHomePageVisible is true.
            PropertyPage ppHomePage = GetTemplateChild("_PropertyPage") as PropertyPage;
            if ((_ContainerGrid != null))
            {
                _ContainerGrid.Children.Remove(ppHomePage);
            }

            // Only a collection with exactly one element is hosted. With zero or several elements,
            // nothing is placed in the grid.
            if ((PropertySheetControl != null) && (PropertySheetControl.Count == 1))
            {
                if (IsHomePageVisible && (PropertySheetControl[0] is PropertySheet))
                {
                    PropertySheet ps = PropertySheetControl[0] as PropertySheet;
                    if ((ps.PropertyPagesCollection != null))
                    {
                        ps.PropertyPagesCollection.Add(ppHomePage);
                    }
                }
                // The sheet goes in row 0 of the container grid. The code expects the template to
                // supply "_ContainerGrid" whenever a sheet is present.
                Grid.SetRow(PropertySheetControl[0], 0);
                _ContainerGrid.Children.Add(PropertySheetControl[0]);
            }

            _OptionsButtons = GetTemplateChild("_OptionsButton") as Button;
            // Menu wiring happens only when the options button has a context menu with at least
            // one item. Otherwise the button gets no click handler and cannot open a menu.
            if (_OptionsButtons != null && _OptionsButtons.ContextMenu != null && _OptionsButtons.ContextMenu.Items != null && _OptionsButtons.ContextMenu.Items.Count > 0)
            {
                _OptionsButtons.Click += new RoutedEventHandler(optionsButtons_Click);
                foreach (var item in _OptionsButtons.ContextMenu.Items)
                {
                    if (item.GetType() == typeof(MenuItem))
                    {
                        ((MenuItem)item).Click += new RoutedEventHandler(EditDataMinerNode_MenuItem_Click);
                        // Each MenuItem in the options menu must carry a Tag whose text parses as
                        // an int, or int.Parse throws here. The tag also selects the action in
                        // EditDataMinerNode_MenuItem_Click, where 2 means create macro.
                        int tag = int.Parse(((MenuItem)item).Tag.ToString());
                        if (tag == 2)
                        {
                            ((MenuItem)item).IsEnabled = IsCreateMacroButtonEnabled;
                        }
                    }
                }
            }
            // Initial visibility uses Hidden rather than Collapsed, so the button's space stays
            // reserved when VisibleOption is false.
            if (_OptionsButtons != null)
            {
                _OptionsButtons.Visibility = VisibleOption ? Visibility.Visible : Visibility.Hidden;
            }
            _OkButton = GetTemplateChild("_OK") as System.Windows.Controls.Button;
            if (_OkButton != null)
            {
                _OkButton.Click += new RoutedEventHandler(OKButton_Click);
            }
            // Case, Weight and ByGroup follow the same steps: find the part, attach its click
            // handler, then choose Visible or Collapsed from the matching property.
            _Case = GetTemplateChild("Case") as CustomBoolButton;
            if (_Case != null)
            {
                _Case.Click += new RoutedEventHandler(CaseButton_Click);
                if (VisibleCase)
                {
                    _Case.Visibility = Visibility.Visible;
                }
                else
                {
                    _Case.Visibility = Visibility.Collapsed;
                }
            }

            _Weight = GetTemplateChild("Weight") as CustomBoolButton;
            if (_Weight != null)
            {
                _Weight.Click += new RoutedEventHandler(WeightButton_Click);
                if (VisibleWeight)
                {
                    _Weight.Visibility = Visibility.Visible;
                }
                else
                {
                    _Weight.Visibility = Visibility.Collapsed;
                }
            }
            _ByGroup = GetTemplateChild("ByGroup") as CustomBoolButton;
            if (_ByGroup != null)
            {
                _ByGroup.Click += new RoutedEventHandler(ByGroupButton_Click);
                // Uses the VisibleByGroup getter, so with no local value the view model decides
                // through SupportsByGroup.
                if (VisibleByGroup)
                {
                    _ByGroup.Visibility = Visibility.Visible;
                }
                else
                {
                    _ByGroup.Visibility = Visibility.Collapsed;
                }
            }

            // Called after the parts above are fetched. It returns at once unless the view model
            // reports design mode.
            OnApplytemplateforPropertyGrid();
        }

        /// <summary>
        /// A left click opens the button's context menu directly below the button, instead of
        /// waiting for a right click.
        /// </summary>
        private void optionsButtons_Click(object sender, RoutedEventArgs e)
        {
            Button b = (Button)sender;
            b.ContextMenu.PlacementTarget = b;
            b.ContextMenu.Placement = System.Windows.Controls.Primitives.PlacementMode.Bottom;
            b.ContextMenu.IsOpen = true;
        }

        /// <summary>
        /// Maps the menu item's numeric Tag to an action: 0 gets defaults, 1 sets as default, 2
        /// creates a macro. Any other number does nothing, and a null Tag skips the parse.
        /// </summary>
        private void EditDataMinerNode_MenuItem_Click(object sender, RoutedEventArgs e)
        {
            if (sender != null && (sender.GetType() == typeof(MenuItem)) && ((MenuItem)sender).Tag != null)
            {
                int tag = int.Parse(((MenuItem)sender).Tag.ToString());
                switch (tag)
                {
                    case 0:
                        GetDefaultButton_Click(this, e);
                        break;
                    case 1:
                        SetAsDefaultButton_Click(this, e);
                        break;
                    case 2:
                        CreateMacroButton_Click(this, e);
                        break;
                }
            }
        }

        /// <summary>
        /// Like the get-default and set-as-default handlers, it passes the routed event args as the
        /// command parameter and does nothing when no command is bound.
        /// </summary>
        private void CreateMacroButton_Click(object sender, RoutedEventArgs e)
        {
            if (CreateMacroButtonClickCommand != null)
            {
                CreateMacroButtonClickCommand.Execute(e);
            }
        }

        private void GetDefaultButton_Click(object sender, RoutedEventArgs e)
        {
            if (GetDefaultButtonClickCommand != null)
            {
                GetDefaultButtonClickCommand.Execute(e);
            }
        }

        /// <summary>
        /// Returns the item itself if it is already a T. Otherwise it walks up the visual tree, one
        /// parent per recursive call, until it finds an element whose type is T or derives from it,
        /// and returns null at the root.
        /// </summary>
        internal T FindParent<T>(DependencyObject item) where T : class
        {
            Type _typeToFind = typeof(T);


            if (item is T)
            {
                return (item as T);
            }
            // VisualTreeHelper.GetParent follows only the visual tree, so a Window reached only
            // through logical parents is not found.
            DependencyObject parent = VisualTreeHelper.GetParent(item);
            if (parent == null)
            {
                return null;
            }

            Type foundType = parent.GetType();
            if (_typeToFind != null)
            {
                if (foundType.IsSubclassOf(_typeToFind) || foundType == _typeToFind)
                {
                    return (parent as T);
                }
            }
            if (foundType.IsSubclassOf(typeof(T)) || foundType == typeof(T))
            {
                return (parent as T);
            }
            else
            {
                return FindParent<T>(parent);
            }
        }


        /// <summary>
        /// Closes the hosting Window after OKButtonClickCommand succeeds. Only a
        /// ValidateOnOKException thrown inside the try is caught. Other exceptions propagate to the
        /// caller.
        /// </summary>
        private void OKButton_Click(object sender, RoutedEventArgs e)
        {
            if (sender is DependencyObject && sender is UIElement)
            {
                // The window is looked up before the command runs, so the message box and close
                // calls in the catch block use the same window.
                Window w = FindParent<Window>(this);
                try
                {
                    OKButtonClickCommand.Execute(OKButtonClickCommandParameter);
                    try
                    {
                        // Setting DialogResult on a window not opened with ShowDialog throws
                        // InvalidOperationException. Catching it lets a plain window still close
                        // on the next line.
                        w.DialogResult = true;
                    }
                    catch
                    {
                        //no dialog
                    }
                    w.Close();
                }
                catch (ValidateOnOKException exc)
                {
                    //handle it
                    if (DataContext != null && DataContext is IViewModelMainBase)
                    {
                        // In unit-testing mode the exception is rethrown so tests can see it.
                        // Otherwise the exception's Action decides between showing a message,
                        // closing, or calling back into the model.
                        IViewModelMainBase anode = DataContext as IViewModelMainBase;
                        if (anode.ModelInterface != null && (anode.ModelInterface is IModelUnitTesting) && (anode.ModelInterface as IModelUnitTesting).IsUnitTesting)
                        {
                            //for unit testing, need to test these as well.  so, just rethrow
                            throw exc;
                        }

                        // A CallUIMethod result never shows a message. For other actions, blank or
                        // whitespace-only messages are also suppressed.
                        if (exc.Action != DialogAction.CallUIMethod && exc.Message != null && exc.Message.Trim().Length > 0)
                        {

                            // The message box is owned by the hosting window and uses that
                            // window's title as its caption.
                            MessageBox.Show(w, exc.Message, w.Title);
                        }

                        // CloseDialog closes the dialog with a false result. Any action other than
                        // CloseDialog or CallUIMethod leaves the dialog open.
                        if ((exc.Action == DialogAction.CloseDialog))
                        {
                            w.DialogResult = false;
                            w.Close();
                        }
                        else
                            if (exc.Action == DialogAction.CallUIMethod &&
                            DataContext != null &&
                            DataContext is IViewModelMainBase &&
                            anode.ModelInterface != null &&
                            exc.UIEvent != null)
                        {
                            // Looks up a method on the model's runtime type by the name in
                            // exc.UIEvent.MethodToCall and invokes it with this control and a
                            // ViewModelEventArgs wrapping the DataContext. The method must take
                            // exactly those two arguments.
                            anode.ModelInterface.GetType().GetMethod(exc.UIEvent.MethodToCall).Invoke(anode.ModelInterface, new object[] { this, new ViewModelEventArgs(DataContext) });
                        }
                    }

                }
            }
        }

        /// <summary>
        /// Unlike ByGroupButton_Click, there is no view-model fallback. The case and weight buttons
        /// depend on their commands being bound.
        /// </summary>
        private void CaseButton_Click(object sender, RoutedEventArgs e)
        {
            if (sender is DependencyObject && sender is UIElement)
            {
                CaseButtonClickCommand.Execute(CaseButtonClickCommandParameter);
            }
        }

        private void WeightButton_Click(object sender, RoutedEventArgs e)
        {
            if (sender is DependencyObject && sender is UIElement)
            {
                WeightButtonClickCommand.Execute(WeightButtonClickCommandParameter);
            }
        }

        private void SetAsDefaultButton_Click(object sender, RoutedEventArgs e)
        {
            if (SetAsDefaultButtonClickCommand != null)
            {
                SetAsDefaultButtonClickCommand.Execute(e);
            }
        }

        /// <summary>
        /// Updates the case button only when it already exists. Changes before OnApplyTemplate are
        /// picked up there from VisibleCase.
        /// </summary>
        private static void OnVisibleCaseChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if ((d is EditDataMinerNode) && e.NewValue != e.OldValue)
            {
                EditDataMinerNode cp = d as EditDataMinerNode;

                if (cp != null && cp._Case != null)
                {
                    cp.VisibleCase = (bool)e.NewValue;
                    if (!cp.VisibleCase)
                    {
                        cp._Case.Visibility = Visibility.Collapsed;
                    }
                    else
                    {
                        cp._Case.Visibility = Visibility.Visible;
                    }
                }
            }
        }


        /// <summary>
        /// Same steps as OnVisibleCaseChanged, applied to the weight button.
        /// </summary>
        private static void OnVisibleWeightChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if ((d is EditDataMinerNode) && e.NewValue != e.OldValue)
            {
                EditDataMinerNode cp = d as EditDataMinerNode;

                if (cp != null && cp._Weight != null)
                {
                    cp.VisibleWeight = (bool)e.NewValue;
                    if (!cp.VisibleWeight)
                    {
                        cp._Weight.Visibility = Visibility.Collapsed;
                    }
                    else
                    {
                        cp._Weight.Visibility = Visibility.Visible;
                    }
                }
            }
        }

        /// <summary>
        /// Unlike the case and weight callbacks, it writes the property back even when the options
        /// button does not exist yet, and it collapses rather than hides the button.
        /// </summary>
        private static void OnVisibleOptionChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if ((d is EditDataMinerNode) && e.NewValue != e.OldValue)
            {
                EditDataMinerNode cp = d as EditDataMinerNode;

                if (cp != null)
                {
                    cp.VisibleOption = (bool)e.NewValue;
                    if (cp._OptionsButtons != null)
                    {
                        if (!cp.VisibleOption)
                        {
                            cp._OptionsButtons.Visibility = Visibility.Collapsed;
                        }
                        else
                        {
                            cp._OptionsButtons.Visibility = Visibility.Visible;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The collection behind PropertySheetControl. It starts empty, so CurrentHelpId returns -1
        /// and OnApplyTemplate hosts nothing until one element is added.
        /// </summary>
        private System.Collections.ObjectModel.ObservableCollection<System.Windows.FrameworkElement> _PropertySheetControl = new System.Collections.ObjectModel.ObservableCollection<System.Windows.FrameworkElement>();


        #region DatamingGUI Designer Only Mode


        /// <summary>
        /// Log box for design mode, found as "_PropertyGridForKeyValue". It is assigned only when
        /// design mode is on at template time, and ClickedOnControl appends to it.
        /// </summary>
        internal System.Windows.Controls.TextBox _TextProperty = null;

        /// <summary>
        /// Current Mode :DesignTimePropertyOn or not
        /// </summary>
        private bool IsDesigningPropertyGridMode
        {
            // True only when the DataContext is a ViewModelMainBase that reports design mode. Any
            // other DataContext, or none, means normal mode.
            get { return ((DataContext != null) == true && (DataContext is ViewModelMainBase) == true && (DataContext as ViewModelMainBase).IsDesigningPropertyGridMode == true); }
        }

        /// <summary>
        /// Subscribes to the sheet's page-visible event only when exactly one PropertySheet is
        /// hosted. The text box lookup still happens without a sheet.
        /// </summary>
        private void OnApplytemplateforPropertyGrid()
        {
            if (!IsDesigningPropertyGridMode)
            {
                return;
            }
            if (PropertySheetControl != null && PropertySheetControl.Count == 1 && PropertySheetControl[0] is PropertySheet)
            {
                (PropertySheetControl[0] as PropertySheet)._AfterPropertyPageVisible += new EventHandler<PropertyPage>(ps__AfterPropertyPageVisible);
            }
            _TextProperty = GetTemplateChild("_PropertyGridForKeyValue") as TextBox;
        }

        /// <summary>
        /// Only Control-derived elements have IsEnabled set here. Panels, decorators and other
        /// non-Control elements are left as they are.
        /// </summary>
        private void EnableControl(DependencyObject dobj)
        {
            if (dobj is System.Windows.Controls.Control)
            {
                (dobj as System.Windows.Controls.Control).IsEnabled = true;
            }
        }

        /// <summary>
        /// Each time a property page becomes visible, it walks this control's whole visual tree and
        /// enables every Control in it, so disabled controls can still be clicked while designing.
        /// </summary>
        void ps__AfterPropertyPageVisible(object sender, PropertyPage e)
        {
            foreach (DependencyObject v in FindVisualChildren<DependencyObject>(this))
            {
                EnableControl(v);
            }
        }

        /// <summary>
        /// Handlerfor MouseDown for Design Mode
        /// </summary>
        /// <param name="e"></param>
        protected override void OnPreviewMouseDown(MouseButtonEventArgs e)
        {
            // In normal mode the override returns before doing anything, so mouse handling is
            // changed only in design mode.
            if (!IsDesigningPropertyGridMode)
            {
                return;
            }
            try
            {
                // Uses the TemplatedParent of the clicked element, so a click on part of a
                // control's template is attributed to that control. A source that is not a
                // FrameworkElement fails the cast, and the catch ignores it.
                DependencyObject template = ((FrameworkElement)e.OriginalSource).TemplatedParent;
                ClickedOnControl(template);
            }
            catch
            {
                //nothing - let's just ignore
            }
        }

        /// <summary>
        /// Wraps the clicked control, and only when the wrapper reports a state does it toggle that
        /// state and log the control's data. A null state means the click is not logged.
        /// </summary>
        private void ClickedOnControl(DependencyObject depobj)
        {
            ControlWrapperForProperty d = new ControlWrapperForProperty(this, depobj);
            bool? bstate = d.CurrentState;
            if (bstate != null)
            {
                d.Toggle((bool)bstate);
                AlreRen.DataMinerNodes.ViewModel.ControlData data = d.PropertyForControl;
                // Appends one line per click. " - Removed" is added when the state read before the
                // toggle was true. For example, a state of true produces "<data> - Removed".
                _TextProperty.Text += data.ToString() + ((bool)bstate ? " - Removed" : String.Empty) + "\n";
            }
        }

        // recursively walk the visual tree starting at the given DependencyObject
        private static IEnumerable<T> FindVisualChildren<T>(DependencyObject depObj) where T : DependencyObject
        {
            // Yields every descendant of type T lazily and depth first: each child comes before
            // its own descendants, and then the walk moves to the next sibling. A null start
            // yields nothing.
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

        #endregion
    }
}
