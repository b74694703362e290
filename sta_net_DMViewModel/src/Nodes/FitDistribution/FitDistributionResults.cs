using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Xml.Serialization;

using AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis;
using AlreRen.DataMinerNodes.ViewModel.Support;
using System.Collections.ObjectModel;
using AlreRen.STATISTICA.NET.Include.Command;

namespace AlreRen.DataMinerNodes.ViewModel.Nodes.FitDistribution
{
    [ComVisible(true)]
    [Guid("C9E2A367-3D45-11d4-9FF4-00C04FA0D540")]
    [ClassInterface(ClassInterfaceType.None)]
    public class FitDistributionResults : Results, IFitDistributionResults
    {
        /// <summary>
        /// Holds continuous variable names first, then discrete ones (see PopulateVariableList).
        /// Index checks elsewhere depend on that order.
        /// </summary>
        private ObservableCollection<string> m_sVariableList = new ObservableCollection<string>();
        /// <summary>
        /// Starts at -1 so that the first PopulateVariableList, which sets the value to 0, counts
        /// as a change and raises the notifications.
        /// </summary>
        private int m_iQuickTabVariable = -1;
        private int m_iQuickTabDistribution;

        private bool m_bSummaryStats = false;
        private bool m_bSummaryGraph = false;

        #region Quick Tab Properties
        private bool m_bQuickTabDistributionSummaryStats;
        private bool m_bEmpiricalCDFPlot;
        private bool m_bHistogramWithFit;
        private bool m_bCumulativeHistogram;
        private bool m_bPPPlot;
        private bool m_bQQPlot;
        private bool m_bBoxPlot;
        #endregion

        #region Save Fit Tab Properties
        private int m_iSaveFitTabVariable;
        private bool m_bCorrelationMatrix;
        private bool m_bSavePlotTabDistributionSummaryStats;
        private bool m_bSaveDistributionFit;
        #endregion
        #region commands

        /// <summary>
        /// keep from serializing Summary
        /// </summary>
        /// <returns>Always false</returns>
        public override bool ShouldSerializeSummary()
        {
            // The ShouldSerialize overrides that return false keep members of the base Results,
            // which this analysis does not produce, out of the saved XML.
            return false;
        }

        /// <summary>
        /// keep from serializing RiskEstimate
        /// </summary>
        /// <returns>Always false</returns>
        public override bool ShouldSerializeRiskEstimate()
        {
            return false;
        }

        /// <summary>
        /// keep from serializing BargraphOfPredictorImportance
        /// </summary>
        /// <returns>Always false</returns>
        public override bool ShouldSerializeBargraphOfPredictorImportance()
        {
            return false;
        }

        /// <summary>
        /// keep from serializing PredictorImportance
        /// </summary>
        /// <returns>Always false</returns>
        public override bool ShouldSerializePredictorImportance()
        {
            return false;
        }

        /// <summary>
        /// keep from serializing TreeGraphs
        /// </summary>
        /// <returns>Always false</returns>
        public override bool ShouldSerializeTreeGraphs()
        {
            return false;
        }

        /// <summary>
        /// keep from serializing TreeStructures
        /// </summary>
        /// <returns>Always false</returns>
        public override bool ShouldSerializeTreeStructures()
        {
            return false;
        }

        /// <summary>
        /// keep from serializing StartTree
        /// </summary>
        /// <returns>Always false</returns>
        public override bool ShouldSerializeStartTree()
        {
            return false;
        }

        /// <summary>
        /// keep from serializing EndTree
        /// </summary>
        /// <returns>Always false</returns>
        public override bool ShouldSerializeEndTree()
        {
            return false;
        }

        /// <summary>
        /// keep from serializing AnalysisDataSet
        /// </summary>
        /// <returns>Always false</returns>
        public override bool ShouldSerializeAnalysisDataSet()
        {
            return false;
        }

        /// <summary>
        /// keep from serializing AllSamples
        /// </summary>
        /// <returns>Always false</returns>
        public override bool ShouldSerializeAllSamples()
        {
            return false;
        }

        /// <summary>
        /// keep from serializing TestDataSet
        /// </summary>
        /// <returns>Always false</returns>
        public override bool ShouldSerializeTestDataSet()
        {
            return false;
        }

        /// <summary>
        /// keep from serializing PredictionDataSet
        /// </summary>
        /// <returns>Always false</returns>
        public override bool ShouldSerializePredictionDataSet()
        {
            return false;
        }

