using System;
using System.Linq;
using AlreRen.DataMinerNodes.ViewModel.Support;
using AlreRen.STATISTICA.NET.Include.Command;
using AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis;
using System.Xml.Serialization;
using AlreRen.STATISTICA.NET.Include.Support;
using AlreRen.STATISTICA.NET.Include;
using Newtonsoft.Json;
using System.Runtime.InteropServices;

namespace AlreRen.DataMinerNodes.ViewModel.Nodes.PCCA
{
    /// <summary>
    /// Settings for the principal-components and classification node. Several getters change their
    /// output while the macro-recording flag is set, so the same object serializes differently for
    /// saving and for recording.
    /// </summary>
    [ComVisible(false)]
    public class PCCASpecs : AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis.Specifications
    {
        /// <summary>
        /// Prevents the previous variable selection setting from being serialized
        /// <returns>Always <b>false</b></returns>
        /// </summary>
        public override bool ShouldSerializeUsePreviousVariableSelection()
        {
            // Returning false keeps the inherited previous-variable-selection setting out of the
            // serialized output for this node.
            return false;
        }

        #region Specification properties
        private string m_sCodeActiveCase;
        private bool m_bCorrelations = true;
        private bool m_bCovariances = false;
        private bool m_bSSbyNminus1 = true;
        private bool m_bSSbyN = false;
        private bool m_bMDCaseWise = true;
        private bool m_bMDMeanSubstitution = false;

        /// <summary>
        /// Code for active Cases
        /// </summary>
        public string CodeForActiveCases
        {
            get
            {
                // While a macro is recorded the code is wrapped in double quotes so it is written
                // as a string literal; otherwise the raw value is returned. A null code becomes an
                // empty quoted pair when recording.
                if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
                    return "\"" + m_sCodeActiveCase + "\"";
                return m_sCodeActiveCase;
            }
            set
            {
                m_sCodeActiveCase = value;
                OnPropertyChanged("CodeForActiveCases");
            }
        }

        /// <summary>
        /// If true, uses Pearson correlations
        /// </summary>
        public bool Correlations
        {
            get { return m_bCorrelations; }
            // Correlations and Covariances act as a radio pair: turning one on turns the other
            // off, while turning one off leaves the other unchanged, so both can end up false.
            set
            {
                m_bCorrelations = value;
                // The nested setter also raises both notifications, so each change sends them
                // twice. The recursion stops because the nested call receives false and does not
                // set Correlations back.
                if (value)
                    Covariances = false;
                OnPropertyChanged("Correlations");
                OnPropertyChanged("Covariances");
            }
        }

        /// <summary>
        /// Use with XmlIgnore attribute so it does not pass to .net
        /// </summary>
        [XmlIgnore]
        public bool IsCaseVariableSelected
        {
            get
            {
                // Derived from the third variable list. The setter stores nothing and only raises
                // a notification so bindings re-read the count after the selection changes.
                if (ThirdVariablesCount > 0)
                    return true;
                return false;
            }
            set
            {
                OnPropertyChanged("IsCaseVariableSelected");
            }
        }

        /// <summary>
        /// If true, uses standard covariances
        /// </summary>
        public bool Covariances
        {
            get { return m_bCovariances; }
            // Mirror of Correlations; setting true clears Correlations through its setter, which
            // raises the paired notifications again.
            set
            {
                m_bCovariances = value;
                if (value)
                    Correlations = false;
                OnPropertyChanged("Correlations");
                OnPropertyChanged("Covariances");
            }
        }

        /// <summary>
        /// If true, SS is divided by N-1
        /// </summary>
        public bool SSbyNminus1
        {
            get { return m_bSSbyNminus1; }
            // SSbyNminus1 and SSbyN form the same kind of exclusive pair as the correlation
            // options.
            set
            {
                m_bSSbyNminus1 = value;
                if (value)
                    SSbyN = false;
                OnPropertyChanged("SSbyNminus1");
                OnPropertyChanged("SSbyN");
            }
        }

        /// <summary>
        /// If true, SS is divided by N
        /// </summary>
        public bool SSbyN
        {
            get { return m_bSSbyN; }
            set
            {
                m_bSSbyN = value;
                if (value)
                    SSbyNminus1 = false;
                OnPropertyChanged("SSbyNminus1");
                OnPropertyChanged("SSbyN");
            }
        }

        /// <summary>
        /// Factor plots need at least two factors, so the flag is false for 0 or 1 factors and true
        /// for 2 and more.
        /// </summary>
        [XmlIgnore]
        public bool EnableFactorPlots
        {
            get
            {
                // Reads NumberOfFactors with no upper bound, so negative values also disable
                // plots.
                if (NumberOfFactors < 2)
                    return false;
                return true;
            }
            set
            {
                OnPropertyChanged("EnableFactorPlots");
            }
        }

