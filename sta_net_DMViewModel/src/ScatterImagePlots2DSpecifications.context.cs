/*
 * Keeps one image entry per case for the 2D scatter image plot, along with the dialog state that
 * edits those entries. Case names come from the plot model through _Parameters__AddCases, and the
 * first read of ItemCollection that gets a non-empty list merges those names into the entries.
 * GroupingIndexSelected picks a case, TempObject exposes its entry, and the enabled flags follow
 * that entry's file and size mode. Adding a file asks the model for a path and then writes
 * FilePath into the selected entry, while macro playback replaces the whole list through
 * DistributionsCollection. Validate throws on missing variable, category or case label choices.
 */
using Newtonsoft.Json;
using AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis;
using AlreRen.DataMinerNodes.ViewModel.Nodes.Graphs;
using AlreRen.STATISTICA.NET.Include;
using AlreRen.STATISTICA.NET.Include.Command;
using AlreRen.STATISTICA.NET.Include.Support;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Xml.Serialization;

namespace AlreRen.DataMinerNodes.ViewModel
{
    [ComVisibleAttribute(true)]
    [GuidAttribute("c9e2a4e0-3d45-11d4-9ff4-00c04fa0d540")]
    [ClassInterfaceAttribute(ClassInterfaceType.None)]
    public partial class ScatterImagePlots2DSpecifications : ScatterImagePlots2DSpec, IScatterImagePlots2DSpecifications
    {
        /// <summary>
        /// Filled from the model by the ItemCollection getter or by InitializeTheList, and exposed
        /// as CaseNameList.
        /// </summary>
        private List<string> m_CaseNamesList;
        /// <summary>
        /// Set only once a non-empty case list has been merged, after which the getter stops
        /// querying the model; an empty result leaves it false so that the next read asks again.
        /// </summary>
        private bool m_bCaseNamesUpdated = false;

        /// <summary>
        /// The setter raises no notification and leaves the entries as they are;
        /// ShouldSerializeCaseNameList keeps the list out of recorded macros.
        /// </summary>
        public List<string> CaseNameList
        {
            get
            { 
                return m_CaseNamesList;
            } 
            set
            { 
                m_CaseNamesList = value;
            } 
        }

        /// <summary>
        /// Starts empty, so a new object has no entries until case names arrive.
        /// </summary>
        private List<DistributionsScatterImagePlots2D> m_DistributionsCollections = new List<DistributionsScatterImagePlots2D>();



        public ScatterImagePlots2DSpecifications()
        {
        }

        // The item collection of each row (NOTE, THIS IS A RECORD MACRO ARRAY)
        // The retrieval of the item collection updates the list of case names.

        public List<DistributionsScatterImagePlots2D> ItemCollection
        {
            // Example: two entries and model cases A, B, C give the two entries renamed A and B
            // plus a new third entry for C; entries beyond the case count are kept unchanged.
            get
            {
                if (m_bCaseNamesUpdated == false)
                {
                    // first, get all the cases
                    m_CaseNamesList = new List<string>();
                    GetCaseNames(m_CaseNamesList);

                    // only proceed if there is something in the list.
                    if (m_CaseNamesList.Count > 0)
                    {
                        UpdateCaseNames(m_DistributionsCollections, m_CaseNamesList);
                        m_bCaseNamesUpdated = true;
                    }
                }
                return m_DistributionsCollections;
            }
            set
            {
                // A replaced list is not re-merged once names were merged, because the flag stays
                // true.
                m_DistributionsCollections = value;
                OnPropertyChanged("ItemCollection");
            }
        }

        protected void GetCaseNames(List<string> sList)
        {
            // Appends to the caller's list and does nothing when the model is missing or of
            // another type, which the getter then sees as an empty list.
            if (ModelInterface != null && ModelInterface is IScatterImagePlots2DModel)
            {
                (ModelInterface as IScatterImagePlots2DModel)._Parameters__AddCases(sList);
            }
        }

        protected void UpdateCaseNames(List<DistributionsScatterImagePlots2D> mainList, List<string> caseNameList)
        {
            // mainCount is read before the loop, so only indices past the original end are
            // appended, in case order; existing entries keep their image settings and only get the
            // new name. Null slots get a fresh entry holding just the case name.
            int mainCount = mainList.Count;
            for (int i = 0; i < caseNameList.Count; i++)
            {
                if (i >= mainCount)
                {
                    mainList.Add(new DistributionsScatterImagePlots2D() { CaseNames = caseNameList[i] });
                }
                else
                {
                    if (mainList[i] == null)
                        mainList[i] = new DistributionsScatterImagePlots2D() { CaseNames = caseNameList[i] };
                    else
                        mainList[i].CaseNames = caseNameList[i];
                }
            }
        }

