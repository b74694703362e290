using System.Collections.Generic;
using System.Linq;


using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace AlreRen.STATISTICA.Solution.ReportingTable.Model {
  /**
   * data required by these nodes just the the chip to apply the statistic to; no need for time 
   * variable to determine bounds, variable quantile label offsets, aggregate variable labels or 
   * what have you
   */

  public abstract class DataLayoutNode: InteriorLayoutNode {

    protected ViewModel.AxisTree m_sigma;

    /// <summary>
    /// Without sigma no statistic children are created, so m_childnodes stays as the base class
    /// leaves it.
    /// </summary>
    public DataLayoutNode(ViewModel.ITreeViewNode tn,IEnumerable<BresProxy.ChipProxy> chips,LayoutNodeBase parent,ViewModel.AxisTree sigma)
      : base(tn,chips,parent) {
      m_sigma = sigma;
      if (m_sigma != null) {
        if (m_sigma.Root.ChildNodes.Any()) {
          m_childnodes = (from n in m_sigma.Root.ChildNodes select new StatisticLayoutNode(m_treenode,m_chips,this,n)).ToList<LayoutNodeBase>();
        }
        else {
          // An empty sigma tree still yields one statistic leaf with a null spec, so every data
          // node ends in a statistic.
          m_childnodes = new List<LayoutNodeBase>() { new StatisticLayoutNode(m_treenode,m_chips,this,null) };
        }
      }
    }

    /// <summary>
    /// This is the single header row used by the statistic labels. It is 0 when there is no sigma
    /// or when sigma headers are suppressed.
    /// </summary>
    public int SigmaDepth {
      get {
        return m_sigma == null ? 0 : 
               m_sigma.ViewModelMain.SuppressSigmaHeaders ? 0 :
               1;
      }
    }

    public override int Breadth {
      get {
        // With sigma the breadth is the number of statistic leaves. For example, 3 statistics give
        // 3.
        return m_sigma == null ? 1 : m_childnodes.Sum(n => n.Breadth);
      }
    }
  }
}