        /// <summary>
        /// Never below 1: with no first variables selected it reports 1, otherwise the count, for
        /// example 4 selected gives 4. The setter ignores its value and only raises a notification.
        /// </summary>
        public int NumPredictor
        {
            get
            {
                if (FirstVariablesCount < 1)
                    return 1;
                return FirstVariablesCount;
            }
            set
            {
                OnPropertyChanged("NumPredictor");
            }
        }

        private int m_iNumberOfFactors = 2;
        /// <summary>
        /// Gets or sets number of factors
        /// </summary>
        public int NumberOfFactors
        {
            get { return m_iNumberOfFactors; }
            set
            {
                // No range check is made; any integer is stored. EnableFactorPlots is notified
                // here because it depends on this value.
                m_iNumberOfFactors = value;
                OnPropertyChanged("NumberOfFactors");
                OnPropertyChanged("EnableFactorPlots");
            }
        }

        /// <summary>
        /// True only when at least one fourth variable is selected.
        /// </summary>
        [XmlIgnore]
        public bool EnableGroupingLable
        {
            get
            {
                if (FourthVariablesCount > 0)
                    return true;
                return false;
            }
            set
            {
                OnPropertyChanged("EnableGroupingLable");
            }
        }
        /// <summary>
        /// Builds one label per first variable, for example three selected give the resource text
        /// followed by 1, 2 and 3. It returns null rather than an empty array when nothing is
        /// selected.
        /// </summary>
        [XmlIgnore]
        /// <summary>
        /// Returns the factor labels, one for each variable selected by the user.
        /// </summary>
        public string[] FactorList
        {
            get
            {
                int iFactorCount = FirstVariablesCount;
                if (iFactorCount > 0)
                {
                    string[] sFactors = new string[iFactorCount];
                    for (int i = 0; i < iFactorCount; i++)
                    {
                        sFactors[i] = String.Format("{0} {1}", Resource.ID_PCCA_FACTOR, i + 1);
                    }
                    return sFactors;
                }
                return null;
            }
            set
            {
                OnPropertyChanged("FactorList");
            }
        }

        public bool MDCaseWise
        {
            get { return m_bMDCaseWise; }
            set 
            {
                m_bMDCaseWise = value;
                if (value)
                    MDMeanSubstitution = false;
                OnPropertyChanged("MDCaseWise");
                OnPropertyChanged("MDMeanSubstitution");
            }
        }

        public bool MDMeanSubstitution
        {
            get { return m_bMDMeanSubstitution; }
            set 
            {
                m_bMDMeanSubstitution = value;
                if (value)
                    MDCaseWise = false;
                OnPropertyChanged("MDCaseWise");
                OnPropertyChanged("MDMeanSubstitution");
            }
        }