        /// <summary>
        /// serialize PredictedValues only when it is selected
        /// </summary>
        /// <returns>The value of PredictedValues</returns>
        public override bool ShouldSerializePredictedValues()
        {
            // These residual and prediction outputs are written only while their flag is true.
            return PredictedValues;
        }

        /// <summary>
        /// serialize PredictedVsResidual only when it is selected
        /// </summary>
        /// <returns>The value of PredictedVsResidual</returns>
        public override bool ShouldSerializePredictedVsResidual()
        {
            return PredictedVsResidual;
        }

        /// <summary>
        /// serialize ObservedVsPredicted only when it is selected
        /// </summary>
        /// <returns>The value of ObservedVsPredicted</returns>
        public override bool ShouldSerializeObservedVsPredicted()
        {
            return ObservedVsPredicted;
        }

        /// <summary>
        /// serialize ObservedVsResidual only when it is selected
        /// </summary>
        /// <returns>The value of ObservedVsResidual</returns>
        public override bool ShouldSerializeObservedVsResidual()
        {
            return ObservedVsResidual;
        }

        /// <summary>
        /// serialize ProbabilityPlotOfResiduals only when it is selected
        /// </summary>
        /// <returns>The value of ProbabilityPlotOfResiduals</returns>
        public override bool ShouldSerializeProbabilityPlotOfResiduals()
        {
            return ProbabilityPlotOfResiduals;
        }

        /// <summary>
        /// serialize HistogramOfResiduals only when it is selected
        /// </summary>
        /// <returns>The value of HistogramOfResiduals</returns>
        public override bool ShouldSerializeHistogramOfResiduals()
        {
            return HistogramOfResiduals;
        }

        /// <summary>
        /// keep from serializing CSharp
        /// </summary>
        /// <returns>Always false</returns>
        public override bool ShouldSerializeCSharp()
        {
            return false;
        }

        /// <summary>
        /// keep from serializing Java
        /// </summary>
        /// <returns>Always false</returns>
        public override bool ShouldSerializeJava()
        {
            return false;
        }

        /// <summary>
        /// keep from serializing SAS
        /// </summary>
        /// <returns>Always false</returns>
        public override bool ShouldSerializeSAS()
        {
            return false;
        }

        /// <summary>
        /// keep from serializing SQLCSharp
        /// </summary>
        /// <returns>Always false</returns>
        public override bool ShouldSerializeSQLCSharp()
        {
            return false;
        }

        /// <summary>
        /// keep from serializing TeraData
        /// </summary>
        /// <returns>Always false</returns>
        public override bool ShouldSerializeTeraData()
        {
            return false;
        }

        /// <summary>
        /// keep from serializing UDF
        /// </summary>
        /// <returns>Always false</returns>
        public override bool ShouldSerializeUDF()
        {
            return false;
        }

        /// <summary>
        /// keep from serializing PMML
        /// </summary>
        /// <returns>Always false</returns>
        public override bool ShouldSerializePMML()
        {
            return false;
        }

        /// <summary>
        /// keep from serializing SVB
        /// </summary>
        /// <returns>Always false</returns>
        public override bool ShouldSerializeSVB()
        {
            return false;
        }

        /// <summary>
        /// keep from serializing CPP
        /// </summary>
        /// <returns>Always false</returns>
        public override bool ShouldSerializeCPP()
        {
            return false;
        }
        #endregion

        #region Non-serialized Properties
        /// <summary>
        /// Return the specifications
        /// </summary>
        [XmlIgnore]
        public FitDistributionSpecs Specs
        {
            get
            {
                // Resolves the specs through the parent wired in WireCommands. The result is null
                // before wiring, or when the parent's specifications are not FitDistributionSpecs.
                FitDistributionSpecs specs = null;
                if (ParametersObject != null)
                {
                    DataMiningViewModelMainBase main = ParametersObject as DataMiningViewModelMainBase;
                    if (main != null)
                    {
                        specs = main.QuickSpecifications as FitDistributionSpecs;
                    }
                }
                return specs;
            }
        }

        /// <summary>
        /// Gets or sets a boolean to determine if variables are selected, when they aren't, we don't present the results content.
        /// </summary>
        [XmlIgnore]
        public bool IsVarSelected
        {
            get
            {
                bool bVarSelected = true;
                // Reads Specs without a null check, so this property depends on WireCommands
                // having run.
                if ((Specs.ThirdVariablesCount == 0) && (Specs.SecondVariablesCount == 0))
                    bVarSelected = false;

                return bVarSelected;
            }

            // The value is ignored; assigning anything only raises change notification.
            set
            {
                //Only valid for change notification.
                OnPropertyChanged("IsVarSelected");
            }
        }
        #endregion

