using AlreRen.DataMinerNodes.ViewModel;
using AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis;
using AlreRen.DataMinerNodes.ViewModel.Support;
using AlreRen.STATISTICA.NET.Include;
using AlreRen.STATISTICA.NET.Include.Command;
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Windows;
using System.Xml.Serialization;

namespace AlreRen.DataMinerNodes.ViewModel.Nodes.Canonical
{
    /// <summary>
    /// Main GUID component to canonical analysis results ViewModel, must always be unique
    /// </summary>
    [ComVisible(true), Guid("c9e2a3b0-3d45-11d4-9ff4-00c04fa0d540")]
    [ClassInterface(ClassInterfaceType.None)]
    public class CanonicalAnalysisResults : DataMiningAnalysis.Results, ICanonicalAnalysisResults
    {
        #region Member Variables
        /// <summary>
        /// Eigenvalues and the within/between-set correlations are on by default; every other
        /// output starts off.
        /// </summary>
        private bool m_bEigenvalues = true;
        private bool m_bCorrelationsWithinBetweenSets = true;
        private bool m_bPlotOfEigenvalues;
        private bool m_bChiSquareTestsOfCanRoots;
        private bool m_bScatterplotOfCanonicalCorrelations;
        private bool m_bLineplotOfCanonicalCorrelations;
        private bool m_bFactorStructuresAndRedundancies;
        private List<string> m_sRootSet = new List<String>();
        private int? m_iLeftSetSelection;
        private int? m_iRightSetSelection;
        private string m_sResultsSelection;
        private bool m_bCanonicalWeights;
        private bool m_bSaveCanonicalScores;
        #endregion

        #region XML Serialization Ignore flags for Canonical Results
        /// <summary>
        /// Determines if serialize the value based on visibility 
        /// </summary>
        /// <returns>false</returns>
        public override bool ShouldSerializeCPP()
        {
            return false;
        }

        /// <summary>
        /// Determines if serialize the value based on visibility 
        /// </summary>
        /// <returns>false</returns>
        public override bool ShouldSerializeSVB()
        {
            return false;
        }

        /// <summary>
        /// Determines if serialize the value based on visibility 
        /// </summary>
        /// <returns>false</returns>
        public override bool ShouldSerializeRiskEstimate()
        {
            return false;
        }

        /// <summary>
        /// Determines if serialize the value based on visibility 
        /// </summary>
        /// <returns>false</returns>
        public override bool ShouldSerializeBargraphOfPredictorImportance()
        {
            return false;
        }

        /// <summary>
        /// Determines if serialize the value based on visibility 
        /// </summary>
        /// <returns>false</returns>
        public override bool ShouldSerializePredictorImportance()
        {
            return false;
        }

        /// <summary>
        /// Determines if serialize the value based on visibility 
        /// </summary>
        /// <returns>false</returns>
        public override bool ShouldSerializeTreeGraphs()
        {
            return false;
        }

        /// <summary>
        /// Determines if serialize the value based on visibility 
        /// </summary>
        /// <returns>false</returns>
        public override bool ShouldSerializeTreeStructures()
        {
            return false;
        }

        /// <summary>
        /// Determines if serialize the value based on visibility 
        /// </summary>
        /// <returns>false</returns>
        public override bool ShouldSerializeStartTree()
        {
            return false;
        }

        /// <summary>
        /// Determines if serialize the value based on visibility 
        /// </summary>
        /// <returns>false</returns>
        public override bool ShouldSerializeEndTree()
        {
            return false;
        }

        /// <summary>
        /// Determines if serialize the value based on visibility 
        /// </summary>
        /// <returns>false</returns>
        public override bool ShouldSerializeAnalysisDataSet()
        {
            return false;
        }

        /// <summary>
        /// Determines if serialize the value based on visibility 
        /// </summary>
        /// <returns>false</returns>
        public override bool ShouldSerializeAllSamples() { return false; }

