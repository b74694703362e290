/*
 * Holds the MARSplines analysis settings that the dialog binds to: the dependent and predictor
 * variable strings, the spline parameters, missing-data handling and the list of graphs offered on
 * the results side. Most setters store a value and then raise property-change notifications for
 * every bound property computed from it, so views refresh through OnPropertyChanged rather than by
 * reading fields. GraphListBoxSource and GetDependentCodes read the input descriptor through
 * ParametersObject, which WireCommands sets, so before wiring they leave the list or codes empty.
 * Whether the earlier variable selection is reused decides if names and codes come from the input
 * descriptor or from the variable strings held in this object.
 */
using System.Windows;
using System;
using System.Windows.Controls;
using System.Xml.Serialization;
using AlreRen.DataMinerNodes.ViewModel.Support;
using Resource = AlreRen.DataMinerNodes.ViewModel.Support.Resource;
using AlreRen.STATISTICA.NET.Include.Command;
using AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis;
using AlreRen.DataMinerNodes.ViewModel.Nodes;
using System.Collections.Generic;
using AlreRen.STATISTICA.NET.Include.Support;

namespace AlreRen.DataMinerNodes.ViewModel.Nodes.MARSplines
{
    public class MARSplinesSpec : Specifications
    {
        public override bool UsePreviousVariableSelection
        {
            get
            {
                // On a read with no stored choice and a descriptor present, reuse is switched on
                // only when the descriptor has both a categorical and a continuous dependent array
                // and at least one predictor. A failing check does not call the setter, and the
                // base value is returned.
                if(!m_UsePreviousVariableSelection.HasValue && InputDescriptor != null)
                {
                    bool bUsePrev = true;

                    if (InputDescriptor.ArrayCategoricalDependentVariables() == null)
                        bUsePrev = false;
                    else if (InputDescriptor.ArrayContinuousDependent() == null)
                        bUsePrev = false;

                    if (bUsePrev)
                        bUsePrev = (InputDescriptor.GetNumberofCategoricalPredictors() + InputDescriptor.GetNumberofContinuousPredictors()) > 0;

                    // Writes through this class's setter; because the value is true, the variable
                    // strings are kept.
                    if (bUsePrev)
                        UsePreviousVariableSelection = true;

                }
                return base.UsePreviousVariableSelection;
            }
            set
            {
                //if previous selection is not set, reset the display variables too
                if (value == false)
                {
                    // Each assignment runs its own setter, so clearing the first string also
                    // clears the dependent code and list and raises its notifications.
                    FirstVariableString = null;
                    SecondVariableString = null;
                    ThirdVariableString = null;
                    FourthVariableString = null;
                }

                base.UsePreviousVariableSelection = value;
            }
        }

        public override string FirstVariableString
        {
            get
            {
                // The backing field is passed by ref, so VariableString can update
                // m_string_FirstVariable itself.
                return VariableString(ref m_string_FirstVariable, VariableFromInputDescriptor.CategoricalDependent, m_list_DependentVariable, 0);
            }
            set
            {
                // The dependent variable, its list and FirstVariableCode belong to the previous
                // string, so they are cleared before the new value is stored and no codes picked
                // for the old variable stay attached.
                m_DependentVariable = null;
                m_list_DependentVariable = null;

                FirstVariableCode = null;

                m_string_FirstVariable = value;

                // IsCategoricalDependentVariableSelected and both visibility properties are
                // computed from this string, so each has to be re-announced for bindings to
                // re-read it.
                OnPropertyChanged("FirstVariableList");
                OnPropertyChanged("FirstVariableDisplay");
                OnPropertyChanged("EnableDependentCodeSelectionButton");
                OnPropertyChanged("EnableTargetDependent");
                OnPropertyChanged("DependentTargetList");
                OnPropertyChanged("IsDependentCodeSelected");
                OnPropertyChanged("IsPredictorVariableSelected");
                OnPropertyChanged("IsCategoricalDependentVariableSelected");
                OnPropertyChanged("IsDescriptiveEnabled");
                OnPropertyChanged("IsCategoricalVisible");
                OnPropertyChanged("IsContinousVisible");

                UnifyVariableDisplay();
            }
        }

