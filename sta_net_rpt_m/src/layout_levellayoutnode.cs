using System.Collections.Generic;
using System.Linq;


using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace AlreRen.STATISTICA.Solution.ReportingTable.Model {
  #region data types

  public class LevelDescriptor {
    // recall (don't forget to recall -- decall? geeze) that grouping sets(and thus hierarchies too) can arise 
    // from multiple variables, so all we have to indentify a value is the number and label 
    public ViewModel.VariableDescriptor m_var;
    /// <summary>
    /// A null value marks a non-data level, and LevelClass reports it as other.
    /// </summary>
    public double? m_value;
    public string m_label;

    public ViewModel.VariableDescriptor m_FTvar; // for fts, these are the variables which constitute the node
    /**
     * it is possible to have sigma gone at the same time there is group branching going. this object enables 
     * values the levels in the sigma tree to be located in the appropriete data "globe"
     */
    public ViewModel.LevelClassCode LevelClass {
      get {
        return m_value.HasValue ? ViewModel.LevelClassCode.ValidLevel : ViewModel.LevelClassCode.MissingLevel;
      }
    }

    public LevelDescriptor(ViewModel.VariableAxisTreeNode vtn, double x,string label,ViewModel.VariableDescriptor ftvar=null) {
      m_var = vtn.Variable;
      // NaN is stored as null, so the level is classified as other rather than data.
      m_value = double.IsNaN(x) ? (double?)null : x;
      m_label = label;
      m_FTvar = ftvar;
    }

    public LevelDescriptor(ViewModel.VariableAxisTreeNode vtn,IGrouping<double,BresProxy.ChipProxy> g) {
      m_var = vtn.Variable;
      m_value = double.IsNaN(g.Key) ? (double?)null : g.Key;
      m_label = vtn.Label(g.Key);
    }
  }
  #endregion data types

  public class LevelLayoutNode: DataLayoutNode {

    public LevelDescriptor m_ldesc;

    /// <summary>
    /// This is the only spot where the child node type is chosen: grouping sets get
    /// FTGroupLayoutNode and plain variables get VariableLayoutNode.
    /// </summary>
    static LayoutNodeBase NodeFactory(ViewModel.ITreeViewNode tn, BresProxy rp, IEnumerable<BresProxy.ChipProxy> chips,
                                      LayoutNodeBase parent, LayoutNodeBase dummy, ViewModel.AxisTree sigma) {
      var vtn = tn as ViewModel.VariableAxisTreeNode;
      if (vtn.Variable is ViewModel.CrossTableGroup)   // if we have a grouping set we have to take split that and create the nodes for it (einnil)
        return new FTGroupLayoutNode(vtn,rp,chips,parent,dummy,sigma);
      else
        return new VariableLayoutNode(vtn,rp,chips,parent,dummy,sigma);
    }

    public LevelLayoutNode(LevelDescriptor ldesc,ViewModel.ITreeViewNode tn,BresProxy rp,IEnumerable<BresProxy.ChipProxy> chips,LayoutNodeBase parent,LayoutNodeBase dummy,ViewModel.AxisTree sigma)
      : base(tn,chips,parent,tn.ChildNodes.Any() ? null : sigma) {
      m_ldesc = ldesc;
      if (tn.ChildNodes.Any()) {
        var childnodes = new List<LayoutNodeBase>();
        // The dummy goes only to the first child subtree; later siblings get null and may create
        // their own.
        childnodes.Add(NodeFactory(tn.ChildNodes.First(),rp,m_chips,this,dummy,sigma));
        foreach (var tn2 in tn.ChildNodes.Skip(1))
          childnodes.Add(NodeFactory(tn2,rp,m_chips,this,null,sigma));
        m_childnodes = childnodes;
      }
    }

    /// <summary>
    /// This falls back to the value's text when there is no label. For a null value the result is
    /// empty.
    /// </summary>
    public string Label { get { return m_ldesc.m_label ?? m_ldesc.m_value.ToString(); } }

    public override string WildChar(ViewModel.VariableDescriptor d) {
      var vtn = m_treenode as ViewModel.VariableAxisTreeNode;
      if (vtn!=null && vtn.Variable==d) 
        return "0"; // in table construction these nodes may be looked at before their references are instantiated... so be it
      else
        return base.WildChar(d);
    }

    public override Rectangle LabelRectangle {
      get {
        var r = HeaderRectangle;
        if (!(m_treenode is ViewModel.VariableAxisTreeNode))
          r.r2 = r.r1 - 1; // long lived assumption lurking here: that the imaginary parent of the varnodes occupies space on row=-1
        else if (m_sigma == null && m_treenode.ChildNodes.Any())
          r.r2 = r.r1;
        else
          r.r2 -= SigmaDepth;
        return r;
      }
    }
    
    public override int MinDepth {
      get {
        int d = 0;
        if (m_treenode is ViewModel.VariableAxisTreeNode)// for the root node this atom is 0 else 1
          d = 1;
        // Inner levels add the deepest child. Leaves add only the sigma header row.
        if (m_sigma == null && m_childnodes.Any()) {
          d += m_childnodes.Max(n => n.MinDepth);
        }
        else {
          d += SigmaDepth;
        }
        return d;
      }
    }

    public override int Breadth {
      get {
        return m_childnodes.Any() ? m_childnodes.Sum(n => n.Breadth) : 1;
      }
    }

    public override int FirstHeaderDepthUnit {
      get { return base.FirstHeaderDepthUnit; }
      set { base.FirstHeaderDepthUnit = value;
            if (m_treenode is ViewModel.VariableAxisTreeNode)
              value += 1;
            if (!m_treenode.ChildNodes.Any())
              value = LastHeaderDepthUnit;
            foreach (var n in m_childnodes) {
              n.FirstHeaderDepthUnit = value;
            }
      }
    }

    public override int LastHeaderDepthUnit {
      get { return base.LastHeaderDepthUnit; }
      set { base.LastHeaderDepthUnit = value;
            // Setting FirstHeaderDepthUnit again pushes the new last unit down to the children.
            // Without it, leaf statistics would keep a stale row.
            FirstHeaderDepthUnit = FirstHeaderDepthUnit;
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
      if (m_parent != null) // this is to circumvent null object assertions in the layout visitors
        m_parent.BottomUpVisit(v);
    }
  }
}
