using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using AlreRen.STATISTICA.Solution.ReportingTable.ViewModel;

namespace AlreRen.STATISTICA.Solution.ReportingTable.Model
{
    /// <summary>
    /// FTFilter controls what chips are displayed
    /// </summary>
    /// <remarks>
    /// Certain Stats node only display data from a subset of chips
    /// (e.g. the Correlation node).  Such values are users selected to define
    /// “Row Values” and “Column Values”.  These “values” correspond to a levelsdesc
    /// in a LevelLayoutNode data structure.  Such users’ selections are specified
    /// in Grid Spec/Row Values and Grid Spec/Column Values, selecting ‘User-Specified Values’
    /// for the value of Grid Spec/Grid Selection.  When these types of processors are invoked,
    /// a FTFilter object is created initialized from the VarList.  FTFilter, initially,
    /// is not set to filter any chip.  A it filters down the RowSpace, It is
    /// fired on each LevelLayoutNode to determine if the LevelsDesc for the RowSpace
    /// has been specified in a step.  If so a comparator is created, otherwise
    /// none is created.  When it finally get fired on the StatisticsNode,
    /// the object will have the comparator for the RowSpace, if any.  The same
    /// logic will be invoked for the ColSpace.  When the processor is invoked, the
    /// FTFilter object was have the comparator for both the RowSpace and ColSpace
    /// and filter down to the chips that should be processed.
    /// </remarks>

public class FTFilter : LayoutNodeBase.Visitor
    {
        VariableDescriptor m_vdesc;
        double? m_level;
        /// <summary>
        /// The filter narrows only once a comparer, a level value and a descriptor are all set;
        /// until then every chip passes.
        /// </summary>
        BresProxy.LevelComparer m_comp;

        /// <summary>
        /// This is set when any dummy node is visited and is never reset.
        /// </summary>
        public bool m_dummyfound = false;
        public StatisticLayoutNode m_statnode;

        /// <summary>
        /// Produce a chip filter function based on the LevelsDesc.
        /// </summary>
        /// <remarks>
        /// The whole ReportingTableProcessor framework is designed to work with 
        /// per chip computation and BResult input with a filter function as a
        /// parameter.  The default function simply returns true for all.
        /// </remarks>
        public Func<BresProxy.ChipProxy, bool> filter
        {
            get
            {
                if (m_comp == null || !m_level.HasValue || m_vdesc == null)
                    return c => true;

                // A chip passes when the comparer reports its category value for the descriptor as
                // equal to the cached level.
                return c => m_comp.Compare(c.CatValue(m_vdesc), m_level.Value) == 0;
            }
        }

        /// <summary>
        /// Get the LevelsDesc for this LevelLayoutNode.
        /// </summary>
        /// <remarks>
        /// A LevelLayoutNode has a list of LevelsDesc in order of tag width.  This LevelLayoutNode
        /// it in focus, and there is a LevelsDesc corresponding to it in n.m_ldesc.  Get this
        /// LevelsDesc and use it to determine if there is a specified value.  Based on the
        /// LevelsDesc, get the name (of the variable) — either name of the catvalue, or if its
        /// crosstable frequency type the associate VariableDescriptor and if it has a value,
        /// convert it to a double (as required by Comparer) and cache these.  Also there is all
        /// the chips in the LevelLayoutNode use the ComparerFormat of the first to produce the
        /// one comparer for this LevelLayoutNode.
        /// </remarks>
        public override void visit(LevelLayoutNode n)
        {
            VariableAxisTreeNode vatn = n.TreeNode as VariableAxisTreeNode;
            if (vatn == null) return;
            // Only cross-table group variables change the state; other levels leave it as it was.
            if (vatn.Variable is CrossTableGroup)
            {
                // Flag 1 caches the frequency descriptor and any other flag caches the level
                // value, so one visit sets only one of the two.
                if ((vatn.Variable as CrossTableGroup).FlagFrequencyVariableType == CrossTableGroup.FrequencyVariableType.Variables)
                {
                    m_vdesc = n.m_ldesc.m_FTvar;
                }
                else
                {
                    m_level = n.m_ldesc.m_value;
                }
                // The comparer comes from the first chip; a level with no chips keeps the comparer
                // of an earlier level, and later levels overwrite earlier values.
                if (n.Chips.Any())
                {
                    m_comp = n.Chips.First().ResultsProxy.GetComparer( vatn);
                }
            }
        }

        public override void visit(DummyLayoutNode n)
        {
            m_dummyfound = true;
        }

        /// <summary>
        /// (data processor framework). Gets the StatSpec instance and bindings.
        /// </summary>
        /// <param name="n"></param>
        public override void visit(StatisticLayoutNode n)
        {
            // One FTFilter accepts one statistic node; a second one throws a COMException carrying
            // the resource message.
            if (m_statnode != null)
                throw new COMException(Resource.ERR_2_STAT_NODES_EXCEPTION);
            else
                m_statnode = n;
        }

        /// <summary>
        /// Helper function to determine the wild character to use for a variable.
        /// </summary>
        public string WildChar(VariableDescriptor d)
        {
            // Returns "0" only for the descriptor cached from a frequency-type level, compared
            // with ==, and null for every other variable.
            if (d == m_vdesc) return "0";
            return null;
        }
    }
}