        public void InitializeTheList(List<DistributionsScatterImagePlots2D> thisList)
        {
            // Unlike UpdateCaseNames, this clears the caller's list and rebuilds one fresh entry
            // per case, dropping any chosen files; with no suitable model the list is left
            // untouched. It does not set the merge flag.
            if (ModelInterface != null && ModelInterface is IScatterImagePlots2DModel)
            {
                m_CaseNamesList = new List<string>();
                thisList.Clear();
                (ModelInterface as IScatterImagePlots2DModel)._Parameters__AddCases(m_CaseNamesList);
                for (int i = 0; i < m_CaseNamesList.Count; i++)
                {
                    thisList.Add(new DistributionsScatterImagePlots2D() { CaseNames = m_CaseNamesList[i] });
                }
            }
        }

        // This is the temp object attached to the ComboBox.
        private DistributionsScatterImagePlots2D m_TempObject;
        [XmlIgnore]
        public DistributionsScatterImagePlots2D TempObject
        {
            get
            {
                // Only -1 counts as no selection, and it yields a new, unattached entry on every
                // read, so edits to it are lost. Any other index must lie within ItemCollection or
                // the list indexer throws; the field starts at 0, so the first read needs at least
                // one entry.
                if (GroupingIndexSelected != -1)
                {
                    m_TempObject = this.ItemCollection[GroupingIndexSelected];
                }
                else
                {
                    m_TempObject = new DistributionsScatterImagePlots2D();
                }

                return (m_TempObject);
            }
            set
            {
                OnPropertyChanged("TempObject");
            }
        }

        [XmlIgnore]
        public object DistributionsCollection
        {
            get
            {
                // Returns a snapshot array of the entries read from the field, so it skips the
                // case name merge done by ItemCollection.
                return (m_DistributionsCollections.ToArray());
            }
            set
            {
                // Anything that is not an array, including null, is ignored.
                if (value != null && value is System.Array)
                {
                    // we are recording a macro and we are reading it back in.
                    DistributionsScatterImagePlots2D[] itemCollection = HelperFunctions.ConvertToArray<DistributionsScatterImagePlots2D>(value);
                    if (itemCollection != null)
                    {
                        List<DistributionsScatterImagePlots2D> values = new List<DistributionsScatterImagePlots2D>();
                        values = itemCollection.ToList<DistributionsScatterImagePlots2D>();

                        // Goes through the setter so that the replacement raises the
                        // ItemCollection notification.
                        this.ItemCollection = (values);

                    }
                }
            }
        }

        private int m_iGroupingIndexSelected;
        // This is the selection from the combox box of the case name
        // which translates into a Temp Object
        // This will be used to control the imagefile portion of the file.
        // It is an index of the case names, it is used to access
        // a particular imagefilename.
        [XmlIgnore]
        public int GroupingIndexSelected
        {
            get
            {
                return m_iGroupingIndexSelected;
            }
            set
            {
                // No range check is done; every property derived from the selection is raised so
                // that the file and size controls follow the new case.
                m_iGroupingIndexSelected = value;
                OnPropertyChanged("GroupingIndexSelected");
                OnPropertyChanged("TempObject");

                OnPropertyChanged("SpecsForSelectedMarkerEnabled");
                OnPropertyChanged("SizeNumericControlsEnabled");
            }
        }

        [XmlIgnore]
        public bool SpecsForSelectedMarkerEnabled
        {
            get
            {
                // Enabled only when the selected entry has a non-empty image file; with no
                // selection the fresh entry has none, so this reads false.
                if (this.TempObject.ImageFileName == null || this.TempObject.ImageFileName == "")
                    return (false);
                else
                    return (true);
            }
            set
            {
                OnPropertyChanged("SpecsForSelectedMarkerEnabled");
            }
        }

        [XmlIgnore]
        public bool SizeNumericControlsEnabled
        {
            get
            {
                // The flags for control = Volatile Disabled and Readonly Enabled
                // Width and Height numeric updown controls
                if (TempObject.UseNativeSize)
                    return (false);
                else
                    return (true);
            }
            set
            {
                OnPropertyChanged("SizeNumericControlsEnabled");
            }
        }

        private global::STATISTICA.TypeOfImageUsage m_ImageUsage;
        public global::STATISTICA.TypeOfImageUsage ImageUsage
        {
            get
            {
                return m_ImageUsage;
            }
            set
            {
                m_ImageUsage = value;
                OnPropertyChanged("ImageUsage");
            }
        }

