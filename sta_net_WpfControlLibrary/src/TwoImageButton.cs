/*
 * Button whose template shows two images and an access-key text, copying its FirstImageSource,
 * SecondImageSource and TwoImageButtonAccessText into named template parts when the template is
 * applied. Clicking the inner button named _Button runs TwoImageButtonCommand. Values are copied
 * once in OnApplyTemplate, so changing them afterwards does not update the displayed parts.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Markup;
using System.Windows.Media;

using System.Windows.Controls.Primitives;

namespace AlreRen.WpfControlLibrary
{
  public class TwoImageButton : Button
    {
    /// <summary>
    /// References to template parts, filled in OnApplyTemplate.
    /// </summary>
    private Image _Image;
    private Image _SecondImage;
    private AccessText _AccessText;
    public static readonly DependencyProperty FirstImageSourceProperty = DependencyProperty.Register("FirstImageSourceProperty", typeof(System.Windows.Media.ImageSource), typeof(ImageButton), null); public System.Windows.Media.ImageSource FirstImageSource
    {
      get { return (System.Windows.Media.ImageSource)GetValue(FirstImageSourceProperty); }
      set { SetValue(FirstImageSourceProperty, value); }
    }


    public static readonly DependencyProperty SecondImageSourceProperty = DependencyProperty.Register("SecondImageSourceProperty", typeof(System.Windows.Media.ImageSource), typeof(ImageButton), null);
    public System.Windows.Media.ImageSource SecondImageSource
    {
      get { return (System.Windows.Media.ImageSource)GetValue(SecondImageSourceProperty); }
      set { SetValue(SecondImageSourceProperty, value); }
    }

    /// <summary>
    /// Registered as attached, but read here through the instance wrapper.
    /// </summary>
    public static DependencyProperty TwoImageButtonCommandProperty = DependencyProperty.RegisterAttached("TwoImageButtonCommand", typeof(ICommand), typeof(ImageButton), new UIPropertyMetadata(null));


    public static readonly DependencyProperty TwoImageButtonAccessTextProperty = DependencyProperty.Register("TwoImageButtonAccessTextProperty", typeof(string), typeof(ImageButton), null);
    public ICommand TwoImageButtonCommand
    {
      get { return (ICommand)GetValue(TwoImageButtonCommandProperty); }
      set { SetValue(TwoImageButtonCommandProperty, value); }
    }

    public string TwoImageButtonAccessText
    {
      get { return (string)GetValue(TwoImageButtonAccessTextProperty); }
      set { SetValue(TwoImageButtonAccessTextProperty, value); }
    }


    /// <summary>
    /// Makes WPF pick the default style keyed by TwoImageButton, which must supply the template
    /// parts looked up in OnApplyTemplate.
    /// </summary>
    static TwoImageButton()
    {
      FrameworkElement.DefaultStyleKeyProperty.OverrideMetadata(typeof(TwoImageButton), new FrameworkPropertyMetadata(typeof(TwoImageButton)));

    }

    public override void OnApplyTemplate()
    {
      base.OnApplyTemplate();

      // A missing _Button or _AccessText part throws here; a missing image part throws only when
      // its source is set.
      _Image = GetTemplateChild("_Image") as Image;
      // A null source leaves whatever Source the template gave the image.
      if (this.FirstImageSource != null)
      {
        this._Image.Source = this.FirstImageSource;
      }

      _SecondImage = GetTemplateChild("_SecondImage") as Image;
      if (this.SecondImageSource != null)
      {
        this._SecondImage.Source = this.SecondImageSource;
      }

      (this.GetTemplateChild("_Button") as Button).Click += Button_Click;
      _AccessText = GetTemplateChild("_AccessText") as AccessText;
      this._AccessText.Text = this.TwoImageButtonAccessText;
    }

    /// <summary>
    /// Runs the command with the RoutedEventArgs as its parameter and without asking CanExecute
    /// first.
    /// </summary>
    private void Button_Click(object sender, RoutedEventArgs e)
    {
      if (TwoImageButtonCommand != null)
      {
        TwoImageButtonCommand.Execute(e);
      }
    }
  }
}
