/*
 * Wraps a Distribution Breakdown result and builds the tree of header layout nodes for one table
 * axis from it. BresProxy holds the breakdown and the maps from variable descriptors to its column
 * indices. ChipProxy reads one result row through those maps, and LevelComparer orders and filters
 * category values by the axis settings. VariableLayoutNode groups its chips by category value into
 * level children and adds dummy and total children. Positions are assigned by setting
 * FirstHeaderDepthUnit and FirstHeaderBreadthUnit on a node, which pushes them down to its
 * children. HeaderRectangle and LabelRectangle read those units, and the geometry classes turn
 * rectangles into spreadsheet ranges.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using STATISTICA = global::STATISTICA;


using SS = global::STATISTICA.Spreadsheet;
using STABasicStatistics;

using AlreRen.STATISTICA.NET.Include.Support;

using AlreRen.STATISTICA.Solution.ReportingTable.ViewModel;


namespace AlreRen.STATISTICA.Solution.ReportingTable.Model {
    /// <summary>
    /// This class is a model for use in the spreadsheet and wraps the results as returned by Distribution Breakdown. It provides the other objects that model and render the grid
    /// with the data they need.
    /// </summary>
    public class BresProxy {
        public readonly ReportingTableMainModel m_model;
        public readonly BasUniqueCombinationBreakdown m_Breakdown;
        /// <summary>
        /// m_CatNumMap gives the variable index used in m_Breakdown[chip, varno] for category
        /// values; m_ContNumMap gives the index passed to get_StatValue for statistics.
        /// </summary>
        public readonly IDictionary<VariableDescriptor, int> m_CatNumMap, m_ContNumMap;
        private readonly int[] m_grandTotalCodes;
        
        public BresProxy(ReportingTableMainModel model, BasUniqueCombinationBreakdown brk,
            IDictionary<VariableDescriptor, int> cmap, IDictionary<VariableDescriptor, int> amap, int[] grandtotalcodes) {
            m_model = model;
            m_Breakdown = brk;
            m_CatNumMap = cmap;
            m_ContNumMap = amap;
            m_grandTotalCodes = grandtotalcodes;
        }

        public IDictionary<VariableDescriptor, int> CatNumMap { get { return m_CatNumMap; } }
        public int[] grandTotalCodes { get { return m_grandTotalCodes; } }

        /// <summary>
        /// Serves as both the ordering and the equality comparer, so the same rules drive GroupBy
        /// and OrderBy. Equality is defined as Compare returning zero.
        /// </summary>
        public class LevelComparer : IComparer<double>, IEqualityComparer<double> {
            private BresProxy m_proxy;
            private VariableDescriptor m_vdesc;
            private AxisParametersSettings m_aps;
            public LevelComparer(BresProxy pr, VariableDescriptor v, AxisParametersSettings aps) { m_proxy = pr; m_vdesc = v; m_aps = aps; }
            public int Compare(double x, double y) {
                // Missing values always sort after real values, whatever the direction; two
                // missing values are ordered by their NaN payloads. For example, Compare(NaN, 3)
                // returns 1 under both Ascending and Descending.
                if (Double.IsNaN(x) && Double.IsNaN(y)) return Funcs.GetNanPayload(x).CompareTo(Funcs.GetNanPayload(y));
                if (Double.IsNaN(x)) return 1;
                if (Double.IsNaN(y)) return -1;
                // Equal values return before the switch, so an unknown sort code throws only when
                // two distinct, non-missing values are compared.
                if (x == y) return 0;
                int direction;
                bool usevalues;
                switch (m_aps.SortOrder) {
                    case SortOrderCode.Ascending: direction = 1; usevalues = true; break;
                    // AscendingNumeric keeps direction 1 but sorts by raw value instead of label;
                    // only the descending codes flip the direction.
                    case SortOrderCode.AscendingNumeric: direction = 1; usevalues = false; break;
                    case SortOrderCode.Descending: direction=-1; usevalues=true; break;
                    case SortOrderCode.DescendingNumeric: direction = -1; usevalues = false; break;
                    case SortOrderCode.UserOrder: direction = 1; usevalues = true; break;
                    default: throw new FormatException("unimplemented sort order code");
                }

                // With UserOrder, codes found in the descriptor's code list come first, in list
                // order, and codes not in the list follow them. When neither code is listed, the
                // label comparison below decides, ascending.
                if (m_aps.SortOrder == SortOrderCode.UserOrder) {
                    InputVariableDescriptor ivd = (InputVariableDescriptor)m_vdesc;
                    int xi = ivd.GetCodeIndex(x);
                    int yi = ivd.GetCodeIndex(y);
                    if (xi >= 0 && yi < 0) return -1;
                    if (xi < 0 && yi >= 0) return +1;
                    if (xi >= 0 && yi >= 0) return xi.CompareTo(yi);
                }

                // Labels are compared as strings with the culture-aware string.CompareTo. A value
                // with no label sorts before a labelled one in both directions; only when both
                // labels are null does the raw numeric comparison decide.
                if (usevalues) {
                    string xs = m_vdesc.Label(x);
                    string ys = m_vdesc.Label(y);
                    if (xs != null && ys != null) return direction * xs.CompareTo(ys);
                    if (ys != null) return -1;
                    if (xs != null) return 1;
                }
                return direction * x.CompareTo(y);
            }
            public bool Equals(double x, double y) { return Compare(x, y) == 0; }

            /// <summary>
            /// Every NaN hashes as 0.0, so NaNs with different payloads share a bucket and are then
            /// told apart by Equals through the payload comparison.
            /// </summary>
            public int GetHashCode(double x) { if (Double.IsNaN(x)) { x=0.0; } return x.GetHashCode(); }

            /// <summary>
            /// Drops chips whose value for this variable is missing when missing data is not
            /// displayed. Missing values with payload 2 are dropped even when missing data is
            /// shown.
            /// </summary>
            public bool filter(ChipProxy c) {
                if (Double.IsNaN(c.CatValue(m_vdesc)) ) {
                    if (!m_aps.DisplayMissingData) return false;
                    if (Funcs.GetNanPayload(c.CatValue(m_vdesc)) == 2) return false; // these codes have a different meaning in general tables!!
                }
                return true;
            }
            /// <summary>
            /// Unlike the chip overload, this one does not look at the NaN payload.
            /// </summary>
            public bool filter(double x) {
                if (!m_aps.DisplayMissingData && Double.IsNaN(x)) return false;
                return true;
            }
        }

        /// <summary>
        /// Addresses one result row of the breakdown by its index. Lookups by descriptor go through
        /// the parent's maps, so a descriptor missing from a map raises KeyNotFoundException.
        /// </summary>
        public class ChipProxy {
            private BresProxy m_Bres;
            private int m_chipnum;

            internal BresProxy ResultsProxy { get { return m_Bres; } }

            public ChipProxy(BresProxy p, int chip) {
                m_Bres = p; m_chipnum = chip;
            }

            public double CatValue(VariableDescriptor d){
                return CatValue(m_Bres.m_CatNumMap[d]);
            }

            public double CatValue(int varno){
                return m_Bres.m_Breakdown[m_chipnum, varno];
            }

            public double StatValue(VariableDescriptor d, int getterID, string agpat) {
                return StatValue(m_Bres.m_ContNumMap[d], getterID, agpat);
            }

            public double StatValue(int varindex, int getterID, string agpat) {
                // Type.Missing fills the optional argument of the COM call, and the returned
                // object is unboxed to double.
                return (double)m_Bres.m_Breakdown.get_StatValue(m_chipnum, varindex, getterID, Type.Missing, agpat);
            }

        }

        public LevelComparer GetComparer(VariableAxisTreeNode tn) {
            return new LevelComparer(this, tn.Variable, tn.NodeDetails.AxisDetails);
        }
        
        /// <summary>
        /// Lazy: each enumeration creates fresh ChipProxy objects, one for each index from 0 to
        /// ResultsCount - 1.
        /// </summary>
        public IEnumerable<ChipProxy> Chips { get { return Enumerable.Range(0, m_Breakdown.ResultsCount).Select(c => new ChipProxy(this, c)); } }
    }


    /// <summary>
    /// One node in the header layout tree of an axis. Depth units count header levels from the
    /// outside in, and breadth units count cells along the axis.
    /// </summary>
    public abstract class LayoutNodeBase {
        public readonly LayoutNodeBase m_parent;
        protected readonly IEnumerable<BresProxy.ChipProxy> m_chips;
        protected readonly ITreeViewNode m_treenode;
        private Dictionary<VariableDescriptor, HashSet<VariableAxisTreeNode>> m_bindings;
        public LayoutNodeBase(ITreeViewNode tn, IEnumerable<BresProxy.ChipProxy> chips, LayoutNodeBase parent) {
            m_parent = parent;
            m_treenode = tn;
            // The chips are copied into a list so the filter and grouping upstream run only once.
            // If either the chips or the tree node is null, the node gets no chips.
            if (chips != null && m_treenode != null) m_chips = chips.ToList();
            else m_chips = new List<BresProxy.ChipProxy>();
        }
        public abstract IEnumerable<LayoutNodeBase> LeafNodes { get; }

        public ITreeViewNode TreeNode { get { return m_treenode; } }
        public IEnumerable<BresProxy.ChipProxy> Chips { get { return m_chips; } }

        public abstract void PreOrderVisit(Visitor v);
        public abstract void PostOrderVisit(Visitor v);
        public abstract void BottomUpVisit(Visitor v);
        /// <summary>
        /// Double dispatch: each node class calls the overload for its own type, and the defaults
        /// do nothing, so a visitor overrides only the node kinds it cares about.
        /// </summary>
        public abstract class Visitor {
            public virtual void visit(VariableLayoutNode n){}
            public virtual void visit(LevelLayoutNode n) { }
            public virtual void visit(DummyLayoutNode n) { }
            public virtual void visit(TotalLayoutNode n) { }
            public virtual void visit(StatisticLayoutNode n) { }
            public virtual void visit(FTGroupLayoutNode n) { }
        }

        /// <summary>
        /// r1 and r2 are inclusive depth units and c1 and c2 are inclusive breadth units. For
        /// example, a node of breadth 3 that starts at breadth 2 on depth 1 gives (1,2,1,4), which
        /// is composite.
        /// </summary>
        public struct Rectangle { public int r1; public int c1; public int r2; public int c2;
            public Rectangle(int rr1, int cc1, int rr2, int cc2) { r1=rr1; c1=cc1; r2=rr2; c2=cc2; }
            public bool IsComposite { get { return r2 > r1 || c2 > c1; } }
        }

        /// <summary>
        /// The base version asks the parent chain and yields null at the root.
        /// </summary>
        public virtual string WildChar(VariableDescriptor d) { return m_parent == null ? null : m_parent.WildChar(d); }

        /// <summary>
        /// Ancestors are asked first. Otherwise an answer is given only for variables on this
        /// node's own axis, by ORing the AggregateCodes of every bound axis node and returning the
        /// result as a decimal string, for example codes 1 and 4 give "5". With no binding the
        /// fixed "7" is returned. TreeNode must be an AxisTreeNode or the cast throws, and the
        /// binding map is read once and then cached.
        /// </summary>
        public string WildCharFull(VariableDescriptor d){
            string outside = WildChar(d);
            if (outside != null) return outside;
            AxisTreeNode at = (AxisTreeNode)TreeNode;
            if (d.m_Axis != at.AxisType) return null;
            if (m_bindings == null) {
                m_bindings = at.BindingMap;
            }

            if (m_bindings.ContainsKey(d)) {
                return m_bindings[d].SelectMany(v=>v.AggregateCodes).Aggregate((xx,yy)=>xx|yy).ToString();
            }
            return "7";
        }

        public virtual int FirstHeaderDepthUnit { get; set; }
        public virtual int LastHeaderDepthUnit { get; set; }
        public virtual int FirstHeaderBreadthUnit { get; set; }
        /// <summary>
        /// The breadth extent comes from Breadth, so a node of breadth 0 yields c2 = c1 - 1.
        /// </summary>
        public virtual Rectangle HeaderRectangle { get { return new Rectangle(FirstHeaderDepthUnit, FirstHeaderBreadthUnit, LastHeaderDepthUnit, FirstHeaderBreadthUnit + Breadth - 1); } }
        public virtual Rectangle LabelRectangle { get { throw new NotSupportedException(); } }
        private static Rectangle Transpose(Rectangle r){ return new Rectangle(r.c1,r.r1,r.c2,r.r2); }
        

        /// <summary>
        /// Maps a layout rectangle to spreadsheet ranges: ColSpace lays the axis along the
        /// variables, and RowSpace lays it along the cases.
        /// </summary>
        public interface IGeometry { global::STATISTICA.Range HeaderRange(global::STATISTICA.Spreadsheet ss, Rectangle r); global::STATISTICA.Range DataRange(global::STATISTICA.Spreadsheet ss, Rectangle r); }
        
        public class ColSpace : IGeometry {
            private int nVarHeaderRows;
            private int nCaseHeaderCols;
            private int nVariables;
            private int nCases;
            public ColSpace(int VarHeaderRows, int CaseHeaderCols, int Variables, int Cases) {
                nVarHeaderRows = VarHeaderRows;
                nCaseHeaderCols = CaseHeaderCols;
                nVariables = Variables;
                nCases = Cases;        
            }

            /// <summary>
            /// Reverses depth order: with 3 header rows, depth 1 maps to header row 3 and depth 3
            /// maps to header row 1.
            /// </summary>
            private int adjust(int Row) { return nVarHeaderRows + 1 - Row; }

            public virtual global::STATISTICA.Range HeaderRange(global::STATISTICA.Spreadsheet ss, Rectangle r) {
                return ss.get_VariableHeaderEx(r.c1, r.c2, adjust(r.r1), adjust(r.r2));
            }
            public virtual global::STATISTICA.Range DataRange(global::STATISTICA.Spreadsheet ss, Rectangle r) {
                // Covers every case row, 1 to nCases, for the rectangle's breadth columns.
                return ss.get_CellsRange(1, r.c1, nCases, r.c2);
            }
        }

        public class RowSpace : IGeometry {
            private int nVarHeaderRows;
            private int nCaseHeaderCols;
            private int nVariables;
            private int nCases;
            public RowSpace(int VarHeaderRows, int CaseHeaderCols, int Variables, int Cases) {
                nVarHeaderRows = VarHeaderRows;
                nCaseHeaderCols = CaseHeaderCols;
                nVariables = Variables;
                nCases = Cases;
            }

            /// <summary>
            /// Same reversal as ColSpace, counted against the case header columns.
            /// </summary>
            private int adjust(int Row) { return nCaseHeaderCols + 1 - Row; }

            public virtual global::STATISTICA.Range HeaderRange(global::STATISTICA.Spreadsheet ss, Rectangle r) {
                return ss.get_CaseHeaderEx(r.c1, r.c2, adjust(r.r1), adjust(r.r2));
            }
            public virtual global::STATISTICA.Range DataRange(global::STATISTICA.Spreadsheet ss, Rectangle r) {
                // Here the rectangle's breadth coordinates become case rows, and every variable
                // column is covered.
                return ss.get_CellsRange(r.c1, 1, r.c2, nVariables);
            }
        }


        public abstract int Breadth { get; }
        public abstract int MinDepth { get; }
    }

    public abstract class InteriorLayoutNode : LayoutNodeBase {
        /// <summary>
        /// Starts empty; subclasses replace it once their children are built.
        /// </summary>
        protected IEnumerable<LayoutNodeBase> m_childnodes;
        
        public InteriorLayoutNode(ITreeViewNode tn, IEnumerable<BresProxy.ChipProxy> chips, LayoutNodeBase parent)
            : base(tn, chips, parent) {
                m_childnodes = new List<LayoutNodeBase>();
        }

        public override int Breadth { get { return m_childnodes.Sum(n => n.Breadth); } }
        /// <summary>
        /// The same last depth is pushed to every descendant, so all headers in a subtree end on
        /// one level.
        /// </summary>
        public override int LastHeaderDepthUnit { get { return base.LastHeaderDepthUnit; } set { base.LastHeaderDepthUnit = value; foreach (LayoutNodeBase c in m_childnodes) c.LastHeaderDepthUnit = value; } }
        /// <summary>
        /// Lays the children side by side. For example, a start of 5 with child breadths 2, 1 and 3
        /// gives starts 5, 7 and 8.
        /// </summary>
        public override int FirstHeaderBreadthUnit { get { return base.FirstHeaderBreadthUnit; } set { base.FirstHeaderBreadthUnit = value; foreach (LayoutNodeBase c in m_childnodes) { c.FirstHeaderBreadthUnit = value; value += c.Breadth; } } }
        /// <summary>
        /// A node with no children counts as its own single leaf.
        /// </summary>
        public override IEnumerable<LayoutNodeBase> LeafNodes { get {return m_childnodes.Any()? m_childnodes.SelectMany(n=>n.LeafNodes) : Enumerable.Repeat<LayoutNodeBase>(this,1);}}
    }

    public class VariableLayoutNode : InteriorLayoutNode {
        /// <summary>
        /// Runs before the base constructor, so m_chips already holds the filtered set. For a
        /// MultivalueGroup variable, chips are kept when their value is present or its NaN payload
        /// is 1; other variables keep all chips.
        /// </summary>
        private static IEnumerable<BresProxy.ChipProxy> ChipFilter(ITreeViewNode tn, IEnumerable<BresProxy.ChipProxy> chips) {
            VariableAxisTreeNode vatn = tn as VariableAxisTreeNode;
            if (vatn!=null && vatn.Variable is MultivalueGroup) {
                // Here we have to filter out using a different criterion
                return chips.Where(c => !Double.IsNaN(c.CatValue(vatn.Variable)) || Funcs.GetNanPayload(c.CatValue(vatn.Variable)) == 1);
            }
            return chips;
        }
        
        /// <summary>
        /// Children are built in this order: dummy, level nodes, then totals. A dummy handed in
        /// from outside is reused and passed to every level node, so none is created here.
        /// </summary>
        public VariableLayoutNode(VariableAxisTreeNode vtn, BresProxy rp, IEnumerable<BresProxy.ChipProxy> chips, LayoutNodeBase parent, LayoutNodeBase dummy, AxisTree sigma):
        base(vtn, ChipFilter(vtn,chips), parent) {
            m_dummy = dummy;
            List<LayoutNodeBase> childnodes = new List<LayoutNodeBase>();
            // A hard cast: NodeDetails must be AxisParametersSettings or construction throws.
            m_aps = (AxisParametersSettings)vtn.NodeDetails;
            if (m_chips.Any() && m_dummy==null && m_aps.HeaderPlacement == HeaderPlacementCode.Stacked) {
                m_dummy = new DummyLayoutNode(vtn, null, this);
                childnodes.Insert(0, m_dummy);
            }
            BresProxy.LevelComparer comp = rp.GetComparer(vtn);
            // Levels exist only for values that occur in the filtered chips. Each group's key is
            // its category value, and the groups are sorted with the same comparer that grouped
            // them.
            IOrderedEnumerable<IGrouping<double, BresProxy.ChipProxy>> dim = m_chips.Where(comp.filter).GroupBy(c => c.CatValue(vtn.Variable), comp).OrderBy(g => g.Key, comp);

            childnodes.AddRange(dim.Select(g => new LevelLayoutNode(new LevelDescriptor(vtn, g), vtn, rp, g, this, m_dummy, sigma)));
            // Totals get all of m_chips, including chips that comp.filter removed from the levels.
            if (m_chips.Any()) {
                List<LayoutNodeBase> tots = new List<LayoutNodeBase>();
                if (m_aps.ComputeTotalWithoutMissingData) tots.Add(new TotalLayoutNode(4, vtn, m_chips, this, sigma));
                if (m_aps.ComputeTotalWithMissingData) tots.Add(new TotalLayoutNode(5, vtn, m_chips, this, sigma));
                // Totals are appended when placement is After and prepended when it is Before.
                // Reversing before InsertRange keeps the pair as 5 then 4 at the front.
                if (m_aps.TotalPlacement == TotalPlacementCode.After) childnodes.AddRange(tots);
                else if (m_aps.TotalPlacement == TotalPlacementCode.Before) childnodes.InsertRange(0, tots.Reverse<LayoutNodeBase>());
            }
            m_childnodes = childnodes;
        }
        
        /// <summary>
        /// Spanned puts the label on the node's first depth row across its level children only, or
        /// across the whole node if there are none. Stacked gives a single cell over the dummy's
        /// column. Any other placement returns a rectangle with r2 one less than r1, which covers
        /// no rows.
        /// </summary>
        public override Rectangle LabelRectangle {
            get {
                Rectangle ihr = HeaderRectangle;
                if (m_aps.HeaderPlacement == HeaderPlacementCode.Spanned) {
                    ihr.r2 = ihr.r1;
                    var v = m_childnodes.Where(n=>n is LevelLayoutNode);
                    if (v.Any()) {                        
                        ihr.c1 = v.Min(n => n.HeaderRectangle.c1);
                        ihr.c2 = v.Max(n => n.HeaderRectangle.c2);
                    }
                }
                else if (m_aps.HeaderPlacement == HeaderPlacementCode.Stacked) {
                    int b = m_dummy != null ? m_dummy.FirstHeaderBreadthUnit : FirstHeaderBreadthUnit;
                    ihr = new Rectangle(FirstHeaderDepthUnit,b,FirstHeaderDepthUnit,b);
                }
                else { ihr.r2 = ihr.r1-1; }
                return ihr;
            }
        }

        /// <summary>
        /// A spanned header takes one depth level for the variable's own label.
        /// </summary>
        private int OwnDepth { get { return m_aps.HeaderPlacement == HeaderPlacementCode.Spanned ? 1 : 0; } }
               
        /// <summary>
        /// For example, spanned with level depth 2 and total depth 1 gives max(1, 2 + 1) = 3. With
        /// no levels and total depth 2, it gives 2 + 1 = 3. The dummy is not counted.
        /// </summary>
        public override int MinDepth {
            get {
                var totals = from c in m_childnodes where c is TotalLayoutNode select c;
                int totaldepth = totals.Any() ? totals.Max(n=>n.MinDepth) : 0;
                var levels = from c in m_childnodes where c is LevelLayoutNode select c;
                int leveldepth = levels.Any() ? levels.Max(n=>n.MinDepth) : 0;
                if (leveldepth==0 && totaldepth>0) totaldepth+= OwnDepth;
                return Math.Max(totaldepth, leveldepth + OwnDepth);
            }
        }

        /// <summary>
        /// Level children start below the label row. Dummy and total children start on this node's
        /// own row when levels exist, so they span past the label, and start below it when there
        /// are none. This matches the depth worked out in MinDepth.
        /// </summary>
        public override int FirstHeaderDepthUnit { get { return base.FirstHeaderDepthUnit; } set {
            base.FirstHeaderDepthUnit = value;
            bool levelsexist = m_childnodes.Where(n=>n is LevelLayoutNode).Any();
            foreach (LayoutNodeBase x in m_childnodes) if (x is LevelLayoutNode) 
                x.FirstHeaderDepthUnit = value + OwnDepth;
            else
                x.FirstHeaderDepthUnit = value + (levelsexist ? 0 : OwnDepth);
        } }
        

        /// <summary>
        /// Visits this node, then each child subtree in child order.
        /// </summary>
        public override void PreOrderVisit(Visitor v) {
            v.visit(this);
            foreach (LayoutNodeBase c in m_childnodes) c.PreOrderVisit(v);
        }
        public override void PostOrderVisit(Visitor v) {
            foreach (LayoutNodeBase c in m_childnodes) c.PostOrderVisit(v);
            v.visit(this);
        }
        /// <summary>
        /// Walks up, not down: this node is visited, then each ancestor, ending at the root.
        /// </summary>
        public override void BottomUpVisit(Visitor v) {
            v.visit(this);
            if (m_parent != null) m_parent.BottomUpVisit(v);
        }

        internal readonly AxisParametersSettings m_aps;
        private LayoutNodeBase m_dummy;
    }
}
