/*
 * Implements an in-database sort step that rewrites its single input's query so rows come back
 * ordered by chosen columns, and can run that query into a spreadsheet. The sort choice is stored
 * as the text SortedVariableList, made of space-separated tokens "index-direction" with a 1-based
 * column index, such as "2-ASC 5-DESC". Edit turns that text and the input's column names into the
 * dialog's available and sorted lists. ExecuteModelBase parses the same text into names and
 * directions and hands them to DataManagementQuery to build the sorted query. m_EditDialog is set
 * only while the dialog is open, which lets Parameters_event_LoadVariableLists rebuild the lists.
 */
using STATISTICA;
namespace AlreRen.DataMinerNodes.Model.Nodes.DataPreperation.InDBDataPreparation
{
    using System;
    using STATISTICA;
    using STATISTICADataMiner;
    using System.Runtime.InteropServices;
    using System.Windows.Interop;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using AlreRen.DataMinerNodes.Model.InDBAnalytics;        
    using AlreRen.DataMinerNodes.Model.Support;
    using AlreRen.DataMinerNodes.View.Nodes.DataPreparation.InDBDataPreparation;
    using AlreRen.DataMinerNodes.ViewModel.Nodes.DataPreperation.InDBDataPreparation;
    using AlreRen.DataMinerNodes.ViewModel;


    [ComVisibleAttribute(true)]
    [GuidAttribute("47450245-BC24-48EF-8E6D-7E4CDEB47FA5")]
    [ClassInterfaceAttribute(ClassInterfaceType.None)]
    public class InDBSort : DataPreperationModelBase, IModelUnitTesting, IDMNode, ViewModel.Nodes.DataPreperation.InDBDataPreparation.IInDBSortModel
    {
        /// <summary>
        /// Holds the open settings dialog for the length of Edit only; it is cleared in Edit's
        /// finally block, so a non-null value means the dialog is showing.
        /// </summary>
        private AlreRen.DataMinerNodes.View.Nodes.DataPreparation.InDBDataPreparation.InDBSort m_EditDialog;
        /// <summary>
        /// Typed view of the base class's _Parameters slot, so the rest of the class reaches
        /// InDBSortSpec through Specifications without casting the base object each time.
        /// </summary>
        private new AlreRen.DataMinerNodes.ViewModel.Nodes.DataPreperation.InDBDataPreparation.InDBSort Parameters
        {
            get { return (AlreRen.DataMinerNodes.ViewModel.Nodes.DataPreperation.InDBDataPreparation.InDBSort)base._Parameters; }
            set { base._Parameters = value;}
        }

        public override AlreRen.DataMinerNodes.ViewModel.ViewModelMainBase NewParameters { get { return new AlreRen.DataMinerNodes.ViewModel.Nodes.DataPreperation.InDBDataPreparation.InDBSort(); } }

        public string CLSID { get { return "{47450245-BC24-48EF-8E6D-7E4CDEB47FA5}";} }

        public DMNodePlacement Placement { get { return DMNodePlacement.scDMPlacementTransform; } }

        public override bool IsInDBNode() { return true; }

        public override bool HasOutputQuery { get { return true; } }

        /// <summary>
        /// An output dataset is reported only when parameters exist and CreateSpreadsheet is on,
        /// matching the branch at the end of ExecuteModelBase that fills DataSource.
        /// </summary>
        public override bool HasOutputDataset { get { return (this.Parameters != null && ((InDBSortSpec)this.Parameters.Specifications).CreateSpreadsheet); } }

        public DMNodeType NodeType { get { return DMNodeType.scDMAnalysisNode; } }

        /// <summary>
        /// One input only; ExecuteModelBase also throws unless it gets exactly one input
        /// descriptor.
        /// </summary>
        public override int GetMaxNumberOfInputs(IDMNodeHelper DataMiner, DataMinerNode pThisNode){return(1); }

