/*
 * Fills in header labels, header and label formats, and the number formats of the data cells for
 * each visited layout node. Most visits pick a label and format strings from the node's axis
 * settings and pass them to LabelPlus. LabelPlus styles the header rectangle, then writes the
 * label either through the spreadsheet indexer or as cell text in the label rectangle. Total and
 * statistic nodes also format their data area. Statistic nodes derive a number format from the
 * selected decimals, using the same rule as DownstreamStatisticVisitor's column format.
 */
using System;
using System.Linq;
using STATISTICA;
using AlreRen.STATISTICA.Solution.ReportingTable.ViewModel;

namespace AlreRen.STATISTICA.Solution.ReportingTable.Model
{
    /// <summary>
    /// Visits all the layout nodes and writes labels for the Reporting Table
    /// </summary>
    /// <remarks>
    /// Implements labels for left and top side of the table.  Left labels
    /// within the Labels block are taken from the StatSpec object.
    /// </remarks>
    public class RCHeaderLayoutVisitor : SSLayoutVisitor
    {
        /// <summary>
        /// Supplies Format objects for the format strings held in the settings.
        /// </summary>
        private ReportingTableMainModel m_model;

        public RCHeaderLayoutVisitor(Spreadsheet ss, LayoutNodeBase.IGeometry g, ReportingTableMainModel model) :
            base(ss,g)
        {
            m_model = model;
        }

        /// <summary>
        /// Helper subroutine to let HeaderFormat difference in the range.
        /// </summary>
        private void LabelPlus(LayoutNodeBase n, string label, string HeaderFormat = null, string LabelFormat=null)
        {
            // Only a non-null header format touches the header rectangle. After Apply, the font's
            // Bold flag is copied across explicitly.
            if (HeaderFormat != null)
            {
                Range r = Area(n.HeaderRectangle);
                Format f = m_model.GetFormat(HeaderFormat);
                r.Apply(f);
					r.Font.Bold = f.Font.Bold;
                ComHelper.Release(r);
            }

            // Three cases follow. If n1 is positive and there is no label format, only the indexer
            // write happens and the label rectangle is left alone. Otherwise, when a label
            // rectangle exists, it is merged if composite and given the label format. The label
            // then goes through the indexer when n1 is positive, or into the rectangle's cell text
            // when it is not.
            int n1 = variablenumber(n.HeaderRectangle);
            if (n1 > 0 && LabelFormat == null)
            {
                m_ss[n1] = label;
            }
            else
            {
                Range r = Area(n.LabelRectangle);
                if (r != null)  // can be null for empty rectangles
                {
                    if (n.LabelRectangle.IsComposite) r.MergeCells = true;

                    if (LabelFormat != null)
                    {
                        Format f = m_model.GetFormat(LabelFormat);
                        r.Apply(f);
                    }
                    if (n1 > 0)
                    {
                        m_ss[n1] = label;
                    }
                    else
                    {
                        r.CellTextString = label;
                        // CellTextStyle is set whenever the label is written as cell text.
                        r.CellTextStyle = true;
                    }
                    ComHelper.Release(r);
                }
            }
        }

        public override void visit(LevelLayoutNode n)
        {
            if (!(n.TreeNode is VariableAxisTreeNode)) return;
            AxisParametersSettings settings = ((VariableAxisTreeNode)n.TreeNode).NodeDetails.AxisDetails;
            // Level nodes pass no label format, so a positive n1 sends their label only through
            // the indexer.
            LabelPlus(n, n.Label, settings.LevelHeaderFormat);
        }
        public override void visit(VariableLayoutNode n)
        {
            AxisParametersSettings settings = ((VariableAxisTreeNode)n.TreeNode).NodeDetails.AxisDetails;
            // HeaderFormat is passed twice. When it is non-null, the label rectangle is always
            // merged and formatted, even when n1 is positive.
            LabelPlus(n, n.TreeNode.Name, settings.HeaderFormat, settings.HeaderFormat);
        }

        public override void visit(FTGroupLayoutNode n)
        {
            AxisParametersSettings settings = ((VariableAxisTreeNode)n.TreeNode).NodeDetails.AxisDetails;
            LabelPlus(n, n.TreeNode.Name, settings.HeaderFormat, settings.HeaderFormat);
        }

        public override void visit(TotalLayoutNode n)
        {
            AxisParametersSettings settings = ((VariableAxisTreeNode)n.TreeNode).NodeDetails.AxisDetails;
            // After the label is written, TotalFormat is also applied to the total's data area.
            LabelPlus(n, n.TotalLabel, settings.TotalFormat);
            if (settings.TotalFormat != null)
            {
                Format f = m_model.GetFormat(settings.TotalFormat);
                LayoutNodeBase.Rectangle c = n.HeaderRectangle;
                Range r = DataArea(c);
                r.Apply(f);
                ComHelper.Release(r);
            }
        }

        public override void visit(StatisticLayoutNode n)
        {
            VariableAxisTreeNode treenode =
                n.StatSpec as VariableAxisTreeNode;

            OutputParametersSettings settings =
                treenode.NodeDetails as OutputParametersSettings;

            // The label is written only when SigmaDepth is above zero, but the number format below
            // is always set.
            if (((DataLayoutNode)n.m_parent).SigmaDepth > 0)
                LabelPlus(n, treenode.Name, settings.HeaderFormat);

            LayoutNodeBase.Rectangle c = n.HeaderRectangle;
            Range r = DataArea(c);

            // For a relative statistic the format is "0.00%" whatever the decimals are. Otherwise
            // dec 3 gives "0.000", dec 0 gives "0", and -1 leaves the existing number format in
            // place.
            int dec = settings.SelectedStatistics.decimals;
            if (settings.RelativeTo != RelativeStatistics.None)
            {
                r.NumberFormat = "0.00%";
            }
            else if (dec != -1)
            {
                string format = "0";
                if (dec > 0) format = "0." + new string('0', dec);

                r.NumberFormat = format;
            }
            // DataFormat is applied after NumberFormat has been set on the same range.
            if (settings.DataFormat != null)
            {
                Format f = m_model.GetFormat(settings.DataFormat);
                r.Apply(f);
            }
            ComHelper.Release(r);
        }

        public override void visit(DummyLayoutNode n)
        {
            // Dummy nodes get no label; only CellTextStyle is switched on for their header area.
            Area(n.HeaderRectangle).CellTextStyle = true;
        }
    }
}
