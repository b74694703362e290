using System;
using System.Linq;
using System.Xml.Serialization;

using AlreRen.STATISTICA.NET.Include.Command;
using AlreRen.STATISTICA.NET.Include.ViewModel;
using AlreRen.STATISTICA.NET.Include.Support;
using AlreRen.STATISTICA.Solution.Resources.WoE;
namespace AlreRen.STATISTICA.Solution.WoE.ViewModel
{
    /// <summary>
    /// Heat map cell for interaction grids with good and bad counts; NaN counts are treated as 0 in
    /// N.
    /// </summary>
    public class InteractionGridCell : GridCell
    {
        private Double m_NGoodCase;
        private Double m_NBadCase;
        private Double m_WoE;

        public override double WoE { get { return (m_WoE); } set { m_WoE = value; UpdateBinding(); } }
        [XmlIgnore]
        public Int64 N { get { return ((Int64)((Double.IsNaN(m_NGoodCase) ? 0.0 : m_NGoodCase) + (Double.IsNaN(m_NBadCase) ? 0.0 : m_NBadCase))); } }
        [XmlIgnore]
        public Double NGoodCase { get { return (m_NGoodCase); } set { m_NGoodCase = value; UpdateBinding(); } }
        [XmlIgnore]
        public Double NBadCase { get { return (m_NBadCase); } set { m_NBadCase = value; UpdateBinding(); } }

        public InteractionGridCell() : base()
        {
        }
        public InteractionGridCell(CellType ct)
            : base(ct)
        {
        }
        public InteractionGridCell(double woe, int number, double ngood, double nbad)
            : base(woe, number)
        {
            NGoodCase = ngood;
            NBadCase = nbad;
        }
        public InteractionGridCell(double woe, int gnum, string gname)
            : base(woe, gnum, gname)
        {
        }
        /// <summary>
        /// The problem here is that we have no easy way to get access to the Interactions ViewModel.
        /// There are all sorts of probelms, mostly stemming from AWB just getting in the way and just 
        /// refusign to get out of it. I really don't know how else to do this. I don't know if any of the 
        /// Twoway binding thing. Even if it were, things would be fragile. It is one of 'those' 
        /// niggling problems that, in the name of expediency, required a hack, and albeit an elegant one at that.
        /// </summary>
        /// <param name="bToolTip">Whether the Display is going to  be for the tooltip (true) or not (false)</param>
        /// <param name="it">A pointer to the Interactions View model</param>
        /// <returns>A description of the cell to be displayed as the tool tip in the HM</returns>
        internal string DisplayEx(bool bToolTip, InteractionTerm it) { return (Display(bToolTip, it)); }
        private string Display(bool bTooltip)
        {
            return (Display(bTooltip, InteractionTerm));
        }
        /// <summary>
        /// Builds multi-line text; the tooltip always shows every line, while the cell shows only
        /// the fields enabled on the Interactions view model.
        /// </summary>
        private string Display(bool bTooltip, IGridCell pGC)
        {
            if (!IsCell) return (String.Format("{0}", GroupName, N));
            int line = -1;
            if (pGC != null && pGC is InteractionTerm)
                line = (pGC as InteractionTerm).MissingDataGroupId;
            // pGC must be an InteractionTerm or null here, because the as-cast would give null and
            // the member access would throw.
            Interactions pIVM = (pGC != null ? (pGC as InteractionTerm).InteractionViewModel : null);
            string logMe = "";
            if (bTooltip || (pIVM != null && pIVM.ShowGroupName))
                logMe += (line == GroupNumber ? String.Format("({0})+", Messages.ID_WOE_PLUSMD) : "") + GroupName + "\n";
            if (bTooltip || (pIVM != null && pIVM.ShowWoE))
                logMe += Messages.ID_WoE_Interaction_GridCellDisplayFormat_WoE + (!Double.IsNaN(this.WoE) ? String.Format("={0:0.00}", this.WoE) : "=--") + "\n";
            if (bTooltip || (pIVM != null && pIVM.ShowN))
                logMe += String.Format("{0}={1}\n", Messages.ID_WoE_Interaction_GridCellDisplayFormat_N, N);
            if (bTooltip || (pIVM != null && pIVM.ShowNBad))
                logMe += String.Format("{0}={1}\n", Messages.ID_WoE_Interaction_GridCellDisplayFormat_Nbad, NBadCase);
            if (bTooltip || (pIVM != null && pIVM.ShowNGood))
                logMe += String.Format("{0}={1}\n", Messages.ID_WoE_Interaction_GridCellDisplayFormat_Ngood, NGoodCase);
            if (bTooltip || (pIVM != null && pIVM.ShowBadRate))
                logMe += String.Format("{0}={1}\n", Messages.ID_WoE_Interaction_GridCellDisplayFormat_BadRate, (N > 0 && !Double.IsNaN(NBadCase) ? String.Format("{0:0.00}%", NBadCase * 100.0 / N) : "--"));
            return (logMe);
        }
        [XmlIgnore]
        public override string CellDisplay { get { return (Display(false)); } }
        [XmlIgnore]
        public override string Tooltip { get { return (Display(true)); } }

