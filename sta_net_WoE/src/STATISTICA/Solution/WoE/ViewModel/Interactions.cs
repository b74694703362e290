using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows;
using System.Collections.ObjectModel;
using STATISTICA;
using AlreRen.STATISTICA.Solution.WoE.ViewModel.Support;
using AlreRen.STATISTICA.Solution.WoE.ViewModel;
using AlreRen.STATISTICA.Solution.WoE.Model;
using AlreRen.STATISTICA.NET.Include.Command;
using AlreRen.STATISTICA.NET.Include.Command;
using System.Runtime.InteropServices;
using AlreRen.STATISTICA.NET.Include.Support;
using AlreRen.STATISTICA.Solution.Resources;
using System.Windows.Controls;
using System.Xml.Serialization;

namespace AlreRen.STATISTICA.Solution.WoE.ViewModel
{
    /// <summary>
    /// User Interactions information. The main class containing information on WoEInteractions. In MVVM this class is the ViewModel 
    /// It is also the data container that is serialized on saving the solution.
    /// </summary>
    public class Interactions : ViewModelBase
    {
        /// <summary>
        /// Function handler for external functions from the ViewModel.
        /// Function handlers are setup in WoEViewModel, where action is executed.
        /// All actions that cannot be resolved in the ViewModel are passed on up, hopefully to the WoEView.cs, which contains all the WOE handling code.
        /// ViewModel should be standalone and not require the View or WoE.cs for most functions.
        /// </summary>
        public event EventHandler HandleCommand;

        /// <summary>
        /// The six Show flags choose which columns the interaction table shows. Each setter re-runs
        /// UpdateOnLoad so that defined terms rebuild their cells with the new choice.
        /// </summary>
        private bool m_bShowGroupName = true;
        /// <summary>
        /// Show GroupName in the interaction processing table
        /// </summary>
        public bool ShowGroupName
        {
            get { return m_bShowGroupName; }
            set
            {
                m_bShowGroupName = value;
                OnPropertyChanged("ShowGroupName");
                UpdateOnLoad();
            }
        }
        private bool m_bShowWoE = true;
        /// <summary>
        /// Show WoE in the interaction processing table
        /// </summary>
        public bool ShowWoE
        {
            get { return m_bShowWoE; }
            set
            {
                m_bShowWoE = value;
                OnPropertyChanged("ShowWoE");
                UpdateOnLoad();
            }
        }
        private bool m_bShowN = true;
        /// <summary>
        /// Number of observations in Interaction
        /// </summary>
        public bool ShowN
        {
            get { return m_bShowN; }
            set
            {
                m_bShowN = value;
                OnPropertyChanged("ShowN");
                UpdateOnLoad();
            }
        }
        private bool m_bShowNBad = true;
        /// <summary>
        /// Number of Bads in Interaction
        /// </summary>
        public bool ShowNBad
        {
            get { return m_bShowNBad; }
            set
            {
                m_bShowNBad = value;
                OnPropertyChanged("ShowNBad");
                UpdateOnLoad();
            }
        }
        private bool m_bShowNGood = true;
        /// <summary>
        /// Number of Goods in Interaction
        /// </summary>
        public bool ShowNGood
        {
            get { return m_bShowNGood; }
            set
            {
                m_bShowNGood = value;
                OnPropertyChanged("ShowNGood");
                UpdateOnLoad();
            }
        }
        private bool m_bShowBadRate = true;
        /// <summary>
        /// Show Show Bad Rate in Interaction processing
        /// </summary>
        public bool ShowBadRate
        {
            get { return m_bShowBadRate; }
            set
            {
                m_bShowBadRate = value;
                OnPropertyChanged("ShowBadRate");
                UpdateOnLoad();
            }
        }

        /// <summary>
        /// Defaults to true, so optimal grouping of the interaction variables stays on until the
        /// user clears it.
        /// </summary>
        private bool m_OptimalInteractionFlag = true;
        private RandomColors m_Randomcolors = new RandomColors();

        /// <summary>
        /// Save User selection concerning interactions
        /// </summary>
        List<InteractionTerm> m_InteractionItemCollections = new List<InteractionTerm>();

        /// <summary>
        /// Default Constructor
        /// </summary>
        public Interactions()
        {
        }

