/*
 * Holds the results options for SANN regression and classification as bindable view-model
 * properties, and decides which of them the XML serializer writes. Each stored option raises
 * OnPropertyChanged for itself and for every derived property that reads it, so bound controls
 * refresh. Most computed *IsEnabled getters read the node specification (ViewModelSpecifications
 * cast to SANNRegressionClassificationSpecifications or SANNGeneralSpecifications) or the
 * ModelInterface of ParametersObject. ShouldSerialize* methods write a value only when it differs
 * from its field default, or only while its section (lift charts, time series) is visible. Cached
 * forms such as the prediction-variable list and the category-value list are built on first read
 * and cleared by setters or by UpdateDependentProperties.
 */
using System;
using System.Collections.Generic;
using Microsoft.Win32.SafeHandles;
using AlreRen.STATISTICA.NET.Include.Command;
using AlreRen.DataMinerNodes.ViewModel.Support;
using System.Xml.Serialization;

//**************************************************************************
//This is a generated file. Do not change it by hand. Generated from: SANNGeneralResultsDescription.cs, SANNRegressionClassificationResultsDescription.cs
//**************************************************************************

namespace AlreRen.DataMinerNodes.ViewModel.Nodes.SANN
{
    /// <summary>
    /// Extends SANNGeneralResultsSpecifications and overrides several of its members:
    /// IncludeVariablesList, GraphSourceList and the training-error options. It relies on base
    /// members such as OnPropertyChanged, IsFlagSet, ViewModelSpecifications and ParametersObject,
    /// which this class does not define.
    /// </summary>
    public class SANNRegressionClassificationResultsSpecifications : SANNGeneralResultsSpecifications
    {
        #region File: SANNGeneralResultsDescription.cs

        //PROPERTIES

        bool m_bIsTimeSeriesVisible;
        /// <summary>
        /// Not saved with the settings and only ever set from outside this class. It still controls
        /// whether the projection and time-series options are written by their ShouldSerialize
        /// methods, and it feeds IsTimeSeriesProjectionEnabled.
        /// </summary>
        [XmlIgnore]
        public bool IsTimeSeriesVisible
        {
            get { return m_bIsTimeSeriesVisible; }
            set { m_bIsTimeSeriesVisible = value; OnPropertyChanged("IsTimeSeriesVisible"); }
        }

        bool m_bIsLiftChartsVisible;
        /// <summary>
        /// Not saved itself, but every lift-chart and ROC ShouldSerialize method below returns
        /// false while it is false, so those options are written only for a visible lift-chart
        /// section.
        /// </summary>
        [XmlIgnore]
        public bool IsLiftChartsVisible
        {
            get { return m_bIsLiftChartsVisible; }
            set { m_bIsLiftChartsVisible = value; OnPropertyChanged("IsLiftChartsVisible"); }
        }

        //STANDALONE and ENSEMBLE

        int m_iPredictionType = ((int)AlreRen.DataMinerNodes.ViewModel.ViewModelMacroSerializationConstantsBase.PredictionStreamType.StandAlone);

        //StandAlone
        public bool UseStandAlonePredictionType
        {
            // The three Use*PredictionType properties are boolean views of the single
            // m_iPredictionType field, so exactly one of them reads true at a time. The field
            // starts as StandAlone.
            get { return m_iPredictionType.Equals((int)AlreRen.DataMinerNodes.ViewModel.ViewModelMacroSerializationConstantsBase.PredictionStreamType.StandAlone); }
            set
            {
                // Only true changes the field. Assigning false leaves the current choice in place,
                // as in a radio-button group, so clearing one option can never leave the
                // prediction type unset.
                if(value)
                {
                    m_iPredictionType = ((int)AlreRen.DataMinerNodes.ViewModel.ViewModelMacroSerializationConstantsBase.PredictionStreamType.StandAlone);
                }
                // All three notifications are raised because one change to the shared field flips
                // two getters. For example, choosing Ensemble turns UseStandAlonePredictionType
                // from true to false and UseEnsemblePredictionType from false to true.
                OnPropertyChanged("UseStandAlonePredictionType"); 
                OnPropertyChanged("UseEnsemblePredictionType"); 
                OnPropertyChanged("UseStandAloneAndEnsemblePredictionType");
            }
        }

        //Ensemble
        public bool UseEnsemblePredictionType
        {
            get { return m_iPredictionType.Equals((int)AlreRen.DataMinerNodes.ViewModel.ViewModelMacroSerializationConstantsBase.PredictionStreamType.Ensemble); }
            set
            {
                // Same rule as the StandAlone setter: false is ignored and true stores Ensemble in
                // the shared field.
                if(value)
                {
                    m_iPredictionType = ((int)AlreRen.DataMinerNodes.ViewModel.ViewModelMacroSerializationConstantsBase.PredictionStreamType.Ensemble);
                }
                OnPropertyChanged("UseStandAlonePredictionType");
                OnPropertyChanged("UseEnsemblePredictionType");
                OnPropertyChanged("UseStandAloneAndEnsemblePredictionType");
            }
        }

        //StandAlone and Ensemble
        public bool UseStandAloneAndEnsemblePredictionType
        {
            get { return m_iPredictionType.Equals((int)AlreRen.DataMinerNodes.ViewModel.ViewModelMacroSerializationConstantsBase.PredictionStreamType.StandAloneAndEnsemble); }
            set
            {
                // Same rule again: true stores StandAloneAndEnsemble, false keeps whatever type is
                // already selected.
                if(value)
                {
                    m_iPredictionType = ((int)AlreRen.DataMinerNodes.ViewModel.ViewModelMacroSerializationConstantsBase.PredictionStreamType.StandAloneAndEnsemble);
                }
                OnPropertyChanged("UseStandAlonePredictionType");
                OnPropertyChanged("UseEnsemblePredictionType");
                OnPropertyChanged("UseStandAloneAndEnsemblePredictionType");
            }
        }

        //StandAlone display settings
        [XmlIgnore]	public bool UseStandAlonePredictionTypeIsEnabled
        {
            // Stand-alone output is always selectable. The setter ignores its value and only
            // raises the notification, the same pattern several computed IsEnabled properties
            // below use so that callers can force a UI refresh.
            get { return true; }
            set { OnPropertyChanged("UseStandAlonePredictionTypeIsEnabled"); }
        }
        [XmlIgnore]	public bool UseEnsemblePredictionTypeIsEnabled
        {
            get
            {
                // The explicit cast gives null when ViewModelSpecifications is null and throws
                // InvalidCastException if it holds another type. A null target disables the
                // ensemble option.
                SANNRegressionClassificationSpecifications target = (SANNRegressionClassificationSpecifications)ViewModelSpecifications;
                if (target == null)
                {
                    return false;
                }

                // An ensemble needs at least two networks from each active strategy. With
                // UseCNNStrategy on and CNNNetworksToTrain = 1 this returns false; with 2 the
                // check passes and the next strategy is tested. The strategies are checked one
                // after another, so every strategy that is on must meet the limit.
                if (target.UseCNNStrategy && target.CNNNetworksToTrain < 2)
                {
                    return false;
                }

                if (target.UseANSStrategy && target.ANSNetworksToRetain < 2)
                {
                    return false;
                }

                if (target.UseSubsamplingStrategy && target.NumberOfSubsamples < 2)
                {
                    return false;
                }

                // Reached when no active strategy has fewer than two networks, which includes the
                // case where none of the three strategies is on.
                return true;
            }
            set { OnPropertyChanged("UseEnsemblePredictionTypeIsEnabled"); } 
        }
        [XmlIgnore]	public bool UseStandAloneAndEnsemblePredictionTypeIsEnabled
        {
            get
            {
                // Applies exactly the same checks and gives the same result as
                // UseEnsemblePredictionTypeIsEnabled. A change to the rules in one getter has to
                // be copied to the other to keep the two options in step.
                SANNRegressionClassificationSpecifications target = (SANNRegressionClassificationSpecifications)ViewModelSpecifications;
                if (target == null)
                {
                    return false;
                }

                if (target.UseCNNStrategy && target.CNNNetworksToTrain < 2)
                {
                    return false;
                }

                if (target.UseANSStrategy && target.ANSNetworksToRetain < 2)
                {
                    return false;
                }

                if (target.UseSubsamplingStrategy && target.NumberOfSubsamples < 2)
                {
                    return false;
                }

                return true;
            }
            set { OnPropertyChanged("UseStandAloneAndEnsemblePredictionTypeIsEnabled"); }
        }

