using System.Windows.Data;

namespace AlreRen.WpfControlLibrary
{
    /// <summary>
    /// A filter kept in a dialog's resources: the property it looks at (Path), the value that
    /// property is compared with (Equal) and how it is bound (BindingMode).
    /// </summary>
    public class DataContextFilter
    {
        public string Path { get; set; }

        public object Equal { get; set; }

        public BindingMode BindingMode { get; set; }
    }
}
