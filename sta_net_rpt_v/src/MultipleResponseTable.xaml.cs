namespace AlreRen.STATISTICA.Solution.ReportingTable.View
{
    /// <summary>
    /// the multiple response group window: its DataContext is a MultivalueGroup, whose commands (wired to the model) take the clicked button as sender.
    /// </summary>
    public partial class MultipleResponseTable : WpfControlLibrary.WindowBase
    {
        public MultipleResponseTable()
        {
            InitializeComponent();
        }
    }
}
