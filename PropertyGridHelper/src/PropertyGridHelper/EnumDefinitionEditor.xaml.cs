using AlreRen.STATISTICA.Solution.Resources.GenericCodeNode;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using Xceed.Wpf.Toolkit.PropertyGrid;
using Xceed.Wpf.Toolkit.PropertyGrid.Editors;

namespace PropertyGridHelper
{
    /// <summary>
    /// Interaction logic for EnumDefinitionEditor.xaml
    /// </summary>
    public partial class EnumDefinitionEditor : UserControl, ITypeEditor
    {
        public EnumDefinitionEditor()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Binding two-way by default lets grid edits flow back to the bound collection without
        /// each binding having to ask for it.
        /// </summary>
        public static readonly DependencyProperty EnumDefinitionCollectionProperty =
          DependencyProperty.Register("EnumDefinitionCollection", typeof(EnumDefinitionCollection), typeof(EnumDefinitionEditor),
          new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));

        public EnumDefinitionCollection EnumDefinitionCollection
        {
            get { return (EnumDefinitionCollection)GetValue(EnumDefinitionCollectionProperty); }
            set { SetValue(EnumDefinitionCollectionProperty, value); }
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
            // The IsReadOnly property of the PropertyItem that binding source will indicate whether to bind
            // TwoWay or OneWay.
            Binding enumDefinitionCollectionBinding = new Binding("Value")
            {                
                Source = pItem,
                Mode = pItem.IsReadOnly ? BindingMode.OneWay : BindingMode.TwoWay
            };

            // Set the binding
            BindingOperations.SetBinding(this, EnumDefinitionCollectionProperty, enumDefinitionCollectionBinding);

            // The control returns itself, so every call rebinds this same instance to the item it
            // was given. In read-only items the binding is one-way and edits do not reach Value.
            return this;
        }       
        #endregion
    }
}