        /// <summary>
        /// The nine Include* flags choose what goes into the predictions output. Each setter also
        /// notifies Predictions and PredictionsIsEnabled, because PredictionsIsEnabled is the OR of
        /// all nine flags and the Predictions getter is masked by it.
        /// </summary>
        bool m_bIncludeInputs = false;
        public bool IncludeInputs
        {
            get { return m_bIncludeInputs; }

            set
            {
                m_bIncludeInputs = value;
                OnPropertyChanged("IncludeInputs");
                OnPropertyChanged("Predictions");
                OnPropertyChanged("PredictionsIsEnabled");                
            }
        }

        /// <summary>
        /// Targets and outputs default to true, so PredictionsIsEnabled starts true before any
        /// option is touched.
        /// </summary>
        bool m_bIncludeTargets = true;
        public bool IncludeTargets
        {
            get { return m_bIncludeTargets; }

            set
            {
                m_bIncludeTargets = value;
                OnPropertyChanged("IncludeTargets");
                OnPropertyChanged("Predictions");
                OnPropertyChanged("PredictionsIsEnabled");                
            }
        }

        bool m_bIncludeOutput = true;
        public bool IncludeOutput
        {
            get { return m_bIncludeOutput; }

            set
            {
                m_bIncludeOutput = value;OnPropertyChanged("IncludeOutput");
                OnPropertyChanged("Predictions");
                OnPropertyChanged("PredictionsIsEnabled");
            }
        }

        /// <summary>
        /// The residual flags default to false. Any one of them, like any other Include flag, is
        /// enough to make PredictionsIsEnabled true.
        /// </summary>
        bool m_bIncludeResiduals = false;
        public bool IncludeResiduals
        {
            get { return m_bIncludeResiduals; }

            set
            {
                m_bIncludeResiduals = value;
                OnPropertyChanged("IncludeResiduals");
                OnPropertyChanged("Predictions");
                OnPropertyChanged("PredictionsIsEnabled");                
            }
        }

        bool m_bIncludeStandardRes = false;
        public bool IncludeStandardRes
        {
            get { return m_bIncludeStandardRes; }

            set
            {
                m_bIncludeStandardRes = value;
                OnPropertyChanged("IncludeStandardRes");
                OnPropertyChanged("Predictions");
                OnPropertyChanged("PredictionsIsEnabled");                
            }
        }

        bool m_bIncludeAbsoluteRes = false;
        public bool IncludeAbsoluteRes
        {
            get { return m_bIncludeAbsoluteRes; }

            set
            {
                m_bIncludeAbsoluteRes = value;
                OnPropertyChanged("IncludeAbsoluteRes");
                OnPropertyChanged("Predictions");
                OnPropertyChanged("PredictionsIsEnabled");                
            }
        }

        bool m_bIncludeSquareRes = false;
        public bool IncludeSquareRes
        {
            get { return m_bIncludeSquareRes; }

            set
            {
                m_bIncludeSquareRes = value;
                OnPropertyChanged("IncludeSquareRes");
                OnPropertyChanged("Predictions");
                OnPropertyChanged("PredictionsIsEnabled");                
            }
        }

        /// <summary>
        /// Takes part in the same OR. GraphSourceList decides whether to add per-category
        /// confidence entries from IncludeConfidenceIsEnabled, not from this flag.
        /// </summary>
        bool m_bIncludeConfidence = false;
        public bool IncludeConfidence
        {
            get { return m_bIncludeConfidence; }

            set
            {
                m_bIncludeConfidence = value;
                OnPropertyChanged("IncludeConfidence");
                OnPropertyChanged("PredictionsIsEnabled");                
                OnPropertyChanged("Predictions");
            }
        }

        /// <summary>
        /// Besides the OR, this flag gates PredictionsVariableCommandMethod and
        /// ShouldSerializePredictionsVariable.
        /// </summary>
        bool m_bIncludeVariables = false;
        public bool IncludeVariables
        {
            get { return m_bIncludeVariables; }

            set
            {
                m_bIncludeVariables = value;
                OnPropertyChanged("IncludeVariables");
                OnPropertyChanged("PredictionsIsEnabled");                
                OnPropertyChanged("Predictions");
            }
        }

        /// <summary>
        /// Not saved, and null until WireCommands creates it.
        /// </summary>
        [XmlIgnore]
        public RelayCommand PredictionsVariableCommand { get; set; }
        /// <summary>
        /// Runs when the variable-selection command fires and passes the request to the
        /// SANNModelInterface of the node specification, wrapping this object in a
        /// ViewModelEventArgs. It returns at once when the includable-variable list is empty or
        /// IncludeVariables is off.
        /// </summary>
        public void PredictionsVariableCommandMethod(object val)
        {
            //need to check that it is OK to open the dialog box. may not be if this is
            //being serialized from a macro
            if (!IncludeVariablesIsEnabled || !IncludeVariables)
            {
                return;
            }

            //even though the UI isn't displaying this information because we're in regression
            //make sure to not prompt for variable selection if the UI wouldn't have ever asked
            SANNRegressionClassificationSpecifications target;
            // Reads OutputDocumentType from ParametersObject by reflection, so ParametersObject
            // must expose a readable property of that name and enum type. Without one, GetProperty
            // returns null and the GetValue call throws. When ParametersObject is null, the
            // predictions check below is skipped.
            if (ParametersObject != null)
            {
                if (((AlreRen.DataMinerNodes.ViewModel.Nodes.SANN.SANNRegressionClassificationOutputDocumentTypes)
                     ParametersObject.GetType().GetProperty(
                        "OutputDocumentType", typeof(AlreRen.DataMinerNodes.ViewModel.Nodes.SANN.
                          SANNRegressionClassificationOutputDocumentTypes)).GetValue(
                            ParametersObject, null)) !=
                          SANNRegressionClassificationOutputDocumentTypes.scPredictions)
                {
                    // For any document type other than scPredictions, the predictions output must
                    // also be enabled and chosen. For example, with all Include flags false
                    // PredictionsIsEnabled is false and nothing opens. With scPredictions only the
                    // variable checks above apply.
                    if (!PredictionsIsEnabled || !Predictions)
                    {
                        return;
                    }
                }
            }

            target = (SANNRegressionClassificationSpecifications)ViewModelSpecifications;

            // With no SANNRegressionClassificationSpecifications or no SANNModelInterface the
            // method ends without doing anything and without an error.
            if (target != null && target.SANNModelInterface != null)
            {
                target.SANNModelInterface.PredictionsVariableCommand(val, new ViewModelEventArgs(this));
            }
        }

