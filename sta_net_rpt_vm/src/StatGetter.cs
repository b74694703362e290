using MB = STABasicStatistics.BasicStatisticsIdentifier;

namespace AlreRen.STATISTICA.Solution.ReportingTable.ViewModel
{
    /// <summary>
    /// One statistic the host's breakdown can compute, as its StatGetterInfo describes it: the
    /// identifier, the decimals to show (-1: as it is), its description, the name of the
    /// breakdown's flag property that switches it on and the name of its parameter, if any; index
    /// is its getter number in the breakdown.
    /// </summary>
    public class StatGetter
    {
        public MB ident;
        public int decimals;
        public string desc;
        public string flagname;
        public string parametername;
        public int index;

        public override string ToString()
        {
            return desc;
        }
    }

    /// <summary>A variable as bound by a node of an axis tree.</summary>
    public class VariableBinding
    {
        public readonly VariableAxisTreeNode m_treenode;
        public readonly VariableDescriptor m_vardesc;

        public VariableBinding(VariableAxisTreeNode treenode, VariableDescriptor vardesc)
        {
            m_treenode = treenode;
            m_vardesc = vardesc;
        }
    }
}