        public override string FourthVariableString
        {
            get
            {
                return VariableString(ref m_string_FourthVariable, VariableFromInputDescriptor.ContinuousDependent, m_list_CountVariable, 3);
            }
            set
            {
                // The base setter stores the value; the dependent display and visibility
                // properties are then re-announced and the displays unified, as in
                // FirstVariableString.
                base.FourthVariableString = value;

                OnPropertyChanged("FourthVariableDisplay");
                OnPropertyChanged("FirstVariableDisplay");
                OnPropertyChanged("DependentVariableIndexGraphDisplay");
                OnPropertyChanged("IsDescriptiveEnabled");

                OnPropertyChanged("IsCategoricalVisible");
                OnPropertyChanged("IsContinousVisible");

                UnifyVariableDisplay();
            }
        }

        /// <summary>
        /// visibility of the controls for a categorical dependent variable
        /// </summary>
        [XmlIgnore]
        public Visibility IsCategoricalVisible
        {
            get
            {
                // Visible exactly when FirstVariableString is non-empty; IsContinousVisible is its
                // complement, so one of the two sections is always shown.
                if (IsCategoricalDependentVariableSelected)
                    return Visibility.Visible;

                return Visibility.Collapsed;
            }
            set
            {
                // The assigned value is ignored; assigning anything only re-raises the
                // notification so bindings re-read the computed getter.
                OnPropertyChanged("IsCategoricalVisible");
            }
        }

        /// <summary>
        /// visibility of the controls for a continuous dependent variable
        /// </summary>
        [XmlIgnore]
        public Visibility IsContinousVisible
        {
            get
            {
                if (!IsCategoricalDependentVariableSelected)
                    return Visibility.Visible;

                return Visibility.Collapsed;
            }
            set
            {
                // As with IsCategoricalVisible, the value is discarded and only the notification
                // is raised.
                OnPropertyChanged("IsContinousVisible");
            }
        }

        [XmlIgnore]
        public override bool IsCategoricalDependentVariableSelected
        {
            get
            {
                // An empty string counts as no selection, the same as null.
                return !String.IsNullOrEmpty(FirstVariableString);
            }
            set
            {
                // The value is discarded; the getter always derives the answer from
                // FirstVariableString.
                OnPropertyChanged("IsCategoricalDependentVariableSelected");
            }
        }

        public void NotifyEnableMDDeletion()
        {
            // EnableMDDeletion has no setter, so callers must call this after changing the
            // categorical selections it reads for the view to refresh.
            OnPropertyChanged("EnableMDDeletion");
        }

        [XmlIgnore]
        public bool EnableMDDeletion
        {
            get
            {
                bool bEnable = true;
                // Deletion is offered only when neither a categorical dependent nor a categorical
                // independent variable is selected.
                if (IsCatDeptVarSelected || IsCatIndeptVarSelected)
                    bEnable = false;
                return bEnable;
            }
        } //EnableMDDeletion

        /// <summary>
        /// Cache for the dependent code list; null means it has not been built yet.
        /// </summary>
        string[] m_sDependentCodesForGraph = null;
        [XmlIgnore]
        public string[] DependentCodesForGraph
        {
            get
            {
                // Codes are built lazily: only with a categorical dependent selected and an empty
                // cache is GetDependentCodes called, and it fills the cache through the setter.
                // The array stays until the setter is assigned again; with no categorical
                // dependent the cached value, possibly null, is returned as is.
                if (IsCategoricalDependentVariableSelected == true)
                {
                    if (m_sDependentCodesForGraph == null)
                        GetDependentCodes();
                }
                return m_sDependentCodesForGraph;
            }
            set
            {
                m_sDependentCodesForGraph = value;
                OnPropertyChanged("DependentCodesForGraph");
            }
        }

        /// <summary>
        /// Keeps the last list built; the getter rebuilds it on each read except in the non-reuse
        /// branch when no variable strings are set.
        /// </summary>
        string[] m_GraphListBoxSource = null;