        /// <summary>
        /// Holds the variable selection in raw string form until PredictionsVariableList converts
        /// it. After conversion the field is set to null and the array becomes the value in use.
        /// </summary>
        string m_PredictionsVariableMacroString;
        public string PredictionsVariable
        {
            get
            {
                // While the xmlrecordMacro flag is set, the getter writes the display's
                // DefaultText in double quotes, or an empty quoted pair when there is no display.
                // Otherwise it returns the raw string, which is null once the list getter has
                // converted it.
                if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
                {
                    return "\"" + ((PredictionsVariableDisplay == null) ? "" : PredictionsVariableDisplay.DefaultText) + "\"";
                }
                else
                {
                    return m_PredictionsVariableMacroString;
                }
            }
            set
            {
                // A new string clears both cached forms so the next reads rebuild them.
                // PredictionsVariableList parses the string first, and PredictionsVariableDisplay
                // is then built from that list.
                m_PredictionsVariableMacroString = value;
                m_PredictionsVariableList = null;
                m_PredictionsVariableDisplay = null;
                OnPropertyChanged("PredictionsVariable");
                OnPropertyChanged("PredictionsVariableList");
                OnPropertyChanged("PredictionsVariableDisplay");
            }
        }

        string[] m_PredictionsVariableList;
        /// <summary>
        /// The array form is written only outside macro recording. During recording the quoted
        /// PredictionsVariable string carries the selection instead.
        /// </summary>
        public bool ShouldSerializePredictionsVariableList()
        {
            return !IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro);
        }
        public string[] PredictionsVariableList
        {
            get
            {
                // Conversion needs an input descriptor. While ParametersObject or its
                // ModelInterface is missing, the string is kept and the cached array, possibly
                // null, is returned, so a later read can still convert it. For example, a string
                // set before the model interface exists is parsed on the first read after it
                // appears.
                if (m_PredictionsVariableList == null && m_PredictionsVariableMacroString != null && InputDescriptor != null)
                {
                    m_PredictionsVariableList = InputDescriptor.VariablesStringToArray(m_PredictionsVariableMacroString);
                    m_PredictionsVariableMacroString = null;
                }
                return m_PredictionsVariableList;
            }
            set
            {
                // Assigning the array directly discards the pending string and the cached display,
                // making the array the only source of the selection.
                m_PredictionsVariableDisplay = null;
                m_PredictionsVariableMacroString = null;
                m_PredictionsVariableList = value;
                OnPropertyChanged("PredictionsVariableList");
                OnPropertyChanged("PredictionsVariableDisplay");
            }
        }

        /// <summary>
        /// Starts as an empty TextDisplay rather than null, so the getter builds a new display only
        /// after one of the setters above has cleared this field.
        /// </summary>
        TextDisplay m_PredictionsVariableDisplay = new TextDisplay();
        [XmlIgnore]	public TextDisplay PredictionsVariableDisplay
        {
            get
            {
                // Reading PredictionsVariableList here can itself trigger the string-to-array
                // conversion, so the display is built from the newest selection.
                if (m_PredictionsVariableDisplay == null && PredictionsVariableList != null)
                {
                    m_PredictionsVariableDisplay = InputDescriptor.TextDisplayForVariables(PredictionsVariableList);
                }
                return m_PredictionsVariableDisplay;
            }
        }
        /// <summary>
        /// Looked up on every access and never cached. Returns null when ParametersObject or its
        /// ModelInterface is absent, and ParametersObject must be a ViewModelMainBase or the cast
        /// throws.
        /// </summary>
        protected InputDescriptorInfo InputDescriptor // For easy access.
        {
            get {
                InputDescriptorInfo lastInputDescriptor = null;
                if (ParametersObject != null && ((ViewModelMainBase)ParametersObject).ModelInterface != null)
                {
                    lastInputDescriptor = (InputDescriptorInfo)((ViewModelMainBase)ParametersObject).ModelInterface.GetInformation(ModelInformationType.GetInputDescriptor, null);
                }
                return lastInputDescriptor;
            }
        }

        /// <summary>
        /// The stored IsEnabled flags in this group default to true and simply hold what callers
        /// set. GraphSourceList reads several of them to drop sources that are disabled.
        /// </summary>
        bool m_bIncludeInputsIsEnabled = true;
        [XmlIgnore]	public bool IncludeInputsIsEnabled
        {
            get { return m_bIncludeInputsIsEnabled; }
            set { m_bIncludeInputsIsEnabled = value; OnPropertyChanged("IncludeInputsIsEnabled"); }
        }

        bool m_bIncludeTargetsIsEnabled = true;
        [XmlIgnore]	public bool IncludeTargetsIsEnabled
        {
            get { return m_bIncludeTargetsIsEnabled; }
            set { m_bIncludeTargetsIsEnabled = value; OnPropertyChanged("IncludeTargetsIsEnabled"); }
        }

        bool m_bIncludeOutputIsEnabled = true;
        [XmlIgnore]	public bool IncludeOutputIsEnabled
        {
            get { return m_bIncludeOutputIsEnabled; }
            set { m_bIncludeOutputIsEnabled = value; OnPropertyChanged("IncludeOutputIsEnabled"); }
        }

        bool m_bIncludeResidualsIsEnabled = true;
        [XmlIgnore]	public bool IncludeResidualsIsEnabled
        {
            get { return m_bIncludeResidualsIsEnabled; }
            set { m_bIncludeResidualsIsEnabled = value; OnPropertyChanged("IncludeResidualsIsEnabled"); }
        }

        bool m_bIncludeStandardResIsEnabled = true;
        [XmlIgnore]	public bool IncludeStandardResIsEnabled
        {
            get { return m_bIncludeStandardResIsEnabled; }
            set { m_bIncludeStandardResIsEnabled = value; OnPropertyChanged("IncludeStandardResIsEnabled"); }
        }

        bool m_bIncludeAbsoluteResIsEnabled = true;
        [XmlIgnore]	public bool IncludeAbsoluteResIsEnabled
        {
            get { return m_bIncludeAbsoluteResIsEnabled; }
            set { m_bIncludeAbsoluteResIsEnabled = value; OnPropertyChanged("IncludeAbsoluteResIsEnabled"); }
        }

        bool m_bIncludeSquareResIsEnabled = true;
        [XmlIgnore]	public bool IncludeSquareResIsEnabled
        {
            get { return m_bIncludeSquareResIsEnabled; }
            set { m_bIncludeSquareResIsEnabled = value; OnPropertyChanged("IncludeSquareResIsEnabled"); }
        }

        bool m_bIncludeConfidenceIsEnabled = true;
        [XmlIgnore]	public bool IncludeConfidenceIsEnabled
        {
            get { return m_bIncludeConfidenceIsEnabled; }
            set { m_bIncludeConfidenceIsEnabled = value; OnPropertyChanged("IncludeConfidenceIsEnabled"); }
        }