        /// <summary>
        /// create Interactions with empty collection initializer
        /// </summary>
        /// <param name="bInitCollection"></param>
        public Interactions(bool bInitCollection)
            : this()
        {
            // The parameterless constructor leaves the list empty, as XmlSerializer requires.
            // Passing true seeds the list with the single AddRow placeholder.
            if (bInitCollection)
            {
                InitializeItemCollection();
            }
        }

        /// <summary>
        /// Visibility of the delete option (always collapsed)
        /// </summary>
        [XmlIgnoreAttribute]
        public Visibility DeleteVisibility { get { return Visibility.Collapsed; } }


        [XmlIgnoreAttribute]
        public WoEViewModel WoEViewModel
        {
            get
            {
                // Typed view of ParametersObject, which SetViewModel and WireCommands assign. It
                // is not saved to XML.
                return (ParametersObject);
            }
        }
        [XmlIgnoreAttribute]
        public RelayCommand OnOKCommand
        {
            get;
            private set;
        }

        [XmlIgnoreAttribute]
        public RelayCommand OnCancelCommand
        {
            get;
            private set;
        }
        /// <summary>
        /// Store flag whether to do optimal grouping for the variables part of the interaction
        /// </summary>
        public bool IsOptimalInteractionFlagSet
        {
            get { return m_OptimalInteractionFlag; }
            set
            {
                m_OptimalInteractionFlag = value;
                OnPropertyChanged("IsOptimalInteractionFlagSet");
            }
        }

        /// <summary>
        /// return the message that is the prefix for all topology messages
        /// </summary>
        [XmlIgnoreAttribute]
        public string PrefixForInteractionVariable
        {
            get
            {
                return Resources.WoE.Messages.ID_WoE_Interaction_VariablePrefix;
            }
        }

        internal RandomColors RandomColors
        {
            get
            {
                return (m_Randomcolors);
            }
        }
        /// <summary>
        /// Main list of Interactions
        /// </summary>
        public List<InteractionTerm> ItemCollection
        {
            get
            {
                return m_InteractionItemCollections;
            }
            set
            {
                // Assigning raises the change even when the same list is passed again. Callers
                // build a new list instead of editing this one, so that bound views rebuild.
                m_InteractionItemCollections = value;
                OnPropertyChanged("ItemCollection");
            }
        }

        /// <summary>
        /// Get/Set the list of terms defined in this instance.
        /// </summary>
        [XmlIgnoreAttribute]
        public List<PredictorVarInfo> DefinedTerms
        {
            get
            {
                // Returns null, not an empty list, when no term is defined. The AddRow placeholder
                // is never included.
                if (IsInteractionsDefined == false)
                    return null;
                List<PredictorVarInfo> varlist = new List<PredictorVarInfo>();
                foreach (InteractionTerm it in ItemCollection)
                {
                    if (it.IsAddRow == false)
                        varlist.Add(it.InteractionInfo);
                }
                return varlist;
            }
            set
            {
                OnPropertyChanged("DefinedTerms");
            }
        }

        /// <summary>
        /// Defines whether any interactions has been specified.
        /// </summary>
        [XmlIgnoreAttribute]
        public bool IsInteractionsDefined
        {
            get
            {
                // A null or empty list counts as nothing defined. Otherwise a single defined term
                // is enough.
                if (ItemCollection == null || ItemCollection.Count <= 0)
                    return false;
                foreach (InteractionTerm it in ItemCollection)
                    if (it.IsInteractionDefined)
                        return true;
                return false;
            }
        }

        //Shallow copy
        private void ShallowCopy(Interactions obj)
        {
            this.ItemCollection = obj.ItemCollection;
        }

        /// <summary>
        /// Clears the comments of the terms that form the interaction
        /// </summary>
        public void RemoveInteractionTermsComments()
        {
            foreach (InteractionTerm it in m_InteractionItemCollections)
            {
                it.InteractionInformation.Comments = null;
            }
        }
        /// <summary>
        /// Deletes the Interaction Spreadsheet associated with the terms that form the interaction
        /// </summary>
        public void DeleteInteractionSpreadsheet()
        {
            foreach (InteractionTerm it in m_InteractionItemCollections)
            {
                // A term is released only if it has both a saved spreadsheet string and a live COM
                // object. Nulling the field keeps the released wrapper from being used again. The
                // string is kept.
                if (string.IsNullOrEmpty(it.InteractionSpreadsheetString) == false &&
                    it.InteractionSpreadsheet != null)
                {
                    Marshal.ReleaseComObject(it.InteractionSpreadsheet);
                    it.InteractionSpreadsheet = null;
                }
            }
        }