        [XmlIgnore]
        public string[] GraphListBoxSource
        {
            get
            {
                // The list has fixed result-graph slots first, then one slot per dependent code
                // for a categorical dependent, then the predictor names.
                int dependentVarSlotsCount = 0;
                String resConf = Resource.ID_RESOURCE_CONF;

                // Reusing the earlier selection takes names from the model's input descriptor;
                // otherwise they come from the second and third variable strings of this object.
                if (UsePreviousVariableSelection)
                {
                    InputDescriptorInfo inputDesc = null;
                    if (ParametersObject != null && ((ViewModelMainBase)ParametersObject).ModelInterface != null)
                        inputDesc = (InputDescriptorInfo)((ViewModelMainBase)ParametersObject).ModelInterface.GetInformation(ModelInformationType.GetInputDescriptor, null);

                    if (inputDesc != null)
                    {
                        // A categorical dependent gets 3 fixed slots (observed, predicted,
                        // accuracy); a continuous one gets 5 (observed, predicted and three
                        // residual kinds).
                        dependentVarSlotsCount = (inputDesc.GetNumberofCategoricalDependentVariables() > 0) ? 3 : 5;
                        // add the slots for each dependent code
                        if (dependentVarSlotsCount == 3)
                        {
                            InputDescriptor.DependentCodeDisplay();
                            string[] varNames = inputDesc.ArrayCategoricalDependentVariablesString();
                            int[] indexes = inputDesc.GetVariableIndexesFromVariableNames(varNames);

                            // The code display holds one '|'-separated entry per categorical
                            // dependent. Each entry is a '-'-separated list of chosen codes, or
                            // '*' or empty for every code of the variable at the same position.
                            // For "A-B|*" over two variables whose second has codes X and Y, the
                            // list becomes A, B, X, Y.
                            string[] sArrayDependentCode = inputDesc.DependentCodeDisplay().Split(new char[] { '|' });
                            List<string> dependentCodes = new List<string>();
                            var codeIndex = 0;
                            foreach (string depCodes in sArrayDependentCode)
                            {
                                if (depCodes != "*" && depCodes != "")
                                {
                                    foreach (var sCode in depCodes.Split(new char[] { '-' }))
                                    {
                                        dependentCodes.Add(sCode);
                                    }
                                }
                                else
                                {
                                    // codeIndex pairs each entry with the variable at the same
                                    // position in indexes, so the display must have no more
                                    // entries than there are categorical dependents.
                                    foreach (var sCode in inputDesc.GetCodesForVariable(indexes[codeIndex]))
                                    {
                                        dependentCodes.Add(sCode);
                                    }
                                }
                                codeIndex++;
                            }
                            // Assigning through the setter caches the codes and raises the
                            // DependentCodesForGraph notification.
                            DependentCodesForGraph = dependentCodes.ToArray();
                        }
                        // Only for a categorical dependent are the codes added to the size here.
                        dependentVarSlotsCount += (dependentVarSlotsCount == 3 && DependentCodesForGraph != null) ? DependentCodesForGraph.Length : 0;

                        string[] continuousVars = inputDesc.ArrayContinuousPredictorVariables();
                        string[] categoricalVars = inputDesc.ArrayCategoricalPredictorVariables();

                        // The array is sized for the leading slots plus all predictors; with no
                        // predictors at all the getter returns null instead of a list holding only
                        // graph slots.
                        if (categoricalVars != null)
                        {
                            if (continuousVars != null)
                                m_GraphListBoxSource = new string[continuousVars.Length + categoricalVars.Length + dependentVarSlotsCount];
                            else
                                m_GraphListBoxSource = new string[categoricalVars.Length + dependentVarSlotsCount];
                        }
                        else if (continuousVars != null)
                        {
                            m_GraphListBoxSource = new string[continuousVars.Length + dependentVarSlotsCount];
                        }
                        else
                        {
                            return null;
                        }

                        int slotIndex = dependentVarSlotsCount;
                        // The labels follow IsCategoricalDependentVariableSelected while the size
                        // above follows the descriptor, so the two must agree for the indexes to
                        // fit.
                        if (!IsCategoricalDependentVariableSelected)
                        {
                            // For a continuous dependent the five labels fill slots 0 to 4, and
                            // slotIndex stays at 5 where the predictors begin.
                            m_GraphListBoxSource[0] = Resource.ID_RESULT_GRAPH_OBSERVED;
                            m_GraphListBoxSource[1] = Resource.ID_RESULT_GRAPH_PREDICTED;
                            m_GraphListBoxSource[2] = Resource.ID_RESULT_GRAPH_RESIDUAL;
                            m_GraphListBoxSource[3] = Resource.ID_RESULT_GRAPH_ABSRESIDUAL;
                            m_GraphListBoxSource[4] = Resource.ID_RESULT_GRAPH_SQDRESIDUAL;
                        }
                        else
                        {
                            m_GraphListBoxSource[0] = Resource.ID_RESULT_GRAPH_OBSERVED;
                            m_GraphListBoxSource[1] = Resource.ID_RESULT_GRAPH_PREDICTED;
                            m_GraphListBoxSource[2] = Resource.ID_RESULT_GRAPH_ACCURACY;
                            // Codes start right after the three fixed labels, each with
                            // Resource.ID_RESOURCE_CONF appended.
                            slotIndex = 3;
                            // adding dependent codes from active cat. dependent variable
                            if (DependentCodesForGraph != null)
                            {
                                foreach (string strCode in DependentCodesForGraph)
                                {
                                    m_GraphListBoxSource[slotIndex++] = strCode + resConf;
                                }
                            }
                        }

                        // Continuous predictors follow the dependent slots, then categorical
                        // predictors. Example: a continuous dependent with predictors c1, c2 and
                        // k1 gives eight entries, the five labels followed by c1, c2, k1.
                        if (continuousVars != null)
                            for (int i = 0; i < continuousVars.Length; i++)
                            {
                                m_GraphListBoxSource[slotIndex] = continuousVars[i];
                                slotIndex++;
                            }

                        if (categoricalVars != null)
                            for (int i = 0; i < categoricalVars.Length; i++)
                            {
                                m_GraphListBoxSource[slotIndex] = categoricalVars[i];
                                slotIndex++;
                            }

                        return m_GraphListBoxSource;
                    }
                    else
                    {
                        // Without ParametersObject or a model interface no descriptor is
                        // reachable, so there is no list.
                        return null;
                    }
                }
                else
                {
                    //initially dependent var selection (section with some controls for graph controls is hidden in this case)
                    if (IsCategoricalDependentVariableSelected)
                        dependentVarSlotsCount = 3 + (DependentCodesForGraph != null ? DependentCodesForGraph.Length : 0);
                    else
                        dependentVarSlotsCount = 5;

                    // The size is the second and third variable counts plus the slots. If neither
                    // string is set the field is not reassigned, so the array from an earlier
                    // read, or null, is returned.
                    if (SecondVariableString != null)
                    {
                        int iSecondVariablesCount = SecondVariablesCount;
                        if (ThirdVariableString != null)
                            m_GraphListBoxSource = new string[iSecondVariablesCount + ThirdVariablesCount + dependentVarSlotsCount];
                        else
                            m_GraphListBoxSource = new string[iSecondVariablesCount + dependentVarSlotsCount];
                    }
                    else if (ThirdVariableString != null)
                    {
                        m_GraphListBoxSource = new string[ThirdVariablesCount + dependentVarSlotsCount];
                    }
                    if (m_GraphListBoxSource != null)
                    {
                        int iIndex = dependentVarSlotsCount;
                        if (!IsCategoricalDependentVariableSelected)
                        {
                            m_GraphListBoxSource[0] = Resource.ID_RESULT_GRAPH_OBSERVED;
                            m_GraphListBoxSource[1] = Resource.ID_RESULT_GRAPH_PREDICTED;
                            m_GraphListBoxSource[2] = Resource.ID_RESULT_GRAPH_RESIDUAL;
                            m_GraphListBoxSource[3] = Resource.ID_RESULT_GRAPH_ABSRESIDUAL;
                            m_GraphListBoxSource[4] = Resource.ID_RESULT_GRAPH_SQDRESIDUAL;
                        }
                        else
                        {
                            m_GraphListBoxSource[0] = Resource.ID_RESULT_GRAPH_OBSERVED;
                            m_GraphListBoxSource[1] = Resource.ID_RESULT_GRAPH_PREDICTED;
                            m_GraphListBoxSource[2] = Resource.ID_RESULT_GRAPH_ACCURACY;
                            iIndex = 3;
                            // adding dependent codes from active cat. dependent variable
                            if (DependentCodesForGraph != null)
                            {
                                foreach (string sCode in DependentCodesForGraph)
                                {
                                    m_GraphListBoxSource[iIndex++] = sCode + resConf;
                                }
                            }
                        }

                        // Third-variable names are placed before second-variable names. Example: a
                        // categorical dependent with codes A and B, one third and two second
                        // variables gives 3 + 2 + 1 + 2 = 8 entries: three labels, A and B with
                        // the suffix, the third name, then both second names.
                        if (ThirdVariableString != null)
                        {
                            int iThirdVariablesCount = ThirdVariablesCount;
                            // vars is null without an InputDescriptor, so the descriptor must be
                            // present whenever these strings are set for the loop to index names.
                            string[] vars = InputDescriptor != null ? InputDescriptor.VariablesStringToArray(ThirdVariableString) : null;
                            for (int i = 0; i < iThirdVariablesCount; i++)
                            {
                                m_GraphListBoxSource[iIndex] = vars[i];
                                iIndex++;
                            }
                        }
                        int iSecondVariablesCount = SecondVariablesCount;
                        if (iSecondVariablesCount > 0)
                        {
                            string[] vars = InputDescriptor != null ? InputDescriptor.VariablesStringToArray(SecondVariableString) : null;
                            for (int i = 0; i < iSecondVariablesCount; i++)
                            {
                                m_GraphListBoxSource[iIndex] = vars[i];
                                iIndex++;
                            }
                        }
                    }
                    return m_GraphListBoxSource;
                }
            }
            set
            {
                // The value is ignored; assigning only prompts bindings to rebuild the list
                // through the getter.
                OnPropertyChanged("GraphListBoxSource");
            }
        }