        /// <summary>
        /// True only when the base IncludeVariablesList holds at least one entry. The
        /// IncludeVariablesList override below raises this notification whenever the list is
        /// replaced.
        /// </summary>
        [XmlIgnore]	public bool IncludeVariablesIsEnabled
        {
            get
            {
                if (IncludeVariablesList == null || IncludeVariablesList.Count == 0)
                {
                    return false;
                }
                return true;
            }
            set { OnPropertyChanged("IncludeVariablesIsEnabled"); }
        }
        bool m_bPredictions = false;
        public bool Predictions
        {
            get
            {
                // The stored choice is masked, not changed. With every Include flag false the
                // getter returns false while m_bPredictions keeps its value, so switching any
                // Include flag back on restores the earlier choice.
                return m_bPredictions && PredictionsIsEnabled;
            }

            set
            {
                m_bPredictions = value;
                OnPropertyChanged("Predictions");
            }
        }
        [XmlIgnore]	public bool PredictionsIsEnabled
        {
            get
            {
                //There's no way to use the predictions file unless there is something to put in the predictions file. 
                //Therefore we disable it if there aren't any sources that have been selected.
                return IncludeInputs || IncludeTargets || IncludeOutput ||
                       IncludeResiduals || IncludeStandardRes || IncludeAbsoluteRes ||
                       IncludeSquareRes || IncludeConfidence || IncludeVariables;
            }
            // The setter ignores its value. Each Include* setter already raises this notification
            // on every change.
            set { OnPropertyChanged("PredictionsIsEnabled"); } 
        }

        /// <summary>
        /// Display text supplied by callers. It is not saved and has no logic attached.
        /// </summary>
        string m_ResidualsLabel;
        [XmlIgnore]	public string ResidualsLabel
        {
            get { return m_ResidualsLabel; }

            set { m_ResidualsLabel = value; OnPropertyChanged("ResidualsLabel"); }
        }

        string m_ConfidenceLabel;
        [XmlIgnore]	public string ConfidenceLabel
        {
            get { return m_ConfidenceLabel; }

            set { m_ConfidenceLabel = value; OnPropertyChanged("ConfidenceLabel"); }
        }

        /// <summary>
        /// Overrides the base list only to raise the IncludeVariablesIsEnabled notification. The
        /// list itself stays stored in the base class.
        /// </summary>
        [XmlIgnore]
        public override List<string> IncludeVariablesList
        {
            get
            {
                return base.IncludeVariablesList;
            }
            set
            {
                base.IncludeVariablesList = value;
                OnPropertyChanged("IncludeVariablesIsEnabled");
            }
        }
        /// <summary>
        /// All of these ShouldSerialize methods are needed to overcome
        /// bugs in the way .NET serializes primitive types.
        /// </summary>
        public virtual bool ShouldSerializeUseStandAlonePredictionType()
        {
            // XmlSerializer calls ShouldSerializeX before writing property X and skips X when it
            // returns false. Only the selected prediction type reports true, so exactly one of the
            // three booleans is written, always as true. Reading it back runs that setter with
            // true and restores the choice.
            return (UseStandAlonePredictionType);
        }
        public virtual bool ShouldSerializeUseEnsemblePredictionType()
        {
            return (UseEnsemblePredictionType);
        }
        public virtual bool ShouldSerializeUseStandAloneAndEnsemblePredictionType()
        {
            return (UseStandAloneAndEnsemblePredictionType);
        }
        /// <summary>
        /// Each Include* method writes its flag only when it differs from the field default, so a
        /// flag that is not written keeps that default when the settings are read back.
        /// </summary>
        public virtual bool ShouldSerializeIncludeInputs()
        {
            //Serilaize if true because the default value is false
            return IncludeInputs;
        }
        public virtual bool ShouldSerializeIncludeTargets()
        {
            //Serialize if false because the default value is true
            return (!IncludeTargets);
        }
        public virtual bool ShouldSerializeIncludeOutput()
        {
            //Serialize if false because the default value is true
            return (!IncludeOutput);
        }
        public virtual bool ShouldSerializeIncludeResiduals()
        {
            //Serilaize if true because the default value is false
            return (IncludeResiduals);
        }
        public virtual bool ShouldSerializeIncludeStandardRes()
        {
            //Serilaize if true because the default value is false
            return (IncludeStandardRes);
        }
        public virtual bool ShouldSerializeIncludeAbsoluteRes()
        {
            //Serilaize if true because the default value is false
            return (IncludeAbsoluteRes);
        }
        public virtual bool ShouldSerializeIncludeSquareRes()
        {
            //Serilaize if true because the default value is false
            return (IncludeSquareRes);
        }
        public virtual bool ShouldSerializeIncludeConfidence()
        {
            //Serilaize if true because the default value is false
            return (IncludeConfidence);
        }
        public virtual bool ShouldSerializeIncludeVariables()
        {
            //Serilaize if true because the default value is false
            return (IncludeVariables);
        }
        /// <summary>
        /// Uses the masked getter, so a stored true choice is left out whenever
        /// PredictionsIsEnabled is false.
        /// </summary>
        public virtual bool ShouldSerializePredictions()
        {
            return (Predictions);
        }
        public virtual bool ShouldSerializePredictionsVariable()
        {
            // The variable selection is written only when the masked Predictions value is true and
            // IncludeVariables is on.
            return Predictions && IncludeVariables;
        }
        /// <summary>
        /// The result-table and analysis flags from here on are stored options. Summary is the only
        /// one that defaults to true, which is why its ShouldSerialize method is inverted.
        /// </summary>
        bool m_bSummary = true;
        public bool Summary
        {
            get { return m_bSummary; }

            set { m_bSummary = value; OnPropertyChanged("Summary"); }
        }

        bool m_bWeights = false;
        public bool Weights
        {
            get { return m_bWeights; }

            set { m_bWeights = value; OnPropertyChanged("Weights"); }
        }

        bool m_bCorrelationCoefficients = false;
        public bool CorrelationCoefficients
        {
            get { return m_bCorrelationCoefficients; }

            set { m_bCorrelationCoefficients = value; OnPropertyChanged("CorrelationCoefficients"); }
        }

        bool m_bConfusionMatrix = false;
        public bool ConfusionMatrix
        {
            get { return m_bConfusionMatrix; }

            set { m_bConfusionMatrix = value; OnPropertyChanged("ConfusionMatrix"); }
        }

        bool m_bConfidenceLevels = false;
        public bool ConfidenceLevels
        {
            get { return m_bConfidenceLevels; }

            set { m_bConfidenceLevels = value; OnPropertyChanged("ConfidenceLevels"); }
        }

        bool m_bPredictionStatistics = false;
        public bool PredictionStatistics
        {
            get { return m_bPredictionStatistics; }

            set { m_bPredictionStatistics = value; OnPropertyChanged("PredictionStatistics"); }
        }

        bool m_bDataStatistics = false;
        public bool DataStatistics
        {
            get { return m_bDataStatistics; }

            set { m_bDataStatistics = value; OnPropertyChanged("DataStatistics"); }
        }

        bool m_bGlobalSensitivityAnalysis = false;
        public bool GlobalSensitivityAnalysis
        {
            get { return m_bGlobalSensitivityAnalysis; }

            set { m_bGlobalSensitivityAnalysis = value; OnPropertyChanged("GlobalSensitivityAnalysis"); }
        }

        bool m_bLocalSensitivityAnalysis = false;
        public bool LocalSensitivityAnalysis
        {
            get { return m_bLocalSensitivityAnalysis; }

            set { m_bLocalSensitivityAnalysis = value; OnPropertyChanged("LocalSensitivityAnalysis"); }
        }