        [XmlIgnore]
        public int ImageUsageIndex
        {
            get
            {
                // Combo position: usePlots 0, usePlotsAndEmbedImages 1; any other enum value
                // throws.
                switch(ImageUsage)
                {
                    case global::STATISTICA.TypeOfImageUsage.usePlots:
                        return (0);
                    case global::STATISTICA.TypeOfImageUsage.usePlotsAndEmbedImages:
                        return (1);
                    default:
                        throw new Exception();
                }
            }
            set
            {
                // An index other than 0 or 1 throws before anything is stored.
                switch(value)
                {
                    case 0:
                        ImageUsage = global::STATISTICA.TypeOfImageUsage.usePlots;
                        break;
                    case 1:
                        ImageUsage = global::STATISTICA.TypeOfImageUsage.usePlotsAndEmbedImages;
                        break;
                    default:
                        throw new Exception();
                }
                OnPropertyChanged("ImageUsageIndex");
                OnPropertyChanged("ImageUsage");                
            }
        }

        /// <summary>
        /// When a row is selected, the picked file path is written into that row.
        /// </summary>
        private void InitializeDisplay()
        {
            // The node view model is captured first so it can be handed to each entry at the end.
            var dataCollection = ParametersObject;
            if (this.GroupingIndexSelected >= 0)
            {
                // With no selection (-1) the picked path is not stored, but it is still cleared
                // below; an index past the end throws.
                ItemCollection[this.GroupingIndexSelected].ImageFileName = FilePath;
            }
            // Clearing the path lets the next add-file call tell whether a new path was picked.
            FilePath = null;
            // Saving the selected index
            int iSelectedIndex = GroupingIndexSelected;
            List<DistributionsScatterImagePlots2D> List = ItemCollection;
            // Assigning an empty list and then the original raises ItemCollection twice with a
            // different list in between, so bindings that compare the list reference see a change
            // and reload the edited entry.
            ItemCollection = new List<DistributionsScatterImagePlots2D>();
            ItemCollection = List;
            // Setting the saved index again raises TempObject and the enabled flags for the
            // refreshed list.
            GroupingIndexSelected = iSelectedIndex;

            // and then reassign the data collection
            foreach (DistributionsScatterImagePlots2D dist in ItemCollection)
            {
                // Each entry gets the same ParametersObject as these specifications.
                dist.ParametersObject = dataCollection;
            }
        }


        private IScatterImagePlots2DModel CommandsInterface
        {
            get
            {
                // Same lookup as in the base class, whose copy is private and not visible here.
                if (ParametersObject != null && ParametersObject is GraphsViewModelMainBase)
                {
                    GraphsViewModelMainBase viewModel = (ParametersObject as GraphsViewModelMainBase);
                    if (viewModel.ModelInterface != null)
                    {
                        return (viewModel.ModelInterface as IScatterImagePlots2DModel);
                    }
                }
                return (null);
            }
        }

#region "ADD FILE REQUEST" REGION
        [XmlIgnore]
        public RelayCommand AddChangeImageFileCommand { get; private set; }
        public void AddChangeImageFileSelection(object val)
        {
            if(CommandsInterface != null)
            {
                int indx = ItemCollection.Count;
                // The model handles the request with the node view model in the event arguments;
                // only a non-null FilePath afterwards leads to storing it in the selected entry.
                CommandsInterface._Parameters__AddChangeImageFile(val, 
                    new ViewModelEventArgs(this.ParametersObject));
                if (FilePath != null)
                {
                    InitializeDisplay();
                }
            }
        }
#endregion

#region "REMOVE FILE REQUEST" REGION
        [XmlIgnore]
        public RelayCommand RemoveImageFileCommand { get; private set; }
        public void RemoveImageFileSelection(object val)
        {
            if (CommandsInterface != null)
            {
                // Forwards to the model only; no entry is changed here, and nothing happens
                // without a resolved model.
                CommandsInterface._Parameters__RemoveImageFile(val,
                    new ViewModelEventArgs(this.ParametersObject));
            }
        }
#endregion




#region "ADD CASES" REGION
        [XmlIgnore]
        public RelayCommand AddCasesCommand { get; private set; }
        public void AddCasesSelection(List<string> thisList)
        {
            if (CommandsInterface != null)
            {
                // The model appends its case names to the caller's list.
                CommandsInterface._Parameters__AddCases(thisList);
            }
        }

#endregion