        /// <summary>
        /// Does nothing unless the edit dialog is open. With a non-null sender it clears both lists
        /// and refills the available list with every input column, all enabled and ascending. The
        /// lists are then pushed into the dialog's own view model so the open view shows them.
        /// </summary>
        public void Parameters_event_LoadVariableLists(InDBSortSpec sender)
        {
            if (this.m_EditDialog != null)
            {
                if (sender != null)
                {
                    sender.AvailableVarList = new ObservableCollection<InDBSortVariableListObject>();
                    sender.SortedVarList = new ObservableCollection<InDBSortVariableListObject>();
                    bool hasFilterColumn;
                    // The input is read as input 1; a null structure means the columns cannot be
                    // listed, so the load fails with E_FAIL.
                    InputSpreadsheet spreadsheetHeader = DataMinerHelper.GetInputDatasetStructure2(this.ThisNodePtr, 1, out hasFilterColumn);
                    if (spreadsheetHeader == null)
                        throw new System.Runtime.InteropServices.COMException(ErrorMessages.UnableToGetSpreadsheetStructure, ComExceptionCodes.E_FAIL);
                    System.Array varShortNames = (System.Array)spreadsheetHeader.VariableNames;
                    int varNumber = 1;
                    foreach (string varShortName in varShortNames)
                    {
                        sender.AvailableVarList.Add(new InDBSortVariableListObject()
                        {
                            VarNumber = varNumber,
                            VariableName = varShortName,
                            DisplayName = varNumber.ToString() + "-" + varShortName,
                            SortAscending = true,
                            IsEnabled = true
                        });
                        varNumber++;
                    }
                }
                // This runs even when sender is null, and then reads sender's lists.
                AlreRen.DataMinerNodes.ViewModel.Nodes.DataPreperation.InDBDataPreparation.InDBSort vm = (AlreRen.DataMinerNodes.ViewModel.Nodes.DataPreperation.InDBDataPreparation.InDBSort)this.m_EditDialog.DataContext;
                    ((InDBSortSpec)vm.Specifications).AvailableVarList = sender.AvailableVarList;
                    ((InDBSortSpec)vm.Specifications).SortedVarList = sender.SortedVarList;
            }
        }

        
        /// <summary>
        /// Rebuilds the spec's SortedVarList from the SortedVariableList text. Each token is split
        /// on '-' into a 1-based index and a direction. With names {A,B,C} and text "3-DESC 1-ASC",
        /// it adds C descending and then A ascending, in token order. An index above the column
        /// count is skipped. Any exception ends parsing and keeps the entries added so far; this
        /// covers a non-numeric index, index 0, or a token with no direction part.
        /// </summary>
        private void CreateSortedList(string[] strVarNames, AlreRen.DataMinerNodes.ViewModel.Nodes.DataPreperation.InDBDataPreparation.InDBSort SortParameters)
        {
            ((InDBSortSpec)SortParameters.Specifications).SortedVarList = null;

            string[] sortedVarNames = ((InDBSortSpec)SortParameters.Specifications).SortedVariableList.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            ((InDBSortSpec)SortParameters.Specifications).SortedVarList = new System.Collections.ObjectModel.ObservableCollection<InDBSortVariableListObject>();

            try
            {
                if (sortedVarNames.Length > 0)
                {
                    foreach (string sortedVarName in sortedVarNames)
                    {
                        string[] nameDirection = sortedVarName.Split(new char[] { '-' }, StringSplitOptions.RemoveEmptyEntries);
                        if (nameDirection.Length > 0)
                        {
                            int varIndex = Int32.Parse(nameDirection[0].Trim());
                            if (varIndex <= strVarNames.Length)
                            {
                                InDBSortVariableListObject obj = new InDBSortVariableListObject()
                                {
                                    VarNumber = varIndex,
                                    VariableName = strVarNames[varIndex - 1],
                                    DisplayName = varIndex.ToString() + "-" + strVarNames[varIndex - 1],
                                    SortAscending = nameDirection[1].Trim().ToUpper() == "ASC" ? true : false
                                };
                                ((InDBSortSpec)SortParameters.Specifications).SortedVarList.Add(obj);
                            }
                        }
                    }
                }
            }
            catch (System.Exception)
            {
                
            }
        }
        
