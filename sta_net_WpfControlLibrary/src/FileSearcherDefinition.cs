namespace AlreRen.WpfControlLibrary
{
    /// <summary>
    /// Where a SpecsFileSearcher keeps its choices: PrefixRadioPath is the XPath of the setting
    /// that says which way the files are found.
    /// </summary>
    public class FileSearcherDefinition
    {
        public string PrefixRadioPath { get; set; }
    }
}