        #region Init
        /// <summary>
        /// Notify that some properties have changed, will rebuild Explorer tree with results.
        /// </summary>
        public void NotifyAndUpdateResults()
        {
            // Notifies first, then rebuilds the variable list. The rebuild resets both tab indexes
            // to 0.
            OnPropertyChanged("IsVarSelected");

            PopulateVariableList();
        }
        #endregion

        #region wire commands
        public override void WireCommands(object pMainParametersObject)
        {
            base.WireCommands(pMainParametersObject);

            //handle prev and next in variable lists:
            VariablePrevCmd = new RelayCommand(VariablePrevButton);
            VariableNextCmd = new RelayCommand(VariableNextButton);
            DistributionPrevCmd = new RelayCommand(DistributionPrevButton);
            DistributionNextCmd = new RelayCommand(DistributionNextButton);
            SaveFitVariableNextCmd = new RelayCommand(SaveFitVariableNextButton);
            SaveFitVariablePrevCmd = new RelayCommand(SaveFitVariablePrevButton);
        }
        #endregion
        #region Handling Embedded Results properties

        // The Quick Tab properties and methods are kept in the results class.
        #region Variable List
        /// <summary>
        /// Gets or sets the list of variables acted upon by this analysis for which this result object has valid results.
        /// </summary>
        public ObservableCollection<string> VariableList
        {
            get
            {
                return m_sVariableList;
            }

            set
            {
                m_sVariableList = value;
            }
        }

        /// <summary>
        /// Take the list of strings that correspond to each variable,
        /// and break them apart and compile them into one list.
        /// </summary>
        private void PopulateVariableList()
        {
            // Third (continuous) variables are added before second (discrete) ones.
            // IsContinuousVar and GetDiscVarIndex both depend on that order.
            List<string> NewList = new List<string>();

            if (Specs.ThirdVariablesCount > 0)
            {
                //The parts for 3rd variables are split apart by \t,
                NewList = NewList.Concat(InputDescriptor.VariablesStringToArray(Specs.ThirdVariableString)).ToList();
            }
            if (Specs.SecondVariablesCount > 0)
            {
                //The parts for 2nd variables are split apart by \t,
                NewList = NewList.Concat(InputDescriptor.VariablesStringToArray(Specs.SecondVariableString)).ToList();
            }

            // Refills the existing collection and keeps the same instance, so bindings to
            // VariableList stay attached.
            VariableList.Clear();

            foreach (string s in NewList)
            {
                VariableList.Add(s);
            }

            //just to make sure that the right results are set
            QuickTabVariable = 0;
            SaveFitTabVariable = 0;

            OnPropertyChanged("IsContinuousVar");
        }

        /// <summary>
        /// Serialize the variable list only for full serialization; fills the list first when variables are specified but the list is empty.
        /// </summary>
        public bool ShouldSerializeVariableList()
        {
            // Reading this has a side effect: it fills an empty variable list when variables are
            // specified, so the list is current before the serializer asks for it.
            if (Specs != null)
            {
                if ((Specs.ThirdVariablesCount > 0) || (Specs.SecondVariablesCount > 0))
                {
                    if ((VariableList == null) || (VariableList.Count == 0))
                        PopulateVariableList();
                }
            }

            // The list is written only when the flag is xmlAll, so workbook copies made with other
            // flags leave it out.
            return IsFlagSet(XMLSerializationIdentifiers.xmlAll);
        }

        /// <summary>
        /// Helper function for quickstart.
        /// Used for getting the index of the discrete variable.
        /// </summary>
        private int GetDiscVarIndex()
        {
            int iResult = -1;

            if ((Specs != null)
                && (Specs.DiscreteVariableList.Count > 0)
                && (QuickTabVariable >= 0))
            {
                int iNumContVars = Specs.ContinuousVariableList.Count;

                if ((iNumContVars > 0) && (this.QuickTabVariable >= iNumContVars))//If we are selecting a discrete variable for quickstart display
                    iResult = this.QuickTabVariable - iNumContVars;
                else//If we are only selecting discrete variables for quickstart display
                    iResult = this.QuickTabVariable;
            }

            return iResult;
        }

