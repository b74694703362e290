using System;
using System.Collections.Generic;
using System.Linq;


using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace AlreRen.STATISTICA.Solution.ReportingTable.Model {
  /// <summary>
  /// Header node for a grouping set: one LevelLayoutNode per group level, plus an optional leading
  /// dummy child that holds the header label when it is placed inside.
  /// </summary>
  public class FTGroupLayoutNode: InteriorLayoutNode {

    internal readonly ViewModel.AxisParametersSettings m_aps;
    LayoutNodeBase m_dummy;

    public FTGroupLayoutNode(ViewModel.VariableAxisTreeNode vtn, BresProxy rp,IEnumerable<BresProxy.ChipProxy> chips, LayoutNodeBase parent,LayoutNodeBase dummy,ViewModel.AxisTree sigma)
      : base(vtn,chips,parent) {
      m_dummy = dummy;
      var childnodes = new List<LayoutNodeBase>();
      m_aps = (ViewModel.AxisParametersSettings)vtn.NodeDetails;
      // A dummy is created only when there are chips, no dummy was passed down from an enclosing
      // node, and the header goes inside. It is inserted first so it stays ahead of every level
      // node.
      if (m_chips.Any() && m_dummy == null && m_aps.HeaderPlacement == ViewModel.HeaderPlacementCode.Stacked) {
        m_dummy = new DummyLayoutNode(vtn,null,this);
        childnodes.Insert(0,m_dummy);
      }
      var pseudovar = (ViewModel.CrossTableGroup)vtn.Variable;
      // why is this stuff here and not in the node class? eh
      if (pseudovar.FlagFrequencyVariableType == ViewModel.CrossTableGroup.FrequencyVariableType.odv) {
        // For odv groups the levels are the distinct category values found in the chips, filtered
        // and ordered by the same comparer. Without chips this yields no level nodes.
        var cmp = rp.GetComparer(vtn);
        IEnumerable<double> raw = from c in m_chips
                                    from v in pseudovar.FirstGroupVariables
                                      select c.CatValue(v);
        childnodes.AddRange(from x in raw.Distinct(cmp).Where(cmp.filter).OrderBy(x => x,cmp)
                              select new LevelLayoutNode(new LevelDescriptor(vtn,x,vtn.Label(x)),vtn,rp,m_chips,this,m_dummy,sigma));
      }
      else {
        // Otherwise each variable of the set becomes one level, keyed by its number and name, with
        // the variable itself kept as the FT variable.
        childnodes.AddRange(from v in pseudovar.FirstGroupVariables
                            select new LevelLayoutNode(new LevelDescriptor(vtn,v.number,v.name,v),
                                                        vtn,rp,m_chips,this,m_dummy,sigma));
      }
      m_childnodes = childnodes;
    }

    /// <summary>
    /// Outside placement gives a one-row label spanning the columns of the level children. Inside
    /// placement gives a single cell at the dummy's (or, without one, this node's) breadth position. Any other placement gives an
    /// empty span, with r2 one less than r1.
    /// </summary>
    public override Rectangle LabelRectangle {
      get {
        var hr = HeaderRectangle;
        if (m_aps.HeaderPlacement == ViewModel.HeaderPlacementCode.Spanned) {
          hr.r2 = hr.r1;
          var ln = m_childnodes.Where(n => n is LevelLayoutNode);
          // Without level children the columns of the header rectangle are kept.
          if (ln.Any()) {
            hr.c1 = ln.Min(n => n.HeaderRectangle.c1);
            hr.c2 = ln.Max(n => n.HeaderRectangle.c2);
          }
        }
        else if (m_aps.HeaderPlacement == ViewModel.HeaderPlacementCode.Stacked) {
          // m_dummy is set only when chips existed or a dummy was passed in; otherwise this node's
          // own breadth position is used.
          var b = (m_dummy != null) ? m_dummy.FirstHeaderBreadthUnit : FirstHeaderBreadthUnit;
          hr = new Rectangle(FirstHeaderDepthUnit,b,
                              FirstHeaderDepthUnit,b);
        }
        else {
          hr.r2 = hr.r1 - 1; // conceptual it takes no space at all
        }
        return hr;
      }
    }

    /// <summary>
    /// Only outside placement takes a header row of its own.
    /// </summary>
    int OwnDepth {
      get {
        return (m_aps.HeaderPlacement==ViewModel.HeaderPlacementCode.Spanned) ? 1 : 0;
      }
    }

    public override int MinDepth {
      get {
        var totals = m_childnodes.Where(n => n is TotalLayoutNode);
        var mtotal = totals.Any() ? totals.Max(n => n.MinDepth) : 0;
        var levels = m_childnodes.Where(n => n is LevelLayoutNode);
        var mlevel = levels.Any() ? levels.Max(n => n.MinDepth) : 0;
        // Totals sit at the group's own depth and levels sit below the header row. With outside
        // placement, a level depth of 2 and a total depth of 2 give Max(2, 3) = 3.
        return Math.Max(mtotal,mlevel+OwnDepth);
      }
    }

    public override int FirstHeaderDepthUnit {
      get { return base.FirstHeaderDepthUnit; }
      set { base.FirstHeaderDepthUnit = value;
            foreach (var c in m_childnodes) {
              // Level children start below this node's own header row; totals and the dummy start
              // on the same row.
              if (c is LevelLayoutNode)
                c.FirstHeaderDepthUnit = value+OwnDepth;
              else
                c.FirstHeaderDepthUnit = value;
            }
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
      // The walk stops at the root, whose parent is null.
      if (m_parent != null)
        m_parent.BottomUpVisit(v);
    }
  }
}
