/*
 * A leaf of the layout tree that carries one statistic spec. It takes one breadth unit and one
 * depth unit, and its label uses its whole header rectangle. Visitors see only this node, and
 * bottom-up visits go on through the parent chain.
 */
using System.Collections.Generic;


using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace AlreRen.STATISTICA.Solution.ReportingTable.Model {
  /**
   * notice that statistic layoutnodes always are leaves
   */

  public class StatisticLayoutNode: LayoutNodeBase {

    /// <summary>
    /// Null when a DataLayoutNode's sigma tree has no child nodes, so readers of StatSpec must
    /// handle null.
    /// </summary>
    ViewModel.ITreeViewNode m_spec;

    public StatisticLayoutNode(ViewModel.ITreeViewNode tn,IEnumerable<BresProxy.ChipProxy> chips, LayoutNodeBase parent,ViewModel.ITreeViewNode spec)
      : base(tn,chips,parent) {
      m_spec = spec;
    }

    public ViewModel.ITreeViewNode StatSpec { get { return m_spec; } }

    public override int Breadth { get { return 1; } }

    public override int MinDepth { get { return 1; } }

    public override void PreOrderVisit(Visitor v) { v.visit(this); }

    public override void PostOrderVisit(Visitor v) { v.visit(this); }

    public override void BottomUpVisit(Visitor v) {
      v.visit(this);
      m_parent.BottomUpVisit(v);
    }

    public override Rectangle LabelRectangle {
      get { return HeaderRectangle; }
    }

    public override IEnumerable<LayoutNodeBase> LeafNodes {
      get {
        yield return this; // if i'm a leaf, return a one-element coleciton
      }
    }
  }
}
