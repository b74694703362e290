/*
 * Describes one cell or block of a reporting table as the meeting point of a column node, a row
 * node and a layer node. The constructor runs an FTFilter visitor bottom-up over those nodes, then
 * picks an exemplar chip that passes the filter on both the row and the column side. The statistic
 * getters build a pattern string with agpat and ask the exemplar chip for the value, falling back
 * to the breakdown when there is no exemplar. SetValue writes that value into a spreadsheet cell
 * and applies conditional and number formats. NodeFinder repeats the same visit to find the axis
 * node that holds a given variable, for the level queries.
 */
using System.Linq;
using System.Text;
using System.Collections.Generic;

using STATISTICA;

using STABasicStatistics;

using AlreRen.STATISTICA.Solution.ReportingTable.ViewModel;

namespace AlreRen.STATISTICA.Solution.ReportingTable.Model
{
    /// <summary>
    /// Exposed to COM with late-bound dispatch and a fixed GUID, so clients can reach these members
    /// through the interface.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(true)]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDispatch)]
    [System.Runtime.InteropServices.Guid("3DFFE6DC-9CF0-4A23-8211-2A9B1BCD77A6")]
    /// <summary>
    /// Stuff percolated up to IReportingTableMetadata interface for clients: It's the MEAT of the spreadsheet.
    /// </summary>
    public class ReportingTableMetadata : IReportingTableMetadata  
    {
        /// <summary>
        /// cn and rn are dereferenced without null checks in the constructor, allcells and the row
        /// and column getters; only BottomUpVisit tolerates null nodes.
        /// </summary>
        readonly LayoutNodeBase m_cn;
        readonly LayoutNodeBase m_rn;
        readonly LayoutNodeBase m_ln;
        /// <summary>
        /// Filled once by the visit in the constructor and only read after that.
        /// </summary>
        readonly FTFilter m_ftf;
        readonly BresProxy m_resprox;
        /// <summary>
        /// Null when no chip passes the filter on both axes.
        /// </summary>
        readonly BresProxy.ChipProxy m_exemplar;

        public ReportingTableMetadata(BresProxy rp, LayoutNodeBase cnode, LayoutNodeBase rnode, LayoutNodeBase lnode)
        {
            this.m_cn = cnode;
            this.m_rn = rnode;
            this.m_ln = lnode;
            this.m_resprox = rp;
            // The filter must exist before the visit fills it and before its predicate is used in
            // the intersection below.
            this.m_ftf = new FTFilter();
            // visit all of the nodes, get the sequences computed
            this.BottomUpVisit(m_ftf);

            // pick any element to represent the tuple
            var common = rn.Chips.Where(m_ftf.filter).Intersect(cn.Chips.Where(m_ftf.filter));
            // An empty intersection leaves this null, which sends GetStatistic to the breakdown
            // fallback and stops SetValue from dividing for relative statistics.
            this.m_exemplar = common.FirstOrDefault();
        }

        public LayoutNodeBase cn { get { return m_cn; } }
        public LayoutNodeBase rn { get { return m_rn; } }
        public LayoutNodeBase ln { get { return m_ln; } }

        public FTFilter ftf { get { return m_ftf; } }

        /// <summary>
        /// Visits layer, then row, then column, skipping null nodes. Visitors that overwrite on
        /// each match, like NodeFinder, therefore keep the column match over row and layer matches.
        /// </summary>
        void BottomUpVisit(LayoutNodeBase.Visitor v) { if (ln != null) ln.BottomUpVisit(v); if (rn != null) rn.BottomUpVisit(v); if (cn != null) cn.BottomUpVisit(v); }

        public IEnumerable<ReportingTableMetadata> allcells
        {
            get
            {
                // Materialised so the nested SelectMany reuses the lists instead of walking the
                // leaves again.
                var cols = cn.LeafNodes.ToList();
                var rows = rn.LeafNodes.ToList();

                // Builds the cartesian product with the layer outermost and the column innermost.
                // For example, 2 layer leaves, 3 row leaves and 4 column leaves give 24 cells.
                // Enumeration is deferred, so each pass constructs fresh objects and reruns their
                // visits.
                var matches =
                    ln.LeafNodes.SelectMany(lln => rows, (lln, rln) => new { lln, rln })
                        .SelectMany(b => cols,
                                    (b, cln) => new ReportingTableMetadata(m_resprox, cln, b.rln, b.lln));

                return matches;
            }
        }