        bool m_bSummaryIsEnabled = true;
        [XmlIgnore]	public bool SummaryIsEnabled
        {
            get { return m_bSummaryIsEnabled; }
            set { m_bSummaryIsEnabled = value; OnPropertyChanged("SummaryIsEnabled"); }
        }

        bool m_bWeightsIsEnabled = true;
        [XmlIgnore]	public bool WeightsIsEnabled
        {
            get { return m_bWeightsIsEnabled; }
            set { m_bWeightsIsEnabled = value; OnPropertyChanged("WeightsIsEnabled"); }
        }

        bool m_bCorrelationCoefficientsIsEnabled = true;
        [XmlIgnore]	public bool CorrelationCoefficientsIsEnabled
        {
            get { return m_bCorrelationCoefficientsIsEnabled; }
            set { m_bCorrelationCoefficientsIsEnabled = value; OnPropertyChanged("CorrelationCoefficientsIsEnabled"); }
        }

        bool m_bConfusionMatrixIsEnabled = true;
        [XmlIgnore]	public bool ConfusionMatrixIsEnabled
        {
            get { return m_bConfusionMatrixIsEnabled; }
            set { m_bConfusionMatrixIsEnabled = value; OnPropertyChanged("ConfusionMatrixIsEnabled"); }
        }

        bool m_bConfidenceLevelsIsEnabled = true;
        [XmlIgnore]	public bool ConfidenceLevelsIsEnabled
        {
            get { return m_bConfidenceLevelsIsEnabled; }
            set { m_bConfidenceLevelsIsEnabled = value; OnPropertyChanged("ConfidenceLevelsIsEnabled"); }
        }

        bool m_bPredictionStatisticsIsEnabled = true;
        [XmlIgnore]	public bool PredictionStatisticsIsEnabled
        {
            get { return m_bPredictionStatisticsIsEnabled; }
            set { m_bPredictionStatisticsIsEnabled = value; OnPropertyChanged("PredictionStatisticsIsEnabled"); }
        }

        bool m_bDataStatisticsIsEnabled = true;
        [XmlIgnore]	public bool DataStatisticsIsEnabled
        {
            get
            {
                // Enabled when the general specification has a continuous input list or a
                // continuous target list. Only null is tested, so any non-null list enables the
                // option, even an empty one. A null specification disables it.
                SANNGeneralSpecifications target = (SANNGeneralSpecifications)ViewModelSpecifications;
                if (target != null)
                {
                    if (target.ContinuousInputsList != null)
                    {
                        return true;
                    }

                    if (target.ContinuousTargetsList != null)
                    {
                        return true;
                    }
                }

                return false;
            }
            set
            {
                m_bDataStatisticsIsEnabled = value;
                OnPropertyChanged("DataStatisticsIsEnabled");
            }
        }

        bool m_bGlobalSensitivityAnalysisIsEnabled = true;
        [XmlIgnore]	public bool GlobalSensitivityAnalysisIsEnabled
        {
            get { return m_bGlobalSensitivityAnalysisIsEnabled; }
            set { m_bGlobalSensitivityAnalysisIsEnabled = value; OnPropertyChanged("GlobalSensitivityAnalysisIsEnabled"); }
        }

        bool m_bLocalSensitivityAnalysisIsEnabled = true;
        [XmlIgnore]	public bool LocalSensitivityAnalysisIsEnabled
        {
            get
            {
                // Offered only for a regression analysis that is not a time series and has no
                // categorical inputs. For example, a regression with a categorical input list
                // fails at the third check. The time-series check reads the specification's
                // IsTimeSeriesVisible, not this object's. A null specification also gives false.
                SANNGeneralSpecifications target = (SANNGeneralSpecifications)ViewModelSpecifications;
                if (target != null)
                {
                    if (!target.IsRegressionTypeAnalysis)
                    {
                        return false;
                    }

                    if (target.IsTimeSeriesVisible)
                    {
                        return false;
                    }

                    if (target.CategoricalInputsList != null)
                    {
                        return false;
                    }
                    
                    return true;
                }

                return false;
            }
            set
            {
                m_bLocalSensitivityAnalysisIsEnabled = value;
                OnPropertyChanged("LocalSensitivityAnalysisIsEnabled");
            }
        }

        /// <summary>
        /// Summary defaults to true, so it is written only when false. The remaining flags in this
        /// group default to false and are written only when true.
        /// </summary>
        public virtual bool ShouldSerializeSummary()
        {
            //Serialize if false because the default value is true
            return (!Summary);
        }
        public virtual bool ShouldSerializeWeights()
        {
            //Serilaize if true because the default value is false
            return (Weights);
        }
        public virtual bool ShouldSerializeCorrelationCoefficients()
        {
            //Serilaize if true because the default value is false
            return (CorrelationCoefficients);
        }
        public virtual bool ShouldSerializeConfusionMatrix()
        {
            //Serilaize if true because the default value is false
            return (ConfusionMatrix);
        }
        public virtual bool ShouldSerializeConfidenceLevels()
        {
            //Serilaize if true because the default value is false
            return (ConfidenceLevels);
        }
        public virtual bool ShouldSerializePredictionStatistics()
        {
            //Serilaize if true because the default value is false
            return (PredictionStatistics);
        }
        public virtual bool ShouldSerializeDataStatistics()
        {
            //Serilaize if true because the default value is false
            return (DataStatistics);
        }
        public virtual bool ShouldSerializeGlobalSensitivityAnalysis()
        {
            //Serilaize if true because the default value is false
            return (GlobalSensitivityAnalysis);
        }
        public virtual bool ShouldSerializeLocalSensitivityAnalysis()
        {
            //Serilaize if true because the default value is false
            return (LocalSensitivityAnalysis);
        }

        #endregion File: SANNGeneralResultsDescription.cs

        #region File: SANNRegressionClassificationResultsDescription.cs

        //PROPERTIES

        bool m_bLiftChartGains = true;
        /// <summary>
        /// LiftChartGains, LiftChartResponsePercentage and LiftChartLiftValue act as one choice:
        /// setting any of them to true sets the other two to false through their setters. Those
        /// nested calls receive false, so they do not cascade further. Setting an option to false
        /// changes only that option, so all three can end up false. Gains starts selected.
        /// </summary>
        public bool LiftChartGains
        {
            get { return m_bLiftChartGains; }

            set
            {                
                m_bLiftChartGains = value;
                // Example: with ResponsePercentage true, setting Gains to true runs
                // ResponsePercentage = false and LiftValue = false, each raising its own
                // notification, and then notifies LiftChartGains.
                if (value)
                {
                    LiftChartResponsePercentage = false;
                    LiftChartLiftValue = false;
                }

                OnPropertyChanged("LiftChartGains");
            }
        }

        bool m_bLiftChartResponsePercentage = false;
        public bool LiftChartResponsePercentage
        {
            get { return m_bLiftChartResponsePercentage; }

            set
            {
                m_bLiftChartResponsePercentage = value;
                if (value)
                {
                    LiftChartGains = false;
                    LiftChartLiftValue = false;
                }

                OnPropertyChanged("LiftChartResponsePercentage");
            }
        }

        bool m_bLiftChartLiftValue = false;
        public bool LiftChartLiftValue
        {
            get { return m_bLiftChartLiftValue; }

            set
            {
                m_bLiftChartLiftValue = value;
                if (value)
                {
                    LiftChartGains = false;
                    LiftChartResponsePercentage = false;
                }

                OnPropertyChanged("LiftChartLiftValue");
            }
        }