        /// <summary>
        /// Gets or sets the current variable index. This is relevant for all options using the variable arrays, to keep track of
        /// which member of the array is being displayed in the result.
        /// </summary>
        public int QuickTabVariable
        {
            get
            {
                return m_iQuickTabVariable;
            }

            // Negative values are stored but skip the list refresh. This happens when the previous
            // button is pressed on an empty variable list (Count - 1 = -1).
            set
            {
                if (value != m_iQuickTabVariable)
                {
                    m_iQuickTabVariable = value;
                    OnPropertyChanged("QuickTabVariable");
                    OnPropertyChanged("IsContinuousVar");

                    if (value >= 0)
                    {
                        // Update the graph
                        if (IsContinuousVar == true)
                            OnPropertyChanged("ContinuousDistributionList");
                        else
                            OnPropertyChanged("DiscreteDistributionList");

                        // The newly selected variable should start with the first one in the list.
                        this.QuickTabDistribution = 0;
                    }
                }
            }
        }
        #endregion

        #region Distribution List
        /// <summary>
        /// Do NOT serialize - this index is entirely ephmeral and is the current point of reference in the list of continuous or discrete distributions
        /// </summary>
        public bool ShouldSerializeQuickTabDistributionIndex()
        {
            // Despite the summary, the index is written when the flag is xmlAll and skipped for
            // every other flag.
            return IsFlagSet(XMLSerializationIdentifiers.xmlAll);
        }

        /// <summary>
        /// Gets or sets the selected distribution index for Quick tab.
        /// </summary>
        public int QuickTabDistribution
        {
            get { return m_iQuickTabDistribution; }
            set
            {
                if (value != m_iQuickTabDistribution)
                {
                    // Negative values are clamped to 0. For example, the previous button on an
                    // empty list computes Count - 1 = -1 and ends at 0.
                    if (value >= 0)
                        m_iQuickTabDistribution = value;
                    else
                        m_iQuickTabDistribution = 0;

                    OnPropertyChanged("QuickTabDistribution");
                }
            }
        }

        /// <summary>
        /// Gets or sets the list of continuous distributions for the QuickStart Tab Results.
        /// </summary>
        [XmlIgnore]
        public ObservableCollection<string> ContinuousDistributionList
        {
            get
            {
                // Returns null unless the index falls inside the continuous variables. Discrete
                // positions therefore get null here.
                if ((Specs != null) && (Specs.ContinuousVariableList.Count > 0) && (QuickTabVariable >= 0)
                    && (QuickTabVariable < Specs.ContinuousVariableList.Count))
                    return Specs.ContinuousVariableList[QuickTabVariable].ContDistributionList;
                else
                    return null;
            }
            set { OnPropertyChanged("ContinuousDistributionList"); }
        }

        /// <summary>
        /// Gets or sets the list of discrete distributions for the QuickStart Tab Results.
        /// Note: If Discrete analysis - then we have a few extra distributions
        /// </summary>
        [XmlIgnore]
        public ObservableCollection<string> DiscreteDistributionList
        {
            get
            {
                if ((Specs != null) && (Specs.DiscreteVariableList.Count > 0) && (QuickTabVariable >= 0))
                {
                    int iIndex = GetDiscVarIndex();

                    // Returns null when GetDiscVarIndex finds no discrete variable for the current
                    // index.
                    if (iIndex > -1)
                        return Specs.DiscreteVariableList[iIndex].DiscreteDistributionList;
                    else
                        return null;
                }
                else
                {
                    return null;
                }
            }
            set { OnPropertyChanged("DiscreteDistributionList"); }
        }

        /// <summary>
        /// This acts as temporary storage for the current selection from the combobox. This is a bit of a hack.
        /// Unable to get proper data binding from the combobox of distributions.
        /// </summary>
        public string Distribution { get; set; }
        #endregion

        /// <summary>
        /// Determines whether to display continuous distribution summary or discrete distribution summary in the
        /// quick start
        /// </summary>
        [XmlIgnore]
        public bool IsContinuousVar
        {
            get
            {
                bool bIsContinuous = false;

                // A variable is continuous exactly when its index is below ThirdVariablesCount.
                // This relies on continuous names coming first in VariableList. The index -1 also
                // counts as continuous.
                if ((Specs != null)
                    && (QuickTabVariable < Specs.ThirdVariablesCount))
                    bIsContinuous = true;

                return bIsContinuous;
            }
        }

        /// <summary>
        /// Gets or sets SummaryStats
        /// </summary>
        public bool SummaryStats
        {
            get { return m_bSummaryStats; }
            set
            {
                m_bSummaryStats = value;
                OnPropertyChanged("SummaryStats");
            }
        }

