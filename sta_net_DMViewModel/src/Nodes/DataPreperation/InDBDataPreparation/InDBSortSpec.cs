/*
 * Backs a dialog for choosing in-database sort keys. InDBSortSpec keeps an available list and a
 * sorted list of InDBSortVariableListObject items, and its RelayCommands move selected items
 * between the lists, reorder them and flip their direction. WireCommands must run first: it stores
 * the parent object, creates the commands and asks the sort model to fill the lists. The sorted
 * list is also kept as text such as 3-Asc 7-Desc, and XML serialization stores that text because
 * the collections are marked XmlIgnore. InDBSort is the COM-visible node view model that owns an
 * InDBSortSpecifications, wires it to itself, and copies or saves itself by an XML round trip.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Controls;
using System.Linq;
using System.Text;
using System.Xml.Serialization;
using AlreRen.DataMinerNodes.ViewModel.Nodes.DataPreperation.InDBDataPreparation;
using AlreRen.STATISTICA.NET.Include.Command;

namespace AlreRen.DataMinerNodes.ViewModel.Nodes.DataPreperation.InDBDataPreparation
{
    /// <summary>
    /// Represents one variable row in either list. Its properties raise no change notifications, so
    /// the code below removes an item and reinserts it at the same index to make the
    /// ObservableCollection tell bound views that the row changed.
    /// </summary>
    [ComVisible(false)]
    public class InDBSortVariableListObject
    {
        public bool IsSelected { get; set; }

        /// <summary>
        /// VarNumber links a sorted entry back to its available entry, and it is the value written
        /// into the sort text.
        /// </summary>
        public int VarNumber { get; set; }
        public string VariableName { get; set; }
        public string DisplayName { get; set; }
        public bool SortAscending { get; set; }
        /// <summary>
        /// In the available list, IsEnabled false marks a variable that is already in the sorted
        /// list. AddVars clears the flag and RemoveVars sets it back.
        /// </summary>
        public bool IsEnabled { get; set; }
    }

    public class InDBSortSpec : ViewModelBase
    {
        /// <summary>
        /// Holds the sort text for when SortedVarList is null, for example after XML
        /// deserialization has set SortedVariableList.
        /// </summary>
        string m_strSortedVars = "";

        private TextDisplay m_VariableDisplay;
        /// <summary>
        /// New sorted entries default to ascending, and ShowAvailableSort starts true.
        /// </summary>
        public InDBSortSpec()
            : base()
        {
            this.CreateSpreadsheet = false;
            this.MaxRows = 100;
            AddAscending = true;
            ShowAvailableSort = true;

        }
        /// <summary>
        /// Must run before any command is used, because the commands are null until this point. The
        /// parent object is stored first because LoadVariableLists reaches the model through it.
        /// </summary>
        public void WireCommands(object pMainParametersObject)
        {
            this.ParametersObject = pMainParametersObject;
            this.AddVarsCommand = new RelayCommand(AddVars);
            this.RemoveVarsCommand = new RelayCommand(RemoveVars);
            this.RemoveAllVarsCommand = new RelayCommand(RemoveAllVars);
            this.MoveVarDownCommand = new RelayCommand(MoveVarDown);
            this.MoveVarUpCommand = new RelayCommand(MoveVarUp);
            this.SetAvailableFocusCommand = new RelayCommand(SetAvailableFocus);
            this.SetSortedFocusCommand = new RelayCommand(SetSortedFocus);
            this.SortedSelectionChangedCommand = new RelayCommand(SortedSelectionChanged);
            this.AvailableSelectionChangedCommand = new RelayCommand(AvailableSelectionChanged);
            this.SortAscendingClickCommand = new RelayCommand(SortAscendingClick);
            this.SortDescendingClickCommand = new RelayCommand(SortDescendingClick);
            this.SortedDoubleClickCommand = new RelayCommand(SortedDoubleClick);
            this.AvailableDoubleClickCommand = new RelayCommand(AvailableDoubleClick);
            LoadVariableLists();
        }
        /// <summary>
        /// Resolves the sort model through the parent object. It is null unless ParametersObject is
        /// a ViewModelMainBase whose ModelInterface is set and implements IInDBSortModel.
        /// </summary>
        protected IInDBSortModel Model
        {
            get
            {
                if (ParametersObject != null && ParametersObject is ViewModelMainBase)
                {
                    if ((ParametersObject as ViewModelMainBase).ModelInterface != null)
                    {
                        return (ParametersObject as ViewModelMainBase).ModelInterface as IInDBSortModel;
                    }
                }
                return null;
            }
        }
        //Handlers
        public void LoadVariableLists()
        {
            // With no model nothing is loaded and both lists keep their current values, possibly
            // null, which is why the handlers below check for null.
            if (Model != null)
                Model.Parameters_event_LoadVariableLists(this);
        }
        /// <summary>
        /// Moves the selected items of the sorted list to position iLocation. Nothing moves when
        /// iLocation is out of range, points at a selected item, or lies strictly inside the
        /// selected span. Any exception is swallowed.
        /// </summary>
        public void MoveSortedVars(int iLocation)
        {
            try
            {
                // Invalid location.
                if (iLocation < 0 || iLocation > SortedVarList.Count - 1) return;

                // If the item to the right of the insert location is already selected, we can't move any of the selected items.
                if (SortedVarList[iLocation].IsSelected) return;

                // Find the first selected item.
                int iFirstSelectedItem = SortedVarList.Count;
                {
                    for (int i = 0; i < SortedVarList.Count; i++)
                    {
                        if (SortedVarList[i].IsSelected)
                        {
                            iFirstSelectedItem = i;
                            break;
                        }
                    }
                }
                // Find the last selected item.
                int iLastSelectedItem = 0;
                {
                    // Scans down to index 1 only. If index 0 is the only selected item, the
                    // default of 0 gives the same result.
                    for (int i = SortedVarList.Count - 1; i > 0; i--)
                    {
                        if (SortedVarList[i].IsSelected)
                        {
                            iLastSelectedItem = i;
                            break;
                        }
                    }

                }
                // A target strictly between the first and the last selected item is ignored.
                if (iLocation > iFirstSelectedItem && iLocation < iLastSelectedItem) return;

                if (iLocation < SortedVarList.Count)
                {
                    // Moving down: selected items are taken from the end, and each is inserted at
                    // iLocation, which then decreases. Example: with [A,B,C,D], B selected and
                    // iLocation 3, removing B gives [A,C,D] and inserting at 3 gives [A,C,D,B].
                    if (iFirstSelectedItem < iLocation)
                    {
                        for (int i = SortedVarList.Count - 1; i >= 0; i--)
                        {
                            InDBSortVariableListObject Var = SortedVarList[i];
                            if (Var.IsSelected)
                            {
                                SortedVarList.Remove(Var);

                                SortedVarList.Insert(iLocation--, Var);
                            }
                        }
                    }
                    else
                    {
                        // Moving up: selected items are taken from the front and inserted at
                        // iLocation, which then increases, so their relative order holds. Example:
                        // [A,B,C,D] with C selected and iLocation 0 gives [C,A,B,D]. The moved
                        // item now sits before i and is not visited again.
                        for (int i = 0; i < SortedVarList.Count; i++)
                        {
                            InDBSortVariableListObject Var = SortedVarList[i];
                            if (Var.IsSelected)
                            {
                                SortedVarList.Remove(Var);

                                SortedVarList.Insert(iLocation++, Var);
                            }
                        }
                    }
                }
            }
            catch (Exception)
            {
                // There was some problem moving the Vars... 
                // We could log this...
                // but we don't in this version.
            }
        }
        // Available Selection changed
        [XmlIgnore]
        public RelayCommand AvailableSelectionChangedCommand { get; private set; }
        public void AvailableSelectionChanged(Object val)
        {
        }
        // Sorted Selection chanegd
        //
        [XmlIgnore]
        public RelayCommand SortedSelectionChangedCommand { get; private set; }
        /// <summary>
        /// Raises a change for both status properties so the ascending and descending buttons
        /// reflect the new selection.
        /// </summary>
        public void SortedSelectionChanged(Object val)
        {
            OnPropertyChanged("SortAscendingStatus");
            OnPropertyChanged("SortDescendingStatus");
        }

        [XmlIgnore]
        public RelayCommand SortAscendingClickCommand { get; private set; }
        /// <summary>
        /// Sets every selected sorted item to ascending. Removing and reinserting the item at the
        /// same index makes the list redraw the row. SortedVariableList picks up the change because
        /// its getter rebuilds the text from the list.
        /// </summary>
        public void SortAscendingClick(Object val)
        {
            if (SortedVarList != null)
            {
                for (int i = 0; i < SortedVarList.Count; i++)
                {
                    InDBSortVariableListObject SortedVar = SortedVarList[i];
                    if (SortedVar.IsSelected)
                    {
                        SortedVarList.Remove(SortedVar);
                        SortedVar.SortAscending = true;
                        SortedVarList.Insert(i, SortedVar);
                    }
                }
            }
        }
        [XmlIgnore]
        public RelayCommand SortDescendingClickCommand { get; private set; }
        public void SortDescendingClick(Object val)
        {
            if (SortedVarList != null)
            {
                for (int i = 0; i < SortedVarList.Count; i++)
                {
                    InDBSortVariableListObject SortedVar = SortedVarList[i];
                    if (SortedVar.IsSelected)
                    {
                        SortedVarList.Remove(SortedVar);
                        SortedVar.SortAscending = false;
                        SortedVarList.Insert(i, SortedVar);
                    }
                }
            }
        }
        [XmlIgnore]
        public RelayCommand SortedDoubleClickCommand { get; private set; }
        /// <summary>
        /// A double click on the sorted list removes the selected items, the same as the remove
        /// button.
        /// </summary>
        public void SortedDoubleClick(Object val)
        {
            RemoveVars(null);
        }
        [XmlIgnore]
        public RelayCommand AvailableDoubleClickCommand { get; private set; }
        /// <summary>
        /// Passes -1 so that AddVars appends the selected available items to the end of the sorted
        /// list.
        /// </summary>
        public void AvailableDoubleClick(Object val)
        {
            AddVars(-1);
        }


        /// <summary>
        /// Flips the direction of each selected sorted item on its own, so a mixed selection stays
        /// mixed with each item swapped. This method raises no change for the status properties.
        /// </summary>
        public void ChangeDirection()
        {
            if (SortedVarList != null)
            {
                for (int i = 0; i < SortedVarList.Count; i++)
                {
                    InDBSortVariableListObject SortedVar = SortedVarList[i];
                    if (SortedVar.IsSelected)
                    {
                        SortedVarList.Remove(SortedVar);
                        SortedVar.SortAscending = !SortedVar.SortAscending;
                        SortedVarList.Insert(i, SortedVar);
                    }
                }
            }

        }


        // SetAvailableFocusCommand
        //
        [XmlIgnore]
        public RelayCommand SetAvailableFocusCommand { get; private set; }
        /// <summary>
        /// Marks the available list as the active side and notifies the view.
        /// </summary>
        public void SetAvailableFocus(Object val)
        {
            ShowAvailableSort = true;

            OnPropertyChanged("ShowAvailableSort");
        }

        // SetSortedFocusCommand
        //
        [XmlIgnore]
        public RelayCommand SetSortedFocusCommand { get; private set; }
        /// <summary>
        /// Marks the sorted list as the active side and notifies the view.
        /// </summary>
        public void SetSortedFocus(Object val)
        {
            ShowAvailableSort = false;

            OnPropertyChanged("ShowAvailableSort");
        }

        // AddVarsCommand
        //
        [XmlIgnore]
        public RelayCommand AddVarsCommand { get; private set; }
        /// <summary>
        /// Copies the selected, enabled available variables into the sorted list. val must not be
        /// null and its text must parse as an integer, or else Int32.Parse throws. A value of -1
        /// appends; any other value is the insert index, which increases after each insert so the
        /// added items keep their available-list order.
        /// </summary>
        public void AddVars(Object val)
        {
            if (AvailableVarList != null && SortedVarList != null)
            {

                int iLocation = Int32.Parse(val.ToString());

                // The current sorted selection is cleared first so that only the newly added items
                // end up selected.
                for (int i = 0; i < SortedVarList.Count; i++)
                {
                    InDBSortVariableListObject SortedVar = SortedVarList[i];
                    if (SortedVar.IsSelected)
                    {
                        //Remove and add the time variabele to deselect it
                        SortedVarList.Remove(SortedVar);
                        SortedVar.IsSelected = false;
                        SortedVarList.Insert(i, SortedVar);
                    }
                }

                for (int i = 0; i < AvailableVarList.Count; i++)
                {
                    InDBSortVariableListObject AvailableVar = AvailableVarList[i];
                    if (AvailableVar.IsSelected)
                    {
                        // A selected but disabled variable is already in the sorted list, so it is
                        // only deselected below and not added a second time.
                        if (AvailableVar.IsEnabled)
                        {
                            // The sorted entry is a new object, so changing its direction or
                            // selection never touches the available row.
                            InDBSortVariableListObject NewVar = new InDBSortVariableListObject
                            {
                                VarNumber = AvailableVar.VarNumber,
                                VariableName = AvailableVar.VariableName,
                                DisplayName = AvailableVar.DisplayName,
                                SortAscending = AddAscending,
                                IsSelected = true
                            };

                            if (iLocation == -1)
                                SortedVarList.Add(NewVar);
                            else
                                SortedVarList.Insert(iLocation++, NewVar);
                        }

                        //Remove and add the time variabele to deselect it
                        AvailableVarList.Remove(AvailableVar);
                        AvailableVar.IsSelected = false;
                        // Disabling the available row prevents adding the same variable again
                        // until RemoveVars or RemoveAllVars enables it.
                        AvailableVar.IsEnabled = false;
                        AvailableVarList.Insert(i, AvailableVar);
                    }
                }
                // After adding, ShowAvailableSort switches to the sorted side and the view is
                // notified.
                ShowAvailableSort = false;
                OnPropertyChanged("ShowAvailableSort");
            }
        }
        [XmlIgnore]
        public RelayCommand RemoveVarsCommand { get; private set; }
        /// <summary>
        /// Returns each selected sorted item by enabling the available row with the same VarNumber
        /// and then removing the sorted entry. i is decreased after each removal because the next
        /// item shifts into index i. A selected sorted item with no matching available row stays
        /// where it is.
        /// </summary>
        public void RemoveVars(Object val)
        {
            if (AvailableVarList != null && SortedVarList != null)
            {
                for (int i = 0; i < SortedVarList.Count; i++)
                {
                    InDBSortVariableListObject SortedVar = SortedVarList[i];
                    if (SortedVar.IsSelected)
                    {
                        //Find the correct available Variable and then remove
                        for (int k = 0; k < AvailableVarList.Count; k++)
                        {
                            InDBSortVariableListObject AvailableVar = AvailableVarList[k];
                            if (AvailableVar.VarNumber == SortedVar.VarNumber)
                            {
                                //Remove and add the time variabele to deselect it
                                AvailableVarList.Remove(AvailableVar);
                                AvailableVar.IsSelected = false;
                                AvailableVar.IsEnabled = true;
                                AvailableVarList.Insert(k, AvailableVar);

                                SortedVarList.Remove(SortedVar);
                                i--;
                                break;
                            }
                        }

                    }
                }
            }
        }
        //RemoveAllVarsCommand
        //
        [XmlIgnore]
        public RelayCommand RemoveAllVarsCommand { get; private set; }
        public void RemoveAllVars(Object val)
        {
            if (AvailableVarList != null && SortedVarList != null)
            {
                // Removes at index 0 until the list is empty; the i-- cancels out the loop's i++.
                for (int i = 0; i < SortedVarList.Count; i++)
                {
                    InDBSortVariableListObject SortedVar = SortedVarList[i];
                    SortedVarList.Remove(SortedVar);
                    i--;
                }
                // Every available row is then deselected and enabled, whether or not it had been
                // added.
                for (int i = 0; i < AvailableVarList.Count; i++)
                {
                    InDBSortVariableListObject AvailableVar = AvailableVarList[i];
                    AvailableVarList.Remove(AvailableVar);
                    AvailableVar.IsSelected = false;
                    AvailableVar.IsEnabled = true;

                    AvailableVarList.Insert(i, AvailableVar);
                }
            }
        }

        // MoveVardownCommand
        //
        [XmlIgnore]
        public RelayCommand MoveVarDownCommand { get; private set; }
        /// <summary>
        /// Moves each selected sorted item down by one place. The scan runs from the end, so the
        /// lowest selected item moves first and a moved item is not seen again. If the lowest
        /// selected item is already last, the loop breaks and nothing moves.
        /// </summary>
        public void MoveVarDown(Object val)
        {
            if (SortedVarList != null)
            {
                for (int i = SortedVarList.Count - 1; i >= 0; i--)
                {
                    InDBSortVariableListObject SortedVar = SortedVarList[i];
                    if (SortedVar.IsSelected)
                    {
                        if (i == SortedVarList.Count - 1)
                            break;
                        InDBSortVariableListObject NewVar = new InDBSortVariableListObject
                        {
                            VarNumber = SortedVar.VarNumber,
                            VariableName = SortedVar.VariableName,
                            DisplayName = SortedVar.DisplayName,
                            SortAscending = SortedVar.SortAscending
                        };

                        // Example: with [A,B,C] and B at index 1, inserting a copy at 3 gives
                        // [A,B,C,B'], and removing B gives [A,C,B']. Because the copy is a new
                        // object, Remove finds the original by reference. The copy's IsEnabled is
                        // left false.
                        SortedVarList.Insert(i + 2, NewVar);
                        SortedVarList.Remove(SortedVar);
                        NewVar.IsSelected = true;
                    }
                }
            }
        }

        // MoveVarUpCommand
        //
        [XmlIgnore]
        public RelayCommand MoveVarUpCommand { get; private set; }
        /// <summary>
        /// Works like MoveVarDown in the other direction. It scans from the top, and if the topmost
        /// selected item is at index 0, nothing moves.
        /// </summary>
        public void MoveVarUp(Object val)
        {
            if (SortedVarList != null)
            {
                for (int i = 0; i < SortedVarList.Count; i++)
                {
                    InDBSortVariableListObject SortedVar = SortedVarList[i];
                    if (SortedVar.IsSelected)
                    {
                        if (i == 0) break;
                        InDBSortVariableListObject NewVar = new InDBSortVariableListObject
                        {
                            VarNumber = SortedVar.VarNumber,
                            VariableName = SortedVar.VariableName,
                            DisplayName = SortedVar.DisplayName,
                            SortAscending = SortedVar.SortAscending
                        };
                        // Example: with [A,B,C] and B at index 1, inserting the copy at 0 gives
                        // [B',A,B,C], and removing B gives [B',A,C]. The next index checked then
                        // holds C.
                        SortedVarList.Insert(i - 1, NewVar);
                        SortedVarList.Remove(SortedVar);
                        NewVar.IsSelected = true;
                    }
                }
            }
        }
        /// <summary>
        /// Created on first read, so this getter never returns null.
        /// </summary>
        [XmlIgnore]
        public TextDisplay VariableDisplay
        {
            get
            {
                if (m_VariableDisplay == null)
                    m_VariableDisplay = new TextDisplay();

                return m_VariableDisplay;
            }
            set
            {
                m_VariableDisplay = value;
                OnPropertyChanged("VariableDisplay");
            }
        }

        [XmlIgnore]
        public string Variables
        {
            get
            {
                // When a macro is being recorded, the text is wrapped in double quotes and any
                // embedded quotes are left as they are.
                if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
                {
                    return string.Format("\"{0}\"", VariableDisplay.ShortText);
                }
                else
                {
                    return VariableDisplay.ShortText;
                }
            }
            set
            {
                // The same string is passed as all three TextDisplay arguments.
                VariableDisplay = new TextDisplay(value, value, value);
            }
        }
        /// <summary>
        /// Quotes a value for macro text and doubles any inner quotes, so a"b becomes "a""b". Null
        /// stays null.
        /// </summary>
        private string MacroString(string val)
        {
            if (val == null) return null;
            string result = string.Format("\"{0}\"", val.Replace("\"", "\"\""));
            return result;
        }

        /// <summary>
        /// Holds the serialized form of the sort keys. While SortedVarList is set, the text is
        /// rebuilt from it on every read; for example, VarNumber 3 ascending followed by 7
        /// descending gives 3-Asc 7-Desc, and an empty list gives an empty string. Without a list,
        /// the stored m_strSortedVars is returned. In macro mode, either form is passed through
        /// MacroString.
        /// </summary>
        public string SortedVariableList
        {
            get
            {
                if (m_SortedVarList != null)
                {
                    StringBuilder sortedString = new StringBuilder();
                    if (m_SortedVarList.Count > 0)
                    {

                        foreach (InDBSortVariableListObject obj in m_SortedVarList)
                        {
                            sortedString.Append(obj.VarNumber.ToString() + "-" + (obj.SortAscending == true ? "Asc" : "Desc") + " ");
                        }
                        // Drops the trailing space after the last entry. This runs only when there
                        // is at least one entry, so the length never goes negative.
                        sortedString.Length = sortedString.Length - 1;

                    }


                    if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
                    {
                        return MacroString(sortedString.ToString());
                    }
                    else
                    {
                        return sortedString.ToString();
                    }
                }
                else
                {
                    if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
                    {
                        return MacroString(m_strSortedVars);
                    }
                    else
                    {
                        return m_strSortedVars;
                    }
                }
            }
            set
            {
                m_strSortedVars = value;
            }
        }

        private ObservableCollection<InDBSortVariableListObject> m_SortedVarList;
        [XmlIgnore]
        public ObservableCollection<InDBSortVariableListObject> SortedVarList { get { return m_SortedVarList; } set { 
            m_SortedVarList = value;
            if (m_SortedVarList != null)
            {
                StringBuilder sortedString = new StringBuilder();
                if (m_SortedVarList.Count > 0)
                {

                    foreach (InDBSortVariableListObject obj in m_SortedVarList)
                    {
                        sortedString.Append(obj.VarNumber.ToString() + "-" + (obj.SortAscending == true ? "Asc" : "Desc") + " ");
                    }
                    sortedString.Length = sortedString.Length - 1;

                }

                SortedVariableList = sortedString.ToString();
                OnPropertyChanged("SortedVariableList");
            }

        } }
        private ObservableCollection<InDBSortVariableListObject> m_AvailableVarList;
        [XmlIgnore]
        public ObservableCollection<InDBSortVariableListObject> AvailableVarList { get { return m_AvailableVarList; } set { m_AvailableVarList = value; } }

        [XmlIgnore]
        public String[] VariableList { get; set; }
        /// <summary>
        /// CreateSpreadsheet and MaxRows carry no XmlIgnore, so they are saved with the node.
        /// </summary>
        public bool CreateSpreadsheet { get; set; }
        public int MaxRows { get; set; }
        [XmlIgnore]
        public bool AddAscending { get; set; }
        [XmlIgnore]
        public bool ShowAvailableSort { get; set; }
        /// <summary>
        /// True when at least one selected sorted item is ascending, so a mixed selection makes
        /// both status properties true. The setter discards any value.
        /// </summary>
        [XmlIgnore]
        public bool SortAscendingStatus
        {
            get
            {
                bool asce = false;
                if (SortedVarList != null)
                {

                    for (int i = 0; i < SortedVarList.Count; i++)
                    {
                        InDBSortVariableListObject SortedVar = SortedVarList[i];
                        if (SortedVar.IsSelected)
                        {
                            if (SortedVar.SortAscending)
                            {
                                asce = true;
                            }
                        }
                    }
                }
                return asce;
            }
            set
            {
            }
        }
        /// <summary>
        /// Works like SortAscendingStatus but checks for descending selected items.
        /// </summary>
        [XmlIgnore]
        public bool SortDescendingStatus
        {
            get
            {
                bool asce = false;
                if (SortedVarList != null)
                {
                    for (int i = 0; i < SortedVarList.Count; i++)
                    {
                        InDBSortVariableListObject SortedVar = SortedVarList[i];
                        if (SortedVar.IsSelected)
                        {
                            if (!SortedVar.SortAscending)
                            {
                                asce = true;
                            }
                        }
                    }
                }
                return asce;
            }
            set
            {
            }
        }
    }
    /// <summary>
    /// COM-visible class that exposes the sort spec through IInDBSortSpecifications and adds no
    /// members.
    /// </summary>
    [ComVisible(true)]
    [Guid("47450245-BC24-48EF-8E6D-7E4CDEB47FA2"), ClassInterface(ClassInterfaceType.None)]
    public class InDBSortSpecifications : InDBSortSpec, IInDBSortSpecifications
    {

    }

    /// <summary>
    /// Node view model for the sort. The constructors create its specifications, and the IModel
    /// constructor also wires the commands.
    /// </summary>
    [ComVisible(true)]
    [Guid("47450245-BC24-48EF-8E6D-7E4CDEB47FA4"), ClassInterface(ClassInterfaceType.None)]
    public class InDBSort : ViewModelMainBase, IInDBSort
    {

        public InDBSortSpecifications Specifications { get; set; }

        public InDBSort()
            : base()
        {
            this.Specifications = new InDBSortSpecifications();
        }
        public InDBSort(IModel model)
            : this()
        {

            this.WireCommands(model);
        }
        /// <summary>
        /// Specifications is given this object rather than the model, because its Model property
        /// reads ModelInterface from a ViewModelMainBase. The variable lists are loaded inside that
        /// call.
        /// </summary>
        public override void WireCommands(IModel model)
        {
            base.WireCommands(model);
            this.Specifications.WireCommands(this);
        }
        #region Private Methods
        /// <summary>
        /// Copies through an XML round trip, so XmlIgnore members such as the variable lists and
        /// commands are not carried into the copy.
        /// </summary>
        protected override object CreateCopyViewModel()
        {
            return Serialization.DeserializeObject<InDBSort>(this.SaveXML());
        }

        protected override string SaveXMLViewModel()
        {
            // The serialization flag is passed down first so that the spec getters know whether to
            // produce macro-quoted text.
            if (Specifications != null)
                Specifications.XMLSerializationFlag = XMLSerializationFlag;
            return Serialization.SerializeObject<InDBSort>(this);
        }

        protected override void LoadThisObject(object obj)
        {
            base.LoadThisObject(obj);
            // Takes the other object's specifications by reference instead of copying them.
            this.Specifications = (obj as InDBSort).Specifications;
        }


        #endregion

        #region Overriden Session/Node Default Logic
        /// <summary>
        /// Replaces the specifications with the ones read from the stored XML.
        /// </summary>
        public override void LoadDefaultForNode(string xml)
        {
            InDBSort xmlObj = Serialization.DeserializeObject<InDBSort>(xml);
            this.Specifications = xmlObj.Specifications;
        }
        public override string SaveDefaultForNode()
        {
            // The node default is the same XML that SaveXML produces.
            return SaveXML();
        }

        #endregion
    }
}