        /// <summary>
        /// LiftChart, ROCCurve and ROCSpreadsheet are independent stored flags with no
        /// cross-effects.
        /// </summary>
        bool m_bLiftChart = false;
        public bool LiftChart
        {
            get { return m_bLiftChart; }

            set
            {
                m_bLiftChart = value;
                OnPropertyChanged("LiftChart");
            }
        }

        bool m_bROCCurve = false;
        public bool ROCCurve
        {
            get { return m_bROCCurve; }

            set
            {
                m_bROCCurve = value;
                OnPropertyChanged("ROCCurve");
            }
        }

        bool m_bROCSpreadsheet = false;
        public bool ROCSpreadsheet
        {
            get { return m_bROCSpreadsheet; }

            set
            {
                m_bROCSpreadsheet = value;
                OnPropertyChanged("ROCSpreadsheet");
            }
        }

        [XmlIgnore]
        public bool ROCCurveIsEnabled
        {
            // ROC output is offered only when the category list holds exactly three entries. As
            // the CategoryTargetValueList getter builds it, that means two category codes plus the
            // appended ID_RESULT_GRAPH_ALL entry. For example, codes "Yes" and "No" give ["No",
            // "Yes", ID_RESULT_GRAPH_ALL].
            get { return CategoryTargetValueList != null && CategoryTargetValueList.Count == 3; }
            set { OnPropertyChanged("ROCCurveIsEnabled"); }
        }

        [XmlIgnore]
        public bool ROCSpreadsheetIsEnabled
        {
            get { return CategoryTargetValueList != null && CategoryTargetValueList.Count == 3; }
            set { OnPropertyChanged("ROCSpreadsheetIsEnabled"); }
        }

        /// <summary>
        /// Defaults to true, unlike the other lift-chart flags apart from Gains.
        /// </summary>
        bool m_bLiftChartCumulative = true;
        public bool LiftChartCumulative
        {
            get { return m_bLiftChartCumulative; }

            set { m_bLiftChartCumulative = value; OnPropertyChanged("LiftChartCumulative"); }
        }

        /// <summary>
        /// Exposes the selected lift-chart category by name. The getter indexes
        /// CategoryTargetValueList with the clamped CategoryTargetValueSelectedForLiftChartIndex,
        /// and the setter maps a name back to its index.
        /// </summary>
        public string CategoryTargetValueSelectedForLiftChart
        {
            get
            {
                string categoryTargetValue = null;
                if(CategoryTargetValueSelectedForLiftChartIndex != -1 || CategoryTargetValueList != null)
                {
                    categoryTargetValue = CategoryTargetValueList[CategoryTargetValueSelectedForLiftChartIndex];
                }

                // During macro recording the name is wrapped in double quotes. A null name gives
                // an empty quoted pair, because string concatenation treats null as empty.
                if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
                {
                    return "\"" + categoryTargetValue + "\"";
                }
                else
                {
                    return categoryTargetValue;
                }
            }
            set
            {
                // The name is found with IndexOf. A name not in the list, or a null list, leaves
                // the selection unchanged and raises no notification, and a duplicate name
                // resolves to its first match.
                if (CategoryTargetValueList != null)
                {
                    int myCategoryTargetValueSelectedForLiftChartIndex = CategoryTargetValueList.IndexOf(value);
                    if (myCategoryTargetValueSelectedForLiftChartIndex >= 0)
                    {
                        CategoryTargetValueSelectedForLiftChartIndex = myCategoryTargetValueSelectedForLiftChartIndex;
                        OnPropertyChanged("CategoryTargetValueSelectedForLiftChart");
                    }
                }
            }
        }

        /// <summary>
        /// -1 means no explicit choice has been made yet.
        /// </summary>
        int m_iCategoryTargetValueSelectedForLiftChartIndex = -1;
        public int CategoryTargetValueSelectedForLiftChartIndex
        {
            get
            {
                // The getter clamps the stored index. With a null list it returns -1, and a stored
                // -1 or an index at or past the end reads as 0. For a three-entry list, stored 1
                // reads 1, stored 5 reads 0 and stored -1 reads 0. Other negatives such as -2 are
                // returned unchanged, and a stored -1 with an empty list stays -1.
                if (CategoryTargetValueList == null)
                {
                    return -1;
                }
                if ((m_iCategoryTargetValueSelectedForLiftChartIndex == -1 && CategoryTargetValueList.Count > 0) || m_iCategoryTargetValueSelectedForLiftChartIndex >= CategoryTargetValueList.Count)
                {
                    return 0;
                }
                return m_iCategoryTargetValueSelectedForLiftChartIndex;
            }
            set
            {
                m_iCategoryTargetValueSelectedForLiftChartIndex = value;
                OnPropertyChanged("CategoryTargetValueSelectedForLiftChartIndex");
            }
        }

        /// <summary>
        /// A cache built on first read from the first categorical target's unique codes, sorted,
        /// with ID_RESULT_GRAPH_ALL appended last. Without a categorical target the list holds only
        /// that entry. The cache stays until the setter or UpdateDependentProperties replaces it.
        /// </summary>
        List<string> m_lCategoryTargetValueList;
        [XmlIgnore]	public List<string> CategoryTargetValueList
        {
            get
            {
                // With no ParametersObject nothing is built, and the getter returns the cached
                // value, which is null unless the setter stored a list.
                if (m_lCategoryTargetValueList == null && ParametersObject != null)
                {
                    List<string> myCategoryTargetValueList = new List<string>();
                    SANNGeneralSpecifications target = (SANNGeneralSpecifications)ViewModelSpecifications;
                    if (target != null && target.CategoricalTargetsList != null)
                    {
                        // Only the first categorical target supplies codes. ParametersObject must
                        // be a ViewModelMainBase with a non-null ModelInterface at this point.
                        string categoricalTarget = target.CategoricalTargetsList[0];
                        string[] myCategoryTargetValueArray = ((ViewModelMainBase)ParametersObject).ModelInterface.GetUniqueVariableCode(categoricalTarget);
                        foreach (string myCategoryTargetValue in myCategoryTargetValueArray)
                        {
                            myCategoryTargetValueList.Add(myCategoryTargetValue);
                        }
                        // List.Sort uses the default string comparer, which is culture-sensitive,
                        // so codes appear in alphabetical rather than data order. The
                        // ID_RESULT_GRAPH_ALL entry is added after sorting, so it always stays
                        // last.
                        myCategoryTargetValueList.Sort();
                    }
                    myCategoryTargetValueList.Add(AlreRen.DataMinerNodes.ViewModel.Support.Resource.ID_RESULT_GRAPH_ALL);
                    m_lCategoryTargetValueList = myCategoryTargetValueList;
                    // Notifies the index because its clamped value depends on this list's count.
                    OnPropertyChanged("CategoryTargetValueSelectedForLiftChartIndex");
                }
                return m_lCategoryTargetValueList;
            }
            set { m_lCategoryTargetValueList = value; OnPropertyChanged("CategoryTargetValueList"); OnPropertyChanged("CategoryTargetValueSelectedForLiftChartIndex"); }
        }