        /// <summary>
        /// These four fields hold the defaults used until their setters, or XML deserialization
        /// through them, replace the values.
        /// </summary>
        int m_iMaxBasicFucntions = 21;
        
        int m_iDegreeOfInteractions = 1;
        
        double m_dPenalty = 2;
        
        double m_dThreshold = 0.0005;

        /// <summary>
        /// gets and sets whether pruning is applied
        /// </summary>
        bool m_bApplyPruning = true;
        public bool ApplyPruning
        {
            get
            {
                return m_bApplyPruning;
            }
            set
            {
                m_bApplyPruning = value;
                OnPropertyChanged("ApplyPruning");
            }
        }

        /// <summary>
        /// gets and sets the maximum number of basic functions
        /// </summary>
        public int MaxBasicFucntions
        {
            get
            {
                return m_iMaxBasicFucntions;
            }
            set
            {
                m_iMaxBasicFucntions = value;

                OnPropertyChanged("MaxBasicFucntions");
            }
        }

        /// <summary>
        /// gets and sets the degree of interactions
        /// </summary>
        public int DegreeOfInteractions
        {
            get
            {
                return m_iDegreeOfInteractions;
            }
            set
            {
                m_iDegreeOfInteractions = value;

                OnPropertyChanged("DegreeOfInteractions");
            }
        }