        /// <summary>
        /// Delete Interaction row
        /// </summary>
        /// <param name="item"></param>
        public void DeleteInteractionRow(InteractionTerm item)
        {
            // Only a Yes answer deletes. No leaves the list untouched.
            if (MessageBox.Show(Resources.WoE.Messages.ID_WOE_DELETECONFRIMATION, Resources.WoE.Messages.ID_WOE_DELETECONFRIMATION_TITLE, MessageBoxButton.YesNo) == MessageBoxResult.Yes)
            {
                this.m_InteractionItemCollections.Remove(item);
                // List<T> raises no change notifications, so a fresh list is assigned to make
                // bound item controls pick up the change.
                List<InteractionTerm> temp = new List<InteractionTerm>();
                foreach (InteractionTerm i_t in this.m_InteractionItemCollections)
                {
                    temp.Add(i_t); // Updating (create another object and assign)
                }
                this.ItemCollection = temp;
            }
        }

        /// <summary>
        /// Delete Interaction row
        /// </summary>
        /// <param name="item"></param>
        public void DeleteInteractionRowNoWarning(InteractionTerm item)
        {
            // Same as DeleteInteractionRow, but with no confirmation. Removing an item that is not
            // in the list changes nothing, yet the list is still replaced.
            this.m_InteractionItemCollections.Remove(item);
            List<InteractionTerm> temp = new List<InteractionTerm>();
            foreach (InteractionTerm i_t in this.m_InteractionItemCollections)
            {
                temp.Add(i_t); // Updating (create another object and assign)
            }
            this.ItemCollection = temp;
        }

        /// <summary>
        /// Add Interaction row
        /// </summary>
        public void AddInteractionRow(InteractionTerm it)
        {
            // Inserting before the last element keeps the AddRow placeholder at the end. The list
            // must hold at least that placeholder, because an empty list makes the index -1 and
            // Insert throws.
            this.m_InteractionItemCollections.Insert(this.m_InteractionItemCollections.Count - 1, it);
            List<InteractionTerm> temp = new List<InteractionTerm>();
            foreach (InteractionTerm i_t in this.m_InteractionItemCollections)
            {
                temp.Add(i_t); // Updating (create another object and assign)
            }
            this.ItemCollection = temp;
        }

        /// <summary>
        /// In an interaction definition a range may need to be specified for continuous predictors .This method determines whether that specification has been completed.
        /// </summary>
        /// <returns></returns>
        public bool IsRecodeDefinitionComplete(out string errormessage)
        {
            errormessage = null;
            // An empty list reports incomplete with a null message. Otherwise the first failing
            // term decides, and its message is returned.
            if (ItemCollection == null || ItemCollection.Count <= 0)
                return false;
            foreach (InteractionTerm it in ItemCollection)
            {
                if (it.IsRecodeDefinitionComplete(out errormessage) == false)
                    return false;
            }

            return true;
        }
        /// <summary>
        /// Create a InteractionTerm that represents the Add Row.
        /// </summary>
        InteractionTerm AddRow
        {
            get
            {
                // Each read builds a new placeholder, so two reads never give the same instance
                // and the placeholder can't be found by reference.
                return new InteractionTerm(this)
                {
                    VisibilityDetails = Visibility.Collapsed,
                    TextOnButton = Resources.WoE.Messages.ID_ITERACTIONS_CONTOL_ADDROWBUTTONTEXT
                };
            }
        }

        /// <summary>
        /// Initialize the Main List of Interactions if there is none.
        /// </summary>
        void InitializeItemCollection()
        {
            // Only an empty list is seeded. A list with terms but no placeholder is left for
            // WireCommands to fix.
            if (ItemCollection.Count == 0)
                ItemCollection = new List<InteractionTerm>
                {
                    AddRow
                };
        }

        /// <summary>
        /// Help Id for this class used in Context sensitive help.
        /// </summary>
        public int HelpId
        {
            set { }
            get { return 1; }
        }