        /// <summary>
        /// Each lift-chart and ROC option is written only while IsLiftChartsVisible is true. Gains
        /// is written when true, like the other two choices, so whichever of the three exclusive
        /// choices is true gets saved, and setting it on load clears the others.
        /// </summary>
        public virtual bool ShouldSerializeLiftChartGains()
        {
            return (LiftChartGains && IsLiftChartsVisible);
        }
        public virtual bool ShouldSerializeLiftChartResponsePercentage()
        {
            //Serilaize if true because the default value is false
            return (LiftChartResponsePercentage && IsLiftChartsVisible);
        }
        public virtual bool ShouldSerializeLiftChartLiftValue()
        {
            //Serilaize if true because the default value is false
            return (LiftChartLiftValue && IsLiftChartsVisible);
        }
        public virtual bool ShouldSerializeLiftChart()
        {
            //Serilaize if true because the default value is false
            return (LiftChart && IsLiftChartsVisible);
        }
        public virtual bool ShouldSerializeROCCurve()
        {
            //Serilaize if true because the default value is false
            return (ROCCurve && IsLiftChartsVisible);
        }
        public virtual bool ShouldSerializeROCSpreadsheet()
        {
            //Serilaize if true because the default value is false
            return (ROCSpreadsheet && IsLiftChartsVisible);
        }
        /// <summary>
        /// Cumulative defaults to true, so it is written only when it is false and lift charts are
        /// visible.
        /// </summary>
        public virtual bool ShouldSerializeLiftChartCumulative()
        {
            //Serilaize if false because the default value is true
            return (!LiftChartCumulative && IsLiftChartsVisible);
        }

