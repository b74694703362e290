using AlreRen.STATISTICA.Solution.ReportingTable.ViewModel;

namespace AlreRen.STATISTICA.Solution.ReportingTable.Model
{
    public partial class ReportingTableMainModel : ModelBase, IModel
    {
    }
}