        /// <summary>
        /// Initialization routine that wires various sub-objects with sub-controls.
        /// </summary>
        /// <param name="parametermain"></param>
        internal void SetViewModel(WoEViewModel parametermain)
        {
            // Also points every term back at this instance.
            ParametersObject = parametermain;
            ModelInterface = ParametersObject.ModelInterface;
            foreach (InteractionTerm it in this.ItemCollection)
            {
                it.SetViewModel(this);
            }

        }

        /// <summary>
        /// Commands 
        /// </summary>
        /// <param name="parametermain"></param>
        public void WireCommands(WoEViewModel parametermain)
        {
            ParametersObject = parametermain;
            ModelInterface = ParametersObject.ModelInterface;
            OnOKCommand = new RelayCommand(new Action<object>(OnOK));
            OnCancelCommand = new RelayCommand(new Action<object>(OnCancel));
            int totaladdrows = 0;

            // Terms are wired twice: once as loaded, and again in the pass below that counts
            // placeholders.
            foreach (InteractionTerm i_t in ItemCollection)
            {
                i_t.WireCommands(this);
            }

            // Make sure that the last row is the AddRow.
            totaladdrows = 0;
            InitializeItemCollection();

            // in case there is more than 1 AddRow, remove that
            foreach (InteractionTerm i_t in ItemCollection)
            {
                if (i_t.IsAddRow)
                    totaladdrows++;
                i_t.WireCommands(this);
            }
            // With more than one placeholder, all of them are removed and one fresh one is
            // appended, e.g. [A, Add, B, Add] becomes [A, B, Add]. They are collected first
            // because a list can't be changed while it is enumerated.
            if (totaladdrows > 1)
            {
                // Remove any addrows.
                List<InteractionTerm> itlist = new List<InteractionTerm>();
                foreach (InteractionTerm i_t in ItemCollection)
                {
                    if (i_t.IsAddRow)
                    {
                        itlist.Add(i_t);
                    }
                }
                // Remove any addrows.
                foreach (InteractionTerm it in itlist)
                {
                    ItemCollection.Remove(it);
                }
                totaladdrows = 0;
            }

            // This also covers a loaded list that has terms but no placeholder.
            if (totaladdrows <= 0)
                this.m_InteractionItemCollections.Add(AddRow);

        }