        /// <summary>
        /// Gets or sets SummaryGraph
        /// </summary>
        public bool SummaryGraph
        {
            get { return m_bSummaryGraph; }
            set
            {
                m_bSummaryGraph = value;
                OnPropertyChanged("SummaryGraph");
            }
        }

        /// <summary>
        /// Gets or sets whether or not to display the distribution summary statistics.
        /// </summary>
        public bool QuickTabDistributionSummaryStats
        {
            get { return m_bQuickTabDistributionSummaryStats; }
            set
            {
                m_bQuickTabDistributionSummaryStats = value;
                OnPropertyChanged("QuickTabDistributionSummaryStats");
            }
        }

        /// <summary>
        /// Gets or sets whether or not to display the Empirical CDF Plot.
        /// </summary>
        public bool EmpiricalCDFPlot
        {
            get { return m_bEmpiricalCDFPlot; }
            set
            {
                m_bEmpiricalCDFPlot = value;
                OnPropertyChanged("EmpiricalCDFPlot");
            }
        }

        /// <summary>
        /// Gets or sets whether or not to display the histogram with fit.
        /// </summary>
        public bool HistogramWithFit
        {
            get { return m_bHistogramWithFit; }
            set
            {
                m_bHistogramWithFit = value;
                OnPropertyChanged("HistogramWithFit");
            }
        }

        /// <summary>
        /// Gets or sets whether or not to display the cumulative histogram.
        /// </summary>
        public bool CumulativeHistogram
        {
            get { return m_bCumulativeHistogram; }
            set
            {
                m_bCumulativeHistogram = value;
                OnPropertyChanged("CumulativeHistogram");
            }
        }

        /// <summary>
        /// Gets or sets whether or not to display the PP plot.
        /// </summary>
        public bool PPPlot
        {
            get { return m_bPPPlot; }
            set
            {
                m_bPPPlot = value;
                OnPropertyChanged("PPPlot");
            }
        }

        /// <summary>
        /// Gets or sets whether or not to display the QQ plot.
        /// </summary>
        public bool QQPlot
        {
            get { return m_bQQPlot; }
            set
            {
                m_bQQPlot = value;
                OnPropertyChanged("QQPlot");
            }
        }

        /// <summary>
        /// Gets or sets whether or not to display the box plot.
        /// </summary>
        public bool BoxPlot
        {
            get { return m_bBoxPlot; }
            set
            {
                m_bBoxPlot = value;
                OnPropertyChanged("BoxPlot");
            }
        }

        #region Variable Commands
        /// <summary>
        /// Operational sequence command from user, re-display the previous results,
        /// or the first thing in list of continuous variables if at the end of the list.
        /// </summary>
        [XmlIgnore]
        public RelayCommand VariablePrevCmd { get; private set; }

        /// <summary>
        /// Operational sequence command from user, re-display the next results /
        /// or back to beginning of list if at the end of the list.
        /// </summary>
        [XmlIgnore]
        public RelayCommand VariableNextCmd { get; private set; }

        /// <summary>
        /// Operational sequence command from user, re-display the previous results,
        /// or the first thing in list of distributions if at the end of the list.
        /// </summary>
        [XmlIgnore]
        public RelayCommand DistributionPrevCmd { get; private set; }

        /// <summary>
        /// Operational sequence command from user, re-display the next results /
        /// or back to beginning of list of distributions if at the end of the list.
        /// </summary>
        [XmlIgnore]
        public RelayCommand DistributionNextCmd { get; private set; }

        /// <summary>
        /// Go to the previous variable in the list
        /// </summary>
        /// <param name="val"></param>
        public void VariablePrevButton(object val)
        {
            // Wraps around: going back from 0 jumps to the last variable.
            if (QuickTabVariable - 1 >= 0)
                QuickTabVariable = QuickTabVariable - 1;
            else
                QuickTabVariable = this.VariableList.Count - 1;

            // Set again here because the QuickTabVariable setter resets the distribution only when
            // the index changes. With one variable it wraps to itself and would keep the old
            // distribution.
            this.QuickTabDistribution = 0;
        }

        /// <summary>
        /// Go to the next variable in the list
        /// </summary>
        /// <param name="val"></param>
        public void VariableNextButton(object val)
        {
            // Wraps from the last variable back to 0.
            if (this.QuickTabVariable + 1 < this.VariableList.Count)
                this.QuickTabVariable = this.QuickTabVariable + 1;
            else
                this.QuickTabVariable = 0;

            this.QuickTabDistribution = 0;
        }