        private string[] m_sBoxPlot = null;
        /// <summary>
        /// Gets or sets the Box plots variables selected by the user.
        /// </summary>
        public string[] BoxPlot
        {
            // During macro recording a non-null array is hidden here, because the list is written
            // as text through BoxPlotResultsVariablesMacroString instead. A null array stays null
            // either way.
            get
            {
                if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro) && m_sBoxPlot != null)
                    return null;
                else
                    return m_sBoxPlot;
            }
            set
            {
                m_sBoxPlot = value;
                OnPropertyChanged("BoxPlot");
            }
        }

        [XmlIgnore]
        /// <summary>
        /// Gets or sets the selected box plots variables in an object
        /// </summary>
        public object BoxPlotResultsVariables
        {
            // Object form of BoxPlot. Because it reads the public property, it also returns null
            // during macro recording.
            get
            {
                return BoxPlot;
            }
            set
            {
                // Null is ignored, so this setter can never clear the selection. A string array
                // already passes the Array test, so the second branch is never reached and every
                // array goes through the conversion.
                if (value != null && value is Array)
                    BoxPlot = HelperFunctions.ConvertToArray<string>(value);
                else if (value != null && value is String[])
                    BoxPlot = value as String[];
            }
        }

        /// <summary>
        /// Gets or sets the selected box plots variables in an xml element.
        /// This is used for the macro recording support.
        /// </summary>
        [XmlElement("BoxPlotResultsVariables")]
        public string BoxPlotResultsVariablesMacroString
        {
            // Produces text only while recording a macro. The empty setter means the element is
            // ignored when the XML is read back.
            get
            {
                if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
                    return MacroRecordingHelper.recordArray<string>(m_sBoxPlot);
                return null;
            }
            set { }
        }

        private string[] m_s2DScatterPlotVariable1 = null;
        /// <summary>
        /// Gets or sets the 2D Scatter plots for first variable selected by the user.
        /// </summary>
        public string[] ScatterPlot2DVariable1
        {
            // The remaining plot variable properties repeat the box plot pattern: an array hidden
            // while recording, an object wrapper for binding, and a text form for macros.
            get
            {
                if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro) && m_s2DScatterPlotVariable1 != null)
                    return null;
                else
                    return m_s2DScatterPlotVariable1;
            }
            set
            {
                m_s2DScatterPlotVariable1 = value;
                OnPropertyChanged("ScatterPlot2DVariable1");
            }
        }

        [XmlIgnore]
        /// <summary>
        /// Gets or sets the selected 2D scatter plot first variables in an object
        /// </summary>
        public object ScatterPlot2DResultsVariable1
        {
            get
            {
                return ScatterPlot2DVariable1;
            }
            set
            {
                if (value != null && value is Array)
                    ScatterPlot2DVariable1 = HelperFunctions.ConvertToArray<string>(value);
                else if (value != null && value is String[])
                    ScatterPlot2DVariable1 = value as String[];
            }
        }

        /// <summary>
        /// Gets or sets the selected 2D scatter plot first variables in an xml element.
        /// This is used for the macro recording support.
        /// </summary>
        [XmlElement("ScatterPlot2DResultsVariable1")]
        public string ScatterPlot2DResultsVariable1MacroString
        {
            get
            {
                if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
                    return MacroRecordingHelper.recordArray<string>(m_s2DScatterPlotVariable1);
                return null;
            }
            set { }
        }

        private string[] m_s2DScatterPlotVariable2 = null;
        /// <summary>
        /// Gets or sets the 2D Scatter plots for second variable selected by the user.
        /// </summary>
        public string[] ScatterPlot2DVariable2
        {
            get
            {
                if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro) && m_s2DScatterPlotVariable2 != null)
                    return null;
                else
                    return m_s2DScatterPlotVariable2;
            }
            set
            {
                m_s2DScatterPlotVariable2 = value;
                OnPropertyChanged("ScatterPlot2DVariable2");
            }
        }

        [XmlIgnore]
        /// <summary>
        /// Gets or sets the selected 2D scatter plot second variables in an object
        /// </summary>
        public object ScatterPlot2DResultsVariable2
        {
            get
            {
                return ScatterPlot2DVariable2;
            }
            set
            {
                if (value != null && value is Array)
                    ScatterPlot2DVariable2 = HelperFunctions.ConvertToArray<string>(value);
                else if (value != null && value is String[])
                    ScatterPlot2DVariable2 = value as String[];
            }
        }

        /// <summary>
        /// Gets or sets the selected 2D scatter plot second variables in an xml element.
        /// This is used for the macro recording support.
        /// </summary>
        [XmlElement("ScatterPlot2DResultsVariable2")]
        public string ScatterPlot2DResultsVariable2MacroString
        {
            get
            {
                if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
                    return MacroRecordingHelper.recordArray<string>(m_s2DScatterPlotVariable2);
                return null;
            }
            set { }
        }

        private string[] m_sScatterPlot3DVariable1 = null;
        /// <summary>
        /// Gets or sets the 3D Scatter plots for first variable selected by the user.
        /// </summary>
        public string[] ScatterPlot3DVariable1
        {
            get
            {
                if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro) && m_sScatterPlot3DVariable1 != null)
                    return null;
                else
                    return m_sScatterPlot3DVariable1;
            }
            set
            {
                m_sScatterPlot3DVariable1 = value;
                OnPropertyChanged("ScatterPlot3DVariable1");
            }
        }

        [XmlIgnore]
        /// <summary>
        /// Gets or sets the selected 3D scatter plot first variables in an object
        /// </summary>
        public object ScatterPlot3DResultsVariable1
        {
            get
            {
                return ScatterPlot3DVariable1;
            }
            set
            {
                if (value != null && value is Array)
                    ScatterPlot3DVariable1 = HelperFunctions.ConvertToArray<string>(value);
                else if (value != null && value is String[])
                    ScatterPlot3DVariable1 = value as String[];
            }
        }

        /// <summary>
        /// Gets or sets the selected 3D scatter plot first variables in an xml element.
        /// This is used for the macro recording support.
        /// </summary>
        [XmlElement("ScatterPlot3DResultsVariable1")]
        public string ScatterPlot3DResultsVariable1MacroString
        {
            get
            {
                if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
                    return MacroRecordingHelper.recordArray<string>(m_sScatterPlot3DVariable1);
                return null;
            }
            set { }
        }

        private string[] m_sScatterPlot3DVariable2 = null;
        /// <summary>
        /// Gets or sets the 3D Scatter plots for second variable selected by the user.
        /// </summary>
        public string[] ScatterPlot3DVariable2
        {
            get
            {
                if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro) && m_sScatterPlot3DVariable2 != null)
                    return null;
                else
                    return m_sScatterPlot3DVariable2;
            }
            set
            {
                m_sScatterPlot3DVariable2 = value;
                OnPropertyChanged("ScatterPlot3DVariable2");
            }
        }

        [XmlIgnore]
        /// <summary>
        /// Gets or sets the selected 3D scatter plot second variables in an object
        /// </summary>
        public object ScatterPlot3DResultsVariable2
        {
            get
            {
                return ScatterPlot3DVariable2;
            }
            set
            {
                if (value != null && value is Array)
                    ScatterPlot3DVariable2 = HelperFunctions.ConvertToArray<string>(value);
                else if (value != null && value is String[])
                    ScatterPlot3DVariable2 = value as String[];
            }
        }

        /// <summary>
        /// Gets or sets the selected 3D scatter plot second variables in an xml element.
        /// This is used for the macro recording support.
        /// </summary>
        [XmlElement("ScatterPlot3DResultsVariable2")]
        public string ScatterPlot3DResultsVariable2MacroString
        {
            get
            {
                if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
                    return MacroRecordingHelper.recordArray<string>(m_sScatterPlot3DVariable2);
                return null;
            }
            set { }
        }

        private string[] m_sScatterPlot3DVariable3 = null;
        /// <summary>
        /// Gets or sets the 3D Scatter plots for third variable selected by the user.
        /// </summary>
        public string[] ScatterPlot3DVariable3
        {
            get
            {
                if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro) && m_sScatterPlot3DVariable3 != null)
                    return null;
                else
                    return m_sScatterPlot3DVariable3;
            }
            set
            {
                m_sScatterPlot3DVariable3 = value;
                OnPropertyChanged("ScatterPlot3DVariable3");
            }
        }

        [XmlIgnore]
        /// <summary>
        /// Gets or sets the selected 3D scatter plot third variables in an object
        /// </summary>
        public object ScatterPlot3DResultsVariable3
        {
            get
            {
                return ScatterPlot3DVariable3;
            }
            set
            {
                if (value != null && value is Array)
                    ScatterPlot3DVariable3 = HelperFunctions.ConvertToArray<string>(value);
                else if (value != null && value is String[])
                    ScatterPlot3DVariable3 = value as String[];
            }
        }

        /// <summary>
        /// Gets or sets the selected 3D scatter plot third variables in an xml element.
        /// This is used for the macro recording support.
        /// </summary>
        [XmlElement("ScatterPlot3DResultsVariable3")]
        public string ScatterPlot3DResultsVariable3MacroString
        {
            get
            {
                if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
                    return MacroRecordingHelper.recordArray<string>(m_sScatterPlot3DVariable3);
                return null;
            }
            set { }
        }

        private string[] m_sSurfacePlotVariable1 = null;
        /// <summary>
        /// Gets or sets the Surface plot for first variable selected by the user. 
        /// </summary>
        public string[] SurfacePlotVariable1
        {
            get
            {
                if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro) && m_sSurfacePlotVariable1 != null)
                    return null;
                else
                    return m_sSurfacePlotVariable1;
            }
            set
            {
                m_sSurfacePlotVariable1 = value;
                OnPropertyChanged("SurfacePlotVariable1");
            }
        }

        [XmlIgnore]
        /// <summary>
        /// Gets or sets the selected Surface plot first variables in an object
        /// </summary>
        public object SurfacePlotResultVariable1
        {
            get
            {
                return SurfacePlotVariable1;
            }
            set
            {
                if (value != null && value is Array)
                    SurfacePlotVariable1 = HelperFunctions.ConvertToArray<string>(value);
                else if (value != null && value is String[])
                    SurfacePlotVariable1 = value as String[];
            }
        }

        /// <summary>
        /// Gets or sets the selected Surface plot first variables in an xml element.
        /// This is used for the macro recording support.
        /// </summary>
        [XmlElement("SurfacePlotResultVariable1")]
        public string SurfacePlotResultVariable1MacroString
        {
            get
            {
                if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
                    return MacroRecordingHelper.recordArray<string>(m_sSurfacePlotVariable1);
                return null;
            }
            set { }
        }

        private string[] m_sSurfacePlotVariable2 = null;
        /// <summary>
        /// Gets or sets the Surface plot for second variable selected by the user.  
        /// </summary>
        public string[] SurfacePlotVariable2
        {
            get
            {
                if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro) && m_sSurfacePlotVariable2 != null)
                    return null;
                else
                    return m_sSurfacePlotVariable2;
            }
            set
            {
                m_sSurfacePlotVariable2 = value;
                OnPropertyChanged("SurfacePlotVariable2");
            }
        }

        [XmlIgnore]
        /// <summary>
        /// Gets or sets the selected Surface plot second variables in an object
        /// </summary>
        public object SurfacePlotResultVariable2
        {
            get
            {
                return SurfacePlotVariable2;
            }
            set
            {
                if (value != null && value is Array)
                    SurfacePlotVariable2 = HelperFunctions.ConvertToArray<string>(value);
                else if (value != null && value is String[])
                    SurfacePlotVariable2 = value as String[];
            }
        }

        /// <summary>
        /// Gets or sets the selected Surface plot second variables in an xml element.
        /// This is used for the macro recording support.
        /// </summary>
        [XmlElement("SurfacePlotResultVariable2")]
        public string SurfacePlotResultVariable2MacroString
        {
            get
            {
                if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
                    return MacroRecordingHelper.recordArray<string>(m_sSurfacePlotVariable2);
                return null;
            }
            set { }
        }

        private string[] m_sSurfacePlotVariable3 = null;
        /// <summary>
        /// Gets or sets the Surface plot for third variable selected by the user. 
        /// </summary>
        public string[] SurfacePlotVariable3
        {
            get
            {
                if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro) && m_sSurfacePlotVariable3 != null)
                    return null;
                else
                    return m_sSurfacePlotVariable3;
            }
            set
            {
                m_sSurfacePlotVariable3 = value;
                OnPropertyChanged("SurfacePlotVariable3");
            }
        }

        [XmlIgnore]
        /// <summary>
        /// Gets or sets the selected Surface plot third variables in an object
        /// </summary>
        public object SurfacePlotResultVariable3
        {
            get
            {
                return SurfacePlotVariable3;
            }
            set
            {
                if (value != null && value is Array)
                    SurfacePlotVariable3 = HelperFunctions.ConvertToArray<string>(value);
                else if (value != null && value is String[])
                    SurfacePlotVariable3 = value as String[];
            }
        }

        /// <summary>
        /// Gets or sets the selected Surface plot third variables in an xml element.
        /// This is used for the macro recording support.
        /// </summary>
        [XmlElement("SurfacePlotResultVariable3")]
        public string SurfacePlotResultVariable3MacroString
        {
            get
            {
                if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
                    return MacroRecordingHelper.recordArray<string>(m_sSurfacePlotVariable3);
                return null;
            }
            set { }
        }
        #endregion

        /// <summary>
        /// Gets the command that selects the code for active cases
        /// </summary>
        [XmlIgnore]
        public RelayCommand SelectActiveCasesCodeCommand { get; private set; }

        /// <summary>
        /// Select variables for a model specification
        /// </summary>
        /// <param name="val">Delegate to perform the variable selection</param>
        public override void SelectVariables(object val)
        {
            DataMiningViewModelMainBase dataMiningViewModelMainBase = ParametersObject as DataMiningViewModelMainBase;
            if (dataMiningViewModelMainBase != null && 
                ModelInterface != null)
            {
                // The selection is forwarded only when the parameters object is the main view
                // model and a model interface exists; otherwise the call does nothing.
                ModelInterface.event_SelectVariables(val, new ViewModelEventArgs(dataMiningViewModelMainBase));
            }
        }

        public void SelectActiveCasesCode(object val)
        {
            // The command runs only for a PCCA parameters object whose model implements
            // IPCCAModel; in every other case it does nothing.
            if (ParametersObject != null && ParametersObject is PCCA && ModelInterface != null)
            {
                IPCCAModel iMars = ModelInterface as IPCCAModel;
                if (iMars != null)
                    iMars._Parameters_PCCASelectCodes(val, new ViewModelEventArgs(ParametersObject));
            }
        }

        /// <summary>
        /// Wires the command that selects the code for active cases
        /// </summary>
        /// <param name="pMainParametersObject">passes the current object</param>
        public override void WireCommands(object pMainParametersObject)
        {
            base.WireCommands(pMainParametersObject);
            SelectActiveCasesCodeCommand = new RelayCommand(SelectActiveCasesCode);
        }


    }
}
