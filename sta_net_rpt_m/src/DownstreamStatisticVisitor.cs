using System.Collections.Generic;
using AlreRen.STATISTICA.Solution.ReportingTable.ViewModel;

namespace AlreRen.STATISTICA.Solution.ReportingTable.Model
{
    /// <summary>
    /// Use visitor to get the label and format for current statistic.
    /// </summary>
    /// <remarks>
    /// A LayoutNode gets constructed while working down the layout
    /// tree.  When it comes to a Statistics node, this visitor is
    /// fired to get the final label and column format.</remarks>
    public class DownstreamStatisticVisitor : LayoutNodeBase.Visitor
    {
        public string statlabel;
        public string columnformat;
        public Dictionary<string, string> catvals;

        public string Label
        {
            get
            {
                // With category values the label is the statistic name followed by a JSON object,
                // e.g. Mean {"Sex":"F"}.
                if (catvals.Count > 0)
                    return string.Format("{0} {1}", statlabel,
                        Newtonsoft.Json.JsonConvert.
                        SerializeObject(catvals));
                else
                    return statlabel;
            }
        }

        public DownstreamStatisticVisitor()
        {
            catvals = new Dictionary<string, string>();
        }

        public override void visit(StatisticLayoutNode n)
        {
            VariableAxisTreeNode treenode = n.StatSpec as VariableAxisTreeNode;
            OutputParametersSettings settings = treenode.NodeDetails as OutputParametersSettings;
            statlabel = treenode.Name;
            int dec = settings.SelectedStatistics.decimals;
            // These are the same number format rules as the header visitor; with decimals -1 and
            // no relation, columnformat keeps its previous value.
            if (settings.RelativeTo != RelativeStatistics.None)
            {
                columnformat = "0.00%";
            }
            else
                if (dec != -1)
            {
                string format = "0";
                if (dec > 0) format = "0." + new string('0', dec);
                columnformat = format;
            }
        }
        public override void visit(LevelLayoutNode n)
        {
            // Levels without a level descriptor add nothing.
            if (n.m_ldesc != null)
            {
                // Add throws ArgumentException if two levels on one path share a variable name.
                catvals.Add(n.m_ldesc.m_var.name, n.Label);
            }
        }
    }
}
