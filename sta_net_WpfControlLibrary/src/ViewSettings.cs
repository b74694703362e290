using System.Windows.Media;

namespace AlreRen.WpfControlLibrary
{
    /// <summary>
    /// Shared appearance settings of the views.
    /// </summary>
    public static class ViewSettings
    {
        /// <summary>Background behind the images of the result and option panels.</summary>
        public static Brush ImageWindowBackground
        {
            get { return Brushes.White; }
        }
    }
}