        /// <summary>
        /// Determines if serialize the value based on visibility 
        /// </summary>
        /// <returns>false</returns>
        public override bool ShouldSerializeTestDataSet() { return false; }

        /// <summary>
        /// Determines if serialize the value based on visibility 
        /// </summary>
        /// <returns>false</returns>
        public override bool ShouldSerializePredictionDataSet() { return false; }

        /// <summary>
        /// Determines if serialize the value based on visibility 
        /// </summary>
        /// <returns>false</returns>
        public override bool ShouldSerializePredictedValues() { return false; }

        /// <summary>
        /// Determines if serialize the value based on visibility 
        /// </summary>
        /// <returns>false</returns>
        public override bool ShouldSerializePredictedVsResidual() { return false; }

        /// <summary>
        /// Determines if serialize the value based on visibility 
        /// </summary>
        /// <returns>false</returns>
        public override bool ShouldSerializeObservedVsPredicted() { return false; }

        /// <summary>
        /// Determines if serialize the value based on visibility 
        /// </summary>
        /// <returns>false</returns>
        public override bool ShouldSerializeObservedVsResidual() { return false; }

        /// <summary>
        /// Determines if serialize the value based on visibility 
        /// </summary>
        /// <returns>false</returns>
        public override bool ShouldSerializeProbabilityPlotOfResiduals() { return false; }

        /// <summary>
        /// Determines if serialize the value based on visibility 
        /// </summary>
        /// <returns>false</returns>
        public override bool ShouldSerializeHistogramOfResiduals() { return false; }

        /// <summary>
        /// Determines if serialize the value based on visibility 
        /// </summary>
        /// <returns>false</returns>
        public override bool ShouldSerializePMML() { return false; }

        /// <summary>
        /// Determines if serialize the value based on visibility 
        /// </summary>
        /// <returns>false</returns>
        public override bool ShouldSerializeCSharp() { return false; }

        /// <summary>
        /// Determines if serialize the value based on visibility 
        /// </summary>
        /// <returns>false</returns>
        public override bool ShouldSerializeJava() { return false; }

        /// <summary>
        /// Determines if serialize the value based on visibility 
        /// </summary>
        /// <returns>false</returns>
        public override bool ShouldSerializeSAS() { return false; }

        /// <summary>
        /// Determines if serialize the value based on visibility 
        /// </summary>
        /// <returns>false</returns>
        public override bool ShouldSerializeSQLCSharp() { return false; }

        /// <summary>
        /// Determines if serialize the value based on visibility 
        /// </summary>
        /// <returns>false</returns>
        public override bool ShouldSerializeTeraData() { return false; }

        /// <summary>
        /// Determines if serialize the value based on visibility 
        /// </summary>
        /// <returns>false</returns>
        public override bool ShouldSerializeUDF() { return false; }
        #endregion
        
        /// <summary>
        /// Corresponds to the eigenvalues of the canonical roots
        /// </summary>
        public bool Eigenvalues
        {
            get { return m_bEigenvalues; }
            set
            {
                m_bEigenvalues = value;
                OnPropertyChanged("Eigenvalues");
            }
        }

        /// <summary>
        /// Corresponds to plot of the eigenvalues of the canonical roots
        /// </summary>
        public bool PlotOfEigenvalues
        {
            get { return m_bPlotOfEigenvalues; }
            set
            {
                m_bPlotOfEigenvalues = value;
                OnPropertyChanged("PlotOfEigenvalues");
            }
        }

        /// <summary>
        /// Corresponds to chi and change in chi squared tests for canonical roots
        /// </summary>
        public bool ChiSquareTestsOfCanRoots
        {
            get { return m_bChiSquareTestsOfCanRoots; }
            set
            {
                m_bChiSquareTestsOfCanRoots = value;
                OnPropertyChanged("ChiSquareTestsOfCanRoots");
            }
        }