        /// <summary>
        /// Builds a pattern with one piece per categorical variable, in CatNumMap number order. The
        /// filter's wildcard always wins; otherwise the layer, row and column wildcards are tried
        /// as RelativeTo allows, and the grand-total code is used last.
        /// </summary>
        public string agpat(ViewModel.RelativeStatistics RelativeTo = ViewModel.RelativeStatistics.None)
        {
            // The capacity is only a hint, since a piece may be longer than one character.
            StringBuilder sb = new StringBuilder(m_resprox.CatNumMap.Count);

            // With PercentRowTotal, column-side variables skip cn and fall back to grand-total
            // codes, so the pattern addresses the row total. With PercentGrandTotal, only filter
            // wildcards and grand-total codes remain.
            bool colorthem = (RelativeTo != ViewModel.RelativeStatistics.PercentGrandTotal);
            bool colside = (RelativeTo == ViewModel.RelativeStatistics.None || RelativeTo == ViewModel.RelativeStatistics.PercentColumnTotal);
            bool rowside = (RelativeTo == ViewModel.RelativeStatistics.None || RelativeTo == ViewModel.RelativeStatistics.PercentRowTotal);

            foreach (var kv in m_resprox.CatNumMap.OrderBy(x=>x.Value).Select(x=>x.Key))
            {
                string p = ftf.WildChar(kv);
                if (p == null && colorthem) p = ln.WildCharFull(kv);
                if (p == null && rowside) p = rn.WildCharFull(kv);
                if (p == null && colside) p = cn.WildCharFull(kv);
                // grandTotalCodes is indexed by the variable's CatNumMap number.
                if (p == null) p = m_resprox.grandTotalCodes[m_resprox.CatNumMap[kv]].ToString();
                sb.Append(p);
            }
            return sb.ToString();
        }

        #region Statistic and Stat Value Getters, Setters

        /// <summary>
        /// For example, a row node starting at unit 5 with breadth 1 gives FirstRow 5 and LastRow
        /// 6.
        /// </summary>
        public int FirstRow { get { return rn.FirstHeaderBreadthUnit; } }
        public int LastRow { get { return this.FirstRow + rn.Breadth; } }
        public int FirstColumn { get { return cn.FirstHeaderBreadthUnit; } }
        public int LastColumn { get { return this.FirstColumn + cn.Breadth; } }

        /// <summary>
        /// Needs the visit to have found a statistic node; SetValue checks this before calling.
        /// </summary>
        public double GetStatistic(ViewModel.RelativeStatistics RelativeTo = ViewModel.RelativeStatistics.None)
        {
            VariableAxisTreeNode nd = (VariableAxisTreeNode)m_ftf.m_statnode.StatSpec;
            OutputParametersSettings pw = (OutputParametersSettings)nd.NodeDetails;

            return GetStatistic(nd.Variable, pw.SelectedStatistics.index, RelativeTo);
        }

        public double GetStatistic(object VarIdent, BasicStatisticsIdentifier StatID, ViewModel.RelativeStatistics RelativeTo = ViewModel.RelativeStatistics.None)
        {
            // Turns the statistic identifier into the index that the index-based overload expects.
            int IDX = OutputParametersSettings.LookupStatGetter(StatID).index;
            return GetStatistic(VarIdent, IDX, RelativeTo);
        }

        public double GetStatistic(object VarIdent, int StatIndex, ViewModel.RelativeStatistics RelativeTo)
        {
            InputVariableDescriptor var = m_resprox.m_model.m_vm.FindVar(VarIdent);
            double x;
            // The cases pseudo-variable has no continuous number, so -1 is passed in its place.
            int contNum = (VarIdent is CasesPseudoVariable)? -1 : m_resprox.m_ContNumMap[var];
            
            // if there's an exemplar chip, use it to get the value; otherwise fall back to the breakdown
            if (m_exemplar != null)
            {
                x = m_exemplar.StatValue(contNum, StatIndex, agpat(RelativeTo));
            }
            else
            {
                // Without an exemplar there is no pattern to match, so the value comes from the
                // breakdown with -1 as its first argument.
                x = m_resprox.m_Breakdown.get_StatValue(-1, contNum, StatIndex);
            }
            return x;
        }

