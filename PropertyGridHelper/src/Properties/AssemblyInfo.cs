using System.Windows;

// Default styles (PropertyGrid, GCNPropertyGrid) come from this assembly's Themes/Generic.xaml.
[assembly: ThemeInfo(ResourceDictionaryLocation.None, ResourceDictionaryLocation.SourceAssembly)]