        /// <summary>
        /// Lists the within and between-set correlations for the canonical variables
        /// The default is to also display within and between-set correlations for the original variables
        /// </summary>
        public bool CorrelationsWithinBetweenSets
        {
            get { return m_bCorrelationsWithinBetweenSets; }
            set
            {
                m_bCorrelationsWithinBetweenSets = value;
                OnPropertyChanged("CorrelationsWithinBetweenSets");
            }
        }

        /// <summary>
        /// Line plot for the canonical correlations
        /// </summary>
        public bool LineplotOfCanonicalCorrelations
        {
            get { return m_bLineplotOfCanonicalCorrelations; }
            set
            {
                m_bLineplotOfCanonicalCorrelations = value;
                OnPropertyChanged("LineplotOfCanonicalCorrelations");
            }
        }
            
        /// <summary>
        /// Multidimensional visualization window with two (or sometimes three) sets of variables
        /// </summary>
        [XmlIgnore]
        public int? LeftSetSelection
        {
            get { return m_iLeftSetSelection; }
            set
            {
                m_iLeftSetSelection = value;
                OnPropertyChanged("LeftSetSelection");
            }
        }

        [XmlIgnore]
        public int? RightSetSelection
        {
            get { return m_iRightSetSelection; }
            set
            {
                m_iRightSetSelection = value;
                OnPropertyChanged("RightSetSelection");
            }
        }
        