        /// <summary>
        /// Sets the Value property in the given range (usually singular)
        /// </summary>
        public void SetValue(Spreadsheet oss, bool bApplyNumberFormat = false)
        {
            // Dummy cells and cells without a statistic node are left unwritten.
            if (m_ftf.m_dummyfound || m_ftf.m_statnode == null) return;

            var statn = (VariableAxisTreeNode)m_ftf.m_statnode.StatSpec;
            OutputParametersSettings pw = (OutputParametersSettings)statn.NodeDetails;

            // just get the absolute stat; we'll assess whether we need to divide it out later
            double v = GetStatistic();

            // relative statistics: divide by the statistic of the total it is relative to
            if (pw.RelativeTo != RelativeStatistics.None && !double.IsNaN(v) && v != 0 && m_exemplar != null) v = v / GetStatistic(pw.RelativeTo);

            // decide what to show
            if (double.IsNaN(v)) return;

            // Only the top-left cell of the block is written. For a relative statistic, v may be,
            // for example, 30 / 120 = 0.25; only NaN is skipped.
            oss.set_Value(this.FirstRow, this.FirstColumn, v);

            // go for the CF
            string cf = pw.ConditionalFormat(v);
            // A single-cell range, so formats touch only the written cell.
            Range cell = oss.get_CellsRange(this.FirstRow, this.FirstColumn, this.FirstRow, this.FirstColumn);
            if (cf != null)
            {
                // Resolves the format by the name that ConditionalFormat returned.
                global::STATISTICA.Format f = m_resprox.m_model.GetFormat(cf);

                cell.Apply(f);
            }

            if (bApplyNumberFormat)
            {
                // apply relative number format
                if (pw.RelativeTo != RelativeStatistics.None)
                {
                    // Relative values are fractions, so 0.25 shows as 25.0%.
                    cell.NumberFormat = "0.0%";
                }
                else
                {
                    cell.NumberFormat = "0.00";
                }
            }

            // Releases the COM range; it is not used after this.
            ComHelper.Release(cell);
        }

        #endregion

        #region Variable, Level Stuff

        /// <summary>
        /// A variable found on a level node takes that level's class; one on a total node is
        /// classed by its wildcard code.
        /// </summary>
        public LevelClassCode LevelClass(object VarIdent)
        {
            NodeFinder nf = new NodeFinder(VarIdent, this);
            // A variable that does not appear on any axis has one value across the whole table and
            // is reported as unused.
            if (nf.m_n == null) return LevelClassCode.UnusedVariable;

            var tot = (nf.m_n as TotalLayoutNode);
            if (tot != null)
            {
                string w = tot.WildChar(nf.m_v);
                // Total wildcard codes 4 and 6 are classed as totals without missing data, 5 and 7
                // as totals with missing data; any other code is treated as an internal error.
                if (w == "6" || w == "4") return LevelClassCode.TotalWithoutMissing;
                if (w == "7" || w == "5") return LevelClassCode.TotalWithMissing;
                throw new System.FormatException("internal error: bad total wildcard code");
            }
            if (nf.m_n is LevelLayoutNode)
                return ((LevelLayoutNode)nf.m_n).m_ldesc.LevelClass;
            // Only level and total nodes are expected from NodeFinder.
            throw new System.FormatException("internal error: found unexpected layout node");
        }

        public double LevelValue(object VarIdent)
        {
            NodeFinder nf = new NodeFinder(VarIdent, this);
            // The node must be a level node; a total node fails this cast.
            LevelLayoutNode ln = (LevelLayoutNode)nf.m_n;
            // Levels without a numeric value give NaN.
            if (ln.m_ldesc.m_value.HasValue) return ln.m_ldesc.m_value.Value;
            return double.NaN;
        }

        public string LevelString(object VarIdent)
        {
            NodeFinder nf = new NodeFinder(VarIdent, this);
            // Like LevelValue, this expects the variable on a level node.
            LevelLayoutNode ln = (LevelLayoutNode)nf.m_n;
            return ln.m_ldesc.m_label;
        }

        /// <summary>
        /// Null when the statistic spec is not a VariableAxisTreeNode.
        /// </summary>
        public VariableAxisTreeNode SigmaNode { get { return m_ftf.m_statnode.StatSpec as VariableAxisTreeNode; } }
        public bool IsDummy { get { return m_ftf.m_dummyfound; } }

        /// <summary>
        /// The constructor runs the visit at once, so m_n is ready as soon as the finder is built.
        /// </summary>
        class NodeFinder : LayoutNodeBase.Visitor
        {
            public VariableDescriptor m_v;

            public NodeFinder(object VarIdent, ReportingTableMetadata cell)
            {
                m_v = cell.m_resprox.m_model.m_vm.FindVar(VarIdent);
                cell.BottomUpVisit(this);
            }

            /// <summary>
            /// Stays null when no visited node carries the variable.
            /// </summary>
            public InteriorLayoutNode m_n;

            public override void visit(LevelLayoutNode n)
            {
                // The as-cast skips level nodes whose tree node is not a variable axis, whereas
                // total nodes below are cast directly.
                var an = (n.TreeNode) as VariableAxisTreeNode;
                if (an != null && an.Variable == this.m_v)
                    this.m_n = n;
            }

            public override void visit(TotalLayoutNode n)
            {
                if (((VariableAxisTreeNode)n.TreeNode).Variable == m_v)
                    this.m_n = n;
            }
        }

        #endregion
    }
}