        /// <summary>
        /// Update the ViewModel on load.
        /// </summary>
        internal void UpdateOnLoad()
        {
            // Only defined terms are refreshed; the AddRow placeholder and incomplete rows are
            // skipped.
            foreach (InteractionTerm it in this.ItemCollection)
            {
                if (it.IsInteractionDefined == true)
                    it.UpdateOnLoad();
            }
        }
        /// <summary>
        /// Function handler for external commands from the ViewModel.
        /// Function handlers are setup in WoEViewModel, where action is executed.
        /// All actions that cannot be resolved in the ViewModel are passed on up, hopefully to the WoEView.cs, 
        /// which contains all the WOE handling code.
        /// ViewModel should be standalone and not require the View or WoE.cs.
        /// </summary>
        /// <param name="action">What should be done</param>
        /// <param name="sender">Who is doing it</param>
        public object Action(InteractionActions action, InteractionTerm row, object sender)
        {
            // Returns null on success or when nothing handles the action. A non-null value is the
            // status set by the handler, which AddRow takes as a reason not to add.
            switch (action)
            {
                case InteractionActions.DeleteRow:
                    DeleteInteractionRow(row);
                    break;
                case InteractionActions.AddRow:
                    // The row is added only if selecting its variables returns no status. With no
                    // HandleCommand subscriber that always holds, so the row is added without any
                    // selection.
                    if (Action(InteractionActions.SelectVariableTerms, row, sender) == null)
                        AddInteractionRow(row);
                    break;
                case InteractionActions.SelectVariableTerms:
                case InteractionActions.RecomputeWoE:
                    if (HandleCommand != null)
                    {
                        InteractionEventArgs e = new InteractionEventArgs
                        {
                            m_Action = action,
                            m_InteractionTerm = row,
                        };
                        HandleCommand(sender, e);
                        if (action == InteractionActions.SelectVariableTerms)
                        {
                            // A null status means the variables were chosen, so the details open.
                            // Otherwise the row stays collapsed and the status goes back to the
                            // caller.
                            if (e.m_ReturnStatus == null)
                            {
                                row.IsDetailsVisible = true;
                            }
                            else
                            {
                                return (e.m_ReturnStatus);
                            }
                        }
                        else if (action == InteractionActions.RecomputeWoE)
                        {
                            if (e.m_ReturnStatus != null)
                            {
                                return (e.m_ReturnStatus);
                            }
                        }
                    }
                    break;
                case InteractionActions.OnOK:
                case InteractionActions.OnCancel:
                    if (HandleCommand != null)
                    {
                        HandleCommand(sender, new InteractionEventArgs { m_Action = action });
                    }
                    break;
                case InteractionActions.CreateInteractionSpreadsheet:
                    {
                        if (HandleCommand != null)
                        {
                            InteractionEventArgs ieargs = new InteractionEventArgs
                            {
                                m_Action = action,
                                m_InteractionTerm = row,
                            };
                            HandleCommand(sender, ieargs);
                            // The spreadsheet is taken from m_Object only when no status came
                            // back. On failure the row keeps its current spreadsheet.
                            if (ieargs.m_ReturnStatus != null)
                            {
                                return (ieargs.m_ReturnStatus);
                            }
                            row.InteractionSpreadsheet = ieargs.m_Object;
                        }
                    }
                    break;
                case InteractionActions.CreateInteractionTermCrossTabList:
                    {
                        if (HandleCommand != null)
                        {
                            InteractionEventArgs ieargs = new InteractionEventArgs
                            {
                                m_Action = InteractionActions.CreateInteractionTermCrossTabList,
                                m_InteractionTerm = row,
                            };
                            HandleCommand(sender, ieargs);
                            // The handler's status is passed through as it is, null included.
                            return (ieargs.m_ReturnStatus);
                        }
                    }
                    break;
                case InteractionActions.OptimalGrouping:
                case InteractionActions.ClearGrouping:
                    {
                        if (HandleCommand != null)
                        {
                            InteractionEventArgs ieargs = new InteractionEventArgs
                            {
                                m_Action = action,
                                m_InteractionTerm = row,
                            };
                            HandleCommand(sender, ieargs);
                            return (ieargs.m_ReturnStatus);
                        }
                    }
                    break;
            }
            return null;
        }

        /// <summary>
        /// Ensure the associated user interaction is deleted for the variables being deleted
        /// </summary>
        /// <param name="variablename"></param>
        internal void ClearInteractionTermForVariable(string variablename)
        {
            throw new Exception();
        }

        /// <summary>
        /// Copy this object
        /// </summary>
        /// <returns></returns>
        public Interactions Copy(WoEViewModel woeviewmodel)
        {
            // Deep copy by XML round trip. Members marked XmlIgnore, such as the commands and the
            // WoEViewModel link, are not copied and must be rewired on the copy.
            string xmlstring = SaveXML(woeviewmodel);
            Interactions copy_obj = Serialization.DeserializeObject<Interactions>(xmlstring);

            // Each deserialized term is pointed at the copy, not at the source.
            if (copy_obj != null && copy_obj.ItemCollection != null)
            {
                foreach (InteractionTerm interterm in copy_obj.ItemCollection)
                {
                    if (interterm != null)
                    {
                        interterm.InteractionViewModel = copy_obj;
                    }
                }
            }
            return copy_obj;
        }
        /// <summary>
        /// Get an xml string representing the current viewmodel.
        /// </summary>
        /// <returns></returns>
        public string SaveXML(WoEViewModel woeviewmodel)
        {
            // Side effect: this instance and all its terms are attached to woeviewmodel before the
            // XML is written.
            this.SetViewModel(woeviewmodel);
            string xml_string = Serialization.SerializeObject<Interactions>(this);
            return (xml_string);
        }

