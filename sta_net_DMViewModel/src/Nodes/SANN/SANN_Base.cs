/*
 * Builds the view-model pieces behind a neural-network results page and its output documents. The
 * abstract base pushes one XML serialization flag onto the training, test and validation sample
 * specifications. The output-document helper builds the list of result documents a user can pick.
 * The results view model holds sample, export-format and graph selections. It reads its inputs
 * through ParametersObject, which WireCommands sets. That object's "Specifications" property is
 * fetched by reflection and cast to SANNGeneralSpecifications. Derived lists are built lazily and
 * cached until UpdateDependentProperties clears them, so it must run after the specifications
 * change.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using AlreRen.DataMinerNodes.ViewModel.Support;

namespace AlreRen.DataMinerNodes.ViewModel.Nodes.SANN
{
    #region ViewModels

    /// <summary>
    /// Abstract base for the neural-network view models; its one added member lets callers mark all
    /// sample specifications for the same kind of XML output at once.
    /// </summary>
    public abstract class SANNGeneralViewModelBase : DataMiningViewModelMainBase
    {
        /// <summary>
        /// Applies the flag to each of the three sample specifications that is present. A null
        /// tSpec, or any null sample specification, is skipped without error, so this can be called
        /// before the specifications are filled in.
        /// </summary>
        internal virtual void SetSampleSpecificationSerializationFlags(SANNGeneralSpecifications tSpec, XMLSerializationIdentifiers flag)
        {
            if (tSpec == null)
                return;
            if (tSpec.SANNTrainingSampleSpecification != null)
                tSpec.SANNTrainingSampleSpecification.SetXMLSerializationFlag(flag);
            if (tSpec.SANNTestSampleSpecification != null)
                tSpec.SANNTestSampleSpecification.SetXMLSerializationFlag(flag);
            if (tSpec.SANNValidationSampleSpecification != null)
                tSpec.SANNValidationSampleSpecification.SetXMLSerializationFlag(flag);
        }
    }

    /// <summary>
    /// Hidden from COM; an OutputItem that pairs a display name taken from resources with the
    /// document type it stands for.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public class SANNRegressionClassificationOutputDocument : OutputItem
    {
        #region Properties

        public SANNRegressionClassificationOutputDocumentTypes Value
        {
            get;
            set;
        }
        #endregion

        /// <summary>
        /// Builds the selectable document list in a fixed order. The list always starts with none,
        /// summary and predictions. The ROC spreadsheet is added only when lift charts are visible,
        /// and the time-series data only when time series are visible. With both flags on the
        /// result has five entries; with neither it has three. pResultSpecs is read directly and
        /// must not be null.
        /// </summary>
        public static List<OutputItem> SANNRegressionClassificationOutputDocumentTypeList(SANNRegressionClassificationResultsSpecifications pResultSpecs)
        {
            List<OutputItem> nResultsList = new List<OutputItem>();
            nResultsList.Add(new SANNRegressionClassificationOutputDocument() { Name = Resource.ID_DATAMINING_OUTPUTDOCUMENT_SANNNone,
                Value = SANNRegressionClassificationOutputDocumentTypes.scNone });
            nResultsList.Add(new SANNRegressionClassificationOutputDocument() { Name = Resource.ID_DATAMINING_OUTPUTDOCUMENT_SANNSummary,
                Value = SANNRegressionClassificationOutputDocumentTypes.scSummary });
            nResultsList.Add(new SANNRegressionClassificationOutputDocument() { Name = Resource.ID_DATAMINING_OUTPUTDOCUMENT_SANNPredictions,
                Value = SANNRegressionClassificationOutputDocumentTypes.scPredictions });
            if (pResultSpecs.IsLiftChartsVisible == true)
            {
                nResultsList.Add(new SANNRegressionClassificationOutputDocument() { Name = Resource.ID_DATAMINING_OUTPUTDOCUMENT_SANNROCSpreadsheet,
                    Value = SANNRegressionClassificationOutputDocumentTypes.scROCSpreadsheet });
            }
            if (pResultSpecs.IsTimeSeriesVisible == true)
            {
                nResultsList.Add(new SANNRegressionClassificationOutputDocument() { Name = Resource.ID_DATAMINING_OUTPUTDOCUMENT_SANNTimeSeriesDataSpreadsheet,
                    Value = SANNRegressionClassificationOutputDocumentTypes.scTimeSeriesData });

            }
            return nResultsList;
        }

    }

    /// <summary>
    /// Settings for the results page: which samples to report, which code or model formats to
    /// export, and which graph axes and target to draw. Everything derived from the analysis is
    /// read from ParametersObject.
    /// </summary>
    public class SANNGeneralResultsSpecifications : ViewModelBase
    {

        #region Properties

        #region Fields

        // The following are fields used to implement the properties for the Results page.
        private bool m_bTrain = true;
        /// <summary>
        /// Sample defaults: only Train starts on. The ShouldSerialize methods below write a sample
        /// flag only when it differs from this default.
        /// </summary>
        private bool m_bTest = false;
        private bool m_bValidation = false;
        private bool m_bMissing = false;
        /// <summary>
        /// Export defaults: PMML, PMML 4.2 and C++ start on and the rest off. ShouldSerializePMML,
        /// ShouldSerializeCPP and ShouldSerializePMML4_2 therefore write these three only when they
        /// are turned off.
        /// </summary>
        private bool m_bPMML = true;
        private bool m_bPMML4_2 = true;
        private bool m_bCPP = true;
        private bool m_bCSharp = false;
        private bool m_bJava = false;
        private bool m_bSAS = false;
        private bool m_bSQL = false;
        private bool m_bUDF = false;
        private bool m_bTeraData = false;
        private bool m_bSVB = false;

        
        /// <summary>
        /// Graph dimension switches; each is written to XML only when set to true.
        /// </summary>
        private bool m_bUseCaseNames = false;
        private bool m_bGraphX=false;
        private bool m_bGraphXY = false;
        private bool m_bGraphXYZ = false;

        /// <summary>
        /// Starts as Visibility.Visible, the enum's zero value, until a caller changes it.
        /// </summary>
        private System.Windows.Visibility m_bDisplayTargetVariableForGraph;
        /// <summary>
        /// Names of the graph sources chosen for each axis; they are kept as strings, and the
        /// matching indexes are found again in GraphSourceList.
        /// </summary>
        private string m_sGraphX;
        private string m_sGraphXY;
        private string m_sGraphXYZ;


        /// <summary>
        /// Lazily built caches. Null means the list has not been built yet or was cleared by
        /// UpdateDependentProperties; the next get rebuilds it.
        /// </summary>
        private List<string> m_lGraphSourceList;        
        private List<string> m_lTargetVariableList;

        /// <summary>
        /// Visibility switches for the export options; all start visible and none are serialized.
        /// </summary>
        private bool m_bPMMLIsVisible = true;
        private bool m_bPMML4_2IsVisible = true;
        private bool m_bCPPIsVisible = true;
        private bool m_bCSharpIsVisible = true;
        private bool m_bJavaIsVisible = true;
        private bool m_bSASIsVisible = true;
        private bool m_bSQLIsVisible = true;
        private bool m_bUDFIsVisible  = true;
        private bool m_bTeraDataIsVisible = true;
        private bool m_bSVBIsVisible = true;
        /// <summary>
        /// -1 means no selection. TargetVariableSelectedForGraphIndex moves the target index to 0
        /// once a non-empty list exists.
        /// </summary>
        private int m_iTargetVariableSelectedForGraphIndex = -1;
        private int m_iGraphXIndex = -1;
        private int m_iGraphXYIndex = -1;
        private int m_iGraphXYZIndex = -1;

        /// <summary>
        /// Protected so derived view models can fill or replace the cached include list.
        /// </summary>
        protected List<string> m_lIncludeVariablesList;

        /// <summary>
        /// Backing flag for TrainingErrorGraph; it is written to XML only when true.
        /// </summary>
        private bool m_bTrainingErrorGraph;
        private bool m_bTrainError;
        private bool m_bTestError;

        #endregion
        /// <summary>
        /// True once WireCommands has stored a parameters object. The sample setters use it to tell
        /// interactive edits from XML loading.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        protected bool HasValidParametersObject
        {
            get
            {
                return ParametersObject != null;
            }
        }
        /// <summary>
        /// For example, with Train, Test and Missing all false, setting Validation to false leaves
        /// it true. Before wiring, any value is accepted, so a half-loaded state may briefly have
        /// every sample off.
        /// </summary>
        public bool Validation
        {
            get
            {
                return m_bValidation;
            }
            set
            {
                // since all types of data split can only occur together, 
                // this forces Validation when all of the types would have been turned off
                m_bValidation = value;
                // but only when the ParametersObject is set, because deserialzation does not guarantee the ordering of the properties that are set from XML.
                if (HasValidParametersObject && !value && !m_bTest && !m_bTrain && !m_bMissing)
                    m_bValidation = true;
                OnPropertyChanged("Validation");
            }
        }
        /// <summary>
        /// Same guard as Validation. If Test is the only sample still selected, clearing it has no
        /// effect, and the change notification still fires so the check box snaps back.
        /// </summary>
        public bool Test
        {
            get
            {
                return m_bTest;
            }
            set
            {
                m_bTest = value;
                // but only when the ParametersObject is set, because deserialzation does not guarantee the ordering of the properties that are set from XML.
                if (HasValidParametersObject && !value && !m_bTrain && !m_bValidation && !m_bMissing)
                    m_bTest = true;
                OnPropertyChanged("Test");
            }
        }
        /// <summary>
        /// For example, with default settings (only Train on) and a wired parameters object, Train
        /// = false leaves Train true. Switch another sample on first to deselect Train.
        /// </summary>
        public bool Train
        {
            get
            {
                return m_bTrain;
            }
            set
            {
                m_bTrain = value;
                // but only when the ParametersObject is set, because deserialzation does not guarantee the ordering of the properties that are set from XML.
                if (HasValidParametersObject && !value && !m_bTest && !m_bValidation && !m_bMissing)
                    m_bTrain = true;
                OnPropertyChanged("Train");
            }
        }
        /// <summary>
        /// Same at-least-one-sample guard as the other three sample properties, checked against
        /// Train, Test and Validation.
        /// </summary>
        public bool Missing
        {
            get
            {
                return m_bMissing;
            }
            set
            {
                m_bMissing = value;
                // but only when the ParametersObject is set, because deserialzation does not guarantee the ordering of the properties that are set from XML.
                if (HasValidParametersObject && !value && !m_bTrain && !m_bTest && !m_bValidation)
                    m_bMissing = true;
                OnPropertyChanged("Missing");
            }
        }

        /// <summary>
        /// Chooses the sampling mode in priority order: subsampling strategy first, then sampling
        /// variable, then plain percentage. For example, with subsampling on and a training
        /// subsample of 0, this returns false even if TrainPercentage is 70. The setter ignores its
        /// value and only asks bound views to read the getter again.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public bool IsTrainEnabled
        {
            get
            {
                // ViewModelSpecifications is null before wiring. Otherwise it is cast here and
                // must be a SANNGeneralSpecifications.
                SANNGeneralSpecifications  pSpec = (SANNGeneralSpecifications)ViewModelSpecifications;
                if (pSpec == null) return false;
                if (pSpec.UseSubsamplingStrategy == true)
                    return (pSpec.TrainSubsamplePercentage > 0.0);
                else if (pSpec.UseSamplingVariable == true)
                    return ((pSpec.SANNTrainingSampleSpecification != null) && (pSpec.SANNTrainingSampleSpecification.Status));
                else
                    return (pSpec.TrainPercentage > 0.0);
            }
            set
            {
                OnPropertyChanged("IsTrainEnabled");
            }
        }

        /// <summary>
        /// Same mode priority as IsTrainEnabled, using the test subsample, the test sample
        /// specification's Status, or TestPercentage.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public bool IsTestEnabled
        {
            get
            {
                SANNGeneralSpecifications pSpec = (SANNGeneralSpecifications)ViewModelSpecifications;
                if (pSpec == null) return false;
                if (pSpec.UseSubsamplingStrategy == true)
                    return (pSpec.TestSubsamplePercentage > 0.0);
                else if (pSpec.UseSamplingVariable == true)
                    return ((pSpec.SANNTestSampleSpecification != null) && (pSpec.SANNTestSampleSpecification.Status));
                else
                    return (pSpec.TestPercentage > 0.0);
            }
            set
            {
                OnPropertyChanged("IsTestEnabled");
            }
        }

        /// <summary>
        /// Same mode priority as IsTrainEnabled, using the validation subsample, the validation
        /// sample specification's Status, or ValidationPercentage.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public bool IsValidationEnabled
        {
            get
            {
                SANNGeneralSpecifications pSpec = (SANNGeneralSpecifications)ViewModelSpecifications;
                if (pSpec == null) return false;
                if (pSpec.UseSubsamplingStrategy == true)
                    return (pSpec.ValidationSubsamplePercentage > 0.0);
                else if (pSpec.UseSamplingVariable == true)
                    return ((pSpec.SANNValidationSampleSpecification != null) && (pSpec.SANNValidationSampleSpecification.Status));
                else
                    return (pSpec.ValidationPercentage > 0.0);
            }
            set
            {
                OnPropertyChanged("IsValidationEnabled");
            }
        }

        /// <summary>
        /// Missing-data results are ruled out for clustering, for time series, when casewise
        /// deletion of missing data is off, and when no model interface exists. Otherwise the model
        /// interface decides, given the current weight and selection condition.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public bool IsMissingEnabled
        {
            get
            {
                SANNGeneralSpecifications pSpec = (SANNGeneralSpecifications)ViewModelSpecifications;
                if (pSpec == null) return false;
                if (pSpec.IsClusteringTypeAnalysis)
                    return false;
                if (pSpec.IsTimeSeriesVisible)
                    return false;
                if (pSpec.MDCasewiseDeletion == false)
                    return false;
                if (pSpec.SANNModelInterface != null)
                {
                    // The parameters object is untyped, so its Weight and SelectionCondition are
                    // read by reflection. Both stay null when there is no parameters object.
                    object tParams = this.ParametersObject;
                    Weight pWeight = null;
                    SelectionCondition pSelectionCondition = null;
                    if (tParams != null)
                    {
                        Type t = tParams.GetType();
                        pWeight = (Weight)t.GetProperty("Weight").GetValue(tParams, null);
                        pSelectionCondition = (SelectionCondition)t.GetProperty("SelectionCondition").GetValue(tParams, null);
                    }              
                    return pSpec.SANNModelInterface.IsMissingEnabledInResults(pSpec, pSelectionCondition, pWeight);
                }
                else
                    return false;
            }
            set
            {
                OnPropertyChanged("IsMissingEnabled");
            }
        }

        /// <summary>
        /// Shows the Missing option for every analysis except clustering, and hides it when no
        /// specifications are available. The setter only raises a notification.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public Visibility IsMissingVisible
        {
            get
            {
                SANNGeneralSpecifications pSpec = (SANNGeneralSpecifications)ViewModelSpecifications;
                if (pSpec == null) return Visibility.Collapsed;
                return (pSpec.IsClusteringTypeAnalysis) ? Visibility.Collapsed : Visibility.Visible;
            }
            set
            {
                OnPropertyChanged("IsMissingVisible");
            }
        }

        /// <summary>
        /// XmlSerializer calls these ShouldSerialize methods to skip default values. Train is
        /// written only when false because true is its default; the other three samples are written
        /// only when true.
        /// </summary>
        public virtual bool ShouldSerializeTrain()
        {
            return (m_bTrain == false);
        }
        public virtual bool ShouldSerializeTest()
        {
            return (m_bTest == true);
        }
        public virtual bool ShouldSerializeValidation()
        {
            return (m_bValidation == true);
        }
        public virtual bool ShouldSerializeMissing()
        {
            return (m_bMissing == true);
        }

        /// <summary>
        /// Export-format selections. Each setter stores the value and notifies without any
        /// cross-checking, unlike the sample properties.
        /// </summary>
        public bool PMML
        {
            get
            {
                return this.m_bPMML;
            }
            set
            {
                this.m_bPMML = value;
                OnPropertyChanged("PMML");
            }
        }
        public bool PMML4_2
        {
            get
            {
                return this.m_bPMML4_2;
            }
            set
            {
                this.m_bPMML4_2 = value;
                OnPropertyChanged("PMML4_2");
            }
        }
        public bool CPP
        {
            get
            {
                return this.m_bCPP;
            }
            set
            {
                this.m_bCPP = value;
                OnPropertyChanged("CPP");
            }
        }
        public bool CSharp
        {
            get
            {
                return this.m_bCSharp;
            }
            set
            {
                this.m_bCSharp = value;
                OnPropertyChanged("CSharp");
            }
        }
        public bool Java
        {
            get
            {
                return this.m_bJava;
            }
            set
            {
                this.m_bJava = value;
                OnPropertyChanged("Java");
            }
        }
        public bool SAS
        {
            get
            {
                return this.m_bSAS;
            }
            set
            {
                this.m_bSAS = value;
                OnPropertyChanged("SAS");
            }
        }
        public bool SQL
        {
            get
            {
                return this.m_bSQL;
            }
            set
            {
                this.m_bSQL = value;
                OnPropertyChanged("SQL");
            }
        }
        public bool UDF
        {
            get
            {
                return this.m_bUDF;
            }
            set
            {
                this.m_bUDF = value;
                OnPropertyChanged("UDF");
            }
        }
        public bool TeraData
        {
            get
            {
                return this.m_bTeraData;
            }
            set
            {
                this.m_bTeraData = value;
                OnPropertyChanged("TeraData");
            }
        }
        public bool SVB
        {
            get
            {
                return this.m_bSVB;
            }
            set
            {
                this.m_bSVB = value;
                OnPropertyChanged("SVB");
            }
        }

        /// <summary>
        /// Visibility of each export option in the view. These are runtime state only and are
        /// marked XmlIgnore.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public bool PMMLIsVisible
        {
            get
            {
                return this.m_bPMMLIsVisible;
            }
            set
            {
                this.m_bPMMLIsVisible = value;
                OnPropertyChanged("PMMLIsVisible ");
            }
        }
        [System.Xml.Serialization.XmlIgnore]
        public bool PMML4_2IsVisible
        {
            get
            {
                return this.m_bPMML4_2IsVisible;
            }
            set
            {
                this.m_bPMML4_2IsVisible = value;
                OnPropertyChanged("PMML4_2IsVisible ");
            }
        }
        [System.Xml.Serialization.XmlIgnore]
        public bool CPPIsVisible
        {
            get
            {
                return this.m_bCPPIsVisible;
            }
            set
            {
                this.m_bCPPIsVisible = value;
                OnPropertyChanged("CPPIsVisible ");
            }
        }
        [System.Xml.Serialization.XmlIgnore]
        public bool CSharpIsVisible
        {
            get
            {
                return this.m_bCSharpIsVisible;
            }
            set
            {
                this.m_bCSharpIsVisible = value;
                OnPropertyChanged("CSharpIsVisible ");
            }
        }
        [System.Xml.Serialization.XmlIgnore]
        public bool JavaIsVisible
        {
            get
            {
                return this.m_bJavaIsVisible;
            }
            set
            {
                this.m_bJavaIsVisible = value;
                OnPropertyChanged("JavaIsVisible ");
            }
        }
        [System.Xml.Serialization.XmlIgnore]
        public bool SASIsVisible
        {
            get
            {
                return this.m_bSASIsVisible;
            }
            set
            {
                this.m_bSASIsVisible = value;
                OnPropertyChanged("SASIsVisible ");
            }
        }
        [System.Xml.Serialization.XmlIgnore]
        public bool SQLIsVisible
        {
            get
            {
                return this.m_bSQLIsVisible;
            }
            set
            {
                this.m_bSQLIsVisible = value;
                OnPropertyChanged("SQLIsVisible ");
            }
        }
        [System.Xml.Serialization.XmlIgnore]
        public bool UDFIsVisible
        {
            get
            {
                return this.m_bUDFIsVisible;
            }
            set
            {
                this.m_bUDFIsVisible = value;
                OnPropertyChanged("UDFIsVisible ");
            }
        }
        [System.Xml.Serialization.XmlIgnore]
        public bool TeraDataIsVisible
        {
            get
            {
                return this.m_bTeraDataIsVisible;
            }
            set
            {
                this.m_bTeraDataIsVisible = value;
                OnPropertyChanged("TeraDataIsVisible ");
            }
        }
        [System.Xml.Serialization.XmlIgnore]
        public bool SVBIsVisible
        {
            get
            {
                return this.m_bSVBIsVisible;
            }
            set
            {
                this.m_bSVBIsVisible = value;
                OnPropertyChanged("SVBIsVisible ");
            }
        }

        /// <summary>
        /// Written only when PMML is turned off, matching its default of true.
        /// </summary>
        public virtual bool ShouldSerializePMML()
        {
            return (m_bPMML != true);
        }
        public virtual bool ShouldSerializeCPP()
        {
            return (m_bCPP != true);
        }
        /// <summary>
        /// C#, Java, SAS, SQL, UDF, TeraData and SVB default to false, so each is written only when
        /// switched on.
        /// </summary>
        public virtual bool ShouldSerializeCSharp()
        {
            return (m_bCSharp == true);
        }
        public virtual bool ShouldSerializeJava()
        {
            return (m_bJava == true);
        }
        public virtual bool ShouldSerializeSAS()
        {
            return (m_bSAS == true);
        }
        public virtual bool ShouldSerializeSQL()
        {
            return (m_bSQL == true);
        }
        public virtual bool ShouldSerializeUDF()
        {
            return (m_bUDF == true);
        }
        public virtual bool ShouldSerializeTeraData()
        {
            return (m_bTeraData == true);
        }
        public virtual bool ShouldSerializeSVB()
        {
            return (m_bSVB == true);
        }
        /// <summary>
        /// PMML 4.2 defaults to true, like PMML and C++, so it is written only when turned off.
        /// </summary>
        public virtual bool ShouldSerializePMML4_2()
        {
            return (m_bPMML4_2 != true);
        }

        /// <summary>
        /// Written to XML only when true, through ShouldSerializeUseCaseNames.
        /// </summary>
        public bool UseCaseNames
        {
            get
            {
                return m_bUseCaseNames;
            }
            set
            {
                m_bUseCaseNames = value;
                this.OnPropertyChanged("UseCaseNames");
            }
        }

        /// <summary>
        /// Turns the one-dimensional graph on or off; its source is GraphXParameter.
        /// </summary>
        public bool GraphX
        {
            get
            {
                return this.m_bGraphX;
            }
            set
            {
                this.m_bGraphX = value;
                OnPropertyChanged("GraphX");
            }
        }
        /// <summary>
        /// Turns the two-axis graph on or off; its sources come from GraphXYParameter.
        /// </summary>
        public bool GraphXY
        {
            get
            {
                return this.m_bGraphXY;
            }
            set
            {
                this.m_bGraphXY = value;
                OnPropertyChanged("GraphXY");
            }
        }

        /// <summary>
        /// Turns the three-axis graph on or off; its sources come from GraphXYZParameter.
        /// </summary>
        public bool GraphXYZ
        {
            get
            {
                return this.m_bGraphXYZ;
            }
            set
            {
                this.m_bGraphXYZ = value;
                OnPropertyChanged("GraphXYZ");
            }
        }
        /// <summary>
        /// Controls whether the target selector for graphs is shown. It is not serialized.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public System.Windows.Visibility DisplayTargetVariableForGraph
        {
            get
            {
                return this.m_bDisplayTargetVariableForGraph;
            }
            set
            {
                this.m_bDisplayTargetVariableForGraph = value;
                OnPropertyChanged("DisplayTargetVariableForGraph");
            }
        }
        /// <summary>
        /// The selector is enabled only when it is shown and there are at least two targets. For
        /// example, one categorical target and no continuous ones gives a count of 1, so it stays
        /// disabled because there is nothing to choose.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public bool EnableTargetVariableForGraph
        {            
            get
            {
                return DisplayTargetVariableForGraph == Visibility.Visible && TargetVariableList != null && TargetVariableList.Count > 1;
            }
            set
            {
                OnPropertyChanged("EnableTargetVariableForGraph");
            }
        }

        /// <summary>
        /// While a macro is being recorded, the name is returned wrapped in double quotes so it
        /// appears as a string literal. Otherwise it is returned as stored. A null name in macro
        /// mode yields two quote characters.
        /// </summary>
        public string GraphXParameter
        {
            get
            {
                if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
                    return "\"" + this.m_sGraphX + "\"";
                else
                    return this.m_sGraphX;
            }
            // The index notification is raised too, because GraphXParameterIndex is derived from
            // this name.
            set
            {
                this.m_sGraphX = value;
                OnPropertyChanged("GraphXParameter");
                OnPropertyChanged("GraphXParameterIndex");
            }
        }

        /// <summary>
        /// The getter recomputes the index from the current name on each read and stores it;
        /// IndexOf gives -1 when the name is not in the list. The setter maps an index of 0 or more
        /// back to a name, which must lie within GraphSourceList. A negative index is stored
        /// without changing the name.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public int GraphXParameterIndex
        {
            get
            {
                var tSList = GraphSourceList;
                if (tSList != null)
                    m_iGraphXIndex = tSList.IndexOf(this.GraphXParameter);
                return m_iGraphXIndex;
            }
            set
            {
                m_iGraphXIndex = value;
                if (m_iGraphXIndex >= 0 && GraphSourceList != null)
                {
                    this.GraphXParameter = GraphSourceList[m_iGraphXIndex];
                }
                OnPropertyChanged("GraphXParameterIndex");
            }
        }

        /// <summary>
        /// Same quoting rule as GraphXParameter, for the two-axis graph's source name.
        /// </summary>
        public string GraphXYParameter
        {
            get
            {
                if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
                    return "\"" + this.m_sGraphXY + "\"";
                else
                    return this.m_sGraphXY;
            }
            set
            {
                this.m_sGraphXY = value;
                OnPropertyChanged("GraphXYParameter");
                OnPropertyChanged("GraphXYParameterIndex");
            }
        }

        /// <summary>
        /// Same name-to-index mapping as GraphXParameterIndex, against GraphSourceList.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public int GraphXYParameterIndex
        {
            get
            {
                var tSList = GraphSourceList;
                if (tSList != null)
                    m_iGraphXYIndex = tSList.IndexOf(this.GraphXYParameter);
                return m_iGraphXYIndex;
            }
            set
            {
                m_iGraphXYIndex = value;
                if (m_iGraphXYIndex >= 0 && GraphSourceList != null)
                {
                    this.GraphXYParameter = GraphSourceList[m_iGraphXYIndex];
                }
                OnPropertyChanged("GraphXYParameterIndex");
            }
        }

        /// <summary>
        /// Same quoting rule as GraphXParameter, for the three-axis graph's source name.
        /// </summary>
        public string GraphXYZParameter
        {
            get
            {
                if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
                    return "\"" + this.m_sGraphXYZ + "\"";
                else
                    return this.m_sGraphXYZ;
            }
            set
            {
                this.m_sGraphXYZ = value;
                OnPropertyChanged("GraphXYZParameter");
                OnPropertyChanged("GraphXYZParameterIndex");
            }
        }


        /// <summary>
        /// Same name-to-index mapping as GraphXParameterIndex, for the three-axis selection.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public int GraphXYZParameterIndex
        {
            get
            {
                var tSList = GraphSourceList;
                if (tSList != null)
                    m_iGraphXYZIndex = tSList.IndexOf(this.GraphXYZParameter);
                return m_iGraphXYZIndex;
            }
            set
            {
                m_iGraphXYZIndex = value;
                if (m_iGraphXYZIndex >= 0 && GraphSourceList != null)
                {
                    this.GraphXYZParameter = GraphSourceList[m_iGraphXYZIndex];
                }
                OnPropertyChanged("GraphXYZParameterIndex");
            }
        }

        /// <summary>
        /// The name is derived from the normalized index into TargetVariableList, and is quoted
        /// during macro recording. The setter accepts only names present in the list. An unknown
        /// name, or a null list, leaves the selection unchanged and raises no notification.
        /// </summary>
        public string TargetVariableSelectedForGraph
        {
            get
            {
                string tString = null;
                if (TargetVariableSelectedForGraphIndex!=-1 && TargetVariableList != null && TargetVariableList.Count > 0)
                    tString = TargetVariableList[TargetVariableSelectedForGraphIndex];

                if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
                    return "\"" + tString + "\"";
                else
                    return tString;
            }
            set
            {
                if (TargetVariableList != null)
                {
                    int iIndex = TargetVariableList.IndexOf(value);
                    if (iIndex >= 0)
                    {
                        TargetVariableSelectedForGraphIndex = iIndex;
                        OnPropertyChanged("TargetVariableSelectedForGraph");
                    }
                }
            }
        }

        /// <summary>
        /// The getter normalizes the stored index. A null list gives -1. A stored -1 with a
        /// non-empty list becomes 0. An index past the end becomes 0; for example, a stored 5 with
        /// three targets gives 0. With an empty list, -1 stays -1.
        /// </summary>
        public int TargetVariableSelectedForGraphIndex
        {
            get
            {
                if (TargetVariableList == null)
                    return -1;
                else if (m_iTargetVariableSelectedForGraphIndex == -1 && TargetVariableList.Count > 0)
                    m_iTargetVariableSelectedForGraphIndex = 0;
                else if (m_iTargetVariableSelectedForGraphIndex >= TargetVariableList.Count)
                    m_iTargetVariableSelectedForGraphIndex = 0;
                return m_iTargetVariableSelectedForGraphIndex;
            }
            set
            {
                m_iTargetVariableSelectedForGraphIndex = value;
                OnPropertyChanged("TargetVariableSelectedForGraphIndex");
            }
        }

        /// <summary>
        /// On first read after wiring, this builds the list from enabled categorical targets
        /// followed by enabled continuous targets. For example, categorical [A] and continuous [B,
        /// C], both enabled, give [A, B, C]. Before wiring it returns null and caches nothing.
        /// Setting null forces a rebuild on the next read.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public List<string> TargetVariableList
        {
            get
            {
                if (m_lTargetVariableList == null  && this.ParametersObject != null)
                {
                    List<string> lTGList = new List<string>();
                    object tobj = this.ParametersObject.GetType().GetProperty("Specifications").GetValue(this.ParametersObject, null);
                    SANNGeneralSpecifications pSpecs = (SANNGeneralSpecifications)tobj;
                    if (pSpecs.AreCategoricalTargetsEnabled == true)
                    {
                        if (pSpecs.CategoricalTargetsList != null)
                        {
                            foreach (string tgt in pSpecs.CategoricalTargetsList)
                                lTGList.Add(tgt);
                        }
                    }
                    if (pSpecs.AreContinuousTargetsEnabled == true)
                    {
                        if (pSpecs.ContinuousTargetsList != null)
                        {
                            foreach (string tgt in pSpecs.ContinuousTargetsList)
                                lTGList.Add(tgt);
                        }
                    }
                    m_lTargetVariableList = lTGList;
                    // The selected index and the enabled state both depend on this list, so views
                    // bound to them are refreshed once the list exists.
                    OnPropertyChanged("TargetVariableSelectedForGraphIndex");
                    OnPropertyChanged("EnableTargetVariableForGraph");
                }
                return m_lTargetVariableList;
            }
            set
            {
                m_lTargetVariableList = value;
                OnPropertyChanged("TargetVariableList");
                OnPropertyChanged("TargetVariableSelectedForGraphIndex");
                OnPropertyChanged("EnableTargetVariableForGraph");
            }
        }

        /// <summary>
        /// Builds the choices for the graph axes: analysis-specific result series first, then
        /// continuous inputs, then categorical inputs. The list is cached until it is set to null.
        /// The setter notifies all six name and index properties because they all point into this
        /// list.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public virtual List<string> GraphSourceList
        {
            get
            {
                if (m_lGraphSourceList == null && this.ParametersObject != null)
                {
                    List<string> GSList = new List<string>();
                    object tobj = this.ParametersObject.GetType().GetProperty("Specifications").GetValue(this.ParametersObject, null);
                    SANNGeneralSpecifications pSpecs = (SANNGeneralSpecifications)tobj;
                    
                    // Clustering offers only activation. Other analyses get target and output,
                    // plus residual for regression and accuracy for classification, then the three
                    // residual forms. For example, a regression with continuous inputs X1 and X2
                    // yields eight entries: target, output, residual, standardized, absolute and
                    // squared residual, X1, X2.
                    if (pSpecs.IsClusteringTypeAnalysis == true)
                        GSList.Add(Resource.ID_RESULT_GRAPH_ACTIVATION);
                    else
                    {
                        GSList.Add(Resource.ID_RESULT_GRAPH_TARGET);
                        GSList.Add(Resource.ID_RESULT_GRAPH_OUTPUT);
                        if (pSpecs.IsRegressionTypeAnalysis == true)
                            GSList.Add(Resource.ID_RESULT_GRAPH_RESIDUAL);

                        if (pSpecs.IsClassificationTypeAnalysis)
                            GSList.Add(Resource.ID_RESULT_GRAPH_ACCURACY);

                        GSList.Add(Resource.ID_RESULT_GRAPH_STDRESIDUAL);
                        GSList.Add(Resource.ID_RESULT_GRAPH_ABSRESIDUAL);
                        GSList.Add(Resource.ID_RESULT_GRAPH_SQDRESIDUAL);
                    }

                    if (pSpecs.ContinuousInputsList != null)
                    {
                        foreach (string tgt in pSpecs.ContinuousInputsList)
                            GSList.Add(tgt);
                    }
                    if (pSpecs.CategoricalInputsList != null)
                    {
                        foreach (string tgt in pSpecs.CategoricalInputsList)
                            GSList.Add(tgt);
                    }
                    m_lGraphSourceList = GSList;
                }
                return m_lGraphSourceList;
            }
            set
            {
                m_lGraphSourceList = value;
                OnPropertyChanged("GraphSourceList");
                OnPropertyChanged("GraphXParameter");
                OnPropertyChanged("GraphXYParameter");
                OnPropertyChanged("GraphXYZParameter");
                OnPropertyChanged("GraphXParameterIndex");
                OnPropertyChanged("GraphXYParameterIndex");
                OnPropertyChanged("GraphXYZParameterIndex");
            }
        }

        /// <summary>
        /// Training-error graph selection, written to XML only when true.
        /// </summary>
        public virtual bool TrainingErrorGraph
        {
            get
            {
                return m_bTrainingErrorGraph;
            }
            set
            {
                m_bTrainingErrorGraph = value;
                OnPropertyChanged("TrainingErrorGraph");
            }
        }

        /// <summary>
        /// The base version is always false. Derived view models that support a training-error
        /// graph override it.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public virtual bool TrainingErrorGraphIsEnabled
        {
            get
            {
                return false;
            }
            set
            {
                OnPropertyChanged("TrainingErrorGraphIsEnabled");
            }
        }

        /// <summary>
        /// The getter returns the backing field; the setter only raises a change notification.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public virtual bool TrainError
        {
            get
            {
                return m_bTrainError;
            }
            set
            {
                OnPropertyChanged("TrainError");
            }
        }

        /// <summary>
        /// Like TrainError, the getter returns its field and the setter only notifies.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public virtual bool TestError
        {
            get
            {
                return m_bTestError;
            }
            set
            {
                OnPropertyChanged("TestError");
            }
        }

        public virtual bool ShouldSerializeUseCaseNames()
        {
            return (this.UseCaseNames == true);
        }

        public virtual bool ShouldSerializeGraphX()
        {
            return (this.m_bGraphX == true);
        }
        public virtual bool ShouldSerializeGraphXY()
        {
            return (this.m_bGraphXY == true);
        }
        public virtual bool ShouldSerializeGraphXYZ()
        {
            return (this.m_bGraphXYZ == true);
        }

        /// <summary>
        /// The chosen target name is written in every mode except when default settings are being
        /// saved.
        /// </summary>
        public virtual bool ShouldSerializeTargetVariableSelectedForGraph()
        {
            return (!IsFlagSet(XMLSerializationIdentifiers.xmlDefaultSettings));
        }

        /// <summary>
        /// The axis source names are left out when saving default settings, since they depend on
        /// the current analysis's variables.
        /// </summary>
        public virtual bool ShouldSerializeGraphXParameter()
        {
            return (!IsFlagSet(XMLSerializationIdentifiers.xmlDefaultSettings));
        }
        public virtual bool ShouldSerializeGraphXYParameter()
        {
            return (!IsFlagSet(XMLSerializationIdentifiers.xmlDefaultSettings));
        }
        public virtual bool ShouldSerializeGraphXYZParameter()
        {
            return (!IsFlagSet(XMLSerializationIdentifiers.xmlDefaultSettings));
        }
        /// <summary>
        /// The numeric index is skipped during macro recording, where the quoted name is written
        /// instead. It is also skipped when saving default settings.
        /// </summary>
        public virtual bool ShouldSerializeTargetVariableSelectedForGraphIndex()
        {
            return (!IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro) &&
                  !(IsFlagSet(XMLSerializationIdentifiers.xmlDefaultSettings)));
        }


        public virtual bool ShouldSerializeTrainingErrorGraph()
        {
            return (m_bTrainingErrorGraph == true);
        }

        /// <summary>
        /// Call this after the specifications change. Each setter nulls its cache and raises
        /// notifications, so bound views read again and the lists are rebuilt from the current
        /// specifications.
        /// </summary>
        public virtual void UpdateDependentProperties()
        {
            TargetVariableList = null;
            GraphSourceList = null;
            IncludeVariablesList = null;
        }

        /// <summary>
        /// Lists the spreadsheet variables not used as any input or target. Variable numbers are
        /// 1-based, from 1 to the variable count. For example, five variables with inputs at {1, 2}
        /// and a target at {4} leave {3, 5}, which are turned back into names. When every variable
        /// is used, an empty list is cached rather than null.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public virtual List<string> IncludeVariablesList
        {
            get
            {
                if (m_lIncludeVariablesList == null && this.ParametersObject != null)
                {
                    SANNGeneralSpecifications pSpecs = (SANNGeneralSpecifications)ViewModelSpecifications;
                        
                    // The parameters object must be a ViewModelMainBase here, because its model
                    // interface supplies the spreadsheet's input descriptor.
                    InputDescriptorInfo tInputDescriptor = (InputDescriptorInfo)((this.ParametersObject as ViewModelMainBase).ModelInterface.GetInformation(ModelInformationType.GetInputDescriptor, null));
                    int iNumVars = tInputDescriptor.NumberOfVariablesinSpreadsheet();

                    HashSet<int> includedSet = new HashSet<int>();
                    HashSet<int> allSet = new HashSet<int>(Enumerable.Range(1, iNumVars));

                    if (pSpecs.CategoricalInputsList != null)
                        includedSet.UnionWith (tInputDescriptor.GetVariableIndexesFromVariableNames(pSpecs.CategoricalInputsList));
                    if (pSpecs.ContinuousInputsList != null)
                        includedSet.UnionWith (tInputDescriptor.GetVariableIndexesFromVariableNames(pSpecs.ContinuousInputsList));
                    if (pSpecs.CategoricalTargetsList != null)
                        includedSet.UnionWith (tInputDescriptor.GetVariableIndexesFromVariableNames(pSpecs.CategoricalTargetsList));
                    if (pSpecs.ContinuousTargetsList != null)
                        includedSet.UnionWith (tInputDescriptor.GetVariableIndexesFromVariableNames(pSpecs.ContinuousTargetsList));

                    allSet.ExceptWith(includedSet);

                    m_lIncludeVariablesList = new List<string>();
                    if (allSet.Count > 0)
                        m_lIncludeVariablesList.AddRange(tInputDescriptor.GetVariableNamesFromVariableIndexes(allSet.ToArray()));

                }
                return m_lIncludeVariablesList;
            }
            set
            {
                m_lIncludeVariablesList = value;
                OnPropertyChanged("IncludeVariablesList");
            }
        }

        /// <summary>
        /// Must run before most other members work. It stores the object from which specifications,
        /// weight, selection condition and the model interface are later read by reflection.
        /// </summary>
        public virtual void WireCommands(object mainparameters)
        {
            ParametersObject = mainparameters;
        }
        /// <summary>
        /// The base results page always validates; derived pages may override this.
        /// </summary>
        public virtual bool Validate()
        {
            return true;
        }

        /// <summary>
        /// Reads the "Specifications" property of the parameters object afresh on every call, or
        /// returns null before wiring. The setter only notifies.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public virtual object ViewModelSpecifications
        {
            get
            {
                if (ParametersObject != null)
                {
                    return ParametersObject.GetType().GetProperty("Specifications").GetValue(ParametersObject, null);
                }
                return null;
            }
            set
            {
                OnPropertyChanged("ViewModelSpecifications");
            }
        }

        /// <summary>
        /// Returns the number of cases in the spreadsheet, taken from the model interface's input
        /// descriptor. It returns 1 before a parameters object has been wired. The setter only
        /// raises a notification.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public int MaxDatacaseNumber
        {
            get
            {
                if (ParametersObject == null) return 1;
                object tobj = ParametersObject.GetType().GetProperty("Specifications").GetValue(ParametersObject, null);
                SANNGeneralSpecifications pSpecs = (SANNGeneralSpecifications)tobj;
                InputDescriptorInfo tInputDescriptor = (InputDescriptorInfo)((this.ParametersObject as ViewModelMainBase).ModelInterface.GetInformation(ModelInformationType.GetInputDescriptor, null));
                return (tInputDescriptor.NumberOfCasesinSpreadSheet());
            }
            set
            {
                OnPropertyChanged("MaxDatacaseNumber");
            }
        }

        #endregion


    }
        #endregion
}
