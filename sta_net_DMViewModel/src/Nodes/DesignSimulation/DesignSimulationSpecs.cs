/*
 * Holds the editable state of the design simulation dialog: variables fetched from the model, a
 * fixed list of distribution names, a list of user-defined parameterized distributions, and one
 * simulation specification per variable. The variable and specification lists fill lazily from
 * IDesignSimulationModel the first time their getters find them empty. The commands created in
 * WireCommands call back into the model to open dialogs or to copy stored defaults. The
 * per-variable list is paired with VariableList by position. For saving, each display list is
 * turned into an array of quoted-string subsets by a Generate method, and it is rebuilt by a Parse
 * method when the object-typed property is set.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Linq;
using System.Runtime.InteropServices;
using System.Xml.Serialization;
using AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis;
using AlreRen.DataMinerNodes.ViewModel.Support;
using AlreRen.STATISTICA.NET.Include.Command;
using AlreRen.STATISTICA.NET.Include.Support;
using AlreRen.STATISTICA.NET.Include.ViewModel;

namespace AlreRen.DataMinerNodes.ViewModel.Nodes.DesignSimulation
{
    [ComVisible(true)]
    [Guid("c9e2a371-3d45-11d4-9ff4-00c04fa0d540")]
    [ClassInterface(ClassInterfaceType.None)]
    public class DesignSimulationSpecs : Specifications, IDesignSimulationSpecs
    {
        /// <summary>
        /// Variable names wrapped as selectable items; PopulateVarList fills this when the
        /// VariableList getter finds it empty.
        /// </summary>
        private ObservableCollection<MultipleSelectionItem> m_sVariableList = new ObservableCollection<MultipleSelectionItem>();
        private int m_iVariableIndex;
        private bool m_bEnablePredefinedDistributions = true;
		
		/// <summary>
		/// Position in DistributionList of the distribution that ParametersButton opens the define
		/// dialog for.
		/// </summary>
		private int m_iDistributionIndex;
        /// <summary>
        /// Fixed, ordered distribution names. Every integer Distribution on a DistributionItem is a
        /// position in this list, including keys returned by GenerateVarProperties, so reordering
        /// entries changes what those integers mean; the saved arrays store names instead.
        /// </summary>
        private ObservableCollection<string> m_sDistributionList = new ObservableCollection<string>
        {
            Resource.ID_FD_NORMAL_DIST,
            Resource.ID_FD_LOGNORMAL_DIST,
            Resource.ID_FD_FOLDEDNORMAL_DIST,
            Resource.ID_FD_HALFNORMAL_DIST,
            Resource.ID_FD_RAYLEIGH_DIST,
            Resource.ID_FD_WEIBULL_DIST,
            Resource.ID_FD_GAUSSIANMIXTURE_DIST,
            Resource.ID_FD_JOHNSON_DIST,
            Resource.ID_FD_GENERALIZEDEEXTREMEVALUE_DIST,
            Resource.ID_FD_GENERALIZEDPARETO_DIST,
            Resource.ID_FD_TRIANGULAR_DIST,
            Resource.ID_FD_BINOMIAL_DIST,
            Resource.ID_FD_POISSON_DIST,
            Resource.ID_FD_GEOMETRIC_DIST,
            Resource.ID_FD_BERNOULLI_DIST,
            Resource.ID_FD_HISTOGRAM_DIST,
        };
        /// <summary>
        /// Position of the chosen custom distribution; the list's change handler resets it to 0.
        /// </summary>
        private int m_iCustomDistributionSpecIndex;
        private ObservableCollection<DistributionItem> m_sCustomDistributionSpecificationList = new ObservableCollection<DistributionItem>();
        /// <summary>
        /// Saved form of the custom distribution list, built by
        /// GenerateCustomDistributionSpecificationArray and parsed back when
        /// CustomDistributionSpecifications is set.
        /// </summary>
        private CustomDistributionSpecificationSubset[] m_sCustomDistributionSpecifications = null;
        private int m_iSelectedDistributionIndex;
        /// <summary>
        /// One DistributionItem per variable, read and written at the same index as VariableList.
        /// </summary>
        private ObservableCollection<DistributionItem> m_sSimulationSpecificationOfVariableList = new ObservableCollection<DistributionItem>();
        private SimulationSpecificationOfVariableSubset[] m_sSimulationSpecificationOfVariables = null;
        private bool m_bCorrelationMatrix;
        private bool m_bSaveDistributionToInput;

        /// <summary>
        /// Returning false makes XmlSerializer omit this inherited setting for this node.
        /// </summary>
        public override bool ShouldSerializeUsePreviousVariableSelection()
        {
            return false;
        }

        /// <summary>
        /// Base wiring runs first. Each command stays null until this method runs, and only the
        /// nine commands below are created here.
        /// </summary>
        public override void WireCommands(object pMainParametersObject)
        {
            base.WireCommands(pMainParametersObject);

            VariableItemClickCmd = new RelayCommand(VariableItemClickButton);
            PredefinedDistributionsCmd = new RelayCommand(PredefinedDistributionsButton);
            SelectAllCmd = new RelayCommand(SelectAllButton);
            SetDefaults4SelectedVariablesCmd = new RelayCommand(SetDefaults4SelectedVariablesButton);
			
			ParametersCmd = new RelayCommand(ParametersButton);
            ApplyCmd = new RelayCommand(ApplyButton);
            CustomParameterizedDistributionsDeleteCmd = new RelayCommand(CustomParameterizedDistributionsDeleteButton);
            ClearAllCmd = new RelayCommand(ClearAllButton);
            SelectedDistributionsDeleteCmd = new RelayCommand(SelectedDistributionsDeleteButton);
        }

        /// <summary>
        /// The variable list is written to XML only when the xmlAll flag is set.
        /// </summary>
        public bool ShouldSerializeVariableList()
        {
            return IsFlagSet(XMLSerializationIdentifiers.xmlAll);
        }

        /// <summary>
        /// Does nothing unless the parameters object is a DesignSimulation and the model implements
        /// IDesignSimulationModel. A null result from FetchVariableList leaves the current list
        /// untouched.
        /// </summary>
        private void PopulateVarList()
        {
            if (ModelInterface != null && ParametersObject != null && ParametersObject is DesignSimulation)
            {
                IDesignSimulationModel model = ModelInterface as IDesignSimulationModel;

                if (model != null)
                {
                    string[] varTemp = model.FetchVariableList();

                    if (varTemp != null)
                    {
                        m_sVariableList.Clear();

                        for (int index = 0; index < varTemp.Length; index++)
                        {
                            MultipleSelectionItem msi = new MultipleSelectionItem();
                            msi.Content = varTemp[index];
                            m_sVariableList.Add(msi);
                        }
                    }
                }
            }
        }

        public ObservableCollection<MultipleSelectionItem> VariableList
        {
            get
            {
                // Lazy load: each read of an empty list asks the model again, so a model with no
                // variables is queried on every access.
                if (m_sVariableList.Count == 0)
                {
                    PopulateVarList();
                }

                return m_sVariableList;
            }
            set
            {
                // Stores the given collection without raising PropertyChanged and without
                // populating it.
                m_sVariableList = value;
            }
        }

        public int VariableIndex
        {
            get { return m_iVariableIndex; }
            // Moving the focus to another variable re-enables the predefined distributions button,
            // however many items are selected.
            set
            {
                m_iVariableIndex = value;
                OnPropertyChanged("VariableIndex");
                EnablePredefinedDistributions = true;
            }
        }

        [XmlIgnore]
        public bool EnablePredefinedDistributions
        {
            get
            {
                return m_bEnablePredefinedDistributions;
            }
            set
            {
                m_bEnablePredefinedDistributions = value;
                OnPropertyChanged("EnablePredefinedDistributions");
            }
        }

        [XmlIgnore]
        public RelayCommand VariableItemClickCmd { get; private set; }

        /// <summary>
        /// Predefined distributions are allowed only when at most one variable is selected. For
        /// example, 2 selected disables them, while 0 or 1 selected enables them.
        /// </summary>
        public void VariableItemClickButton(object val)
        {
            int iSelectedItemCount = 0;

            foreach (MultipleSelectionItem item in VariableList)
            {
                if (item.IsSelected)
                {
                    iSelectedItemCount++;
                }
            }

            if (iSelectedItemCount > 1)
            {
                EnablePredefinedDistributions = false;
            }
            else
            {
                EnablePredefinedDistributions = true;
            }
        }

        [XmlIgnore]
        public RelayCommand PredefinedDistributionsCmd { get; private set; }

        /// <summary>
        /// Opens the model's default-distributions dialog for the variable at VariableIndex, so
        /// VariableIndex must be a valid position in VariableList.
        /// </summary>
        public void PredefinedDistributionsButton(object val)
        {
            if (ParametersObject != null && ParametersObject is DesignSimulation && ModelInterface != null)
            {
                IDesignSimulationModel model = ModelInterface as IDesignSimulationModel;

                if (model != null)
                {
                    string variable = VariableList[VariableIndex].Content;
                    model.InvokeDefaultDistributionsDialog(new ViewModelEventArgs(ParametersObject), variable);
                }
            }
        }

        [XmlIgnore]
        public RelayCommand SelectAllCmd { get; private set; }

        /// <summary>
        /// Disables predefined distributions after selecting every item, even when the list holds
        /// one variable or none.
        /// </summary>
        public void SelectAllButton(object val)
        {
            foreach (MultipleSelectionItem item in VariableList)
            {
                item.IsSelected = true;
            }

            EnablePredefinedDistributions = false;
        }

        [XmlIgnore]
        public RelayCommand SetDefaults4SelectedVariablesCmd { get; private set; }

        /// <summary>
        /// For each selected variable, replaces its specification with the properties the model has
        /// stored for it. The loop runs over the count of SimulationSpecificationOfVariableList but
        /// also indexes VariableList, so VariableList must be at least as long.
        /// </summary>
        public void SetDefaults4SelectedVariablesButton(object val)
        {
            if (ParametersObject != null && ParametersObject is DesignSimulation && ModelInterface != null)
            {
                IDesignSimulationModel model = ModelInterface as IDesignSimulationModel;

                if (model != null)
                {
                    int count = SimulationSpecificationOfVariableList.Count;

                    if (count > 0)
                    {
                        for (int index = 0; index < count; index++)
                        {
                            // Set defaults for an item only if a user has selected it in the list.
                            if (VariableList[index].IsSelected)
                            {
                                Dictionary<string, string> varProperty = model.FetchVarProperties(VariableList[index].Content);
                                // Variables with no stored properties are skipped, and their
                                // existing entries stay as they were.
                                if (varProperty.Count == 0) continue;

                                string fetchedDistribution = varProperty.First().Key; //e.g. "Normal".
                                // The text is "<variable> <distribution> <value with every ';'
                                // removed>". For example, variable "X" with key "Normal" and value
                                // "(0, 1);" gives "X Normal (0, 1)".
                                string content = string.Format("{0} {1} {2}", VariableList[index].Content, fetchedDistribution, varProperty.First().Value.Replace(";", string.Empty));

                                SimulationSpecificationOfVariableList[index].Content = content;

                                // The match is exact and case-sensitive, unlike the
                                // case-insensitive match in
                                // PopulateSimulationSpecificationOfVariable. If no name matches,
                                // Distribution keeps its previous value.
                                for (int distributionTypeIndex = 0; distributionTypeIndex < DistributionList.Count; distributionTypeIndex++)
                                {
                                    if (DistributionList[distributionTypeIndex] == fetchedDistribution)
                                    {
                                        SimulationSpecificationOfVariableList[index].Distribution = distributionTypeIndex;
                                        break;
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The names are fixed in code, so they are never written to XML.
        /// </summary>
        public bool ShouldSerializeDistributionList()
        {
            return false;
        }

        public ObservableCollection<string> DistributionList
        {
            get 
            {
                return m_sDistributionList;
            }
        }

        public int DistributionIndex
        {
            get { return m_iDistributionIndex; }
            set
            {
                m_iDistributionIndex = value;
                OnPropertyChanged("DistributionIndex");
            }
        }

        [XmlIgnore]
        public RelayCommand ParametersCmd { get; private set; }

        /// <summary>
        /// Opens the model's define-distribution dialog for the name at DistributionIndex, but only
        /// when the parameters object is a DesignSimulation and the model implements
        /// IDesignSimulationModel.
        /// </summary>
        public void ParametersButton(object val)
        {
            DesignSimulation designSim = ParametersObject as DesignSimulation;
            IDesignSimulationModel designSimModel = ModelInterface as IDesignSimulationModel;

            if ((designSim != null) && (designSimModel != null))
            {
                designSimModel.InvokeDefineDistributionsDialog(new ViewModelEventArgs(ParametersObject), DistributionList[DistributionIndex]);
            }
        }

        /// <summary>
        /// Passes val through unchanged, together with event args wrapping the parameters object.
        /// </summary>
        public void CustomGaussianMixtureDistributionButton(object val)
        {
            DesignSimulation designSim = ParametersObject as DesignSimulation;
            IDesignSimulationModel designSimModel = ModelInterface as IDesignSimulationModel;

            if ((designSim != null) && (designSimModel != null))
            {
                designSimModel.InvokeCustomGaussianMixtureDistributionDialog(val, new ViewModelEventArgs(ParametersObject));
            }
        }

        public void CustomHistogramDistributionButton(object val)
        {
            DesignSimulation designSim = ParametersObject as DesignSimulation;
            IDesignSimulationModel designSimModel = ModelInterface as IDesignSimulationModel;

            if ((designSim != null) && (designSimModel != null))
            {
                designSimModel.InvokeCustomHistogramDistributionDialog(val, new ViewModelEventArgs(ParametersObject));
            }
        }

        /// <summary>
        /// Leaves validation of the define-distribution dialog to the model and passes val through.
        /// </summary>
        public void DefineDistributionDialogOKButton(object val)
        {
            DesignSimulation designSim = ParametersObject as DesignSimulation;
            IDesignSimulationModel designSimModel = ModelInterface as IDesignSimulationModel;

            if ((designSim != null) && (designSimModel != null))
            {
                designSimModel.ValidateAtDefineDistributionDialogOK(val, new ViewModelEventArgs(ParametersObject));
            }
        }

        public bool ShouldSerializeCustomDistributionSpecificationList()
        {
            return IsFlagSet(XMLSerializationIdentifiers.xmlAll);
        }

        /// <summary>
        /// Each read detaches and then reattaches the handler, so the current collection carries
        /// exactly one subscription. A collection assigned through the setter gets its handler on
        /// the next read.
        /// </summary>
        public ObservableCollection<DistributionItem> CustomDistributionSpecificationList
        {
            get
            {
                if (m_sCustomDistributionSpecificationList == null)
                {
                    m_sCustomDistributionSpecificationList = new ObservableCollection<DistributionItem>();
                }
                m_sCustomDistributionSpecificationList.CollectionChanged -= OnCustomDistributionSpecificationListChanged;
                m_sCustomDistributionSpecificationList.CollectionChanged += OnCustomDistributionSpecificationListChanged;

                return m_sCustomDistributionSpecificationList;
            }
            set
            {
                m_sCustomDistributionSpecificationList = value;
            }
        }

        /// <summary>
        /// Any add, remove or clear moves the selection back to the first entry and refreshes
        /// EnableCustomParameterizedDistribution.
        /// </summary>
        private void OnCustomDistributionSpecificationListChanged(object s, NotifyCollectionChangedEventArgs args)
        {
            CustomDistributionSpecIndex = 0;
            OnPropertyChanged("EnableCustomParameterizedDistribution");
        }

        public int CustomDistributionSpecIndex
        {
            get { return m_iCustomDistributionSpecIndex; }
            set
            {
                m_iCustomDistributionSpecIndex = value;
                OnPropertyChanged("CustomDistributionSpecIndex");
            }
        }

        /// <summary>
        /// Each entry stores the quoted distribution name and the quoted text from the first '('
        /// onward. For example, Content "Normal (0, 1)" with Distribution 0 gives Parameters "\"(0,
        /// 1)\"". Content must contain '(', because IndexOf returns -1 otherwise and Substring(-1)
        /// throws. An empty list leaves the previous array in place.
        /// </summary>
        public void GenerateCustomDistributionSpecificationArray()
        {
            if (CustomDistributionSpecificationList != null && CustomDistributionSpecificationList.Count > 0)
            {
                int count = CustomDistributionSpecificationList.Count;
                CustomDistributionSpecificationArray = new CustomDistributionSpecificationSubset[count];

                for (int index = 0; index < count; index++)
                {
                    DistributionItem item = CustomDistributionSpecificationList[index];
                    CustomDistributionSpecificationArray[index] = new CustomDistributionSpecificationSubset();
                    CustomDistributionSpecificationArray[index].Distribution = string.Format("\"{0}\"", DistributionList[item.Distribution]);
                    int startingIndex = item.Content.IndexOf('(');
                    CustomDistributionSpecificationArray[index].Parameters = string.Format("\"{0}\"", item.Content.Substring(startingIndex));
                }
            }
        }

        /// <summary>
        /// Reverses the Generate step: strips the quotes, finds the name's position in
        /// DistributionList, and rebuilds Content as "&lt;name&gt; &lt;parameters&gt;". Entries
        /// whose name is not in the list are dropped.
        /// </summary>
        private void ParseCustomDistributionSpecificationArray()
        {
            if (CustomDistributionSpecificationArray != null && CustomDistributionSpecificationArray.Length > 0)
            {
                // Clearing and each Add go through the getter and fire the change handler, so
                // CustomDistributionSpecIndex ends at 0.
                CustomDistributionSpecificationList.Clear();

                for (int index = 0; index < CustomDistributionSpecificationArray.Length; index++)
                {
                    CustomDistributionSpecificationSubset item = CustomDistributionSpecificationArray[index];

                    int iDistribution = -1;
                    for (int iDistributionList = 0; iDistributionList < DistributionList.Count; iDistributionList++)
                    {
                        if (item.Distribution.Replace("\"", string.Empty) == DistributionList[iDistributionList])
                        {
                            iDistribution = iDistributionList;
                            break;
                        }
                    }

                    if (iDistribution < 0) continue;
                    string content = item.Parameters.Replace("\"", string.Empty);
                    content = string.Format("{0} {1}", DistributionList[iDistribution], content);
                    CustomDistributionSpecificationList.Add(new DistributionItem { Content = content, Distribution = iDistribution });
                }
            }
        }

        [XmlIgnore]
        public object CustomDistributionSpecifications
        {
            get
            {
                return m_sCustomDistributionSpecifications;
            }
            set
            {
                m_sCustomDistributionSpecifications = HelperFunctions.ConvertToArray<CustomDistributionSpecificationSubset>(value);
                ParseCustomDistributionSpecificationArray();
            }
        }

        /// <summary>
        /// The setter only stores the array. The display list is rebuilt only through
        /// CustomDistributionSpecifications.
        /// </summary>
        public CustomDistributionSpecificationSubset[] CustomDistributionSpecificationArray
        {
            get
            {
                return m_sCustomDistributionSpecifications;
            }
            set
            {
                m_sCustomDistributionSpecifications = value;
            }
        }

        [XmlIgnore]
        public bool EnableCustomParameterizedDistribution
        {
            get
            {
                // True while at least one custom distribution exists; the list's change handler
                // raises the notification for it.
                return CustomDistributionSpecificationList.Count > 0;
            }
        }

        [XmlIgnore]
        public RelayCommand ApplyCmd { get; private set; }

        /// <summary>
        /// Copies the custom distribution at CustomDistributionSpecIndex onto every selected
        /// variable and prefixes the content with the variable name. For example, "X" with custom
        /// Content "Normal (0, 1)" gives "X Normal (0, 1)". If any variable is selected, the custom
        /// list must hold an entry at that index.
        /// </summary>
        public void ApplyButton(object val)
        {
            int count = SimulationSpecificationOfVariableList.Count;
            if (count > 0)
            {
                for (int index = 0; index < count; index++)
                {
                    if (VariableList[index].IsSelected)
                    {
                        string content = string.Format("{0} {1}", VariableList[index].Content, CustomDistributionSpecificationList[CustomDistributionSpecIndex].Content);

                        SimulationSpecificationOfVariableList[index].Distribution = CustomDistributionSpecificationList[CustomDistributionSpecIndex].Distribution;
                        SimulationSpecificationOfVariableList[index].Parameters = CustomDistributionSpecificationList[CustomDistributionSpecIndex].Parameters;
                        SimulationSpecificationOfVariableList[index].Content = content;
                    }
                }
            }
        }

        [XmlIgnore]
        public RelayCommand CustomParameterizedDistributionsDeleteCmd { get; private set; }

        /// <summary>
        /// The removal fires the change handler, which resets the index to 0 for the next delete.
        /// </summary>
        public void CustomParameterizedDistributionsDeleteButton(object val)
        {
            if (CustomDistributionSpecificationList.Count > 0)
            {
                CustomDistributionSpecificationList.RemoveAt(CustomDistributionSpecIndex);
            }
        }

        [XmlIgnore]
        public RelayCommand ClearAllCmd { get; private set; }

        public void ClearAllButton(object val)
        {
            if (CustomDistributionSpecificationList.Count > 0)
            {
                CustomDistributionSpecificationList.Clear();
            }
        }

        public bool ShouldSerializeSimulationSpecificationOfVariableList()
        {
            return IsFlagSet(XMLSerializationIdentifiers.xmlAll);
        }

        /// <summary>
        /// Runs only while the list is empty. For each variable it prefers the model's stored
        /// properties, matched by name ignoring case, and otherwise uses a model-generated default
        /// keyed by distribution index. An item is added even when both sources are empty, so
        /// positions stay aligned with VariableList.
        /// </summary>
        private void PopulateSimulationSpecificationOfVariable()
        {
            if ((m_sSimulationSpecificationOfVariableList.Count == 0) && (ModelInterface != null) && (ParametersObject != null) && (ParametersObject is DesignSimulation))
            {
                IDesignSimulationModel designSimModel = ModelInterface as IDesignSimulationModel;

                if (designSimModel != null)
                {
                    int iVariableListCount = VariableList.Count;

                    for (int index = 0; index < iVariableListCount; index++)
                    {
                        Dictionary<string, string> varProperty = designSimModel.FetchVarProperties(VariableList[index].Content);
                        DistributionItem item = new DistributionItem();

                        if (varProperty.Count > 0)
                        {
                            string fetchedDistribution = varProperty.First().Key; //e.g. "Normal".
                            string content = string.Format("{0} {1} {2}", VariableList[index].Content, fetchedDistribution, varProperty.First().Value.Replace(";", string.Empty));

                            item.Content = content;

                            for (int distributionTypeIndex = 0; distributionTypeIndex < DistributionList.Count; distributionTypeIndex++)
                            {
                                // The third argument true makes the comparison ignore case.
                                if (string.Compare(DistributionList[distributionTypeIndex], fetchedDistribution, true) == 0)
                                {
                                    item.Distribution = distributionTypeIndex;
                                    break;
                                }
                            }
                        }
                        else
                        {
                            Dictionary<int, string> varPropertyFromStat = designSimModel.GenerateVarProperties(VariableList[index].Content);

                            if (varPropertyFromStat.Count > 0)
                            {
                                // The generated key is used directly as a position in
                                // DistributionList.
                                item.Distribution = varPropertyFromStat.First().Key;
                                item.Content = varPropertyFromStat.First().Value;
                            }
                        }

                        m_sSimulationSpecificationOfVariableList.Add(item);
                    }
                }
            }
        }

        public ObservableCollection<DistributionItem> SimulationSpecificationOfVariableList
        {
            get
            {
                if (m_sSimulationSpecificationOfVariableList == null)
                {
                    m_sSimulationSpecificationOfVariableList = new ObservableCollection<DistributionItem>();
                }

                // As with VariableList, an empty list is refilled from the model on each read.
                if (m_sSimulationSpecificationOfVariableList.Count == 0)
                {
                    PopulateSimulationSpecificationOfVariable();
                }

                return m_sSimulationSpecificationOfVariableList;
            }
            set
            {
                m_sSimulationSpecificationOfVariableList = value;
            }
        }

        public int SelectedDistributionIndex
        {
            get { return m_iSelectedDistributionIndex; }
            set
            {
                m_iSelectedDistributionIndex = value;
                OnPropertyChanged("SelectedDistributionIndex");
            }
        }

        /// <summary>
        /// Pairs item i with VariableList[i]. Distribution is written only for an index inside
        /// DistributionList and is otherwise left null. Parameters takes the text from the first
        /// '(', so "X Normal (0, 1)" gives "\"(0, 1)\"", while a null Content or one without '('
        /// gives "\"\"".
        /// </summary>
        public void GenerateSimulationSpecificationOfVariableArray()
        {
            if (SimulationSpecificationOfVariableList != null && SimulationSpecificationOfVariableList.Count > 0)
            {
                int count = SimulationSpecificationOfVariableList.Count;
                SimulationSpecificationOfVariableArray = new SimulationSpecificationOfVariableSubset[count];

                for (int index = 0; index < count; index++)
                {
                    DistributionItem item = SimulationSpecificationOfVariableList[index];
                    SimulationSpecificationOfVariableArray[index] = new SimulationSpecificationOfVariableSubset();
                    SimulationSpecificationOfVariableArray[index].Variable = string.Format("\"{0}\"", VariableList[index].Content);

                    if (DistributionList != null && item.Distribution >= 0 && item.Distribution < DistributionList.Count)
                    {
                        SimulationSpecificationOfVariableArray[index].Distribution = string.Format("\"{0}\"", DistributionList[item.Distribution]);
                    }
                    int startingIndex = item.Content == null ? -1 : item.Content.IndexOf('(');
                    SimulationSpecificationOfVariableArray[index].Parameters = string.Format("\"{0}\"", startingIndex >= 0 ? item.Content.Substring(startingIndex) : string.Empty);
                }
            }
        }

        /// <summary>
        /// Rebuilds one item per saved entry whose distribution name is found by exact,
        /// case-sensitive lookup. Entries with an empty or unknown name are dropped, so the list
        /// can come out shorter than VariableList.
        /// </summary>
        private void ParseSimulationSpecificationOfVariableArray()
        {
            if (SimulationSpecificationOfVariableArray != null && SimulationSpecificationOfVariableArray.Length > 0)
            {
                // Clearing the field skips the getter, which would first fill an empty list from
                // the model.
                m_sSimulationSpecificationOfVariableList.Clear();

                if (VariableList.Count == 0)
                {
                    PopulateVarList();
                }

                for (int index = 0; index < SimulationSpecificationOfVariableArray.Length; index++)
                {
                    SimulationSpecificationOfVariableSubset item = SimulationSpecificationOfVariableArray[index];

                    int iDistribution = -1;
                    string distribution = item.Distribution == null ? string.Empty : item.Distribution.Replace("\"", string.Empty);
                    if (!string.IsNullOrEmpty(distribution))
                    {
                        iDistribution = DistributionList.IndexOf(distribution);

                        if (DistributionList != null && iDistribution >= 0 && iDistribution < DistributionList.Count)
                        {
                            string variable = item.Variable.Replace("\"", string.Empty);
                            string content = item.Parameters.Replace("\"", string.Empty);
                            content = string.Format("{0} {1} {2}", variable, DistributionList[iDistribution], content);
                            m_sSimulationSpecificationOfVariableList.Add(new DistributionItem { Content = content, Distribution = iDistribution });
                        }
                    }
                }
            }
        }

        [XmlIgnore]
        public object SimulationSpecificationOfVariables
        {
            get
            {
                return m_sSimulationSpecificationOfVariables;
            }
            set
            {
                m_sSimulationSpecificationOfVariables = HelperFunctions.ConvertToArray<SimulationSpecificationOfVariableSubset>(value);
                ParseSimulationSpecificationOfVariableArray();
            }
        }

        public SimulationSpecificationOfVariableSubset[] SimulationSpecificationOfVariableArray
        {
            get
            {
                return m_sSimulationSpecificationOfVariables;
            }
            set
            {
                m_sSimulationSpecificationOfVariables = value;
            }
        }

        /// <summary>
        /// Enabled only when the list holds two or more entries.
        /// </summary>
        [XmlIgnore]
        public bool EnableSelectedDistributionsDelete
        {
            get
            {
                bool result = true;

                if (SimulationSpecificationOfVariableList.Count <= 1)
                {
                    result = false;
                }

                return result;
            }
        }

        /// <summary>
        /// XmlIgnore keeps this flag out of the XML written by XmlSerializer.
        /// </summary>
        [XmlIgnore]
        public bool CorrelationMatrix
        {
            get { return m_bCorrelationMatrix; }
            set
            {
                m_bCorrelationMatrix = value;
                OnPropertyChanged("CorrelationMatrix");
            }
        }

        [XmlIgnore]
        public bool SaveDistributionToInput
        {
            get { return m_bSaveDistributionToInput; }
            set
            {
                m_bSaveDistributionToInput = value;
                OnPropertyChanged("SaveDistributionToInput");
            }
        }

        [XmlIgnore]
        public RelayCommand SelectedDistributionsDeleteCmd { get; private set; }

        /// <summary>
        /// Walks from the end so that RemoveAt does not shift entries not yet visited; with count 3
        /// it visits 2, 1, then 0. If the removed entry was the selected one, the selection moves
        /// to 0 after the loop. It reads the field, so an empty list is not refilled from the
        /// model.
        /// </summary>
        public void SelectedDistributionsDeleteButton(object val)
        {
            int count = m_sSimulationSpecificationOfVariableList.Count;
            bool shouldArrangeIndex = false;
            for (int index = 0; index < count; index++)
            {
                int iIndex = count - index - 1;

                if (m_sSimulationSpecificationOfVariableList[iIndex].IsSelected == true)
                {
                    if (SelectedDistributionIndex == iIndex)
                    {
                        shouldArrangeIndex = true;
                    }

                    m_sSimulationSpecificationOfVariableList.RemoveAt(iIndex);
                    // Raised once per removed entry.
                    OnPropertyChanged("EnableSelectedDistributionsDelete");
                }
            }

            if (shouldArrangeIndex == true)
            {
                SelectedDistributionIndex = 0;
            }
        }
    }

    /// <summary>
    /// Saved record of one variable's specification. GenerateSimulationSpecificationOfVariableArray
    /// fills it with strings that already include their surrounding double quotes.
    /// </summary>
    [ComVisible(true)]
    [Guid("c9e2a382-3d45-11d4-9ff4-00c04fa0d540")]
    [ClassInterface(ClassInterfaceType.None)]
    public class SimulationSpecificationOfVariableSubset : ViewModelBase, ISimulationSpecificationOfVariableSubset
    {
        internal const string TYPE_OF_CLASS = "SimulationSpecificationOfVariableSubset";

        /// <summary>
        /// Always writes the constant class name as an XML attribute. The empty setter makes
        /// reading it back a no-op.
        /// </summary>
        [XmlAttribute]
        public string typeofclass
        {
            get { return TYPE_OF_CLASS; }
            set { }
        }

        /// <summary>
        /// Always written as true, and values read back are ignored.
        /// </summary>
        [XmlAttribute]
        public bool createnewobject
        {
            get { return true; }
            set { }
        }

        private string m_sVariable;
        public string Variable
        {
            get { return m_sVariable; }
            set
            {
                m_sVariable = value;
                OnPropertyChanged("Variable");
            }
        }

        private string m_sDistribution;
        public string Distribution
        {
            get { return m_sDistribution; }
            set
            {
                m_sDistribution = value;
                OnPropertyChanged("Distribution");
            }
        }

        private string m_sParameters;
        public string Parameters
        {
            get { return m_sParameters; }
            set
            {
                m_sParameters = value;
                OnPropertyChanged("Parameters");
            }
        }
    }
}
