/*
 * A total row or column under a variable, holding the aggregation code it stands for. WildChar
 * answers with that code for its own variable and asks the parent for any other. Its label sits
 * above the statistic children that DataLayoutNode builds. Setting either header depth bound moves
 * every child's first depth unit to this node's last one.
 */
using System;
using System.Collections.Generic;


using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace AlreRen.STATISTICA.Solution.ReportingTable.Model {
  public class TotalLayoutNode: DataLayoutNode {

    /// <summary>
    /// Only 4 and 5 have a label in TotalLabel; any other code makes that getter throw, though
    /// WildChar still returns it.
    /// </summary>
    int m_wildcode; // which kind of aggregation this table describes

    public TotalLayoutNode(int wcode,ViewModel.ITreeViewNode tn,IEnumerable<BresProxy.ChipProxy> chips,LayoutNodeBase parent,ViewModel.AxisTree sigma)
      : base(tn,chips,parent,sigma) {
      m_wildcode = wcode;
    }

    public override string WildChar(ViewModel.VariableDescriptor d) {
      if (((ViewModel.VariableAxisTreeNode)m_treenode).Variable==d)
        return m_wildcode.ToString();
      else
        return m_parent.WildChar(d);
    }

    public string TotalLabel {
      get {
        var aps = (ViewModel.AxisParametersSettings)((ViewModel.VariableAxisTreeNode)m_treenode).NodeDetails;
        switch (m_wildcode) {
          case  4 : return aps.DisplayTotalWithoutMDLabelName ?? Resource.ID_TOTALWITHOUTMDNAME;
          case  5 : return aps.DisplayTotalWithMDLabelName ?? Resource.ID_TOTALWITHMDNAME;
          default : throw new Exception("Internal error: unknown total wildcard code");
        }
      }
    }

    public override int MinDepth {
      get {
        return 1 + SigmaDepth;
      }
    }

    public override void PreOrderVisit(Visitor v) {
      v.visit(this);
      foreach (var c in m_childnodes)
        c.PreOrderVisit(v);
    }

    public override void PostOrderVisit(Visitor v) {
      foreach (var c in m_childnodes)
        c.PostOrderVisit(v);
      v.visit(this);
    }

    public override void BottomUpVisit(Visitor v) {
      v.visit(this);
      m_parent.BottomUpVisit(v);
    }

    public override Rectangle LabelRectangle {
      get {
        var r = HeaderRectangle;
        // Removes the sigma header rows at the bottom; rows 3..4 with SigmaDepth 1 leave the label
        // on row 3 alone.
        r.r2 -= SigmaDepth;
        return r;
      }
    }

    public override int FirstHeaderDepthUnit {
      get { return base.FirstHeaderDepthUnit; }
      set { base.FirstHeaderDepthUnit = value;
            foreach (var n in m_childnodes) {
              n.FirstHeaderDepthUnit = LastHeaderDepthUnit;
            }
      }
    }

    public override int LastHeaderDepthUnit {
      get { return base.LastHeaderDepthUnit; }
      set { base.LastHeaderDepthUnit = value;
            // Assigning the current first unit again reruns its setter, so the children move to
            // the new last unit.
            FirstHeaderDepthUnit = FirstHeaderDepthUnit;
      }
    }
  }
}