        /// <summary>
        /// GraphRelatedCommands will be wired in ScatterImagePlots2DSpec.WireCommands as a base call.
        /// <see cref="graphsOpenSubMenuForExtension" />
        /// <see cref="graphsOpenSubMenuForPlot" />
        /// <see cref="graphsOpenSubMenuForEtc" />
        /// <see cref="graphsExportGraphToGraphList" />
        /// <see cref="graphsExportAllGraphsToGraphList" />
        /// <see cref="graphsOpenSubMenuForMark" />
        /// <see cref="graphsMarkAllVisiblePoints" />
        /// <see cref="graphsUnmarkAllVisiblePoints" />
        /// <see cref="graphsAddResidual" />
        /// </summary>
        public override void WireCommands(object pMainParametersObject)
        {
            // Base wiring runs first and creates the graph and case label commands; then both
            // image file commands are created, replacing any from an earlier wiring.
            base.WireCommands(pMainParametersObject);
            // For the rest
            this.ParametersObject = pMainParametersObject;

            AddChangeImageFileCommand = new RelayCommand(AddChangeImageFileSelection);
            RemoveImageFileCommand = new RelayCommand(RemoveImageFileSelection);

        }

        public override bool Validate()
        {
            // Checks run in a fixed order and the first failure throws; a missing first variable
            // asks the dialog to run its event_SelectVariables method rather than show itself
            // again. The method returns true only when nothing threw and never returns false.
            if (this.FirstVariableString == null)
            {
                throw new ValidateOnOKException()
                {
                    Action = DialogAction.CallUIMethod,
                    UIEvent = new EventArgumentsForValidate()
                    {
                        MethodToCall = "event_SelectVariables"
                    }
                };
            }

            {
                if (this.HistXCatOn)
                {
                    // With no category variable only subset mode passes, and boundary or code mode
                    // still throws if its flag is also set; with a variable, code mode also needs
                    // FifthVariableCode.
                    if (this.XCategoryVariableList == null)
                    {
                        if (this.HistXCatSubsets == false)
                        {
                            throw new ValidateOnOKException(Support.Resource.ERROR_GRAPHICS_CATEGORYVARIABLENOTSELECTED)
                            {
                                Action = DialogAction.ShowDialogAgain
                            };
                        }
                        if (this.HistXCatBoundaries)
                        {
                            throw new ValidateOnOKException(Support.Resource.ERROR_GRAPHICS_CATEGORYBOUNDARIESNOTSELECTED)
                            {
                                Action = DialogAction.ShowDialogAgain
                            };
                        }
                        if (this.HistXCatCodes)
                        {
                            throw new ValidateOnOKException(Support.Resource.ERROR_GRAPHICS_CATEGORYCODENOTSELECTED)
                            {
                                Action = DialogAction.ShowDialogAgain
                            };
                        }
                    }
                    else
                    {
                        if (this.HistXCatCodes)
                        {
                            if (this.FifthVariableCode == null)
                            {
                                throw new ValidateOnOKException(Support.Resource.ERROR_GRAPHICS_CATEGORYCODENOTSELECTED)
                                {
                                    Action = DialogAction.ShowDialogAgain
                                };
                            }
                        }
                    }
                }
                if (this.HistYCatOn)
                {
                    // Same rules for the Y category, with SixthVariableCode required in code mode.
                    if (this.YCategoryVariableList == null)
                    {
                        if (this.HistYCatSubsets == false)
                        {
                            throw new ValidateOnOKException(Support.Resource.ERROR_GRAPHICS_CATEGORYVARIABLENOTSELECTED)
                            {
                                Action = DialogAction.ShowDialogAgain
                            };
                        }
                        if (this.HistYCatBoundaries)
                        {
                            throw new ValidateOnOKException(Support.Resource.ERROR_GRAPHICS_CATEGORYBOUNDARIESNOTSELECTED)
                            {
                                Action = DialogAction.ShowDialogAgain
                            };
                        }
                        if (this.HistYCatCodes)
                        {
                            throw new ValidateOnOKException(Support.Resource.ERROR_GRAPHICS_CATEGORYCODENOTSELECTED)
                            {
                                Action = DialogAction.ShowDialogAgain
                            };
                        }
                    }
                    else
                    {
                        if (this.HistYCatCodes)
                        {
                            if (this.SixthVariableCode == null)
                            {
                                throw new ValidateOnOKException(Support.Resource.ERROR_GRAPHICS_CATEGORYCODENOTSELECTED)
                                {
                                    Action = DialogAction.ShowDialogAgain
                                };
                            }
                        }
                    }
                }
            }

            // Case label type 1 requires a case label variable list.
            if (this.CaseLabelTypeIndex == 1)
            {
                if(this.CaseLabelVariableList == null)
                {
                    throw new ValidateOnOKException(Support.Resource.ERROR_GRAPHICS_CASELABELVARIABLENOTSELECTED)
                    {
                        Action = DialogAction.ShowDialogAgain
                    };
                }
            }
            return (true);
        }
    }
}
