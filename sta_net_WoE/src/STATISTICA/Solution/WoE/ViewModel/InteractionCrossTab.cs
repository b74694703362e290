/*
 * Extends Crosstabs with a group number that defaults to int.MinValue, the same header marker
 * GridCell uses, plus a group name and tooltip text.
 */
using System;

using AlreRen.STATISTICA.NET.Include.Command;
using AlreRen.STATISTICA.NET.Include.ViewModel;
using AlreRen.STATISTICA.NET.Include.Support;
namespace AlreRen.STATISTICA.Solution.WoE.ViewModel
{
    public class InteractionCrossTab:Crosstabs
    {
        private int m_Group = int.MinValue;
        public int Group { get { return (m_Group); } set { m_Group = value; } }
        public String GroupName { get; set; }
        public string ToolTip { get; set; }
    }
}