        internal override void Group()
        {
            base.Group();
        }
        internal override void Ungroup(int ign)
        {
            base.Ungroup(ign);
        }
    }
    /// <summary>
    /// Cell for categorical grouping; unlike the interaction cell, its counts and statistics are
    /// serialized.
    /// </summary>
    public class CategoricalSplitGridCell : GridCell
    {
        private Double m_NGoodCase;
        private Double m_NBadCase;
        private Double m_WoE;
        private bool m_bMissingData;
        [XmlIgnore]
        public Int64 N { get { return ((Int64)((Double.IsNaN(m_NGoodCase) ? 0.0 : m_NGoodCase) + (Double.IsNaN(m_NBadCase) ? 0.0 : m_NBadCase))); } }
        public Double NGoodCase { get { return (m_NGoodCase); } set { m_NGoodCase = value; OnPropertyChanged("NGoodCase"); OnPropertyChanged("BadRate"); UpdateBinding(); } }
        public Double NBadCase { get { return (m_NBadCase); } set { m_NBadCase = value; OnPropertyChanged("NBadCase"); OnPropertyChanged("BadRate"); UpdateBinding(); } }
        /// <summary>
        /// Bad rate is a fraction, not a percentage: 6 bad and 34 good give 0.15. It returns 0 when
        /// there are no cases, and the setter only raises notifications.
        /// </summary>
        public Double BadRate { get { if ((NBadCase + NGoodCase) != 0.0) return NBadCase / (NBadCase + NGoodCase); return (0); } set { OnPropertyChanged("BadRate"); UpdateBinding(); } }
        public override double WoE { get { return (m_WoE); } set { m_WoE = value; OnPropertyChanged("WoE"); UpdateBinding(); } }//Double.NaN comparision yeilds a false. 
        /// <summary>
        /// Gini and information value start as NaN until they are computed.
        /// </summary>
        private double m_Gini = Double.NaN;
        private double m_InfVal = Double.NaN;
        public double Gini { get { return (m_Gini); } set { m_Gini = value; OnPropertyChanged("Gini"); UpdateBinding(); } }
        public double InformationValue { get { return (m_InfVal); } set { m_InfVal = value; OnPropertyChanged("InformationValue"); UpdateBinding(); } }
        public bool IsMissingData { get { return (m_bMissingData); } set { m_bMissingData = value; OnPropertyChanged("IsMissingData"); } }

        [XmlIgnore]
        public override string CellDisplay { get { if (!IsCell) return String.Format("{0}", GroupName); return (GroupName); } }

        public CategoricalSplitGridCell() : base()
        {
        }
        public CategoricalSplitGridCell(double woe, int gnum, string gname)
            : base(woe, gnum, gname)
        {
        }

        public override string Tooltip
        {
            get { return (String.Format(Messages.ID_WOE_CategoricalGrouping_GridCell_ToolTipFormat, GroupName, NGoodCase, NBadCase, WoE, Gini, InformationValue, BadRate)); }
        }
    }
}
