/*
 * Keeps one DistributionsScatterImagePlots3D entry per case for the 3D image scatter plot. It
 * fills their case names lazily from the model the first time ItemCollection is read while cases
 * are available. A wizard list selects an entry through GroupingIndexSelected, TempObject exposes
 * that entry to the editing controls, and the add-image command stores the path picked through the
 * model into it. For macro recording, the entry list is also offered as an array through
 * DistributionsCollection. Validate checks the main, categorized and labels tabs in order and
 * throws on the first missing choice.
 */
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using System.Windows;
using SolteNor;

using AlreRen.DataMinerNodes.ViewModel.Nodes.Graphs;
using AlreRen.STATISTICA.NET.Include.Support;
using AlreRen.STATISTICA.NET.Include.Command;
using AlreRen.STATISTICA.NET.Include;
using TypeOfImageUsage = global::STATISTICA.TypeOfImageUsage;

namespace AlreRen.DataMinerNodes.ViewModel
{
    //NodeType=ScatterMultipleImages3D
    [Guid("c9e2a4ec-3d45-11d4-9ff4-00c04fa0d540")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    public class ScatterImagePlots3DSpecifications : ScatterImagePlots3DSpec, IScatterImagePlots3DSpecifications
    {

        /// <summary>
        /// Last case names fetched from the model. m_bCaseNamesUpdated records that a non-empty
        /// list has been merged into the entries.
        /// </summary>
        private List<string> m_CaseNamesList;
        private bool m_bCaseNamesUpdated;

        /// <summary>
        /// XmlSerializer calls this ShouldSerialize method for CaseNameList, so the list is left
        /// out of the XML while a macro is being recorded and written otherwise.
        /// </summary>
        public bool ShouldSerializeCaseNameList()
        {
            return !(IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro));
        }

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
        /// Starts empty, so the collection is never null unless a caller assigns null.
        /// </summary>
        private List<DistributionsScatterImagePlots3D> m_DistributionsCollections = new List<DistributionsScatterImagePlots3D>();
        public ScatterImagePlots3DSpecifications()
            : base()
        {

        }


        public List<DistributionsScatterImagePlots3D> ItemCollection
        {
            get
            {
                // Until a non-empty case list has been merged, every read asks the model again;
                // once names arrive, the flag stops further refreshes. If no model is attached,
                // the list stays empty and the check repeats on each read.
                if (!m_bCaseNamesUpdated)
                {
                    m_CaseNamesList = new List<string>();
                    GetCaseNames(m_CaseNamesList);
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
                m_DistributionsCollections = value;
                OnPropertyChanged("ItemCollection");
            }
        }

        /// <summary>
        /// Does nothing without a model that implements the 3D image scatter interface; the model
        /// call adds names to the passed list.
        /// </summary>
        protected void GetCaseNames(List<string> sList)
        {
            if (ModelInterface != null && ModelInterface is IScatterImagePlots3DModel)
            {
                (ModelInterface as IScatterImagePlots3DModel)._Parameters__AddCases(sList);
            }
        }


        /// <summary>
        /// Example: entries [a, null] with names [T1, T2, T3] give a.CaseNames = T1, a new entry
        /// for T2 in the null slot and a new appended entry for T3. Entries beyond the number of
        /// names keep their old names.
        /// </summary>
        protected void UpdateCaseNames(List<DistributionsScatterImagePlots3D> mainList, List<string> caseNameList)
        {
            int itemCount = mainList.Count;
            for (int i = 0; i < caseNameList.Count; i++)
            {
                if (i >= itemCount)
                {
                    mainList.Add(new DistributionsScatterImagePlots3D() { CaseNames = caseNameList[i] });
                }
                else if (mainList[i] == null)
                {
                    mainList[i] = new DistributionsScatterImagePlots3D() { CaseNames = caseNameList[i] };
                }
                else
                {
                    mainList[i].CaseNames = caseNameList[i];
                }
            }
            
        }


        /// <summary>
        /// Unlike the lazy merge in ItemCollection, this clears the given list and rebuilds it with
        /// one fresh entry per case, dropping any image settings. Without a suitable model, the
        /// list is left untouched.
        /// </summary>
        public void InitializeTheList(List<DistributionsScatterImagePlots3D> thisList)
        {
            if (ModelInterface != null && ModelInterface is IScatterImagePlots3DModel)
            {
                m_CaseNamesList = new List<string>();
                thisList.Clear();
                (ModelInterface as IScatterImagePlots3DModel)._Parameters__AddCases(m_CaseNamesList);
                for (int i = 0; i < m_CaseNamesList.Count; i++)
                {
                    thisList.Add(new DistributionsScatterImagePlots3D() { CaseNames = m_CaseNamesList[i] });
                }
            }
        }

        private DistributionsScatterImagePlots3D m_TempObject;
        [System.Xml.Serialization.XmlIgnore]
        public DistributionsScatterImagePlots3D TempObject
        {
            get
            {
                // Only -1 means no selection, and it yields a new blank entry whose edits are not
                // kept. Any other value must be a valid index into ItemCollection. The field
                // starts at 0, so the first entry is used until the list sets an index.
                if (GroupingIndexSelected != -1)
                {
                    m_TempObject = ItemCollection[GroupingIndexSelected];
                }
                else
                {
                    m_TempObject = new DistributionsScatterImagePlots3D();
                }
                return m_TempObject;
            }
            set
            {
                //// Since this is not used in the serialization then I used it just to 
                //// fire the event so the data bindings that was set to this can be updated on UI
                OnPropertyChanged("TempObject");
            }
        }

        // serialize/deserialize this object field as an array for macro recording purpose.
        [System.Xml.Serialization.XmlIgnore]
        public object DistributionsCollection
        {
            // Returns a new array on each call, so changes to the array do not reach the list.
            get
            {
                return m_DistributionsCollections.ToArray();
            }
            set
            {
                // Null and non-array values are ignored, leaving the current entries in place.
                if (value == null)
                {
                    return;
                }
                if (value is Array)
                {
                    DistributionsScatterImagePlots3D[] thisArray = HelperFunctions.ConvertToArray<DistributionsScatterImagePlots3D>(value);
                    if (thisArray != null)
                    {
                        List<DistributionsScatterImagePlots3D> thisList = new List<DistributionsScatterImagePlots3D>();
                        thisList = thisArray.ToList();
                        // Goes through the ItemCollection setter so the change notice is raised.
                        this.ItemCollection = thisList;
                    }
                }
            }
        }



        private int m_iGroupingIndexSelected;


        /// <summary>
        /// Index for wizard list
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public int GroupingIndexSelected
        {
            get
            {
                return m_iGroupingIndexSelected;
            }
            set
            {
                // Raising TempObject and SpecsForSelectedMarkerEnabled as well makes the editing
                // controls re-read the newly selected entry.
                m_iGroupingIndexSelected = value;
                OnPropertyChanged("GroupingIndexSelected");
                OnPropertyChanged("TempObject");
                OnPropertyChanged("SpecsForSelectedMarkerEnabled");
            }
        }

        /// <summary>
        /// Stored and serialized as is; nothing in this class reads it.
        /// </summary>
        private int m_iGroupingCountIndex;

        /// <summary>
        /// 0: one image, from the first grouping; 1: one image per grouping.
        /// </summary>
        public int GroupingCountIndex
        {
            get
            {
                return m_iGroupingCountIndex;
            }
            set
            {
                m_iGroupingCountIndex = value;
                OnPropertyChanged("GroupingCountIndex");
            }
        }

        [System.Xml.Serialization.XmlIgnore]
        public bool SpecsForSelectedMarkerEnabled
        {
            get
            {
                // True only when the selected entry has a non-empty file name. With no selection,
                // the blank entry has no file name, so the result is false.
                if ((TempObject.ImageFileName == null) || (TempObject.ImageFileName == ""))
                {
                    return false;
                }

                return true;
            }
            set
            {
                OnPropertyChanged("SpecsForSelectedMarkerEnabled");
            }
        }


        private TypeOfImageUsage m_ImageUsage;
        public TypeOfImageUsage ImageUsage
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

        /// <summary>
        /// Maps the usage to a list index: All is 0 and SelectedMarker is 1. Reading any other enum
        /// value, or writing any other index, throws.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public int ImageUsageIndex
        {
            get
            {
                switch (ImageUsage)
                {
                    case TypeOfImageUsage.All: return 0;
                    case TypeOfImageUsage.SelectedMarker: return 1;
                    default: throw new Exception();
                }
            }
            set
            {
                switch (value)
                {
                    case 0: ImageUsage = TypeOfImageUsage.All; break;
                    case 1: ImageUsage = TypeOfImageUsage.SelectedMarker; break;
                    default: throw new Exception();
                }
                OnPropertyChanged("ImageUsageIndex");
                OnPropertyChanged("ImageUsage");
            }
        }

        /// <summary>
        /// When an entry is selected, it moves the picked FilePath into that entry. It then clears
        /// FilePath, so a leftover path is not applied again.
        /// </summary>
        private void InitializeDisplay()
        {
            var pObject = ParametersObject;
            // With no selection (-1), the path is not stored, but FilePath is still cleared.
            if (GroupingIndexSelected >= 0)
            {
                // The ImageFileName setter also updates the entry's preview path, using forward
                // slashes.
                ItemCollection[GroupingIndexSelected].ImageFileName = FilePath;
            }
            FilePath = null;

            // Reassign the list so the bound list box shows the updated entry
            int iTempIndex = GroupingIndexSelected;
            // Setting an empty list and then the old one raises two change notices and makes the
            // bound list show the entries again. The selected index is saved before and restored
            // afterwards so the selection is kept.
            List<DistributionsScatterImagePlots3D> thisOldList = ItemCollection;
            ItemCollection = new List<DistributionsScatterImagePlots3D>();
            ItemCollection = thisOldList;
            GroupingIndexSelected = iTempIndex;
            
            // Each entry gets the same parameters object as these specifications.
            foreach (DistributionsScatterImagePlots3D thisItem in ItemCollection)
            {
                  //// update the parameter object
                thisItem.ParametersObject = ParametersObject;
            }
        }


        /// <summary>
        /// Command interface for the model
        /// </summary>
        private IScatterImagePlots3DModel CommandsInterface
        {
            get
            {
                if (ParametersObject != null && ParametersObject is GraphsViewModelMainBase)
                {
                    GraphsViewModelMainBase parameters = ParametersObject as GraphsViewModelMainBase;
                    if (parameters.ModelInterface != null)
                    {
                        return parameters.ModelInterface as IScatterImagePlots3DModel;
                    }
                }
                return null;
            }
        }


        //// Select the image for Markers, either as all or for the selected marker
        [System.Xml.Serialization.XmlIgnore]
        public RelayCommand AddChangeImageFileCommand { get; private set; }

        /// <summary>
        /// Function called by the AddChangeImageFileCommand.
        /// </summary>
        /// <param name="val">Command parameter</param>
        public void AddChangeImageFileSelection(object val)
        {
            if (CommandsInterface != null)
            {
                int iCount = ItemCollection.Count;
                // The model is handed the command parameter and this view model. If FilePath is
                // non-null afterwards, InitializeDisplay moves it into the selected entry.
                CommandsInterface._Parameters__AddChangeImageFile(val, new ViewModelEventArgs(ParametersObject));
                if (FilePath != null)
                {
                    InitializeDisplay();
                }
            }
        }

        [System.Xml.Serialization.XmlIgnore]
        public RelayCommand RemoveImageFileCommand { get; private set; }

        /// <summary>
        /// Function called by the RemoveImageFileCommand.
        /// </summary>
        /// <param name="val">Command parameter</param>
        public void RemoveImageFileSelection(object val)
        {
            if (CommandsInterface != null)
            {
                // Removal is left to the model; this method does not change ItemCollection itself.
                CommandsInterface._Parameters__RemoveImageFile(val, new ViewModelEventArgs(ParametersObject));
            }
        }


        [System.Xml.Serialization.XmlIgnore]
        public RelayCommand AddCasesCommand { get; private set; }

        /// <summary>
        /// Function called by the event handler when the observations list is updated
        /// </summary>
        /// <param name="thisList">List of cases for updating</param>
        public void AddCasesSelection(List<string> thisList)
        {

            // Makes the same model call that GetCaseNames uses, which adds case names to the given
            // list; nothing happens without a wired model.
            if (CommandsInterface != null)
            {
                (CommandsInterface)._Parameters__AddCases(thisList);
            }
        }



        /// <summary>
        /// Wire the commands created from the design or execution GUI via the PMML.
        /// </summary>
        /// <param name="pMainParametersObject">The Main Parameters view model for the design or execution GUI</param>
        public override void WireCommands(Object pMainParametersObject)
        {
            // The base override wires the case-label command and sets ParametersObject, so all
            // three commands exist after this call. ScatterImagePlots3D calls this method with
            // itself as the argument.
            base.WireCommands(pMainParametersObject);

            ParametersObject = pMainParametersObject;

            AddChangeImageFileCommand = new RelayCommand(AddChangeImageFileSelection);
            RemoveImageFileCommand = new RelayCommand(RemoveImageFileSelection);
        }

        public override bool Validate()
        {
            #region Validate main tab

            // A missing main variable makes the dialog call its variable-selection handler instead
            // of showing an error.
            if (FirstVariableString == null)
            {
                throw new ValidateOnOKException()
                {
                    Action = DialogAction.CallUIMethod,
                    UIEvent = new EventArgumentsForValidate() { MethodToCall = "event_SelectVariables" }
                };
            }

            #endregion
            #region Validate categorized tab

            // With no category variable list, the first check that applies throws. If subsets mode
            // is off, the variable-not-selected error is raised. If subsets mode is on, boundaries
            // mode or codes mode still raises its own error. When a list is present, codes mode
            // needs a code on the fifth variable.
            if (HistXCatOn)
            {
                if (XCategoryVariableList == null)
                {
                    if (!HistXCatSubsets)
                    {
                        throw new ValidateOnOKException(Support.Resource.ERROR_GRAPHICS_CATEGORYVARIABLENOTSELECTED)
                        {
                            Action = DialogAction.ShowDialogAgain
                        };
                    }
                    if (HistXCatBoundaries)
                    {
                        throw new ValidateOnOKException(Support.Resource.ERROR_GRAPHICS_CATEGORYBOUNDARIESNOTSELECTED)
                        {
                            Action = DialogAction.ShowDialogAgain
                        };
                    }
                    if (HistXCatCodes)
                    {
                        throw new ValidateOnOKException(Support.Resource.ERROR_GRAPHICS_CATEGORYCODENOTSELECTED)
                        {
                            Action = DialogAction.ShowDialogAgain
                        };
                    }
                }
                else
                {
                    if (HistXCatCodes && FifthVariableCode == null)
                    {
                        throw new ValidateOnOKException(Support.Resource.ERROR_GRAPHICS_CATEGORYCODENOTSELECTED)
                        {
                            Action = DialogAction.ShowDialogAgain
                        };
                    }
                }
            }
            // Mirrors the X-axis checks for the Y axis, using the sixth variable's code instead.
            if (HistYCatOn)
            {
                if (YCategoryVariableList == null)
                {
                    if (!HistYCatSubsets)
                    {
                        throw new ValidateOnOKException(Support.Resource.ERROR_GRAPHICS_CATEGORYVARIABLENOTSELECTED)
                        {
                            Action = DialogAction.ShowDialogAgain
                        };
                    }
                    if (HistYCatBoundaries)
                    {
                        throw new ValidateOnOKException(Support.Resource.ERROR_GRAPHICS_CATEGORYBOUNDARIESNOTSELECTED)
                        {
                            Action = DialogAction.ShowDialogAgain
                        };
                    }
                    if (HistYCatCodes)
                    {
                        throw new ValidateOnOKException(Support.Resource.ERROR_GRAPHICS_CATEGORYCODENOTSELECTED)
                        {
                            Action = DialogAction.ShowDialogAgain
                        };
                    }
                }
                else
                {
                    if (HistYCatCodes && SixthVariableCode == null)
                    {
                        throw new ValidateOnOKException(Support.Resource.ERROR_GRAPHICS_CATEGORYCODENOTSELECTED)
                        {
                            Action = DialogAction.ShowDialogAgain
                        };
                    }
                }
            }
            #endregion
            #region Validate labels tab
            // Label type index 1 requires a case label variable to be chosen.
            if (CaseLabelTypeIndex == 1 && CaseLabelVariableList == null)
            {
                throw new ValidateOnOKException(Support.Resource.ERROR_GRAPHICS_CASELABELVARIABLENOTSELECTED)
                {
                    Action = DialogAction.ShowDialogAgain
                };

            }
            #endregion
            // Reached only when no check threw, so this method never returns false.
            return true;
        }

	}
}
