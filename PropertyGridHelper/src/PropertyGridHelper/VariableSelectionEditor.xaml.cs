/*
 * Provides a property-grid editor whose button opens a variable picker supplied by the host.
 * ResolveEditor takes the picker delegate and owner window from the parent grid's Tag dictionary.
 * It also keeps the property's first CustomMetaDataAttribute and binds VariableSelection to the
 * item's Value. The click handler reads the picker settings from that attribute's dictionary and
 * calls the delegate with the current selection. It writes the returned string back, and the
 * two-way binding pushes it to the property.
 */
namespace PropertyGridHelper
{
    using System.Collections.Generic;
    using System.Linq;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Data;
    using Xceed.Wpf.Toolkit.PropertyGrid;
    using Xceed.Wpf.Toolkit.PropertyGrid.Editors;

    public partial class VariableSelectionEditor : UserControl, ITypeEditor
    {
        CustomMetaDataAttribute cmdAttrObj = null;
        /// <summary>
        /// Picker callback supplied by the host. It gets the current selection, title, caption,
        /// minimum and maximum variable counts, measure type and owner, and returns the new
        /// selection.
        /// </summary>
        public delegate object VarSelectionHelperFcnDelegate(object oCurrentVarSelection, string sVarSelectionTitle, string sVarSelectionCaption, int minVarCount, int maxVarCount, int measureType, object owner);
        VarSelectionHelperFcnDelegate VarSelectionHelperFcn = null;
        object OwnerWindow = null;

        public VariableSelectionEditor()
        {
            this.InitializeComponent();
        }

        public static readonly DependencyProperty VariableSelectionProperty = DependencyProperty.Register("VariableSelection", typeof(string), typeof(VariableSelectionEditor), new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));
        public string VariableSelection
        {
            get { return (string)GetValue(VariableSelectionProperty); }
            set { SetValue(VariableSelectionProperty, value); }
        }

        public FrameworkElement ResolveEditor(PropertyItem pItem)
        {
            // Only an exact PropertyGrid parent supplies the picker; otherwise the button does
            // nothing.
            if (pItem.ParentElement.GetType() == typeof(PropertyGrid))
            {
                PropertyGrid pGrid = (PropertyGrid)pItem.ParentElement;
                if (pGrid != null)
                {
                    // When Tag is set, it must be a Dictionary<string, object> holding both
                    // VariableSelectionHelper and OwnerWindow, or the cast or the lookup throws.
                    Dictionary<string, object> dictHelper = (Dictionary<string, object>)pGrid.Tag;
                    if(dictHelper != null)
                    {
                        this.VarSelectionHelperFcn = (VarSelectionHelperFcnDelegate)dictHelper["VariableSelectionHelper"];
                        this.OwnerWindow = dictHelper["OwnerWindow"];
                    }
                }
            }
            if (pItem.PropertyDescriptor.Attributes.OfType<CustomMetaDataAttribute>().Count() > 0)
            {
                // Only the first CustomMetaDataAttribute is used if several are present.
                this.cmdAttrObj = pItem.PropertyDescriptor.Attributes.OfType<CustomMetaDataAttribute>().First();
            }

            Binding binding = new Binding("Value");
            binding.Source = pItem;
            binding.Mode = pItem.IsReadOnly ? BindingMode.OneWay : BindingMode.TwoWay;
            BindingOperations.SetBinding(this, VariableSelectionEditor.VariableSelectionProperty, binding);
            return this;
        }

        private void _vseButton_Click(object sender, RoutedEventArgs e)
        {
            // Without metadata or a picker, the click is ignored.
            if(this.cmdAttrObj == null)
            {
                return;
            }
            if(this.VarSelectionHelperFcn == null)
            {
                return;
            }

            object objCurrentVarSelection = this.VariableSelection;
            Dictionary<string, string> cmdDict = this.cmdAttrObj.Dictionary;
            // VariableType, VariableSelectionTitle and VariableSelectionCaption are required keys,
            // and VariableType must parse as an integer. MinVars and MaxVars are optional and
            // default to -1.
            int iMeasureType = int.Parse(cmdDict["VariableType"]);
            
            int iMinVarCount = cmdDict.ContainsKey("MinVars") ? int.Parse(cmdDict["MinVars"]) : -1;
            int iMaxVarCount = cmdDict.ContainsKey("MaxVars") ? int.Parse(cmdDict["MaxVars"]) : -1;
            string sVarSelectionTitle = cmdDict["VariableSelectionTitle"];
            string sVarSelectionCaption = cmdDict["VariableSelectionCaption"];
            // The result is cast to string, so the delegate must return a string or null.
            this.VariableSelection = (string)this.VarSelectionHelperFcn.Invoke(objCurrentVarSelection, sVarSelectionTitle, sVarSelectionCaption, iMinVarCount, iMaxVarCount, iMeasureType, this.OwnerWindow);
        }
   
    }
}