        /// <summary>
        /// The category name is written whenever lift charts are visible, while the numeric index
        /// is skipped during macro recording. Macros therefore refer to the category by its quoted
        /// name, and other saves carry both the name and the index.
        /// </summary>
        public virtual bool ShouldSerializeCategoryTargetValueSelectedForLiftChart()
        {
            return IsLiftChartsVisible;
        }
        public virtual bool ShouldSerializeCategoryTargetValueSelectedForLiftChartIndex()
        {
            return IsLiftChartsVisible && !IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro);
        }

        /// <summary>
        /// ProjectionLength (default 10) and ProjectionCase (default 1) are stored without any
        /// range check.
        /// </summary>
        int m_iProjectionLength = 10; 
        public int ProjectionLength
        {
            get
            {
                return m_iProjectionLength;
            }
            set
            {
                m_iProjectionLength = value;
                OnPropertyChanged("ProjectionLength");
            }
        }

        int m_iProjectionCase = 1;
        public int ProjectionCase
        {
            get
            {
                return m_iProjectionCase;
            }
            set
            {
                m_iProjectionCase = value;
                OnPropertyChanged("ProjectionCase");
            }
        }

        /// <summary>
        /// The projection and time-series output flags are stored without cross-effects. Their
        /// availability comes only from IsTimeSeriesProjectionEnabled and IsTimeSeriesVisible.
        /// </summary>
        bool m_bProjectionGraph = false;
        public bool ProjectionGraph
        {
            get { return m_bProjectionGraph; }

            set
            {  
                m_bProjectionGraph = value;
                OnPropertyChanged("ProjectionGraph");
            }
        }

        bool m_bProjectionSpreadsheet = false;
        public bool ProjectionSpreadsheet
        {
            get { return m_bProjectionSpreadsheet; }

            set
            {   
                m_bProjectionSpreadsheet = value;
                OnPropertyChanged("ProjectionSpreadsheet");
            }
        }

        bool m_bTimeSeriesGraph = false;
        public bool TimeSeriesGraph
        {
            get { return m_bTimeSeriesGraph; }

            set
            {
                m_bTimeSeriesGraph = value;

                OnPropertyChanged("TimeSeriesGraph");
            }
        }

        bool m_bTimeSeriesData = false;
        public bool TimeSeriesData
        {
            get { return m_bTimeSeriesData; }

            set
            {
                m_bTimeSeriesData = value;

                OnPropertyChanged("TimeSeriesData");
            }
        }

        [XmlIgnore]
        public bool IsTimeSeriesProjectionEnabled
        {
            get
            {
                // Projection is enabled only for a visible time series whose general specification
                // has neither categorical nor continuous inputs listed. ViewModelSpecifications
                // must be non-null whenever IsTimeSeriesVisible is true, because the cast result
                // is dereferenced directly.
                if (IsTimeSeriesVisible)
                {
                    SANNGeneralSpecifications target = (SANNGeneralSpecifications)ViewModelSpecifications;
                    if(target.CategoricalInputsList == null && target.ContinuousInputsList == null)
                    {
                        return true;
                    }
                }
                return false;
            }
            set { OnPropertyChanged("IsTimeSeriesProjectionEnabled"); }
        }

        /// <summary>
        /// Projection and time-series options are written only while IsTimeSeriesVisible is true,
        /// whatever their values. Options that are not written keep their field defaults when the
        /// settings are read back.
        /// </summary>
        public virtual bool ShouldSerializeProjectionLength()
        {
            return IsTimeSeriesVisible;
        }
        public virtual bool ShouldSerializeProjectionCase()
        {
            return IsTimeSeriesVisible;
        }

        public virtual bool ShouldSerializeProjectionGraph()
        {
            return IsTimeSeriesVisible;
        }
        public virtual bool ShouldSerializeProjectionSpreadsheet()
        {
            return IsTimeSeriesVisible;
        }

        public virtual bool ShouldSerializeTimeSeriesGraph()
        {
            return IsTimeSeriesVisible;
        }
        public virtual bool ShouldSerializeTimeSeriesData()
        {
            return IsTimeSeriesVisible;
        }

        /// <summary>
        /// Runs the base update first, then clears the category cache and resets the lift-chart
        /// index to -1. The next read then rebuilds the list from the current categorical target,
        /// and the index falls back to 0. The local-sensitivity notifications let bound controls
        /// re-evaluate the regression, time-series and input checks.
        /// </summary>
        public override void UpdateDependentProperties()
        {
            base.UpdateDependentProperties();
            CategoryTargetValueList = null;
            CategoryTargetValueSelectedForLiftChartIndex = -1;

            OnPropertyChanged("LocalSensitivityAnalysisIsEnabled");
            OnPropertyChanged("LocalSensitivityAnalysis");
        }
        /// <summary>
        /// Must run before PredictionsVariableCommand is used. After the base class wires its own
        /// commands, this creates the RelayCommand that forwards its parameter to
        /// PredictionsVariableCommandMethod.
        /// </summary>
        public override void WireCommands(object mainparameters)
        {
            base.WireCommands(mainparameters);

            PredictionsVariableCommand = new RelayCommand(
                new System.Action<object>(
                    PredictionsVariableCommandMethod
                  )
                );
        }

        [XmlIgnore]
        public override bool TrainingErrorGraphIsEnabled
        {
            // The training error graph is available only when the specification uses the CNN or
            // the subsampling strategy. A null specification disables it.
            get
            {
                SANNRegressionClassificationSpecifications target;
                target = (SANNRegressionClassificationSpecifications)ViewModelSpecifications;
                if (target == null)
                {
                    return false;
                }
                return (target.UseCNNStrategy || target.UseSubsamplingStrategy);
            }
            set { OnPropertyChanged("TrainingErrorGraphIsEnabled"); }
        }
        public override bool TrainingErrorGraph
        {
            get
            {
                SANNRegressionClassificationSpecifications target;
                target = (SANNRegressionClassificationSpecifications)ViewModelSpecifications;
                if (target == null)
                {
                    return false;
                }
                // The CNN strategy takes precedence: when both strategies are on, the CNN flag is
                // returned even though the setter writes both.
                if (target.UseCNNStrategy)
                {
                    return target.CNNDisplayRealTimeTrainingGraph;
                }
                else if (target.UseSubsamplingStrategy)
                {
                    return target.SSDisplayRealTimeTrainingGraph;
                }

                return false;
            }
            set
            {
                SANNRegressionClassificationSpecifications target;
                target = (SANNRegressionClassificationSpecifications)ViewModelSpecifications;

                // Writes the value into the flag of each active strategy, so into both when CNN
                // and subsampling are on. With neither on, or with no specification, the value is
                // dropped and the getter keeps returning false.
                if (target != null)
                {
                    if (target.UseCNNStrategy)
                    {
                        target.CNNDisplayRealTimeTrainingGraph = value;
                    }
                    if (target.UseSubsamplingStrategy)
                    {
                        target.SSDisplayRealTimeTrainingGraph = value;
                    }
                }

                // Also notifies TrainError and TestError alongside the graph flag, so their
                // bindings re-read their values.
                OnPropertyChanged("TrainingErrorGraph");
                OnPropertyChanged("TrainError");
                OnPropertyChanged("TestError");
            }
        }

        [XmlIgnore]
        public override bool TrainError
        {
            get
            {
                SANNRegressionClassificationSpecifications target;
                target = (SANNRegressionClassificationSpecifications)ViewModelSpecifications;
                if (target == null)
                {
                    return false;
                }
                // Same precedence as TrainingErrorGraph: the CNN setting first, then subsampling,
                // otherwise false.
                if (target.UseCNNStrategy)
                {
                    return target.CNNDisplayTrainError;
                }
                else if (target.UseSubsamplingStrategy)
                {
                    return target.SSDisplayTrainError;
                }

                return false;
            }
            set
            {
                SANNRegressionClassificationSpecifications target;
                target = (SANNRegressionClassificationSpecifications)ViewModelSpecifications;

                // Like the graph setter, this writes every active strategy's flag and drops the
                // value when no strategy or specification applies.
                if (target != null)
                {
                    if (target.UseCNNStrategy)
                    {
                        target.CNNDisplayTrainError = value;
                    }
                    if (target.UseSubsamplingStrategy)
                    {
                        target.SSDisplayTrainError = value;
                    }
                }

                OnPropertyChanged("TrainError");
            }
        }

        [XmlIgnore]
        public override bool TestError
        {
            get
            {
                SANNRegressionClassificationSpecifications target;
                target = (SANNRegressionClassificationSpecifications)ViewModelSpecifications;
                if (target == null)
                {
                    return false;
                }
                // Follows the same precedence as TrainError, reading the CNN test-error flag
                // before the subsampling one.
                if (target.UseCNNStrategy)
                {
                    return target.CNNDisplayTestError;
                }
                else if (target.UseSubsamplingStrategy)
                {
                    return target.SSDisplayTestError;
                }

                return false;
            }
            set
            {
                SANNRegressionClassificationSpecifications target;
                target = (SANNRegressionClassificationSpecifications)ViewModelSpecifications;

                // Writes the test-error flag of each active strategy. Only this property's
                // notification is raised.
                if (target != null)
                {
                    if (target.UseCNNStrategy)
                    {
                        target.CNNDisplayTestError = value;
                    }
                    if (target.UseSubsamplingStrategy)
                    {
                        target.SSDisplayTestError = value;
                    }
                }

                OnPropertyChanged("TestError");
            }
        }

        /// <summary>
        /// Records that the category confidence entries were inserted. It is set by the getter
        /// below and never cleared in this class.
        /// </summary>
        bool m_bCatCodesIncluded = false;
        [XmlIgnore]
        public override List<string> GraphSourceList
        {
            get
            {
                // graph source list: 	Target, Output, StdResidual, AbsResidual, SqrResidual
                List<string> graphSourceList = null;
                // Starts from the list returned by the base getter. The entries below are inserted
                // into and removed from that list object in place.
                graphSourceList = base.GraphSourceList;
                if (graphSourceList != null)
                {
                    // modify graphSourceList to contain categories confidence categories
                    //if confidence desired:
                    if (IncludeConfidenceIsEnabled && !m_bCatCodesIncluded)
                    {
                        // Inserts one entry per category code, each made of the code plus
                        // ID_RESOURCE_CONF, just before the standard-residual entry and in the
                        // model's code order. For example, for [Target, Output, StdResidual,
                        // AbsResidual, SqrResidual] with codes A and B, whereToInsert starts at 2
                        // and the list becomes [Target, Output, A+CONF, B+CONF, StdResidual, ...].
                        // The standard-residual entry must be present, since IndexOf returns -1
                        // otherwise and Insert rejects that index.
                        SANNRegressionClassificationSpecifications target;
                        target = (SANNRegressionClassificationSpecifications)ViewModelSpecifications;
                        if (target != null && target.CategoricalTargetsList != null)
                        {
                            string categoricalTarget = target.CategoricalTargetsList[0];
                            string[] categoryNamesArray = ((ViewModelMainBase)ParametersObject).ModelInterface.GetUniqueVariableCode(categoricalTarget);
                            int whereToInsert = graphSourceList.IndexOf(AlreRen.DataMinerNodes.ViewModel.Support.Resource.ID_RESULT_GRAPH_STDRESIDUAL);
                            foreach (string categoryName in categoryNamesArray)
                            {
                                graphSourceList.Insert(whereToInsert++, (categoryName + AlreRen.DataMinerNodes.ViewModel.Support.Resource.ID_RESOURCE_CONF));
                            }
                        }
                        // The flag is set whether or not any entries were inserted, so this branch
                        // runs at most once for each object.
                        m_bCatCodesIncluded = true;
                    }

                    // Each disabled source is then removed. List.Remove drops only the first
                    // matching entry and does nothing when the entry is absent.
                    if (!IncludeTargetsIsEnabled)
                    {
                        graphSourceList.Remove(AlreRen.DataMinerNodes.ViewModel.Support.Resource.ID_RESULT_GRAPH_TARGET);
                    }

                    if (!IncludeOutputIsEnabled)
                    {
                        graphSourceList.Remove(AlreRen.DataMinerNodes.ViewModel.Support.Resource.ID_RESULT_GRAPH_OUTPUT);
                    }

                    if (!IncludeStandardResIsEnabled)
                    {
                        graphSourceList.Remove(AlreRen.DataMinerNodes.ViewModel.Support.Resource.ID_RESULT_GRAPH_STDRESIDUAL);
                    }

                    if (!IncludeAbsoluteResIsEnabled)
                    {
                        graphSourceList.Remove(AlreRen.DataMinerNodes.ViewModel.Support.Resource.ID_RESULT_GRAPH_ABSRESIDUAL);
                    }

                    if (!IncludeSquareResIsEnabled)
                    {
                        graphSourceList.Remove(AlreRen.DataMinerNodes.ViewModel.Support.Resource.ID_RESULT_GRAPH_SQDRESIDUAL);
                    }
                }

                return graphSourceList;
            }
            set
            {
                // The setter passes the value straight to the base list and leaves
                // m_bCatCodesIncluded unchanged.
                base.GraphSourceList = value;
            }
        }

        #endregion File: SANNRegressionClassificationResultsDescription.cs
    }
}
