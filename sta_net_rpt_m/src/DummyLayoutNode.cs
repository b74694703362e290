using System.Collections.Generic;
using System.Linq;


using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace AlreRen.STATISTICA.Solution.ReportingTable.Model {
  /**
   * dummy is sort of a degenerate variable node -- most of the machinery is borrowed from variable nodes
   */

public class DummyLayoutNode: LayoutNodeBase {
  
  public DummyLayoutNode(ViewModel.ITreeViewNode tn,IEnumerable<BresProxy.ChipProxy> chips, LayoutNodeBase parent)
    : base(tn,chips,parent) {
  }
  
  public override int MinDepth {
    get { return 0; }
  }

  public override int Breadth { get{ return 1; } }

  public override void PreOrderVisit(Visitor v) { v.visit(this); }

  public override void PostOrderVisit(Visitor v) { v.visit(this); }

  public override void BottomUpVisit(Visitor v) {
    v.visit(this);
    // The parent is dereferenced without a check, so a dummy needs a parent.
    m_parent.BottomUpVisit(v);
  }

  public override IEnumerable<LayoutNodeBase> LeafNodes {
    get {
      yield return this; // if i'm a leaf, return a one-element coleciton
    }
  }
}

}