        /// <summary>
        /// Used to check NaN values at the time of OK-ing dialog
        /// </summary>
        /// <param name="sender"></param>
        public void OnOK(object sender)
        {
            if (ItemCollection != null)
            {
                // number of cells in displayed. If the cell values are null it is not involved in WOE calculation and is ignored
                foreach (InteractionTerm displayitem in this.ItemCollection)
                {
                    if (displayitem.ItemCollection != null)
                    {
                        // Every cell must be an InteractionGridCell, because the foreach casts
                        // each GridCell and throws otherwise.
                        foreach (ObservableCollection<GridCell> gridline in displayitem.ItemCollection)
                        {
                            if (gridline != null)
                            {
                                foreach (InteractionGridCell gridcell in gridline)
                                {
                                    // The first NaN WoE shows a message and returns, so OK is not
                                    // passed on and the dialog stays open.
                                    if (double.IsNaN(gridcell.WoE))
                                    {
                                        System.Windows.MessageBox.Show(string.Format(Resources.WoE.Messages.ID_NAN_WOEVALUE, displayitem.RowVariable, displayitem.ColumnVariable, gridcell.GroupName));
                                        return;
                                    }
                                }
                            }
                        }
                    }
                }
            }
            Action(InteractionActions.OnOK, null, sender);
        }
        /// <summary>
        /// OnCancel clicked (for WOE Interactions dlg).
        /// </summary>
        /// <param name="sender"></param>
        public void OnCancel(object sender)
        {
            Action(InteractionActions.OnCancel, null, sender);
        }
        /// <summary>
        /// Dispose all STATISTICA COM objects like interaction Terms crosstab list, interaction spreadsheets
        /// </summary>
        public void DisposeSTATISTICAObjects()
        {
            // A null or empty list does nothing.
            if (ItemCollection != null && ItemCollection.Count > 0)
            {
                // dispose each interaction term
                foreach (InteractionTerm interterm in this.ItemCollection)
                {
                    interterm.DisposeSTATISTICAObjects();
                }
            }
        }
        /// <summary>
        /// Find Interactionterm that contains the predictor
        /// </summary>
        /// <param name="pvi"></param>
        /// <returns></returns>
        internal InteractionTerm FindInteractionterm(PredictorVarInfo pvi)
        {
            // The first term that contains the predictor wins. A missing back-reference is filled
            // in before the term is returned.
            if (pvi == null)
                return null;
            if (ItemCollection != null)
            {
                foreach (InteractionTerm interterm in this.ItemCollection)
                {
                    if (interterm.IsSelected(pvi))
                    {
                        if (interterm.InteractionViewModel == null)
                            interterm.InteractionViewModel = this;
                        return interterm;
                    }
                }
            }
            return null;
        }
        /// <summary>
        /// Find Interactionterm that contains the predictor
        /// </summary>
        /// <param name="PredName"></param>
        /// <returns></returns>
        internal InteractionTerm FindInteractionterm(string PredName)
        {
            // A null name finds nothing. Otherwise this behaves like the overload above.
            if (PredName == null)
                return null;
            if (ItemCollection != null)
            {
                foreach (InteractionTerm interterm in this.ItemCollection)
                {
                    if (interterm.IsSelected(PredName))
                    {
                        if (interterm.InteractionViewModel == null)
                            interterm.InteractionViewModel = this;
                        return interterm;
                    }
                }
            }
            return null;
        }
        /// <summary>
        /// Find the Interactionterm display in WoE Predictor Info Viewmodel.
        /// </summary>
        /// <param name="pvi"></param>
        /// <returns></returns>
        internal InteractiontermDisplay FindInteractiontermDisplay(PredictorVarInfo pvi)
        {
            InteractionTerm interterm = FindInteractionterm(pvi);
            if (interterm != null)
            {
                // The display is re-pointed at its term on every lookup.
                InteractiontermDisplay itdisplay = interterm.PanelDisplay;
                itdisplay.SetViewModel(interterm);
                return itdisplay;
            }
            return null;
        }
        /// <summary>
        /// Determine if the columnvar/rowvar have been selected as an interaction definition.
        /// </summary>
        /// <param name="rowvariable"></param>
        /// <param name="columnvariable"></param>
        /// <returns></returns>
        public bool IsInteractionDefined(string rowvariable, string columnvariable)
        {
            if (ItemCollection != null)
            {
                foreach (InteractionTerm interterm in this.ItemCollection)
                {
                    // True if any term matches. How the two names are compared is left to
                    // IsTermDefined.
                    if (interterm.IsTermDefined(rowvariable, columnvariable))
                    {
                        return true;
                    }
                }
            }
            return false;
        }
    }// Interactions
}
