using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;

namespace AlreRen.WpfControlLibrary
{
    /// <summary>
    /// Frame of a node dialog page: it shows CentralControl as its content.
    /// </summary>
    [ContentProperty("CentralControl")]
    public class ControlForDialog : ContentControl
    {
        public static readonly DependencyProperty CentralControlProperty = DependencyProperty.Register(
            "CentralControl", typeof(object), typeof(ControlForDialog),
            new FrameworkPropertyMetadata(null, (d, e) => ((ControlForDialog)d).Content = e.NewValue));

        public object CentralControl
        {
            get { return GetValue(CentralControlProperty); }
            set { SetValue(CentralControlProperty, value); }
        }
    }
}
