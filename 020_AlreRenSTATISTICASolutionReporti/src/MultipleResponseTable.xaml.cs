namespace AlreRen.STATISTICA.Solution.ReportingTable.View
{
    /// <summary>
    /// the multiple response group window: its DataContext is a MultivalueGroup, whose commands (wired to the model) take the clicked button as sender (written from the model's callers; no view of it came with this folder).
    /// </summary>
    public partial class MultipleResponseTable : WpfControlLibrary.WindowBase
    {
        public MultipleResponseTable()
        {
            InitializeComponent();
        }
    }
}
