using System;
using System.Windows;
using System.Windows.Media.Imaging;

namespace AlreRen.WpfControlLibrary
{
    /// <summary>
    /// Image paths for the normal, pushed and disabled states, the pushed width, and a buddy value
    /// (a bound check box's state) that enables the button.
    /// </summary>
    public partial class ImageButton
    {
        public static readonly DependencyProperty ImagePathProperty = DependencyProperty.Register(
            "ImagePath", typeof(string), typeof(ImageButton), new FrameworkPropertyMetadata(null, OnImageStateChanged));

        public static readonly DependencyProperty ImagePathPushedProperty = DependencyProperty.Register(
            "ImagePathPushed", typeof(string), typeof(ImageButton), new FrameworkPropertyMetadata(null, OnImageStateChanged));

        public static readonly DependencyProperty ImagePathDisabledProperty = DependencyProperty.Register(
            "ImagePathDisabled", typeof(string), typeof(ImageButton), new FrameworkPropertyMetadata(null, OnImageStateChanged));

        public static readonly DependencyProperty ImageWidthPushedProperty = DependencyProperty.Register(
            "ImageWidthPushed", typeof(double), typeof(ImageButton), new FrameworkPropertyMetadata(double.NaN));

        public static readonly DependencyProperty IsWheelClickNowAllowedProperty = DependencyProperty.Register(
            "IsWheelClickNowAllowed", typeof(bool), typeof(ImageButton), new FrameworkPropertyMetadata(false));

        public static readonly DependencyProperty BuddyWithAutomatingIdProperty = DependencyProperty.Register(
            "BuddyWithAutomatingId", typeof(bool), typeof(ImageButton),
            new FrameworkPropertyMetadata(false, (d, e) => ((ImageButton)d).IsEnabled = (bool)e.NewValue));

        public string ImagePath
        {
            get { return (string)GetValue(ImagePathProperty); }
            set { SetValue(ImagePathProperty, value); }
        }

        public string ImagePathPushed
        {
            get { return (string)GetValue(ImagePathPushedProperty); }
            set { SetValue(ImagePathPushedProperty, value); }
        }

        public string ImagePathDisabled
        {
            get { return (string)GetValue(ImagePathDisabledProperty); }
            set { SetValue(ImagePathDisabledProperty, value); }
        }

        public double ImageWidthPushed
        {
            get { return (double)GetValue(ImageWidthPushedProperty); }
            set { SetValue(ImageWidthPushedProperty, value); }
        }

        public bool IsWheelClickNowAllowed
        {
            get { return (bool)GetValue(IsWheelClickNowAllowedProperty); }
            set { SetValue(IsWheelClickNowAllowedProperty, value); }
        }

        public bool BuddyWithAutomatingId
        {
            get { return (bool)GetValue(BuddyWithAutomatingIdProperty); }
            set { SetValue(BuddyWithAutomatingIdProperty, value); }
        }

        /// <summary>The path for the current state: disabled, pushed, else normal.</summary>
        private string CurrentImagePath()
        {
            if (!IsEnabled && ImagePathDisabled != null)
                return ImagePathDisabled;
            if (IsPressed && ImagePathPushed != null)
                return ImagePathPushed;
            return ImagePath;
        }

        private static void OnImageStateChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ((ImageButton)d).UpdateImageFromPath();
        }

        protected override void OnIsPressedChanged(DependencyPropertyChangedEventArgs e)
        {
            base.OnIsPressedChanged(e);
            UpdateImageFromPath();
        }

        private void UpdateImageFromPath()
        {
            string path = CurrentImagePath();
            if (path != null)
                ImageSource = new BitmapImage(new Uri(path, UriKind.RelativeOrAbsolute));
        }
    }
}
