using Microsoft.Win32;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using Xceed.Wpf.Toolkit.PropertyGrid;
using Xceed.Wpf.Toolkit.PropertyGrid.Editors;

namespace PropertyGridHelper
{
    /// <summary>
    /// Interaction logic for SaveFileSelectionEditor.xaml
    /// </summary>
    public partial class SaveFileSelectionEditor : UserControl, ITypeEditor
    {
        public SaveFileSelectionEditor()
        {
            InitializeComponent();                                                       
        }

        /// <summary>
        /// Two-way by default, so a file picked through the dialog is written back to the property
        /// item's Value.
        /// </summary>
        public static readonly DependencyProperty FileNameProperty =
          DependencyProperty.Register("FileName", typeof(string), typeof(SaveFileSelectionEditor),
          new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));

        public string FileName
        {
            get { return (string)GetValue(FileNameProperty); }
            set { SetValue(FileNameProperty, value); }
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
            Binding NameBinding = new Binding("Value")
            {
                Source = pItem,
                Mode = pItem.IsReadOnly ? BindingMode.OneWay : BindingMode.TwoWay,
            };

            // Set the binding
            BindingOperations.SetBinding(this, FileNameProperty, NameBinding);

            return this;
        }
        #endregion

        private void _fseButton_Click(object sender, RoutedEventArgs e)
        {
            var saveFileDialog = new SaveFileDialog();
            // An existing file name is reused as the dialog's starting selection. Otherwise a
            // default node file name is offered.
            saveFileDialog.FileName = !string.IsNullOrEmpty(FileName) ? FileName : Path.Combine(saveFileDialog.InitialDirectory, "NewNode.DMI");
            // DefaultExt is appended when the user types a name without an extension. The filter
            // limits the listing to .dmi files.
            saveFileDialog.DefaultExt = ".DMI";
            saveFileDialog.Filter = "DMI Files (*.dmi)|*.dmi";
            saveFileDialog.Title = "Export Node";

            bool? result = saveFileDialog.ShowDialog();
            // ShowDialog returns a nullable result. Only true means the user confirmed, so a
            // cancel leaves FileName unchanged.
            if (result == true)
            {
                FileName = saveFileDialog.FileName;
            }
        }
    }
}
