/*
 * Graph nodes use this base class to report that they produce no output dataset, to create
 * analyses on the node's input, and to handle the view's dialog events that fill a
 * GraphsCommonSpecifications object. Those settings cover X and Y category variables, one category
 * code for each, multiple-subset conditions and category boundaries. Every handler reads the
 * structure of input 1 through DataMinerHelper and ThisNodePtr, so it needs a connected input. The
 * code and boundary handlers first run the matching variable selection when no category variable
 * is set, so a variable always comes before its code or boundaries. The boundary OK handlers save
 * the entered text and close the owning window with DialogResult true only after all checks pass.
 */
using Window = System.Windows.Window;
using System.Windows.Forms;
using System.Windows.Interop;
using AlreRen.DataMinerNodes.View;
using AlreRen.DataMinerNodes.ViewModel;
using AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis;
using AlreRen.DataMinerNodes.Model.Support;
using STATISTICA;
using STATISTICADataMiner;
using System;
using System.Windows;
using System.Globalization;
using DataMiningAnalysisSpecifications = AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis.Specifications;

namespace AlreRen.DataMinerNodes.Model
{
    /// <summary>
    /// Base class for all graph nodes.
    /// </summary>
    public abstract class GraphsModelBase : ModelBase, IGraphModel 
    {
        /// <summary>
        /// Gets a flag indicating whether graph node has dataset on the output.
        /// </summary>
        public virtual bool HasOutputDataset
        {
            // Graph nodes output graphs rather than a dataset, so this returns false, unlike the
            // spreadsheet-producing base, which returns true; subclasses may override it.
            get { return false; }
        }

        /// <summary>
        /// Type of the Node
        /// </summary>
        public virtual DMNodeType NodeType
        {
            // Kept virtual so a derived graph node can report a different node type.
            get { return DMNodeType.scDMAnalysisNode; }
        }

        /// <summary>
        /// A new analysis of the given identifier on the node's input.
        /// </summary>
        protected Analysis GetNewAnalysis(DataMinerNode pThisNode, int analysisIdentifier, InputDescriptor inputDescriptor)
        {
            // Any int is accepted by the enum cast, so the identifier is not checked here. The new
            // analysis runs on the given input descriptor, not on the node's stored one.
            return pThisNode.Application.Analysis((AnalysisIdentifier)analysisIdentifier, inputDescriptor);
        }

        /// <summary>
        /// Keeps the graph analysis in the background: its window stays minimized while the node
        /// builds the graphs (reading of "low priority" not confirmed).
        /// </summary>
        protected void LowPriorityGraph(Analysis analysis, IDMNodeHelper pDataMiner, DataMinerNode pThisNode, InputDescriptor pInputData)
        {
            // Setting Minimize is this method's only effect on the analysis.
            analysis.Minimize = true;
        }

