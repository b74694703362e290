using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using Xceed.Wpf.Toolkit.PropertyGrid;
using Xceed.Wpf.Toolkit.PropertyGrid.Editors;

namespace PropertyGridHelper
{
    /// <summary>
    /// Interaction logic for GenericVariableSelectionEditor.xaml
    /// </summary>
    public partial class GenericVariableSelectionEditor : UserControl, ITypeEditor
    {
        /// <summary>
        /// Generic method must be exported into the namespace that is being used so that
        /// PIDH knows how to call it.
        /// </summary>
        /// <returns></returns>
        public delegate object VarSelectionHelperFcnDelegate(object oCurrentVarSelection, Dictionary<string, object> dictParameters);

        /// <summary>
        /// These are filled by ResolveEditor and stay null until an item carrying a
        /// DictionaryAttribute is resolved.
        /// </summary>
        private DictionaryAttribute dictAttrObj = null;
        /// <summary>
        /// The button calls this with the current selection and the whole attribute dictionary. Its
        /// result is cast to string, so it must return a string or null.
        /// </summary>
        private VarSelectionHelperFcnDelegate VarSelectionHelperFcn = null;

        public GenericVariableSelectionEditor()
        {
            InitializeComponent();                                                       
        }

        /// <summary>
        /// Two-way by default, so a selection returned by the helper reaches the property item's
        /// Value.
        /// </summary>
        public static readonly DependencyProperty VariableSelectionProperty =
          DependencyProperty.Register("VariableSelection", typeof(string), typeof(GenericVariableSelectionEditor),
          new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));

        public string VariableSelection
        {
            get { return (string)GetValue(VariableSelectionProperty); }
            set { SetValue(VariableSelectionProperty, value); }
        }


        public static readonly DependencyProperty ToolTipTextToUseProperty = 
          DependencyProperty.Register("ToolTipTextToUse", typeof(string), typeof(GenericVariableSelectionEditor),
          new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));


        public string ToolTipTextToUse
        {
            get { return (string)GetValue(ToolTipTextToUseProperty); }
            set { SetValue(ToolTipTextToUseProperty, value); }
        }

        #region ITypeEditor Members

        /// <summary>
        /// The purpose of this method is to set the Editor property of the PropertyItem
        /// passed in as a parameter with the control to use to edit the properties value.
        /// </summary>
        /// <param name="pItem">PropertyItem to set the editor of</param>
        /// <returns>FrameworkElement</returns>
        public FrameworkElement ResolveEditor(PropertyItem pItem)
        {
            // Look for a helper function to call when the user selects a variable
            // from a given dialog/control (e.g., for CALTELIX, a workbook frame
            // editor, a graph editor).
            if (pItem.PropertyDescriptor.Attributes.OfType<DictionaryAttribute>().Count() > 0) 
            { 
                // Only the first DictionaryAttribute on the property is used.
                dictAttrObj = pItem.PropertyDescriptor.Attributes.OfType<DictionaryAttribute>().First();
                if (dictAttrObj.Dictionary.ContainsKey("VariableSelectionHelper")) {
                    // The entry must be exactly a VarSelectionHelperFcnDelegate. Any other type
                    // yields null here, and the button then does nothing.
                    VarSelectionHelperFcn = dictAttrObj.Dictionary["VariableSelectionHelper"] 
                                            as VarSelectionHelperFcnDelegate;
                }
                if (dictAttrObj.Dictionary.ContainsKey("ToolTipTextToUse")) {
                    // A non-string entry yields a null tooltip.
                    ToolTipTextToUse = dictAttrObj.Dictionary["ToolTipTextToUse"] as string;
                }
            }

            // The IsReadOnly property of the PropertyItem that binding source will indicate whether to bind
            // TwoWay or OneWay.
            Binding NameBinding = new Binding("Value")
            {                
                Source = pItem,
                Mode = pItem.IsReadOnly ? BindingMode.OneWay : BindingMode.TwoWay                
            };

            // Set the binding
            BindingOperations.SetBinding(this, VariableSelectionProperty, NameBinding);            

            return this;
        }
        #endregion

        /// <summary>
        /// This is the generic handler for the button.
        /// </summary>
        /// <param name="sender"> button control.</param>
        /// <param name="e">The event args.</param>
        private void _gvseButton_Click(object sender, RoutedEventArgs e)
        {
            // Fail out gracefully if no helper has been supplied through
            // the attribute.
            if (VarSelectionHelperFcn == null) { return; }

            // Get the current variable selection string
            object oCurrentVarSelection = VariableSelection;

            // Call the helper function to set a new variable on a call to
            // some dialog / callback.
            VariableSelection = (string)VarSelectionHelperFcn( oCurrentVarSelection,
                                                               dictAttrObj.Dictionary);
        }
    }
}
