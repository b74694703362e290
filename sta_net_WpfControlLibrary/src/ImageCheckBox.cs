/*
 * A CheckBox whose content is a horizontal row of an image and an access-key text, built in code
 * rather than from a template. IsControlChecked is a two-way bindable copy of IsChecked: the
 * Checked and Unchecked handlers write it, and its change callback writes IsChecked back. That
 * exchange stops after one round, because a dependency property raises no change when set to its
 * current value. The remaining properties forward to the image and text elements. Each is guarded
 * against a null field because both fields are public and can be cleared from outside.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace AlreRen.WpfControlLibrary
{
    public class ImageCheckBox : CheckBox
    {
        public Image _image;
        public AccessText _AccessText;

        public ImageCheckBox()
        {
            StackPanel panel = new StackPanel();
            panel.Orientation = Orientation.Horizontal;

            _image = new Image();
            panel.Children.Add(_image);

            _AccessText = new AccessText();
            panel.Children.Add(_AccessText);

            // Content is set once here; replacing it drops the image and text that the forwarding
            // properties still refer to.
            Content = panel;

            Checked += new RoutedEventHandler(ImageCheckBox_Checked);
            // No handler exists for the indeterminate state, so when IsChecked becomes null
            // IsControlChecked keeps its last value.
            Unchecked += new RoutedEventHandler(ImageCheckBox_Unchecked);
        }

        private void ImageCheckBox_Unchecked(object sender, RoutedEventArgs e)
        {
            IsControlChecked = false;
        }

        private void ImageCheckBox_Checked(object sender, RoutedEventArgs e)
        {
            IsControlChecked = true;
        }

        public bool? IsControlChecked
        {
            get { return (bool?)GetValue(IsControlCheckedProperty); }
            set { SetValue(IsControlCheckedProperty, value); }
        }

        public static void IsControlCheckedChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ImageCheckBox checkBox = d as ImageCheckBox;
            // Setting IsControlChecked to null makes the box indeterminate, as IsChecked accepts
            // null.
            bool? isChecked = (bool?)e.NewValue;

            if (checkBox != null)
                checkBox.IsChecked = isChecked;
        }

        public Thickness TextMargin
        {
            get
            {
                if (TextBlock != null)
                    return TextBlock.Margin;
                return new Thickness();
            }

            set
            {
                if (TextBlock != null)
                    TextBlock.Margin = value;
            }
        }

        public AccessText TextBlock
        {
            get { return _AccessText; }
            set
            {
                // Only replaces the field when one is already set, and the new element is not put
                // into the panel, which keeps showing the original.
                if (_AccessText != null)
                    _AccessText = value;
            }
        }

        public Image Image
        {
            get { return _image; }
            set
            {
                // Same as TextBlock: the field is swapped but the panel keeps the original image.
                if (_image != null)
                    _image = value;
            }
        }

        public string Text
        {
            get
            {
                if (_AccessText != null)
                    return _AccessText.Text;
                return string.Empty;
            }

            set
            {
                if (_AccessText != null)
                    _AccessText.Text = value;
            }
        }

        public ImageSource ImageSource
        {
            get
            {
                if (_image != null)
                    return _image.Source;
                return null;
            }

            set
            {
                if (_image != null)
                    _image.Source = value;
            }
        }

        public double ImageWidth
        {
            get
            {
                if (_image != null)
                    return _image.Width;
                return double.NaN;
            }

            set
            {
                if (_image != null)
                    _image.Width = value;
            }
        }

        public double ImageHeight
        {
            get
            {
                if (_image != null)
                    return _image.Height;
                return double.NaN;
            }

            set
            {
                if (_image != null)
                    _image.Height = value;
            }
        }

        public Thickness ImageMargin
        {
            get
            {
                if (_image != null)
                    return _image.Margin;
                return new Thickness();
            }

            set
            {
                if (_image != null)
                    _image.Margin = value;
            }
        }

        /// <summary>
        /// Defaults to false and binds two-way; declared after the instance members, which is fine
        /// because only instance code and the callback use it.
        /// </summary>
        public static readonly DependencyProperty IsControlCheckedProperty = DependencyProperty.Register(
            "IsControlChecked",
            typeof(bool?),
            typeof(ImageCheckBox),
            new FrameworkPropertyMetadata(false,
                FrameworkPropertyMetadataOptions.BindsTwoWayByDefault,
                new PropertyChangedCallback(IsControlCheckedChanged)));
    }
}