        #region Events
        /// <summary>
        /// X-category variable selection event handler.
        /// </summary>
        /// <param name="sender">Command object.</param>
        /// <param name="e">Parameters.</param>
        public void _Parameters_XCatVariableSelection(object sender, EventArgs e)
        {
            //get the actual type of the parameters and convert it to the actual specifications type
            System.Type t = ((ViewModelEventArgs)e).Parameters.GetType();
            // Event arguments arrive in two shapes: either the specifications object itself or a
            // view model that exposes it through a property.
            GraphsCommonSpecifications thisSpecifications;
            // IsSubclassOf is true only for strict subclasses of GraphsCommonSpecifications. Any
            // other object is treated as a wrapper, and its public "Specifications" property is
            // read by reflection.
            if (t.IsSubclassOf(typeof(GraphsCommonSpecifications)))
            {
                //its the specs in the argument
                thisSpecifications = (GraphsCommonSpecifications)((ViewModelEventArgs)e).Parameters;
            }
            else
            {
                //The specs are in the Specifications property of the argument
                thisSpecifications =
                    (GraphsCommonSpecifications)
                        t.GetProperty("Specifications").GetValue(((ViewModelEventArgs)e).Parameters, null);
            }
            bool bInputDataChanged = false;
            // With no input data source there is no variable list to choose from, so the else
            // branch only shows the structure error.
            if (DataMinerHelper.GetInputDataSourceCount(ThisNodePtr) > 0)
            {
                InputSpreadsheet pInputSpreadsheet;
                try
                {
                    // Input number 1 is the node's first input. Any exception from the structure
                    // call is turned into null so that one error path handles both failures.
                    pInputSpreadsheet = DataMinerHelper.GetInputDatasetStructure2(ThisNodePtr, 1, out bInputDataChanged);
                }
                catch (Exception)
                {
                    pInputSpreadsheet = null;
                }
                if (pInputSpreadsheet == null)
                {
                    // The message is shown and the handler returns, so the specifications keep
                    // their previous X category variable.
                    ShowErrorMessage(ErrorMessages.UnableToGetSpreadsheetStructure);
                    return;
                }
                int nOfVars = pInputSpreadsheet.NumberOfVariables;

                // The current selection is passed in by ref so the dialog can start from it and
                // return the new indices in the same variable.
                object indices = thisSpecifications.XCategoryVariableList;

                // The native dialog needs the Win32 handle of the WPF window that holds the button
                // that raised the event.
                var hWnd = new WindowInteropHelper(FindParent<Window>((FrameworkElement) sender)).Handle;
                 // The dialog is shown again as long as it returns true without a selection. A
                 // false return leaves the loop with the specifications unchanged.
                 while (DataMinerHelper.VarSelDialog1(ThisNodePtr, 1, hWnd.ToInt32(), 1, null, Resource.ID_SELECT_CATEGORIZEDVARS, Resource.ID_VARIABLESINGULARVAR, 0, 0, 1, ref indices))
                 {
                     if (indices != null)
                     {
                        // The dialog returns a COM-style object, so it is converted to int indices
                        // before the names are looked up.
                        int[] indexArray = SupportFunctions.ConvertToArray<int>(indices);
                        // The selection is stored as variable names, not indices, so it is matched
                        // against the input's current names again whenever codes are picked.
                        thisSpecifications.XCategoryVariableList = VariableIndexesToVariableNames(indexArray, pInputSpreadsheet, 0);
                        break;
                     }
                 }
            }
            else
            {
                // A node with no input gets the same structure error as a failed structure read.
                ShowErrorMessage(ErrorMessages.UnableToGetSpreadsheetStructure);
            }
        }