        public string ResultsSelection
        {
            get
            {
                // Selections are zero-based indexes while the text is one-based; left 0 and right
                // 2 give "1 | 3". When either side is null, the last stored text is kept.
                if (LeftSetSelection != null && RightSetSelection != null)
                {
                    m_sResultsSelection = String.Format("{0} | {1}", (LeftSetSelection + 1), (RightSetSelection + 1));
                }

                // In macro recording the text comes back quoted, so a caller that reads this
                // during recording and writes it back adds another layer of quotes.
                if (m_sResultsSelection != null && this.IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
                {
                    // add quotes if Macro
                    return "\"" + m_sResultsSelection + "\"";
                }

                return m_sResultsSelection;
            }
            set
            {
                m_sResultsSelection = value;
            }
        }

        /// <summary>
        /// Corresponds to the X values for the scatterplot
        /// Build root set from the specifications tab
        /// </summary>
        /// <seealso cref="CanonicalAnalysisSpecifications.FirstVariablesCount"/>
        [XmlIgnore]
        public List<string> RootSet
        {
            get
            {
                // The list is rebuilt only when the parent is a CanonicalAnalysis with a positive
                // count; otherwise the previous contents are returned. A count of 3 gives three
                // entries, root 1 to root 3.
                CanonicalAnalysis analysis = ParametersObject as CanonicalAnalysis;
                if (analysis != null)
                {
                    if (analysis.Specifications.FirstVariablesCount > 0)
                    {
                        m_sRootSet.Clear();
                        for (int i = 1; i <= analysis.Specifications.FirstVariablesCount; i++)
                        {
                            m_sRootSet.Add(Resource.ID_CANONICAL_ROOT + " " + i);
                        }
                    }
                }

                return this.m_sRootSet;
            }
        }

        /// <summary>
        /// Corresponds to the Y values for the scatterplot
        /// </summary>
        [XmlIgnore]
        public List<string> RightSet
        {
            // Shares the same list instance as RootSet, so the right-hand choices reflect whatever
            // RootSet last built.
            get { return m_sRootSet; }
        }

        /// <summary>
        /// Chooser of up to three canonical roots, then display scatterplot.
        /// </summary>
        public bool ScatterplotOfCanonicalCorrelations
        {
            get { return m_bScatterplotOfCanonicalCorrelations; }
            set 
            { 
                m_bScatterplotOfCanonicalCorrelations = value;
                // Turning the scatterplot off drops the stored selection text, but the left and
                // right indexes stay; if both are set, the getter rebuilds the text from them.
                if (value == false)
                {
                    this.ResultsSelection = null;
                }
                OnPropertyChanged("ScatterplotOfCanonicalCorrelations"); 
            }
        }

        /// <summary>
        /// Lists within and canonical structures and displays redundancies for each canonical variable set
        /// </summary>
        public bool FactorStructuresAndRedundancies
        {
            get { return m_bFactorStructuresAndRedundancies; }
            set
            {
                m_bFactorStructuresAndRedundancies = value;
                OnPropertyChanged("FactorStructuresAndRedundancies");
            }
        }

        /// <summary>
        /// Lists the raw, standardized, and normalized canonical weights
        /// </summary>
        public bool CanonicalWeights
        {
            get { return m_bCanonicalWeights; }
            set
            {
                m_bCanonicalWeights = value;
                OnPropertyChanged("CanonicalWeights");
            }
        }

        /// <summary>
        /// Generates a DocumentSheet containing the canonical scores.
        /// </summary>
        public bool SaveCanonicalScores
        {
            get { return m_bSaveCanonicalScores; }
            set
            {
                m_bSaveCanonicalScores = value;
                OnPropertyChanged("SaveCanonicalScores");
            }
        }

        #region Commands
        /// <summary>
        /// Displays save canonical scores dialog 
        /// </summary>
        [XmlIgnore]
        public RelayCommand SaveCanonicalScoresCommand { get; private set; }
        private void SaveCanonicalScoresFunction(object val)
        {
            CanonicalAnalysis analysis = this.ParametersObject as CanonicalAnalysis;
            ICanonicalAnalysisModel model = ModelInterface as ICanonicalAnalysisModel;

            // Both checks keep the dialog from opening before WireCommands has set the parameters
            // object and the model.
            if (analysis != null && model != null)
            {
                model.Parameters_SaveCanonicalScores(val, new ViewModelEventArgs(this.ParametersObject));
            }
        }

        /// <summary>
        /// Displays results selection dialog 
        /// </summary>
        [XmlIgnore]
        public RelayCommand ResultsSelectionCommand { get; private set; }
        private void GetResultsSelection(object val)
        {
            CanonicalAnalysis analysis = this.ParametersObject as CanonicalAnalysis;
            ICanonicalAnalysisModel model = ModelInterface as ICanonicalAnalysisModel;

            if (analysis != null && model != null)
            {
                model.Parameters_GetResultsSelection(val, new ViewModelEventArgs(this.ParametersObject));
            }
        }
       
        /// <summary>
        /// Calls OK functionality
        /// </summary>
        [XmlIgnore]
        public RelayCommand OkCommand { get; private set; }
        public void OkButton(object val)
        {
            CanonicalAnalysis analysis = ParametersObject as CanonicalAnalysis;
            ICanonicalAnalysisModel model = ModelInterface as ICanonicalAnalysisModel;

            if (model != null && analysis != null)
                model.Parameters_OkButton(val, new ViewModelEventArgs(this.ParametersObject));
        }

        /// <summary>
        /// Calls Cancel functionality
        /// </summary>
        [XmlIgnore]
        public RelayCommand CancelCommand { get; private set; }
        public void CancelButton(object val)
        {
            CanonicalAnalysis analysis = ParametersObject as CanonicalAnalysis;
            ICanonicalAnalysisModel model = ModelInterface as ICanonicalAnalysisModel;

            if (model != null && analysis != null)
                model.Parameters_CancelButton(val, new ViewModelEventArgs(this.ParametersObject));
        }
        #endregion

        /// <summary>
        /// Used for defaults, determines all the commands for the View Model
        /// </summary>
        /// <param name="mainparameters">method to defining method visibility</param>
        public override void WireCommands(object mainparameters)
        {
            base.WireCommands(mainparameters);
            // Commands are created again on every call, so bindings made to earlier command
            // instances stop being used.
            this.ParametersObject = mainparameters;
            this.SaveCanonicalScoresCommand = new RelayCommand(SaveCanonicalScoresFunction);
            this.ResultsSelectionCommand = new RelayCommand(GetResultsSelection);
            this.OkCommand = new RelayCommand(OkButton);
            this.CancelCommand = new RelayCommand(CancelButton);
        }
    }
}