        /// <summary>
        /// Both outputs start false, and only a confirmed dialog sets them. The dialog edits a copy
        /// of the parameters. The current list objects are passed on by reference, and the old sort
        /// text is kept so it can be restored if the user cancels.
        /// </summary>
        protected override void Edit(out bool bChangesMade, out bool bOutputDatasetChanged)
        {
            bChangesMade = false;
            bOutputDatasetChanged = false;
            if (this.Parameters != null)
            {
                string oldSortedVarList = ((InDBSortSpec)Parameters.Specifications).SortedVariableList;
                var vm = (AlreRen.DataMinerNodes.ViewModel.Nodes.DataPreperation.InDBDataPreparation.InDBSort)this.Parameters.CreateCopy();
                ((InDBSortSpec)vm.Specifications).SortedVarList = ((InDBSortSpec)this.Parameters.Specifications).SortedVarList;
                ((InDBSortSpec)vm.Specifications).AvailableVarList = ((InDBSortSpec)this.Parameters.Specifications).AvailableVarList;

                    
                // Commands are wired to this node before the dialog is built, so dialog actions
                // can call back into the model, for example the list-load handler.
                vm.WireCommands(this);
                AlreRen.DataMinerNodes.View.Nodes.DataPreparation.InDBDataPreparation.InDBSort editDialog = new AlreRen.DataMinerNodes.View.Nodes.DataPreparation.InDBDataPreparation.InDBSort();
                editDialog.DataContext = vm;
                // Setting m_EditDialog here is what enables Parameters_event_LoadVariableLists for
                // the rest of this method.
                m_EditDialog = editDialog;
                ((InDBSortSpec)vm.Specifications).AvailableVarList = new System.Collections.ObjectModel.ObservableCollection<ViewModel.Nodes.DataPreperation.InDBDataPreparation.InDBSortVariableListObject>();
                
                //To get variable list.
                bool hasFilterColumn;
                InputSpreadsheet spreadsheetHeader = DataMinerHelper.GetInputDatasetStructure2(ThisNodePtr, 1, out hasFilterColumn);
                if (spreadsheetHeader == null)
                    throw new System.Runtime.InteropServices.COMException(ErrorMessages.UnableToGetSpreadsheetStructure, ComExceptionCodes.E_FAIL);
                System.Array varShortNames = (System.Array)spreadsheetHeader.VariableNames;
                // COM arrays can have a non-zero lower bound, so the names are copied from
                // GetLowerBound(0) into a zero-based string[]. This array is what index-based
                // lookups such as "index - 1" expect.
                string[] varNames = new string[varShortNames.GetLength(0)];
                Array.Copy(varShortNames, varShortNames.GetLowerBound(0), varNames, 0, varShortNames.GetLength(0));

                //Create Sorted list display.
               CreateSortedList(varNames, vm);
               
                //Remove sorted variables that are not in the input.
                for (int i = 0; i < ((InDBSortSpec)vm.Specifications).SortedVarList.Count; i++)
                {
                    // Sorted entries whose name no longer matches any input column are dropped,
                    // using a case-insensitive comparison. After a removal, i is decremented so
                    // the item that moved into slot i is checked next.
                    var name = ((InDBSortSpec)vm.Specifications).SortedVarList[i];
                    bool found = false;
                    foreach (string varShortName in varNames)
                    {
                        if (name.VariableName.ToUpper() == varShortName.ToUpper())
                        {
                            found = true;
                            break;
                        }
                    }
                    if (!found)
                    {
                        ((InDBSortSpec)vm.Specifications).SortedVarList.Remove(name);
                        i--;
                    }
                }

                // Every input column goes into the available list in input order. Columns already
                // in the sorted list are added disabled, so they cannot be picked twice. The
                // others stay enabled, and all default to ascending.
                int varNumber = 1;
                foreach (string varShortName in varNames)
                {
                    //Determine if Current shortname is in the Sorted list.                    
                    bool bInSortedList = false;
                    foreach (InDBSortVariableListObject obj in ((InDBSortSpec)vm.Specifications).SortedVarList)
                    {
                        if (varShortName.ToUpper() == obj.VariableName.ToUpper())
                        {
                            bInSortedList = true;
                            break;
                        }
                    }
                    if (bInSortedList)
                    {
                        ((InDBSortSpec)vm.Specifications).AvailableVarList.Add(new InDBSortVariableListObject()
                        {
                            VarNumber = varNumber,
                            VariableName = varShortName,
                            DisplayName = varNumber.ToString() + "-" + varShortName,
                            SortAscending = true,
                            IsEnabled = false
                        });
                    }
                    else
                    {
                        ((InDBSortSpec)vm.Specifications).AvailableVarList.Add(new InDBSortVariableListObject()
                        {
                            VarNumber = varNumber,
                            VariableName = varShortName,
                            DisplayName = varNumber.ToString() + "-" + varShortName,
                            SortAscending = true,
                            IsEnabled = true
                        });
                    }
                    varNumber++;
                }

                //Display settings dialog
                bool? bGotSettings = null;
                try
                {
                    // The dialog is modal and parented to the host window.
                    bGotSettings = m_EditDialog.ShowDialog(this.HWNDParent, this);
                }
                catch (System.Runtime.InteropServices.COMException err)
                {
                    // A COM error from the dialog is shown to the user, and Edit returns with both
                    // outputs still false. The finally block still runs.
                    AlreRen.DataMinerNodes.Model.ModelBase.ShowErrorMessage(err.Message);
                    if (err.ErrorCode == ComExceptionCodes.E_FAIL)
                        editDialog.Close();
                    return;
                }
                finally
                {
                    // Whatever the outcome, the dialog is closed and m_EditDialog cleared, so
                    // later list-load events are ignored.
                    if (editDialog != null)
                        editDialog.Close();
                    this.m_EditDialog = null;
                }

                // Only an explicit true result accepts the edits. The dialog's view model replaces
                // Parameters, and both output flags are raised so the host treats the node and its
                // output as changed.
                if (bGotSettings == true)
                {
                    //Something has changed.
                    Parameters = (AlreRen.DataMinerNodes.ViewModel.Nodes.DataPreperation.InDBDataPreparation.InDBSort)editDialog.DataContext;
                    ((InDBSortSpec)Parameters.Specifications).SortedVarList = ((InDBSortSpec)vm.Specifications).SortedVarList;
                    ((InDBSortSpec)Parameters.Specifications).SortedVarList = null;
                    bChangesMade = true;
                    bOutputDatasetChanged = true;
                }
                else
                {
                    //Nothing has changed
                    ((InDBSortSpec)Parameters.Specifications).SortedVariableList = oldSortedVarList;
                }
                editDialog = null;
            }
            else
            {
                // Without parameters there is nothing to edit, so only an error message is shown.
                AlreRen.DataMinerNodes.Model.ModelBase.ShowErrorMessage(ErrorMessages.ERROR_UNABLETOPROCEED);
            }
        }