        /// <summary>
        /// X-Category First Code Selection Event.
        /// </summary>
        /// <param name="sender">Command object.</param>
        /// <param name="e">
        /// Event parameters. Parameters property holds specification of only time plots.
        /// <seealso cref="AlreRen.DataMinerNodes.ViewModel.ViewModelEventArgs"/>
        /// </param>
        public void _Parameters__XCatSelectFirstVariableCode(object sender, EventArgs e)
        {
            bool bInputDataChanged = false;
            InputDescriptor inputDescriptorFirstDataset = null;
            // The descriptor is fetched before any dialog, and its DataSource is used later to
            // turn the saved names back into indices.
            inputDescriptorFirstDataset = DataMinerHelper.GetInputDatasetStructure(ThisNodePtr, 1, out bInputDataChanged);

            object parameter = ((ViewModelEventArgs) e).Parameters;
            // Parameters is cast directly here. The variable-selection fallback below passes the
            // same arguments on, and that handler accepts a specifications object.
            GraphsCommonSpecifications thisSpecifications = (GraphsCommonSpecifications) parameter;

            // A code can only be picked for a known variable, so the variable dialog runs first.
            // If it is cancelled the list stays null and the handler stops.
            if (thisSpecifications.XCategoryVariableList == null)
            {
                //variable is not determined yet, so display the variable selection for it first
                this._Parameters_XCatVariableSelection(sender, e);
                if (thisSpecifications.XCategoryVariableList == null)
                {
                    //variable selection failed, so get out.
                    return;
                }
            }

            // The X category code is kept in FifthVariableCode of
            // DataMiningAnalysisSpecifications, so the specifications must be of that type. The Y
            // handler uses SixthVariableCode instead.
            string curFirstCode = ((DataMiningAnalysisSpecifications) thisSpecifications).FifthVariableCode;


            // The parent window is found once and used for both the error message owner and the
            // native dialog handle.
            Window parent = FindParent<Window>((FrameworkElement) sender);
            var windowInteropHelper = new WindowInteropHelper(parent);
            IntPtr hWnd;
            hWnd = windowInteropHelper.Handle;

            string[] tempXCats = new string[1];
            tempXCats = thisSpecifications.XCategoryVariableList;

            int[] indices = null;

            try
            {
                // The names are resolved against the current input. A name missing from the input,
                // or a null descriptor that makes DataSource throw, ends in the catch below.
                indices = VariableNamesToVariableIndexes(tempXCats, inputDescriptorFirstDataset.DataSource, false);
                // An empty result is raised as an exception so that it shares the catch path and
                // its message with failed lookups.
                if (indices == null || indices.Length == 0)
                    throw new Exception(ErrorMessages.DependetVariableNotSelected);
            }
            catch (Exception ex)
            {
                // The resource text comes first and the specific reason from the exception follows
                // on a new line.
                string msg = $"{Resource.INVALID_VARIABLE_SELECTION_FOR_CODES}\n{ex.Message}";
                ShowErrorMessage(parent, msg);
                return;
            }

            int[] catCodes = new int[indices.Length];
            SupportFunctions.Populate( catCodes,  2);
            // One entry for each resolved variable. For example, two X category variables give an
            // array of two entries, each 500.
            int[] maxCodeNbs = new int[ indices.Length ];
            SupportFunctions.Populate( maxCodeNbs,  500 );
            
            // curFirstCode goes in by ref so the dialog opens on the stored code. It is written
            // back only when the dialog returns true, so a cancel keeps the old FifthVariableCode.
            if (DataMinerHelper.CodesSelectionDialog(ThisNodePtr, 1/*inputNbr*/, (int) hWnd, 
                Resource.ID_CATEGORYCODES_TITLE,
                0, indices, 1, maxCodeNbs, int.MinValue, int.MaxValue, ref curFirstCode ))
            {
                ((DataMiningAnalysisSpecifications)thisSpecifications).FifthVariableCode = curFirstCode;
            }

        }

        /// <summary>
        /// Y category variable selection event handler.
        /// </summary>
        /// <param name="sender">Command object.</param>
        /// <param name="e">Event parameters</param>
        public void _Parameters_YCatVariableSelection(object sender, EventArgs e)
        {
            // The Y handlers cast Parameters straight to the specifications type. Unlike the X
            // handlers, they do not look for a wrapper's Specifications property.
            GraphsCommonSpecifications thisSpecifications = (GraphsCommonSpecifications) ((ViewModelEventArgs) e).Parameters;
            bool bInputDataChanged = false;
            // Same input-count check as on the X side: without an input only the structure error
            // is shown.
            if (DataMinerHelper.GetInputDataSourceCount(ThisNodePtr) > 0)
            {
                InputSpreadsheet pInputSpreadsheet;
                try
                {
                    // Any failure here is mapped to null and reported once, as in the X handler.
                    pInputSpreadsheet = DataMinerHelper.GetInputDatasetStructure2(ThisNodePtr, 1, out bInputDataChanged);
                }
                catch (Exception)
                {
                    pInputSpreadsheet = null;
                }

                if (pInputSpreadsheet == null)
                {
                    ShowErrorMessage(ErrorMessages.UnableToGetSpreadsheetStructure);
                    return;
                }
                int nOfVars = pInputSpreadsheet.NumberOfVariables;

                // The stored Y selection seeds the dialog and receives its result by ref.
                object indices = thisSpecifications.YCategoryVariableList;

                var hWnd = new WindowInteropHelper(FindParent<Window>((FrameworkElement) sender)).Handle;
                // The dialog is repeated while it returns true without a selection. A false return
                // leaves YCategoryVariableList as it was.
                while (DataMinerHelper.VarSelDialog1(ThisNodePtr, 1, hWnd.ToInt32(), 1, null, Resource.ID_SELECT_CATEGORIZEDVARS, Resource.ID_VARIABLESINGULARVAR, 0, 0, 1, ref indices))
                    {
                        if (indices != null)
                        {
                            int[] indexArray = SupportFunctions.ConvertToArray<int>(indices);
                            // Stored as names, so the Y code handler must resolve them again
                            // against the input.
                            thisSpecifications.YCategoryVariableList = VariableIndexesToVariableNames(indexArray, pInputSpreadsheet, 0);
                            break;
                        }
                    }
            }
            else
            {
                ShowErrorMessage(ErrorMessages.UnableToGetSpreadsheetStructure);
            }
        }

