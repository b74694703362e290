/*
 * A templated Button that shows an image and an access-key text, taken from the template parts
 * named _Image, _Button and _AccessText. OnApplyTemplate pushes ImageSource, ButtonAccessText and
 * TextMargin into those parts and routes clicks on the inner _Button to this control's Command.
 * ImageWidth, ImageHeight and ImageMargin read and write the _Image part directly, so they only
 * act after the template is applied. Before that, the getters return NaN or an empty Thickness and
 * the setters do nothing. Changes to the two dependency properties reach the parts through
 * ChangeTemplate, and SwitchOn highlights the text.
 */
using System.Windows.Media;
using System.Windows;
using System.Windows.Controls;

namespace AlreRen.WpfControlLibrary
{
    [TemplatePartAttribute(Name = "_Image", Type = typeof(Image))]
    public partial class ImageButton : Button
    {
        private Image _Image;
        private AccessText _AccessText;
        /// <summary>
        /// Held here and copied to the _AccessText part only when the template is applied or
        /// recomposed, so setting TextMargin has no visible effect until then.
        /// </summary>
        private Thickness _Text_Margin;

        public static readonly DependencyProperty ImageSourceProperty = DependencyProperty.Register(
            "ImageSource",
            typeof(ImageSource),
            typeof(ImageButton),
            new FrameworkPropertyMetadata((ImageSource)null,
                FrameworkPropertyMetadataOptions.BindsTwoWayByDefault,
                new PropertyChangedCallback(OnImageSourceChanged)));

        public ImageSource ImageSource
        {
            get{return (ImageSource)GetValue(ImageSourceProperty);}
            set{SetValue(ImageSourceProperty, value);}
        }

        public static readonly DependencyProperty ButtonAccessTextProperty = DependencyProperty.Register(
            "ButtonAccessText",
            typeof(string),
            typeof(ImageButton),
            new FrameworkPropertyMetadata(null,
                FrameworkPropertyMetadataOptions.BindsTwoWayByDefault,
                new PropertyChangedCallback(OnButtonAccessTextChanged)));

        public string ButtonAccessText
        {
            get{return (string)GetValue(ButtonAccessTextProperty);}
            set{SetValue(ButtonAccessTextProperty, value);}
        }

        static ImageButton()
        {
            // Makes the control look up a default style keyed by ImageButton rather than using
            // Button's.
            DefaultStyleKeyProperty.OverrideMetadata(typeof(ImageButton), new FrameworkPropertyMetadata(typeof(ImageButton)));
        }

        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();
			
			// The template must provide _Image, _Button and _AccessText, since each lookup result
			// is used without a null check below.
			_Image = GetTemplateChild("_Image") as Image;

            if( ImageSource != null)
            {
                _Image.Source = ImageSource;
            }

            // Clicking the inner _Button runs this control's Command when one is set and it can
            // execute.
            Button button = GetTemplateChild("_Button") as Button;
            button.Click += new RoutedEventHandler(Button_Click);
            // Sizes the inner button to the image's Height, which is NaN unless the template set
            // it; a later ImageHeight does not resize the button.
            button.Height = _Image.Height;
			
            _AccessText = GetTemplateChild("_AccessText") as AccessText;
            _AccessText.Text = ButtonAccessText;
            _AccessText.Margin = _Text_Margin;
        }

        private void Button_Click(object sender, RoutedEventArgs e)
        {
            // Command comes from ButtonBase, so this runs the same command the outer button would,
            // checking CanExecute first.
            if (sender is DependencyObject && sender is UIElement &&
                Command != null && Command.CanExecute(CommandParameter))
                Command.Execute(CommandParameter);
        }

        public void SwitchOn( bool isEnabled )
        {
           // Looks the part up again so it works even if called before OnApplyTemplate cached it;
           // with no template applied the call does nothing.
           _AccessText = GetTemplateChild("_AccessText") as AccessText;

            if (_AccessText != null)
            {
                if (isEnabled)
                {
                    _AccessText.FontWeight = FontWeights.Bold;
                    _AccessText.Background = Brushes.DarkGray;
                    _AccessText.Foreground = Brushes.Black;
                }
                else
                {
                    _AccessText.FontWeight = FontWeights.Normal;
                    _AccessText.Background = null;
                    _AccessText.Foreground = Brushes.Black;
                }
            }
        }

        public double ImageWidth
        {
            get
            {
                if (_Image != null)
                    return _Image.Width;
                else
                    return double.NaN;
            }

            set
            {
                if (_Image != null)
                    _Image.Width = value;
            }
        }

        public double ImageHeight
        {
            get
            {
                if (_Image != null)
                    return _Image.Height;
                else
                    return double.NaN;
            }

            set
            {
                if (_Image != null)
                    _Image.Height = value;
            }
        }

        public Thickness ImageMargin
        {
            get
            {
                if (_Image != null)
                    return _Image.Margin;
                return new Thickness();
            }

            set
            {
                if (_Image != null)
                {
                    _Image.Margin = value;
                }
            }
        }

        public Thickness TextMargin
        {
            get { return _Text_Margin; }
            set { _Text_Margin = value; }
        }

        void ChangeTemplate()
        {
            // Calls the base method rather than this class's override, so the Click handler is not
            // attached to _Button a second time.
            base.OnApplyTemplate();

            _Image = GetTemplateChild("_Image") as Image;

            if (ImageSource != null)
            {
                _Image.Source = ImageSource;
            }

            _AccessText = GetTemplateChild("_AccessText") as AccessText;
            _AccessText.Text = ButtonAccessText;
            _AccessText.Margin = _Text_Margin;
        }

        private static void OnButtonAccessTextChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (d is ImageButton)
            {
                ImageButton button = d as ImageButton;

                // Recomposes only while the part's text is still null; once the part shows text,
                // this callback leaves it unchanged.
                if( button._AccessText != null &&
                    button._AccessText.Text == null )
                {
                    // Recompose template:
                    button.ButtonAccessText = e.NewValue.ToString();
                    // Copies the new text and the stored TextMargin into the parts.
                    button.ChangeTemplate();
                }
            }
        }

        private static void OnImageSourceChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (d is ImageButton)
            {
                ImageButton button = d as ImageButton;

                // Same rule as for the text: only fills an image part that has no Source yet.
                if (button._Image != null && button._Image.Source == null)
                {
                    button.ImageSource = e.NewValue as ImageSource;
                    button.ChangeTemplate();
                }
            }
        }
    }
}