        /// <summary>
        /// gets and sets the penalty
        /// </summary>
        public double Penalty
        {
            get
            {
                return m_dPenalty;
            }
            set
            {
                m_dPenalty = value;

                OnPropertyChanged("Penalty");
            }
        }

        /// <summary>
        /// gets and sets the threshold
        /// </summary>
        public double Threshold
        {
            get
            {
                return m_dThreshold;
            }
            set
            {
                m_dThreshold = value;

                OnPropertyChanged("Threshold");
            }
        }

        private bool m_bMissingData = true;
        /// <summary>
        /// CASEWISE is a true value, MEAN is a false value
        /// </summary>
        public bool Casewise
        {
          // Casewise and MeanSubstitution share m_bMissingData and are always opposites. Setting
          // Casewise true first sets MeanSubstitution false, which stores true and raises both
          // notifications. Because the nested call passes false, the two setters do not keep
          // calling each other.
          get { return m_bMissingData; }
          set 
          {
            if (value == true) // Casewise
              MeanSubstitution = false;
            m_bMissingData = value;
            OnPropertyChanged("Casewise");
            OnPropertyChanged("MeanSubstitution");
            }
        }
        public bool MeanSubstitution
        {
          get { return !m_bMissingData; }
          set
          {
            // Mirror of Casewise: setting this true stores false in the shared flag.
            if (value == true) // MeanSubstitution
              Casewise = false;
            m_bMissingData = !value;
            OnPropertyChanged("MeanSubstitution");
            OnPropertyChanged("Casewise");
            }
        }