        /// <summary>
        /// 'Y' category variable first code selection event handler.
        /// </summary>        
        /// <param name="sender">Command object</param>
        /// <param name="e">Event parameters.</param>
        public void _Parameters__YCatSelectFirstVariableCode(object sender, EventArgs e)
        {
            bool bInputDataChanged = false;
            InputDescriptor inputDescriptorFirstDataset = null;
            // The descriptor is fetched first because its DataSource is needed to resolve the Y
            // names into indices.
            inputDescriptorFirstDataset = DataMinerHelper.GetInputDatasetStructure(ThisNodePtr, 1, out bInputDataChanged);

            GraphsCommonSpecifications thisSpecifications = (GraphsCommonSpecifications) ((ViewModelEventArgs)e).Parameters;

            // With no Y variable chosen yet, the variable dialog runs first. If it is cancelled
            // the handler stops before any code dialog.
            if (thisSpecifications.YCategoryVariableList == null)
            {
                this._Parameters_YCatVariableSelection(sender, e);
                if (thisSpecifications.YCategoryVariableList == null) return;
            }

            // The Y category code lives in SixthVariableCode, which needs the specifications to be
            // a DataMiningAnalysisSpecifications.
            string curFirstCode = ((DataMiningAnalysisSpecifications) thisSpecifications).SixthVariableCode;


            Window parent = FindParent<Window>((FrameworkElement) sender);
            var windowInteropHelper = new WindowInteropHelper(parent);
            IntPtr hWnd;
            hWnd = windowInteropHelper.Handle;

            string[] tempXCats = new string[1];
            tempXCats = thisSpecifications.YCategoryVariableList;

            int[] indices = null;

            try
            {
                // The lookup is inside try, so an unknown name or a null descriptor is reported
                // through the same message as an empty result.
                indices = VariableNamesToVariableIndexes(tempXCats, inputDescriptorFirstDataset.DataSource, false);
                if (indices == null || indices.Length == 0)
                    throw new Exception(ErrorMessages.DependetVariableNotSelected);
            }
            catch (Exception ex)
            {
                string msg = $"{Resource.INVALID_VARIABLE_SELECTION_FOR_CODES}\n{ex.Message}";
                ShowErrorMessage(parent, msg);
                return;
            }

            int[] catCodes = new int[indices.Length];
            SupportFunctions.Populate( catCodes,  2 );
            int[] maxCodeNbs = new int[ indices.Length ];
            // One entry of 500 for each resolved Y variable, passed to the code dialog below.
            SupportFunctions.Populate( maxCodeNbs,  500 );
            
            // The selected code is stored only when the dialog returns true. Otherwise
            // SixthVariableCode keeps its old value.
            if (DataMinerHelper.CodesSelectionDialog(ThisNodePtr, 1/*inputNbr*/, (int) hWnd, 
                Resource.ID_CATEGORYCODES_TITLE,
                0, indices, 1, maxCodeNbs, int.MinValue, int.MaxValue, ref curFirstCode ))
            {
                ((DataMiningAnalysisSpecifications) thisSpecifications).SixthVariableCode = curFirstCode;
            }

        }

