/*
 * Applies border-only cell formats to the spreadsheet regions of the layout nodes. Each visit
 * reads a format string from the node's axis or output settings and passes it to Box. Box builds
 * two Format objects from that string through BorderFmt, one for the header rectangle and one for
 * the data area. In a column or row space, HdrFmt and DataFmt then clear one edge of each before
 * it is applied. Every Format and Range created here is released with ReleaseComObject as soon as
 * it has been applied.
 */
using System;
using STATISTICA;
using AlreRen.STATISTICA.Solution.ReportingTable.ViewModel;

namespace AlreRen.STATISTICA.Solution.ReportingTable.Model
{
    public class BordersLayoutVisitor : SSLayoutVisitor
    {
        /// <summary>
        /// Source of the Format objects; each border format starts from GetFormat(null) and is then
        /// filled from a serialized string.
        /// </summary>
        ReportingTableMainModel m_model;

        public BordersLayoutVisitor(Spreadsheet ss, LayoutNodeBase.IGeometry g, ReportingTableMainModel model) :
            base( ss, g)
        {
            m_model = model;
        }

        /// <summary>
        /// Returns null for a null string or for a format with no border part. Otherwise it returns
        /// a new Format that the caller owns and must release.
        /// </summary>
        private Format BorderFmt(string fstring)
        {
            if (fstring == null) return null;
            Format f = m_model.GetFormat(null);
            // Assigning Serialize loads every setting from the string, so IsBorderIncluded can
            // only be tested after this line.
            f.Serialize = fstring;
            if (!f.IsBorderIncluded)
            {
                // The Format is not handed back on this path, so it is released here to avoid
                // leaking the COM reference.
                System.Runtime.InteropServices.Marshal.ReleaseComObject(f);
                return null;
            }
            // switch off everything except border
            f.IsBlendIncluded = false;
            f.IsCellTextIncluded = false;
            f.IsEffect3DIncluded = false;
            f.IsFontIncluded = false;
            f.IsHorizontalAlignmentIncluded = false;
            f.IsMergeCellsIncluded = false;
            f.IsNumberFormatIncluded = false;
            f.IsOrientationIncluded = false;
            f.IsVerticalAlignmentIncluded = false;
            f.IsWrapTextIncluded = false;
            return f;
        }
        /// <summary>
        /// Header-side variant of BorderFmt. In a ColSpace it clears the right border, and in a
        /// RowSpace it clears the bottom border. Other geometries and null formats pass through
        /// unchanged.
        /// </summary>
        private Format HdrFmt(string fstring)
        {
            Format f = BorderFmt(fstring);
            if (f != null)
            {
                // special cases for boxes in row and col spaces are removed.
                if (m_geometry is LayoutNodeBase.ColSpace)
                {
                    f.get_Border(BorderPart.BorderRight).LinePattern = LinePattern.None;
                }
                else if (m_geometry is LayoutNodeBase.RowSpace)
                {
                    f.get_Border(BorderPart.BorderBottom).LinePattern = LinePattern.None;
                }
            }
            return f;
        }
        /// <summary>
        /// Data-side counterpart of HdrFmt. It clears the left border in a ColSpace and the top
        /// border in a RowSpace.
        /// </summary>
        private Format DataFmt(string fstring)
        {
            Format f = BorderFmt(fstring);
            if (f != null)
            {
                // special cases for boxes in row and col spaces are removed.
                if (m_geometry is LayoutNodeBase.ColSpace)
                {
                    f.get_Border(BorderPart.BorderLeft).LinePattern = LinePattern.None;
                }
                else if (m_geometry is LayoutNodeBase.RowSpace)
                {
                    f.get_Border(BorderPart.BorderTop).LinePattern = LinePattern.None;
                }
            }
            return f;
        }

        /// <summary>
        /// Two separate Format objects are built from the same string because each side clears a
        /// different edge. A null or borderless string leaves both regions untouched.
        /// </summary>
        private void Box(LayoutNodeBase n, string HeaderFormat)
        {
            Format f = HdrFmt(HeaderFormat);
            if (f != null)
            {
                Range r = Area(n.HeaderRectangle);
                r.Apply(f);
                System.Runtime.InteropServices.Marshal.ReleaseComObject(r);
                System.Runtime.InteropServices.Marshal.ReleaseComObject(f);
            }
            f = DataFmt(HeaderFormat);
            if (f != null)
            {
                // The data area is located from the header rectangle, not from a separate data
                // rectangle.
                Range r = DataArea(n.HeaderRectangle);
                r.Apply(f);
                System.Runtime.InteropServices.Marshal.ReleaseComObject(r);
                System.Runtime.InteropServices.Marshal.ReleaseComObject(f);
            }
        }

        /// <summary>
        /// Tree nodes that are not VariableAxisTreeNode get no border. Level nodes use
        /// LevelHeaderFormat instead of HeaderFormat.
        /// </summary>
        public override void visit(LevelLayoutNode n)
        {
            if (!(n.TreeNode is VariableAxisTreeNode)) return;
            AxisParametersSettings settings = ((VariableAxisTreeNode)n.TreeNode).NodeDetails.AxisDetails;
            Box(n, settings.LevelHeaderFormat);
        }
        public override void visit(VariableLayoutNode n)
        {
            // This is a direct cast, so a tree node of any other type throws InvalidCastException.
            AxisParametersSettings settings = ((VariableAxisTreeNode)n.TreeNode).NodeDetails.AxisDetails;
            Box(n, settings.HeaderFormat);
        }
        public override void visit(FTGroupLayoutNode n)
        {
            AxisParametersSettings settings = ((VariableAxisTreeNode)n.TreeNode).NodeDetails.AxisDetails;
            Box(n, settings.HeaderFormat);
        }
        public override void visit(TotalLayoutNode n)
        {
            // Total nodes are boxed with TotalFormat instead of the header format.
            AxisParametersSettings settings = ((VariableAxisTreeNode)n.TreeNode).NodeDetails.AxisDetails;
            Box(n, settings.TotalFormat);
        }
        public override void visit(StatisticLayoutNode n)
        {
            VariableAxisTreeNode treenode =
                n.StatSpec as VariableAxisTreeNode;

            OutputParametersSettings settings =
                treenode.NodeDetails as OutputParametersSettings;
            // A statistic is boxed only when its parent DataLayoutNode has a SigmaDepth above
            // zero.
            if (((DataLayoutNode)n.m_parent).SigmaDepth > 0)
                Box(n, settings.HeaderFormat);
        }

    }
}