        string[] m_sRedisDependentVariable = null;
        public string[] GraphDependentVariable
        {
            get
            {
                // While macro recording, a non-null selection is withheld here so that only
                // GraphDependentVariablesMacroString writes it; otherwise the array is returned as
                // stored.
                if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
                {
                    if (m_sRedisDependentVariable != null) 
                        return null;
                }

                return m_sRedisDependentVariable;
            }
            set 
            { 
                m_sRedisDependentVariable = value;

                OnPropertyChanged("GraphDependentVariable");
                OnPropertyChanged("DependentVariableIndexGraphDisplay");
            }
        }

        [XmlIgnore]
        public object GraphDependentVariables
        {
            get
            {
              return GraphDependentVariable;
            }
            set
            {
              // Any non-null Array value, a string[] included, is converted with
              // HelperFunctions.ConvertToArray and stored through GraphDependentVariable. A null
              // or non-array value leaves the selection unchanged.
              if ((value != null) && (value is System.Array))
              {
                GraphDependentVariable = HelperFunctions.ConvertToArray<string>(value);
                return;
              }
              if ((value != null) && (value is string[]))
                GraphDependentVariable = value as string[];
            }
        }

        [XmlElement("GraphDependentVariables")]
        public string GraphDependentVariablesMacroString
        {
          get
          {
              // Outside macro recording this yields null, so the element carries a value only in
              // recording mode, formatted by MacroRecordingHelper.recordArray.
              if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
              { 
                   return (MacroRecordingHelper.recordArray<string>(m_sRedisDependentVariable));
              }

              return null;
          }
          // The setter is empty, so a value read back from XML is discarded; having a public
          // setter lets XmlSerializer include the property.
          set
          {
          }
        }

        [XmlIgnore]
        public RelayCommand SelectGraphDependentVariablesCommand { get; private set; }

        public void SelectGraphDependentVariables(object val)
        {
            // Forwards only when this spec is wired to a MARSplines object whose model implements
            // IMARSplinesModel; otherwise the request does nothing.
            if (ParametersObject != null && ParametersObject is MARSplines)
            { 
                if (ModelInterface != null) 
                {
                    IMARSplinesModel mARSplinesModel = ((object)ModelInterface) as IMARSplinesModel;

                    if (mARSplinesModel != null)
                    { 
                        mARSplinesModel.event_SelectGraphDependentVariables(val, new ViewModelEventArgs(ParametersObject));
                    }
                }
            }
        }

        public override void SelectVariables(object val)
        {
            // Without a model interface the request is dropped without notice.
            if (ModelInterface != null)
                ModelInterface.event_SelectVariables(val, new ViewModelEventArgs(ParametersObject));
        }

        public override void DependentCodesSelection(object val)
        {
            if (ModelInterface != null)
                ModelInterface.event_DependentCodesSelection(val, new ViewModelEventArgs(ParametersObject));
        }

        //Wire the commands
        public override void WireCommands(object pMainParametersObject)
        {
            // Base wiring runs first. ParametersObject is stored next because GraphListBoxSource
            // and GetDependentCodes read the input descriptor through it.
            base.WireCommands(pMainParametersObject);

            ParametersObject = pMainParametersObject;

            SelectGraphDependentVariablesCommand = new RelayCommand(SelectGraphDependentVariables);

        }