        /// <summary>
        /// X Category multi-subset selection event handler
        /// </summary>
        /// <param name="sender">Command object</param>
        /// <param name="e">Event parameters</param>
        public void _Parameters__XCatMultipleSubsetSelectionDialog(object sender, EventArgs e)
        {
            // As in the X variable handler, the specifications may be the argument itself or the
            // Specifications property of a wrapper.
            System.Type t = ((ViewModelEventArgs)e).Parameters.GetType();
            GraphsCommonSpecifications thisSpecifications;
            if (t.IsSubclassOf(typeof(GraphsCommonSpecifications)))
            {
                //its the specs in the argument
                thisSpecifications = (GraphsCommonSpecifications)((ViewModelEventArgs)e).Parameters;
            }
            else
            {
                //The specs are in the Specifications property of the argument
                thisSpecifications =
                    (GraphsCommonSpecifications)
                        t.GetProperty("Specifications").GetValue(((ViewModelEventArgs)e).Parameters, null);
            }

            bool bInputDataChanged = false;
            if (DataMinerHelper.GetInputDataSourceCount(ThisNodePtr) > 0)
            {
                InputSpreadsheet pInputSpreadsheet;
                try
                {
                    pInputSpreadsheet = DataMinerHelper.GetInputDatasetStructure2(ThisNodePtr, 1, out bInputDataChanged);
                }
                catch (Exception)
                {
                    pInputSpreadsheet = null;
                }

                if (pInputSpreadsheet == null)
                {
                    ShowErrorMessage(ErrorMessages.UnableToGetSpreadsheetStructure);
                    return;
                }

                // Starts empty so the dialog opens without conditions when none are stored yet.
                // Otherwise it is seeded with the saved condition text.
                object fileString = "";
                if (thisSpecifications.XCatMultipleSubsets != null)
                {
                    fileString = thisSpecifications.XCatMultipleSubsets.TextFileString;
                }

                object pInputDataSetObj = pInputSpreadsheet;
                object errorString = "";
                // The dialog works on the input structure and hands back the edited condition text
                // through fileString.
                SupportFunctions.MultSubsetDataMinerNode(ref pInputDataSetObj, ref fileString, ref errorString); ////use the dialog for specifications.

                // Non-empty text is kept, creating the condition object on first use. Null or
                // empty text removes the whole condition object.
                if (fileString != null && (string)fileString != "")
                {
                    if (thisSpecifications.XCatMultipleSubsets == null)
                    {
                        thisSpecifications.XCatMultipleSubsets = new MultipleSubsetCondition();
                    }
                    thisSpecifications.XCatMultipleSubsets.TextFileString = (string)fileString;
                }
                else  //if the user assign "Cancel" or closes the dialog without specifying any conditions, we need to undo
                //the current specificaiotns
                {
                    thisSpecifications.XCatMultipleSubsets = null;
                }
            }
            else
            {
                ShowErrorMessage(ErrorMessages.UnableToGetSpreadsheetStructure);
            }
        }


