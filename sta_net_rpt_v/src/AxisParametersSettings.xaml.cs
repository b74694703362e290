/*
 * A dialog window and a reusable image button. The window's OK handler closes it with a true
 * dialog result. The style buttons and their context-menu entries each pass a different
 * EditFormatType to the view model's ShowFormatEditDetails, so the editing itself happens in the
 * view model held in DataContext. ImageButton is a templated Button whose template must supply
 * parts named _Image, _Button and _AccessText. OnApplyTemplate wires those parts up: it copies the
 * image source, access text and stored text margin into them and routes the inner button's clicks
 * to Command.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using AlreRen.STATISTICA.Solution.ReportingTable.ViewModel;
using System.Windows.Markup;


namespace AlreRen.STATISTICA.Solution.ReportingTable.View
{
    /// <summary>
    /// Interaction logic for AxisParametersSettings.xaml
    /// </summary>
    public partial class AxisParametersSettings : WpfControlLibrary.WindowBase
    {
        public AxisParametersSettings()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Reads DataContext as the axis view model. It yields null when DataContext is unset or
        /// holds another type, so the click handlers below need the view model in place before any
        /// button is pressed.
        /// </summary>
        private ViewModel.AxisParametersSettings thisViewModel
        {
            get { return DataContext != null ? DataContext as ViewModel.AxisParametersSettings : null; }
        }

        private void OKImageButton_Click(object sender, RoutedEventArgs e)
        {
            // Tells the caller of ShowDialog that the user confirmed the settings.
            DialogResult = true;
            Close();
        }

        private void AxisVariableNameStyle_Click(object sender, RoutedEventArgs e)
        {
            thisViewModel.ShowFormatEditDetails(sender, e, ViewModel.AxisParametersSettings.EditFormatType.AxisVariableNameStyle);
        }

        private void LevelStyle_Click(object sender, RoutedEventArgs e)
        {
            thisViewModel.ShowFormatEditDetails(sender, e, ViewModel.AxisParametersSettings.EditFormatType.LevelsStyle);
        }

        private void TotalStyle_Click(object sender, RoutedEventArgs e)
        {
            thisViewModel.ShowFormatEditDetails(sender, e, ViewModel.AxisParametersSettings.EditFormatType.AxisTotalVariableNameStyle);
        }
        /// <summary>
        /// Maps the clicked menu item's Name to the copy-from or clear variant of one of the three
        /// styles. The split button is passed as sender instead of the menu item, and a name not
        /// listed here does nothing.
        /// </summary>
        private void ContentMenu_Click(object sender, RoutedEventArgs e)
        {
            if (sender is MenuItem)
            {
                switch ((sender as MenuItem).Name)
                {
                    case "AVNSCopyFrom":
                        thisViewModel.ShowFormatEditDetails(HeaderStyleSplitButton, e, ViewModel.AxisParametersSettings.EditFormatType.AxisVariableNameStyleCopyFrom);
                        break;
                    case "AVNSClear":
                        thisViewModel.ShowFormatEditDetails(HeaderStyleSplitButton, e, ViewModel.AxisParametersSettings.EditFormatType.AxisVariableNameStyleClearStyles);
                        break;
                    case "LVSCopyFrom":
                        thisViewModel.ShowFormatEditDetails(HeaderStyleSplitButton, e, ViewModel.AxisParametersSettings.EditFormatType.LevelsStyleCopyFrom);
                        break;
                    case "LVSClear":
                        thisViewModel.ShowFormatEditDetails(HeaderStyleSplitButton, e, ViewModel.AxisParametersSettings.EditFormatType.LevelsStyleClearStyles);
                        break;
                    case "TSCopyFrom":
                        thisViewModel.ShowFormatEditDetails(HeaderStyleSplitButton, e, ViewModel.AxisParametersSettings.EditFormatType.AxisTotalVariableNameStyleCopyFrom);
                        break;
                    case "TSClear":
                        thisViewModel.ShowFormatEditDetails(HeaderStyleSplitButton, e, ViewModel.AxisParametersSettings.EditFormatType.AxisTotalVariableNameStyleClearStyles);
                        break;
                }
            }
        }
    }

    /// <summary>
    /// Button whose default style is looked up by its own type, so its look comes from a template
    /// keyed to ImageButton rather than the standard Button template.
    /// </summary>
    public class ImageButton : Button
    {
        Image _Image;
        AccessText _AccessText;
        Thickness _Text_Margin;
        public static readonly DependencyProperty ImageSourceProperty =
           DependencyProperty.Register("ImageSource", typeof(ImageSource), typeof(ImageButton));
        public static readonly DependencyProperty ButtonAccessTextProperty =
           DependencyProperty.Register("ButtonAccessText", typeof(string), typeof(ImageButton));

        static ImageButton()
        {
            FrameworkElement.DefaultStyleKeyProperty.OverrideMetadata(
            typeof(ImageButton), new FrameworkPropertyMetadata(typeof(ImageButton)));
        }
        public ImageSource ImageSource
        {
            get { return (ImageSource)GetValue(ImageSourceProperty); }
            set { SetValue(ImageSourceProperty, value); }
        }
        public string ButtonAccessText
        {
            get { return (string)(GetValue(ButtonAccessTextProperty)); }
            set { SetValue(ButtonAccessTextProperty, value); }
        }

        /// <summary>
        /// Runs when the template is applied. Each template part is looked up by name and used
        /// without a null check, so a template lacking _Image, _Button or _AccessText makes this
        /// method throw.
        /// </summary>
        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();
            _Image = GetTemplateChild("_Image") as Image;
            // An unset ImageSource leaves whatever source the template gave the image.
            if (ImageSource != null)
                _Image.Source = ImageSource;
            Button btn = GetTemplateChild("_Button") as Button;
            btn.Click += new RoutedEventHandler(Button_Click);
            // The inner button takes the image's height, so the button is as tall as its icon.
            btn.Height = _Image.Height;
            _AccessText = GetTemplateChild("_AccessText") as AccessText;
            _AccessText.Text = ButtonAccessText;
            // TextMargin is copied only here, so a margin set after the template was applied does
            // not reach the text.
            _AccessText.Margin = _Text_Margin;

        }
        /// <summary>
        /// Forwards inner button clicks to the outer Command with CommandParameter; nothing runs
        /// when no Command is set.
        /// </summary>
        private void Button_Click(object sender, RoutedEventArgs e)
        {
            if ((sender is DependencyObject) && ((sender as DependencyObject) is UIElement) && Command != null)
            {
                //Execute the command
                Command.Execute(CommandParameter);
            }

        }
        /// <summary>
        /// ImageWidth, ImageHeight and ImageMargin pass straight through to the template's image.
        /// Before the template is applied they read NaN or a zero Thickness, and setting them has
        /// no effect.
        /// </summary>
        public double ImageWidth
        {
            get { return _Image != null ? _Image.Width : double.NaN; }
            set
            {
                if (_Image != null)
                    _Image.Width = value;
            }
        }
        public double ImageHeight
        {
            get { return _Image != null ? _Image.Height : double.NaN; }
            set
            {
                if (_Image != null)
                    _Image.Height = value;
            }
        }
        public Thickness ImageMargin
        {
            get { return _Image != null ? _Image.Margin : default(Thickness); }
            set
            {
                if (_Image != null)
                    _Image.Margin = value;
                else
                    return;
            }
        }
        /// <summary>
        /// Kept in a plain field rather than a dependency property, so it cannot be bound or styled
        /// and must be set before OnApplyTemplate runs.
        /// </summary>
        public Thickness TextMargin
        {
            get { return _Text_Margin; }
            set
            {
                _Text_Margin = value;
            }
        }


    }
}