        /// <summary>
        /// Turns the sort text into parallel arrays of column names and ascending flags, one slot
        /// per token. "2-DESC" with names {X,Y,Z} gives "Y" and false. An index above the column
        /// count throws on purpose. Any exception, including a bad number or a missing direction,
        /// sets both outputs to null, which ExecuteModelBase reports as invalid values.
        /// </summary>
        private void GetSortInformation(string[] strAllVarNames, string strSortedVariableList, out string[] strSortedNames, out bool[] bSortDirections)
        {
            string[] sortedVarNames = strSortedVariableList.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            strSortedNames = new string[sortedVarNames.Length];
            bSortDirections = new bool[sortedVarNames.Length];
            
            try
            {
                if (sortedVarNames.Length > 0)
                {
                    int ndx = 0;
                    foreach (string sortedVarName in sortedVarNames)
                    {
                        string[] nameDirection = sortedVarName.Split(new char[] { '-' }, StringSplitOptions.RemoveEmptyEntries);
                        if (nameDirection.Length > 0)
                        {
                            int varIndex = Int32.Parse(nameDirection[0].Trim());
                            if (varIndex <= strAllVarNames.Length)
                            {
                                strSortedNames[ndx] = strAllVarNames[varIndex - 1];
                                bSortDirections[ndx] = nameDirection[1].Trim().ToUpper() == "ASC" ? true : false;
                            }
                            else
                                throw new System.Exception();
                        }
                        ndx++;
                    }
                }
            }
            catch (System.Exception)
            {
                strSortedNames = null;
                bSortDirections = null;
            }
        }


