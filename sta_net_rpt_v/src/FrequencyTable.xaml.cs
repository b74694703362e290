namespace AlreRen.STATISTICA.Solution.ReportingTable.View
{
    /// <summary>
    /// the frequency (cross) table group window: its DataContext is a CrossTableGroup, whose commands (wired to the model) take the clicked button as sender.
    /// </summary>
    public partial class FrequencyTable : WpfControlLibrary.WindowBase
    {
        public FrequencyTable()
        {
            InitializeComponent();
        }
    }
}