        /// <summary>
        /// Adds double quotas to array elements
        /// </summary>
        /// <param name="sArray"></param>
        /// <returns></returns>
        public string[] ReturnMacroRecordStringArray( string[] sArray)
        {
            // Quotes in place: sMacroArray is the same array as sArray, so the caller's array is
            // changed and returned. {a, b} becomes {"a", "b"}, and null gives null.
            if (sArray == null)
                return null;
            int i = 0;
            string[] sMacroArray = sArray;
            foreach (var s in sArray)
            {
                sMacroArray[i++] = "\"" + s + "\"";
            }
            return sMacroArray;
        }

        /// <summary>
        /// sets the DependentCodesForGraph
        /// </summary>
        public void GetDependentCodes()
        {
            // Does nothing until ParametersObject and its model interface exist. Without reuse,
            // codes come from FirstVariableString and FirstVariableCode; with reuse, they come
            // from the descriptor's code display. A null FirstVariableString leaves
            // DependentCodesForGraph unchanged.
            if (ParametersObject != null && ((ViewModelMainBase)ParametersObject).ModelInterface != null)
            {
                InputDescriptorInfo inputDesc = (InputDescriptorInfo)((ViewModelMainBase)ParametersObject).ModelInterface.GetInformation(ModelInformationType.GetInputDescriptor, null);
                if (!UsePreviousVariableSelection)
                {
                    string[] varNames;
                    if (FirstVariableString != null)
                    {
                        if (FirstVariableCode != null)
                        {
                            varNames = InputDescriptor.VariablesStringToArray(FirstVariableString);
                            int[] indexes = inputDesc.GetVariableIndexesFromVariableNames(varNames);

                            // FirstVariableCode has one '|' entry per variable, each a
                            // '-'-separated code list or '*' for all codes of that variable. Here
                            // an empty entry is split like a list and adds one empty code.
                            string[] sArrayDependentCode = FirstVariableCode.Split(new char[] { '|' });
                            List<string> dependentCodes = new List<string>();
                            var codeIndex = 0;
                            foreach (string depCodes in sArrayDependentCode)
                            {
                                if (depCodes != "*")
                                {
                                    foreach (var sCode in depCodes.Split(new char[] { '-' }))
                                    {
                                        dependentCodes.Add(sCode);
                                    }
                                }
                                else
                                {
                                    foreach (var sCode in inputDesc.GetCodesForVariable(indexes[codeIndex]))
                                    {
                                        dependentCodes.Add(sCode);
                                    }
                                }
                                codeIndex++;
                            }
                            DependentCodesForGraph = dependentCodes.ToArray();
                        }
                        else
                        {
                            // With no codes picked, every code of every selected variable is used,
                            // in variable order.
                            varNames = inputDesc.VariablesStringToArray(FirstVariableString);
                            int[] indexes = inputDesc.GetVariableIndexesFromVariableNames(varNames);
                            List<string> dependentCodes = new List<string>();
                            foreach (var index in indexes)
                            {
                                foreach (var sCode in inputDesc.GetCodesForVariable(index))
                                {
                                    dependentCodes.Add(sCode);
                                }
                            }
                            DependentCodesForGraph = dependentCodes.ToArray();
                        }
                    }
                }
                else
                {
                    // Same parsing as in GraphListBoxSource: '*' or an empty entry takes all codes
                    // of the variable at that position.
                    string[] varNames = inputDesc.ArrayCategoricalDependentVariablesString();
                    int[] indexes = inputDesc.GetVariableIndexesFromVariableNames(varNames);

                    string[] sArrayDependentCode = inputDesc.DependentCodeDisplay().Split(new char[] { '|' });
                    List<string> dependentCodes = new List<string>();
                    var codeIndex = 0;
                    foreach (string depCodes in sArrayDependentCode)
                    {
                        if (depCodes != "*" && depCodes != "")
                        {
                            foreach (var sCode in depCodes.Split(new char[] { '-' }))
                            {
                                dependentCodes.Add(sCode);
                            }
                        }
                        else
                        {
                            foreach (var sCode in inputDesc.GetCodesForVariable(indexes[codeIndex]))
                            {
                                dependentCodes.Add(sCode);
                            }
                        }
                        codeIndex++;
                    }
                    DependentCodesForGraph = dependentCodes.ToArray();
                }
            }
        }
    }
}
