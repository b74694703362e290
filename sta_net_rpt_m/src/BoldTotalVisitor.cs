/*
 * Sets bold on a total node's cells, taking each spreadsheet range from the node's header
 * rectangle and releasing it as soon as it has been changed.
 */
using System;
using STATISTICA;
using AlreRen.STATISTICA.Solution.ReportingTable.ViewModel;

namespace AlreRen.STATISTICA.Solution.ReportingTable.Model
{
    public class BoldTotalVisitor : SSLayoutVisitor
    {
        ReportingTableMainModel m_model;

        public BoldTotalVisitor(Spreadsheet ss, LayoutNodeBase.IGeometry g, ReportingTableMainModel model) :
            base( ss, g)
        {
            m_model = model;
        }

        public override void visit(TotalLayoutNode n)
        {
            LayoutNodeBase.Rectangle c = n.HeaderRectangle;

            // Both the total's header cells and its data cells are bolded, whatever its
            // TotalFormat says.
            Range r2 = Area(c);
				r2.Font.Bold = true;
            ComHelper.Release(r2);

            // The data cells are found from the same header rectangle, so the header's geometry
            // decides which cells are bolded.
            Range r3 = DataArea(c);
				r3.Font.Bold = true;
            ComHelper.Release(r3);
        }
    }
}