        /// <summary>
        /// Y Category multi-subset selection event handler.
        /// </summary>
        /// <param name="sender">Command object</param>
        /// <param name="e">Event parameters.</param>
        public void _Parameters__YCatMultipleSubsetSelectionDialog(object sender, EventArgs e)
        {
            // Parameters must itself be a GraphsCommonSpecifications here, because no wrapper
            // lookup is done.
            GraphsCommonSpecifications thisSpecifications = (GraphsCommonSpecifications)((ViewModelEventArgs)e).Parameters;

            bool bInputDataChanged = false;
            if (DataMinerHelper.GetInputDataSourceCount(ThisNodePtr) > 0)
            {
                InputSpreadsheet pInputSpreadsheet;
                try
                {
                    pInputSpreadsheet = DataMinerHelper.GetInputDatasetStructure2(ThisNodePtr, 1, out bInputDataChanged);
                }
                catch (Exception)
                {
                    pInputSpreadsheet = null;
                }

                if (pInputSpreadsheet == null)
                {
                    ShowErrorMessage(ErrorMessages.UnableToGetSpreadsheetStructure);
                    return;
                }

                // Seeded from the saved Y condition text, or empty when none exists, so the dialog
                // can show the current conditions.
                object fileString = "";
                if (thisSpecifications.YCatMultipleSubsets != null)
                {
                    fileString = thisSpecifications.YCatMultipleSubsets.TextFileString;
                }

                object pInputDataSetObj = pInputSpreadsheet;
                object errorString = "";
                SupportFunctions.MultSubsetDataMinerNode(ref pInputDataSetObj, ref fileString, ref errorString); ////use the dialog for specifications.

                // Text that is non-empty is saved and creates YCatMultipleSubsets if needed. Null
                // or empty text, as after a cancel, sets YCatMultipleSubsets to null.
                if (fileString != null && (string)fileString != "")
                {
                    if (thisSpecifications.YCatMultipleSubsets == null)
                    {
                        thisSpecifications.YCatMultipleSubsets = new MultipleSubsetCondition();
                    }
                    thisSpecifications.YCatMultipleSubsets.TextFileString = (string)fileString;
                }
                else
                {
                    thisSpecifications.YCatMultipleSubsets = null;
                }
            }
            else
            {
                ShowErrorMessage(ErrorMessages.UnableToGetSpreadsheetStructure);
            }
        }
		
		
        /// <summary>
        /// Event handler for X-category boundary range selection.
        /// </summary>
        /// <param name="sender">Command object.</param>
        /// <param name="e">Event arguments</param>        
        public void _Parameters_GetXCatBoundaryDialog(object sender, EventArgs e)
        {
            GraphsCommonSpecifications thisSpecifications = (GraphsCommonSpecifications) ((ViewModelEventArgs) e).Parameters;
            var parent = FindParent<Window>((FrameworkElement) sender);

            // The dialog is bound to the specifications before the variable check, but it is shown
            // only if an X category variable exists.
            var dialog = new XCategoryBoundary();
            dialog.DataContext = thisSpecifications;
            dialog.Owner = parent;

            // Boundaries refer to a category variable, so a missing variable triggers the
            // selection dialog. If that is cancelled, the boundary dialog never opens.
            if (thisSpecifications.XCategoryVariableList == null)
            {
                _Parameters_XCatVariableSelection(sender, e);
                if (thisSpecifications.XCategoryVariableList == null)
                {
                    return;
                }
            }
            dialog.ShowDialog(HWNDParent, this);
        }


