using System.ComponentModel;
using System.Windows;
using System.Windows.Media;
using System.Xml.Serialization;

namespace AlreRen.STATISTICA.NET.Include.ViewModel
{
    /// <summary>
    /// Base of the view models: raises PropertyChanged, and finds the element that hosts a view.
    /// </summary>
    [XmlType(Namespace = "urn:AlreRen.STATISTICA.NET.Include.ViewModel")]
    public abstract class ViewModelBase : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged(string propertyName)
        {
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
                handler(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Walks up the visual tree (the logical tree where there is no visual parent) from
        /// child and returns the first ancestor of type T, or null.
        /// </summary>
        public static T FindParent<T>(DependencyObject child) where T : DependencyObject
        {
            DependencyObject parent = GetParent(child);
            while (parent != null && !(parent is T))
                parent = GetParent(parent);
            return parent as T;
        }

        private static DependencyObject GetParent(DependencyObject child)
        {
            if (child == null)
                return null;
            DependencyObject parent = (child is Visual || child is System.Windows.Media.Media3D.Visual3D) ? VisualTreeHelper.GetParent(child) : null;
            if (parent == null)
                parent = LogicalTreeHelper.GetParent(child);
            return parent;
        }
    }
}