        /// <summary>
        /// Output stays null if the input is not an array. Otherwise the single input descriptor is
        /// cloned, so the upstream descriptor is not changed. The input must already carry an
        /// in-database query. The sort columns and directions are resolved against the input's
        /// column names, and the query is replaced by a sorted version of itself.
        /// </summary>
        public override void ExecuteModelBase(IDMNodeHelper DataMiner,DataMinerNode pThisNode,object inputDescriptorArray,StaDocCollection pResultsDocs,out InputDescriptor ppOutputData)
        {
            ppOutputData = null;
            
            // Single-dimension arrays have System.Array as their base type, so this accepts the
            // array the host passes and returns quietly for anything else.
            if(inputDescriptorArray == null || inputDescriptorArray.GetType().BaseType != typeof(System.Array))
                return;

            if (((Array)inputDescriptorArray).Length != 1)
                throw new System.Runtime.InteropServices.COMException(Model.Support.ErrorMessages.ERROR_INPUTDESCRIPTOR_ARRAY_NOT_MULTIPLE_INPUTS,ComExceptionCodes.E_FAIL);
           
            // The element is read at the array's lower bound, because a COM array may start at 1.
            InputDescriptor inputDesc = ((InputDescriptor)((Array)inputDescriptorArray).GetValue(((Array)inputDescriptorArray).GetLowerBound(0))).Clone();

            if (string.IsNullOrEmpty(inputDesc.get_InDBAnalyticsInfo(true).Query) == true)
                throw new System.Runtime.InteropServices.COMException(Model.Support.ErrorMessages.ERROR_INPUTQUERY_EMPTY, ComExceptionCodes.E_FAIL);

            bool outHasFilterColumn = false;
            InputSpreadsheet spreadsheetHeader = DataMinerHelper.GetInputDatasetStructure2(pThisNode, 1, out outHasFilterColumn);
            if (spreadsheetHeader == null)
                throw new System.Runtime.InteropServices.COMException(ErrorMessages.UnableToGetSpreadsheetStructure, ComExceptionCodes.E_FAIL);
            System.Array varShortNames = (System.Array)spreadsheetHeader.VariableNames;            
            string[] varNames = new string[varShortNames.GetLength(0)];
            Array.Copy(varShortNames, varShortNames.GetLowerBound(0), varNames, 0, varShortNames.GetLength(0));

            // Running with no sort columns chosen is an error rather than a pass-through.
            if (string.IsNullOrEmpty(((InDBSortSpec)Parameters.Specifications).SortedVariableList))
            {
                throw new System.Runtime.InteropServices.COMException(Model.Support.ErrorMessages.VARIABLES_NOT_SELECTED, ComExceptionCodes.E_FAIL);
            }

            string sortedVarNames = string.Empty;            
            string[] strSortedNames;
            bool[] bSortDirections;
            GetSortInformation(varNames, ((InDBSortSpec)this.Parameters.Specifications).SortedVariableList, out strSortedNames, out bSortDirections); 
            if (strSortedNames == null || bSortDirections == null)
            {
                throw new System.Runtime.InteropServices.COMException(ErrorMessages.ERROR_INVALIDINDVALUES, ComExceptionCodes.E_FAIL);
            }            
            ((InDBSortSpec)this.Parameters.Specifications).Variables = VariablesNamesToMacroString(varNames, spreadsheetHeader);
            ((InDBSortSpec)this.Parameters.Specifications).VariableList = VariablesStringToArray(((InDBSortSpec)this.Parameters.Specifications).Variables);
            
            DataManagementQuery dQuery = new DataManagementQuery();
            // Sort receives the parallel name and direction arrays and returns the new query text.
            // That text overwrites the descriptor's Query, so later nodes build on the sorted
            // query.
            sortedVarNames = ((Object)dQuery.CreateClass(inputDesc,this) as IDataManagementQuery).Sort(strSortedNames, bSortDirections);

            inputDesc.get_InDBAnalyticsInfo(true).Query = sortedVarNames;
            
            ppOutputData = inputDesc;
            if (((InDBSortSpec)this.Parameters.Specifications).CreateSpreadsheet==true)
            {                
                // When a spreadsheet is requested, the sorted query is executed with MaxRows as
                // its row limit, and the result becomes the output's data source. Otherwise
                // DataSource is null and only the query is passed on.
                ppOutputData.DataSource = (InputSpreadsheet)inputDesc.get_InDBAnalyticsInfo(true).get_InDBQueryHelper(true).ExecuteQuery(sortedVarNames,true,((InDBSortSpec)this.Parameters.Specifications).MaxRows,"");
            }
            else
            {
                ppOutputData.DataSource = null;
            }
        }

        public override InputDescriptor GenerateOutputDatasetStructure(IDMNodeHelper dataMiner, DataMinerNode thisNode, InputDescriptor input,bool inputIsComplete)
        {
                        
            // Sorting changes only row order, so the output structure is a clone of the input
            // structure.
            return input.Clone();
        }
    }
}