        /// <summary>
        /// Response to XCatBoundary range OK
        /// </summary>
        /// <param name="sender">Command object</param>
        /// <param name="e">Event arguments</param>
        public void _Parameters_XCatBoundaryOK(object sender, EventArgs e)
        {
            GraphsCommonSpecifications thisSpecifications = (GraphsCommonSpecifications) ((ViewModelEventArgs) e).Parameters;

            string xCatBoundaryText = thisSpecifications.XCatBoundaryText;
            // Two modes. Range mode checks only that the minimum does not exceed the maximum, so
            // equal bounds pass. Otherwise a list of values typed as text is checked.
            if (thisSpecifications.XCatSpecifyBoundaryRange)
            {
                if (thisSpecifications.XCatBoundaryMin > thisSpecifications.XCatBoundaryMax)
                {
                    ModelBase.ShowErrorMessage(Resource.ID_GRAPHS_MINMAXBOUNDARY);
                    return;
                }
            }
            else
            {
                //check for values

                if (string.IsNullOrEmpty(xCatBoundaryText))
                {
                    // Without any text there are no boundaries to check. The window stays open and
                    // the specifications are not changed.
                    ModelBase.ShowErrorMessage(Resource.ID_GRAPHS_NOTENOUGHVALUES);
                    return;
                }
                // Each line break is read as a space, so "1\n2" gives the two values 1 and 2.
                xCatBoundaryText = xCatBoundaryText.Replace("\n", " ").Replace("\r", " ");

                // Splitting on a single space leaves empty entries wherever spaces repeat. The
                // loop skips those, so "1  2" still yields 1 and 2.
                string[] values = xCatBoundaryText.Split(' ');
                // prevVal starts at 0, but the first flag skips the order check for the first
                // value, so a negative first value such as -5 is accepted.
                double val = 0, prevVal = 0;
                bool first = true;
                xCatBoundaryText = xCatBoundaryText.Trim();
                NumberStyles style;
                decimal decVal;
                style = NumberStyles.Number;
                foreach (string s in values)
                {
                    if (!string.IsNullOrEmpty(s))
                    {
                        // NumberStyles.Number accepts a sign, a decimal point, thousands
                        // separators and surrounding white space, read in the current culture. A
                        // token such as "abc" stops the handler with a message.
                        if (!decimal.TryParse(s, style,
                            CultureInfo.CurrentCulture.NumberFormat, out decVal))
                        {
                            ModelBase.ShowErrorMessage(Resource.ID_GRAPHS_NOTAVALIDNUMBER);
                            return;
                        }
                        val = double.Parse(s);
                        // Only a decrease fails, so repeated values pass. For example, "1 3 3" is
                        // accepted, while "1 3 2" fails at 2 because 2 < 3.
                        if (val < prevVal && !first)
                        {
                            ModelBase.ShowErrorMessage(Resource.ID_GRAPHS_NUMASCORDER);
                            return;
                        }
                        prevVal = val;
                        first = false;
                    }
                }
                // Only the trimmed text, with line breaks read as spaces, is saved, and only after
                // every value has passed.
                thisSpecifications.XCatBoundaryText = xCatBoundaryText;
            }

            // The window is closed with DialogResult true only after every check has passed. Any
            // earlier return keeps the dialog open for correction.
            Window owner = FindParent<Window>((FrameworkElement) sender);
            if (owner != null)
            {
                owner.DialogResult = true;
                owner.Close();
            }
            return;
        }


        /// <summary>
        /// Event handler for Y-category boundary range selection.
        /// </summary>
        /// <param name="sender">Command object.</param>
        /// <param name="e">Event arguments</param>        
        public void _Parameters_GetYCatBoundaryDialog(object sender, EventArgs e)
        {
            GraphsCommonSpecifications thisSpecifications = (GraphsCommonSpecifications) ((ViewModelEventArgs) e).Parameters;
            var parent = FindParent<Window>((FrameworkElement) sender);
            // Same flow as the X boundary dialog, but bound to the Y fields and the Y variable
            // list.
            var dialog = new YCategoryBoundary();
            dialog.DataContext = thisSpecifications;
            dialog.Owner = parent;

            // A missing Y category variable is chosen first. Cancelling that selection returns
            // without showing the boundary dialog.
            if (thisSpecifications.YCategoryVariableList == null)
            {
                _Parameters_YCatVariableSelection(sender, e);
                if (thisSpecifications.YCategoryVariableList == null)
                {
                    return;
                }
            }
            dialog.ShowDialog(HWNDParent, this);
        }