        /// <summary>
        /// Go to the previous distribution in the list
        /// </summary>
        /// <param name="val"></param>
        public void DistributionPrevButton(object val)
        {
            // Going back from the first distribution wraps to the last entry of the list that
            // matches the current variable's kind.
            if (this.QuickTabDistribution - 1 >= 0)
                this.QuickTabDistribution = this.QuickTabDistribution - 1;
            else if (IsContinuousVar)
                this.QuickTabDistribution = ContinuousDistributionList.Count - 1;
            else
                this.QuickTabDistribution = DiscreteDistributionList.Count - 1;

        }

        /// <summary>
        /// Go to the next distribution in the list
        /// </summary>
        /// <param name="val"></param>
        public void DistributionNextButton(object val)
        {
            // Advances while index + 1 is still within the current list (index + 1 < Count);
            // otherwise it wraps to 0. With 5 discrete fits, index 4 goes back to 0.
            if ((IsContinuousVar && (QuickTabDistribution + 1 <= ContinuousDistributionList.Count - 1))
            || ((!IsContinuousVar) && (QuickTabDistribution + 1 <= DiscreteDistributionList.Count - 1)))
                this.QuickTabDistribution = this.QuickTabDistribution + 1;
            else
                this.QuickTabDistribution = 0;
        }
        #endregion
        #endregion

        #region Save Fit Tab
        /// <summary>
        /// Gets or sets the index of the current save variable
        /// </summary>
        public int SaveFitTabVariable
        {
            get
            {
                return m_iSaveFitTabVariable;
            }

            // There is no equality check or clamping; every assignment raises notification, even
            // for the same value or -1.
            set
            {
                m_iSaveFitTabVariable = value;
                OnPropertyChanged("SaveFitTabVariable");
            }
        }

        /// <summary>
        /// Gets or sets whether or not to display the Correlation Matrix(requires more than 1 variable to be selected).
        /// </summary>
        public bool CorrelationMatrix
        {
            get { return m_bCorrelationMatrix; }
            set
            {
                m_bCorrelationMatrix = value;
                OnPropertyChanged("CorrelationMatrix");
            }
        }

        /// <summary>
        /// Gets or sets whether or not to display Summary statistics.
        /// </summary>
        public bool SavePlotTabDistributionSummaryStats
        {
            get { return m_bSavePlotTabDistributionSummaryStats; }
            set
            {
                m_bSavePlotTabDistributionSummaryStats = value;
                OnPropertyChanged("SavePlotTabDistributionSummaryStats");
            }
        }

        /// <summary>
        /// Gets or sets whether or not to Save the fit of the distribution and its associated parameters.
        /// </summary>
        public bool SaveDistributionFit
        {
            get { return m_bSaveDistributionFit; }
            set
            {
                m_bSaveDistributionFit = value;
                OnPropertyChanged("SaveDistributionFit");
            }
        }

        #region Commands

        /// <summary>
        /// Operational sequence command from user, re-display the previous results,
        /// or the first thing in list of variables if at the end of the list.
        /// </summary>
        [XmlIgnore]
        public RelayCommand SaveFitVariablePrevCmd { get; private set; }

        /// <summary>
        /// Operational sequence command from user, re-display the next results /
        /// or back to beginning of list if at the end of the list.
        /// </summary>
        [XmlIgnore]
        public RelayCommand SaveFitVariableNextCmd { get; private set; }

        /// <summary>
        /// Go to the previous variable in the list
        /// </summary>
        /// <param name="val"></param>
        public void SaveFitVariablePrevButton(object val)
        {
            // Wraps like VariablePrevButton but keeps its own index, separate from the Quick tab.
            // An empty list leaves the value at -1.
            if (SaveFitTabVariable - 1 >= 0)
                SaveFitTabVariable = SaveFitTabVariable - 1;
            else
                SaveFitTabVariable = this.VariableList.Count - 1;
        }

        /// <summary>
        /// Go to the next variable in the list
        /// </summary>
        /// <param name="val"></param>
        public void SaveFitVariableNextButton(object val)
        {
            // Wraps from the last variable back to 0. An empty list always gives 0.
            if (SaveFitTabVariable + 1 < this.VariableList.Count)
                SaveFitTabVariable = SaveFitTabVariable + 1;
            else
                SaveFitTabVariable = 0;
        }
        #endregion

        #endregion
    }
}
