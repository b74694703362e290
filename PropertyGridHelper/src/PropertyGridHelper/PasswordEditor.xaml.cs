/*
 * Provides a property-grid editor that shows a string property in a password box. Every change to
 * the box's Password is copied into Vellepadam. Vellepadam is bound to the item's Value, so typing
 * reaches the property through that binding.
 */
namespace PropertyGridHelper
{
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Data;
    using Xceed.Wpf.Toolkit.PropertyGrid;
    using Xceed.Wpf.Toolkit.PropertyGrid.Editors;

    public partial class PasswordEditor : UserControl, ITypeEditor
    {
        public PasswordEditor()
        {
            this.InitializeComponent();
        }

        public static readonly DependencyProperty VellepadamProperty = DependencyProperty.Register("Vellepadam", typeof(string), typeof(PasswordEditor), new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));
        public string Vellepadam
        {
            get { return (string)GetValue(VellepadamProperty); }
            set { SetValue(VellepadamProperty, value); }
        }

        private void pwdTextBox_PasswordChanged(object sender, RoutedEventArgs e)
        {
            Vellepadam = pwdTextBox.Password;
        }

        public FrameworkElement ResolveEditor(PropertyItem pItem)
        {
            // The box is filled once from the current value; a non-string value is passed as null.
            pwdTextBox.Password = pItem.Value as string;
            Binding binding = new Binding("Value");
            binding.Source = pItem;
            // Read-only items bind one way, so edits in the box don't write back to the property.
            binding.Mode = pItem.IsReadOnly ? BindingMode.OneWay : BindingMode.TwoWay;
            BindingOperations.SetBinding(this, PasswordEditor.VellepadamProperty, binding);

            return this;
        }
    }
}
