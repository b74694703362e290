using System.Windows;

// Default styles (EditDataMinerNode, PropertySheet, PropertyPage, CustomBoolButton) come from this assembly's Themes/Generic.xaml.
[assembly: ThemeInfo(ResourceDictionaryLocation.None, ResourceDictionaryLocation.SourceAssembly)]