        /// <summary>
        /// Response to YCatBoundary range OK
        /// </summary>
        /// <param name="sender">Command object</param>
        /// <param name="e">Event arguments</param>
        public void _Parameters_YCatBoundaryOK(object sender, EventArgs e)
        {
            GraphsCommonSpecifications spectemp = (GraphsCommonSpecifications) ((ViewModelEventArgs) e).Parameters;

            string yCatBoundaryText = spectemp.YCatBoundaryText;
            // In range mode only YCatBoundaryMin <= YCatBoundaryMax is required; the list text is
            // neither checked nor saved.
            if (spectemp.YCatSpecifyBoundaryRange)
            {
                if (spectemp.YCatBoundaryMin > spectemp.YCatBoundaryMax)
                {
                    ModelBase.ShowErrorMessage(Resource.ID_GRAPHS_MINMAXBOUNDARY);
                    return;
                }
            }
            else
            {
                if (string.IsNullOrEmpty(yCatBoundaryText))
                {
                    // An empty value list is rejected and the dialog stays open.
                    ModelBase.ShowErrorMessage(Resource.ID_GRAPHS_NOTENOUGHVALUES);
                    return;
                }
                // As on the X side, each line break is read as a space, so numbers on
                // neighbouring lines stay separate values.
                yCatBoundaryText = yCatBoundaryText.Replace("\n", " ").Replace("\r", " ");

                // Empty entries from repeated spaces are skipped in the loop below, as on the X
                // side.
                string[] values = yCatBoundaryText.Split(' ');
                double val = 0, prevVal = 0;
                bool first = true;
                yCatBoundaryText = yCatBoundaryText.Trim();
                NumberStyles style;
                decimal decVal;
                style = NumberStyles.Number;
                foreach (string s in values)
                {
                    if (!string.IsNullOrEmpty(s))
                    {
                        // Each token must parse as a number in the current culture before it is
                        // read as a double.
                        if (!decimal.TryParse(s, style,
                            CultureInfo.CurrentCulture.NumberFormat, out decVal))
                        {
                            ModelBase.ShowErrorMessage(Resource.ID_GRAPHS_NOTAVALIDNUMBER);
                            return;
                        }
                        val = double.Parse(s);
                        // Values must not decrease: "2 2 5" passes, while "5 4" fails at 4.
                        if (val < prevVal && !first)
                        {
                            ModelBase.ShowErrorMessage(Resource.ID_GRAPHS_NUMASCORDER);
                            return;
                        }
                        prevVal = val;
                        first = false;
                    }
                }
                // The trimmed text, with line breaks read as spaces, is saved only after every
                // value has passed.
                spectemp.YCatBoundaryText = yCatBoundaryText;
            }

            // If no owning window is found, nothing is closed, but the validated text has already
            // been saved.
            Window owner = FindParent<Window>((FrameworkElement) sender);
            if (owner != null)
            {
                owner.DialogResult = true;
                owner.Close();
            }
            return;
        }
        #endregion //events

        /// <summary>
        /// Handle possible specification changes for node.
        /// Refreshes the input spreadsheet structure and toggles property change
        /// events of the quick specifications.
        /// </summary>
        /// <param name="parameter">
        /// ViewModelBase parameter will be used if containes SpreadsheetDescriptor that
        /// replaces autodetected one.
        /// </param>
        /// <param name="bDeleteSpecsBasedOnData">Whether specifications are checked against the data.</param>
        /// <returns>False if the node has no input data source, otherwise true.</returns>
        public override bool CheckAndDeleteNodeSpecifications(ViewModelMainBase parameter, bool bDeleteSpecsBasedOnData)
        {
            // The base checks run first. This override then adds the input-structure refresh and
            // the quick-specifications event handling.
            base.CheckAndDeleteNodeSpecifications(parameter, bDeleteSpecsBasedOnData);
            //Needed here to check if the input spreadsheet has changed
            bool bInputDataChanged = false;
            // With no input, false is returned before the quick specifications are touched.
            if (DataMinerHelper.GetInputDataSourceCount(ThisNodePtr) > 0)
                {
                    DataMinerHelper.GetInputDatasetStructure2(ThisNodePtr, 1, out bInputDataChanged);
                }
                else
                {
                    return false;
                }

            // The parameter must be a DataMiningViewModelMainBase whose QuickSpecifications is a
            // GraphsCommonSpecifications, or the casts throw.
            GraphsCommonSpecifications thisSpecifications = (GraphsCommonSpecifications) ((DataMiningViewModelMainBase) parameter).QuickSpecifications;

            //turn off the event firing
            var initVar = true;
            // EnableOnProperyChangeEvents returns the previous setting. initVar keeps it so the
            // later call restores that state instead of forcing events on.
            if (bDeleteSpecsBasedOnData)
                initVar = thisSpecifications.EnableOnProperyChangeEvents(false);

            //Turn on the event firing if it was on before.
            if (bDeleteSpecsBasedOnData)
                thisSpecifications.EnableOnProperyChangeEvents(initVar);


            // Reaching this line means an input exists, whatever the refresh reported.
            return true;
        }
    }
}
