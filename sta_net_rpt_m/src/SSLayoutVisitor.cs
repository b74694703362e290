/*
 * Visitors over layout nodes that write into a Spreadsheet. The base class keeps the spreadsheet
 * and an optional geometry, and turns layout rectangles into header or data ranges, returning null
 * for empty rectangles. LayerHeaderLayoutVisitor gathers multi-line header text from level and
 * total nodes and copies it to the spreadsheet header and name.
 */
using System;
using AlreRen.STATISTICA.Solution.ReportingTable.ViewModel;
using R = AlreRen.STATISTICA.Solution.ReportingTable.Model.LayoutNodeBase.Rectangle;
using STATISTICA;
using static AlreRen.STATISTICA.Solution.ReportingTable.Model.LayoutNodeBase;

namespace AlreRen.STATISTICA.Solution.ReportingTable.Model {
    public abstract class SSLayoutVisitor : LayoutNodeBase.Visitor
    {
        protected readonly Spreadsheet m_ss;
        protected IGeometry m_geometry;
        
        /// <summary>
        /// Area and DataArea need a geometry. LayerHeaderLayoutVisitor passes none and uses neither
        /// of them.
        /// </summary>
        protected SSLayoutVisitor(Spreadsheet ss, IGeometry g = null)
        {
            m_ss = ss;
            m_geometry = g;
        }

        protected Range Area(Rectangle r)
        {
            // A rectangle whose end column or end row comes before its start is empty and gives
            // null, for example c1=3 and c2=2.
            return r.c2 < r.c1 || r.r2 < r.r1 ? null : m_geometry.HeaderRange(m_ss, r);
        }

        protected Range DataArea(Rectangle r)
        {
            // Only the columns are checked here; row order is left to the geometry.
            return r.c2 < r.c1 ? null : m_geometry.DataRange(m_ss, r);
        }

        protected int variablenumber(Rectangle r)
        {
            // Gives the start column only for a non-composite rectangle in ColSpace geometry, and
            // -1 otherwise.
            return (m_geometry is ColSpace && !r.IsComposite) ? r.c1 : -1;
        }
    }

    public class LayerHeaderLayoutVisitor : SSLayoutVisitor
    {
        public LayerHeaderLayoutVisitor(Spreadsheet ss) : base(ss) { }

        private String m_value = "";

        public override void visit(LevelLayoutNode n)
        {
            if (n.TreeNode is VariableAxisTreeNode)
            {
                var prefix = n.TreeNode.Name;
                var suffix = n.Label;
                // Each variable level is prepended as "name = label", so the last visited level
                // ends up on the first line.
                m_value = prefix + " = " + suffix + "\n" + m_value;
            }
            else if (m_value.Length > 0)
            {
                m_ss.Header.Value = m_value;
                m_ss.Name = m_value.Replace("\n", ", ");
            }
        }

        public override void visit(TotalLayoutNode n)
        {
            var basename = n.TreeNode.Name;
            var total = " (" + n.TotalLabel + ")";
            // Totals are appended at the end rather than prepended, with the total label in
            // parentheses.
            m_value = m_value + Resource.ID_HEADERSTRING_TOTALOVER + basename + total + "\n";
        }
    }
}
