/*
 * Backs a data-mining graph node that draws scatterplots with marginal histograms for an X and a Y
 * variable. Dialog event handlers read the structure of the connected input and open native
 * dialogs for variables, category codes and case labels. They also validate histogram boundary
 * entries, and they write what they get into the Specifications of the parameter view model. Edit
 * works on a copy of those parameters with its commands wired to this object, and swaps the copy
 * in only when the dialog returns true. ExecuteModelBase later reads the stored Parameters, sets
 * the options on the analysis dialog object one by one, and adds the graphs to the results
 * collection.
 */
using Window = System.Windows.Window;
using AlreRen.DataMinerNodes.ViewModel;
using System;
using System.Linq;
using STATISTICA;
using STATISTICADataMiner;
using DataMinerViewModel = AlreRen.DataMinerNodes.ViewModel;
using DataMinerResource = AlreRen.DataMinerNodes.Model.Support.Resource;
using DataMinerErrorMessages = AlreRen.DataMinerNodes.Model.Support.ErrorMessages;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Interop;
using DataMinerView = AlreRen.DataMinerNodes.View;

namespace AlreRen.DataMinerNodes.Model.Graphs
{
    /// <summary>
    /// COM clients bind through the implemented interfaces because no class interface is generated.
    /// The Guid here is the same identifier that CLSID returns, there written in brace form.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None), ComVisible(true)]
    [Guid("c9e2a3d8-3d45-11d4-9ff4-00c04fa0d540")]
    public class ScatterPlotsWithHistograms2D : GraphsModelBase, IModelUnitTesting, IDMNode, DataMinerViewModel.Nodes.Graphs.IScatterPlotsWithHistograms2DModel
    {
        #region (DataContext) ScatterPlotsWithHistograms2D Parameters

        /// <summary>
        /// Typed view over the base-class _Parameters field. The getter casts on every read, so if
        /// a different view-model type is stored there, every access throws InvalidCastException.
        /// </summary>
        private DataMinerViewModel.ScatterPlotsWithHistograms2D Parameters
        {
            get
            {
                return (DataMinerViewModel.ScatterPlotsWithHistograms2D)_Parameters;
            }
            set
            {
                _Parameters = value;
            }
        }

        #endregion

        #region ModelBase

        /// <summary>
        /// Builds a new default parameter object each time it is read; nothing is cached, so two
        /// reads give two separate objects.
        /// </summary>
        public override DataMinerViewModel.ViewModelMainBase NewParameters
        {
            get
            {
                return new DataMinerViewModel.ScatterPlotsWithHistograms2D();
            }
        }

        #region IDMNode Members

        /// <summary>
        /// Fixed placement value; it does not depend on parameters or input.
        /// </summary>
        public DMNodePlacement Placement
        {
            get { return DMNodePlacement.scDMPlacementAnalysis; }
        }
        #endregion

     #endregion

        #region ModelBase support

        /// <summary>
        /// Same identifier as the Guid attribute on the class, written with the surrounding braces.
        /// </summary>
        public string CLSID
        {
            get { return "{c9e2a3d8-3d45-11d4-9ff4-00c04fa0d540}"; }
        }

        /// <summary>
        /// Specialized for this model since the (Specifications) sub-structure member names differ from other graphs variable selection contents  
        /// </summary>
        public override void event_SelectVariables(object sender, DataMinerViewModel.ViewModelEventArgs e)
        {
		    DataMinerViewModel.ScatterPlotsWithHistograms2DSpec Specifications;

            //() Find the nested specifications.

            System.Type SpecificationType = e.Parameters.GetType();
            // A parameter object deriving from GraphsCommonSpecifications is used directly. Any
            // other parameter object must expose a public property named Specifications, which is
            // read by reflection. Either way the result is cast to
            // ScatterPlotsWithHistograms2DSpec, so a different type throws InvalidCastException.
            // If that property is missing, GetProperty returns null and the GetValue call throws
            // NullReferenceException.
            if (SpecificationType.IsSubclassOf(typeof(DataMinerViewModel.GraphsCommonSpecifications)))
            {
                Specifications = (DataMinerViewModel.ScatterPlotsWithHistograms2DSpec)e.Parameters;
            }
            else
            {
                // The specifications are dependent variable specific.
                Specifications = (DataMinerViewModel.ScatterPlotsWithHistograms2DSpec)SpecificationType.GetProperty("Specifications").GetValue(e.Parameters, null);
            }

		    Boolean bDataHasMultipleBlocks = false;
		    InputSpreadsheet oSourceSpreadsheet = null;

            // Is there an input connected to the Data Miner input port?
            if (DataMinerHelper.GetInputDataSourceCount(ThisNodePtr) <= 0)
            {
                // There is not input connected...
                ShowErrorMessage(DataMinerErrorMessages.UnableToGetSpreadsheetStructure);
                return;
            }

		    // Reads the structure of input port 1. Any exception from the helper or from the cast
		    // is reported with the same message as a missing input, and the handler exits without
		    // touching Specifications.
		    try { oSourceSpreadsheet = (InputSpreadsheet) DataMinerHelper.GetInputDatasetStructure2(ThisNodePtr, 1, out bDataHasMultipleBlocks); }
		    catch (Exception)
		    {
                ShowErrorMessage(DataMinerErrorMessages.UnableToGetSpreadsheetStructure);
                return;
            }
		    // A null structure is handled like a failed read: same message, early return, no
		    // change to the stored selection.
		    if (oSourceSpreadsheet == null)
		    {
                ShowErrorMessage(DataMinerErrorMessages.UnableToGetSpreadsheetStructure);
                return;
            }

            // Can we get the number of incoming variables without error...
            int iNumberOfVariables = oSourceSpreadsheet.NumberOfVariables;

            // Wire the var specification argument...
            IntPtr hParentWindow = new WindowInteropHelper(FindParent<Window>((FrameworkElement)sender)).Handle;
            // The current selections are handed to the dialog by ref as objects, so the dialog can
            // preselect them and return new ones. The native dialog is owned by the WPF window
            // that contains the sender, through that window's handle.
            object objects = Specifications.FirstVariableString;

		    object oSecondVar = Specifications.SecondVariableString;
		    // Reopens the two-list dialog until both the X and the Y list name at least one
		    // variable. A false return (cancel) leaves the handler at once and keeps the stored
		    // strings. Example: OK with X chosen but Y empty gives a count of 0 for Y, so the
		    // dialog shows again with the choices made so far.
		    do
		    {

			    if (!DataMinerHelper.VarSelDialog2(ThisNodePtr, 1, (Int32)hParentWindow, FLAGFOR_VARIABLE_DIALOG, 
				    true, null, DataMinerResource.ID_SELECT_SCATTERPLOTS2DVARS, DataMinerResource.ID_XLABEL, (short) 2,
				    1, 1, ref objects, DataMinerResource.ID_YLABEL, (short) 2, 1, 1, ref oSecondVar))
				    return;
		    } while ((NumberOfVariablesSpecifiedBy(objects) <= 0) || (NumberOfVariablesSpecifiedBy(oSecondVar) <= 0));

		    //() Reset the variable selection dependent properties as applicable.
		    Specifications.ResetDisplayOnVariableSelection();

		    // Update the view... 
		    Specifications.FirstVariableString = objects as string;
            // The as-casts store null instead of throwing if the dialog hands back something that
            // is not a string.
            Specifications.SecondVariableString = oSecondVar as string;
        }

        /// <summary>
        /// Lets the user pick category codes for the X variable. It resolves the first name in
        /// FirstVariableString to a variable index in the input, then opens the native codes dialog
        /// for that one variable. The returned code string is stored in FirstVariableCode only when
        /// the dialog reports success.
        /// </summary>
        public void _Parameters__XCategorySelectFirstVariableCode(object sender, EventArgs e)
        {
            InputDescriptor oSource = null;

            // This local shadows the Parameters property, so the handler edits the object carried
            // by the event args, not the stored parameters.
            DataMinerViewModel.ScatterPlotsWithHistograms2D Parameters = (DataMinerViewModel.ScatterPlotsWithHistograms2D)((DataMinerViewModel.ViewModelEventArgs)e).Parameters;  // This fragment, so we can get access to it's properties.

            Boolean bDataHasMultipleBlocks = false;
            // oSource supplies the DataSource for the name-to-index lookup. If it comes back null,
            // the dereference inside the try below throws and is reported as an invalid selection.
            oSource = DataMinerHelper.GetInputDatasetStructure(ThisNodePtr, 1, out bDataHasMultipleBlocks);

            // Want to Display codes assigned to this variable in a grid or in a viewer

            string codes = Parameters.Specifications.FirstVariableCode;

            // The owning window serves both as parent for the native codes dialog and as owner of
            // any error message shown here.
            Window window = FindParent<Window>((FrameworkElement)sender);
            IntPtr hDialogParent = new WindowInteropHelper(window).Handle;

            int[] iVars;
            // Only the first selected name is used. For example, a stored string naming three
            // variables yields a one-element array holding the first name, and a null or empty
            // parse passes a single null name. A null or empty index result is raised as an
            // exception, so every failure goes through the same catch.
            try
            {
                // Convert the string of variables into an array of names
                string[] iValue = VariablesStringToArray(Parameters.Specifications.FirstVariableString);

                // Just incase there are multiple variables selected -- we are going to get the coding form the first variable selected
                // Copy just the first element in the old array into a new array
                iVars = VariableNamesToVariableIndexes(new string[] { iValue != null && 0 < iValue.Length ? iValue[0] : null }, oSource.DataSource, false);

                // Bail out if variable selection is empty.  Show error.
                if ((iVars == null) || (iVars.Length == 0))
                    throw new Exception(DataMinerErrorMessages.DependetVariableNotSelected);
            }
            catch (Exception e1)
            {
                // The message shown puts the generic invalid-selection text on the first line and
                // the exception text on the second.
                String message = String.Format("{0}\n{1}",DataMinerResource.INVALID_VARIABLE_SELECTION_FOR_CODES, e1.Message);
                ShowErrorMessage(window, message);
                return;
            }

            int[] repCodes = new int[iVars.Length];
            SupportFunctions.Populate(repCodes, 2);

            // One entry per variable in iVars (here always one), each filled with the same value.
            // It is passed to the codes dialog together with int.MinValue and int.MaxValue.
            int[] _StubbedData = new int[iVars.Length];
            SupportFunctions.Populate(_StubbedData, 500);

            // codes goes in by ref holding the currently stored codes, so the dialog starts from
            // them. The property is updated only on a true return, so a cancel keeps the previous
            // codes.
            if (DataMinerHelper.CodesSelectionDialog(ThisNodePtr, 1, (Int32)hDialogParent,
                        DataMinerResource.ID_CATEGORYCODES_TITLE,
                        (short)0,
                        iVars, 1,
                        _StubbedData, int.MinValue, int.MaxValue, ref codes))
            {
                Parameters.Specifications.FirstVariableCode = codes;
            }

        }

        /// <summary>
        /// Same flow as the X handler, but for SecondVariableString and SecondVariableCode. Here
        /// the stored string is parsed straight into integer indexes, so no name lookup against the
        /// input DataSource is done, and the result of the structure call is not kept.
        /// </summary>
        public void _Parameters__YCategorySelectFirstVariableCode(object sender, EventArgs e)
        {
            DataMinerViewModel.ScatterPlotsWithHistograms2D Parameters = (DataMinerViewModel.ScatterPlotsWithHistograms2D)((DataMinerViewModel.ViewModelEventArgs)e).Parameters;  // This fragment, so we can get access to it's properties.

            Boolean bDataHasMultipleBlocks = false;
            DataMinerHelper.GetInputDatasetStructure(ThisNodePtr, 1, out bDataHasMultipleBlocks);

            // Want to Display codes assigned to this variable in a grid or in a viewer

            string codes = Parameters.Specifications.SecondVariableCode;

            Window window = FindParent<Window>((FrameworkElement)sender);
            IntPtr hDialogParent = new WindowInteropHelper(window).Handle;

            int[] iVars;
            // Takes only the first parsed index. For example, a string that parses to several
            // indexes gives a one-element array with the first, while null or empty gives null,
            // which is then raised as an exception and reported.
            try
            {
                // Convert the string of variables into an array of ints
                int[] iValue = VariablesStringToIntegerArray(Parameters.Specifications.SecondVariableString);

                // Just incase there are multiple variables selected -- we are going to get the coding form the first variable selected
                // Copy just the first element in the old array into a new array
                iVars = iValue != null && 0 < iValue.Length ? new int[] { iValue[0] } : null;
                    
                // Bail out if variable selection is empty.  Show error.
                if ((iVars == null) || (iVars.Length == 0))
                    throw new Exception(DataMinerErrorMessages.DependetVariableNotSelected);
            }
            catch (Exception e1)
            {
                string message = String.Format("{0}\n{1}", DataMinerResource.INVALID_VARIABLE_SELECTION_FOR_CODES, e1.Message);
                ShowErrorMessage(window, message);
                return;
            }

            int[] repCodes = new int[iVars.Length];
            SupportFunctions.Populate(repCodes, 2);

            int[] _StubbedData = new int[iVars.Length];
            SupportFunctions.Populate(_StubbedData, 500);

            // As in the X handler, the codes dialog starts from the stored SecondVariableCode, and
            // the property is replaced only when the dialog returns true.
            if (DataMinerHelper.CodesSelectionDialog(ThisNodePtr, 1, (Int32)hDialogParent,
                        DataMinerResource.ID_CATEGORYCODES_TITLE,
                        (short)0,
                        iVars, 1,
                        _StubbedData, int.MinValue, int.MaxValue, ref codes))
            {
                Parameters.Specifications.SecondVariableCode = codes;
            }

        }

        /// <summary>
        /// Validates the X histogram boundary dialog before closing it. In range mode the only
        /// check is that min is not above max. In list mode the text must hold numbers separated by
        /// spaces or line breaks, in non-decreasing order, and its trimmed form is written back to
        /// BoundaryText. On success the window closes and AdvPreviousBoundaryDisplay gets the
        /// summary text; on any failure a message is shown and the method returns with the window
        /// open and nothing saved.
        /// </summary>
        public void _Parameters_HistogramBoundaryOK(object sender, EventArgs e)
        {
            DataMinerViewModel.ScatterPlotsWithHistograms2D Parameters
                = (DataMinerViewModel.ScatterPlotsWithHistograms2D)((DataMinerViewModel.ViewModelEventArgs)e).Parameters;
            // Summary used in range mode. For example, min 0, interval 5 and max 50 give "0 / 5 /
            // 50"; in list mode it is replaced by the trimmed list.
            string DisplayBoundary = string.Format("{0} / {1} / {2}",
                Parameters.Specifications.BoundaryMin,
                Parameters.Specifications.BoundaryInterval,
                Parameters.Specifications.BoundaryMax);
            string BoundaryText = Parameters.Specifications.BoundaryText;

            // Range mode rejects only min strictly greater than max: min equal to max passes,
            // while min 10 and max 5 give a positive difference and an error. The interval is not
            // checked.
            if (Boolean.Equals(Parameters.Specifications.SpecifyBoundaryRange, true))
            {
                //Check if the boundary min is greater than the boundary max...
                if (0 < (Parameters.Specifications.BoundaryMin - Parameters.Specifications.BoundaryMax))
                {
                    ShowErrorMessage(DataMinerResource.ID_GRAPHS_MINMAXBOUNDARY);
                    return;
                }
            }
            else 
            {
            
                // In list mode, null or empty text is rejected before any parsing.
                if(string.IsNullOrEmpty(BoundaryText))
                {
                    ShowErrorMessage(DataMinerResource.ID_GRAPHS_NOTENOUGHVALUES);
                    return;
                }
                // Each line break is read as a space, so values on adjacent lines stay separate
                // tokens.
                BoundaryText = BoundaryText.Replace("\n", " ").Replace("\r", " ");
                // Splitting on single spaces leaves empty entries for repeated spaces or for a
                // CRLF pair, and the loop skips those. Example: "1\r\n2" becomes "1  2" and splits
                // into "1", "", "2".
                string[] BoundaryValues =BoundaryText.Split(' ');
                // PreviousBoundary starts at 0, but First turns off the order check for the first
                // value, so a negative first boundary such as -3 is accepted.
                double Boundary = 0, PreviousBoundary = 0;
                bool First = true;
                // Trimming affects only the text saved later. The tokens were already split from
                // the untrimmed string, where leading or trailing spaces only add empty entries.
                BoundaryText = BoundaryText.Trim();
                foreach (string BoundaryValue in BoundaryValues)
                {
                    if (!string.IsNullOrEmpty(BoundaryValue))
                    {
                        // A token must both match the pattern (optional sign, digits, optional
                        // point, optional exponent) and parse with Double.TryParse. For example,
                        // "2.5" and "1e3" match the pattern, while "abc" fails it and stops
                        // validation with a message.
                        if(!System.Text.RegularExpressions.Regex.IsMatch(BoundaryValue, @"^[\+\-]?\d*\.?[Ee]?[\+\-]?\d*$") || !Double.TryParse(BoundaryValue, out Boundary))
                        {
                            ShowErrorMessage(DataMinerResource.ID_GRAPHS_NOTAVALIDNUMBER);
                            return;
                        }
                        // Each value must be at least the one before it, and equal values pass.
                        // Example: 0 5 5 10 is accepted; 0 10 5 fails at 5 because 5 minus 10 is
                        // negative.
                        if ((0>(Boundary - PreviousBoundary)) && !First)
                        {
                            ShowErrorMessage(DataMinerResource.ID_GRAPHS_NUMASCORDER);
                            return;
                        }
                        PreviousBoundary = Boundary;
                        First = false;
                    }
                }

                // In list mode the summary becomes the trimmed list itself, and the same trimmed
                // text replaces the stored BoundaryText.
                DisplayBoundary = BoundaryText;
                Parameters.Specifications.BoundaryText = BoundaryText;

            }
            // Closing happens only after every check has passed. If no parent window is found,
            // AdvPreviousBoundaryDisplay is still set from DisplayBoundary, in all three of its
            // slots.
            Window window = FindParent<Window>((FrameworkElement)sender);
            if (window != null)
            {
                window.DialogResult = true;
                window.Close();
            }
            // make the contents of the previous boundary display contents equal to the boundary min/interval/max contents.
            Parameters.Specifications.AdvPreviousBoundaryDisplay = new DataMinerViewModel.TextDisplay(DisplayBoundary, DisplayBoundary, DisplayBoundary);

        }

        /// <summary>
        /// Opens the X boundary dialog modally, bound to the parameter object from the event, so
        /// edits made in it land on that same object.
        /// </summary>
        public void _Parameters_GetHistogramBoundaryDialog(object sender, EventArgs e)
        {
            DataMinerViewModel.ScatterPlotsWithHistograms2D Parameters
                = (DataMinerViewModel.ScatterPlotsWithHistograms2D)((DataMinerViewModel.ViewModelEventArgs)e).Parameters;

            Window OwnerWnd = FindParent<Window>((FrameworkElement)sender);

            DataMinerView.HistogramBoundary View = new DataMinerView.HistogramBoundary();
            View.DataContext = Parameters;
            View.Owner = OwnerWnd;
            // This ShowDialog overload takes the native parent handle and this model, while the Y
            // variant below uses the plain parameterless ShowDialog.
            View.ShowDialog(HWNDParent, this);
        }

        /// <summary>
        /// Y-axis twin of the X boundary OK handler, reading and writing YBoundaryMin,
        /// YBoundaryInterval, YBoundaryMax, YBoundaryText and YAdvPreviousBoundaryDisplay. The
        /// checks, order and close behaviour match the X version.
        /// </summary>
        public void _Parameters_YHistogramBoundaryOK(object sender, EventArgs e)
        {
            DataMinerViewModel.ScatterPlotsWithHistograms2D Parameters
                = (DataMinerViewModel.ScatterPlotsWithHistograms2D)((DataMinerViewModel.ViewModelEventArgs)e).Parameters;
            string DisplayBoundary = string.Format("{0} / {1} / {2}",
                Parameters.Specifications.YBoundaryMin,
                Parameters.Specifications.YBoundaryInterval,
                Parameters.Specifications.YBoundaryMax);
            string BoundaryText = Parameters.Specifications.YBoundaryText;

            if (Boolean.Equals(Parameters.Specifications.YSpecifyBoundaryRange, true))
            {
                //Check if the boundary min is greater than the boundary max...
                if (0 < (Parameters.Specifications.YBoundaryMin - Parameters.Specifications.YBoundaryMax))
                {
                    ShowErrorMessage(DataMinerResource.ID_GRAPHS_MINMAXBOUNDARY);
                    return;
                }
            }
            else
            {
                // Null or empty list text is rejected in list mode, exactly as for X.
                if (string.IsNullOrEmpty(BoundaryText))
                {
                    ShowErrorMessage(DataMinerResource.ID_GRAPHS_NOTENOUGHVALUES);
                    return;
                }
                // Line breaks become spaces so that values on adjacent lines stay separate tokens.
                BoundaryText = BoundaryText.Replace("\n", " ").Replace("\r", " ");
                string[] BoundaryValues = BoundaryText.Split(' ');
                double Boundary = 0, PreviousBoundary = 0;
                bool First = true;
                BoundaryText = BoundaryText.Trim();
                foreach (string BoundaryValue in BoundaryValues)
                {
                    if (!string.IsNullOrEmpty(BoundaryValue))
                    {
                        // Same two-part test as for X: pattern match first, then Double.TryParse.
                        if (!System.Text.RegularExpressions.Regex.IsMatch(BoundaryValue, @"^[\+\-]?\d*\.?[Ee]?[\+\-]?\d*$") || !Double.TryParse(BoundaryValue, out Boundary))
                        {
                            ShowErrorMessage(DataMinerResource.ID_GRAPHS_NOTAVALIDNUMBER);
                            return;
                        }
                        // Same non-decreasing rule as for X. For example, 1 2 2 3 passes, while 3
                        // 1 fails at 1.
                        if (0 > (Boundary - PreviousBoundary) && !First)
                        {
                            ShowErrorMessage(DataMinerResource.ID_GRAPHS_NUMASCORDER);
                            return;
                        }
                        PreviousBoundary = Boundary;
                        First = false;
                    }
                }

                DisplayBoundary = BoundaryText;
                Parameters.Specifications.YBoundaryText = BoundaryText;

            }

            // The window closes with DialogResult true only after validation; the display summary
            // is written even if no window was found.
            Window window = FindParent<Window>((FrameworkElement)sender);
            if (window != null)
            {
                window.DialogResult = true;
                window.Close();
            }
            // make the contents of the previous boundary display contents equal to the boundary min/interval/max contents.
            Parameters.Specifications.YAdvPreviousBoundaryDisplay = new DataMinerViewModel.TextDisplay(DisplayBoundary, DisplayBoundary, DisplayBoundary);

        }


        /// <summary>
        /// Opens the Y boundary dialog over the sender's window, with the parameter object from the
        /// event as its data context.
        /// </summary>
        public void _Parameters_YGetHistogramBoundaryDialog(object sender, EventArgs e)
        {
            DataMinerViewModel.ScatterPlotsWithHistograms2D Parameters
                = (DataMinerViewModel.ScatterPlotsWithHistograms2D)((DataMinerViewModel.ViewModelEventArgs)e).Parameters;

            Window OwnerWnd = FindParent<Window>((FrameworkElement)sender);

            DataMinerView.YHistogramBoundary View = new DataMinerView.YHistogramBoundary();
            View.DataContext = Parameters;
            View.Owner = OwnerWnd;
            View.ShowDialog();
        }

        /// <summary>
        /// Chooses the case-label variable list. It checks that an input is connected and that its
        /// structure can be read, then opens the native single-list dialog preloaded with
        /// CaseLabelVariableList. On OK the chosen indexes are converted back to names against the
        /// same structure and stored.
        /// </summary>
        public void _Parameters__CaseLabelsVariableSelection(object sender, EventArgs e)
        {
            // Declare local variables
            Object objVariableList;
            DataMinerViewModel.ScatterPlotsWithHistograms2D Parameters = (DataMinerViewModel.ScatterPlotsWithHistograms2D)((DataMinerViewModel.ViewModelEventArgs)e).Parameters;

            // Find out whether there is an input connected to the Data Miner input port.
            bool bDataHasMultipleBlocks;
            // Any failure to reach the input structure (no input, an exception, or a null result)
            // shows the same message and leaves CaseLabelVariableList unchanged.
            if (DataMinerHelper.GetInputDataSourceCount(ThisNodePtr) <= 0)
            {
                // There is not input connected...
                //  Can the input spreadsheet structure be obtained? 
                ShowErrorMessage(DataMinerErrorMessages.UnableToGetSpreadsheetStructure);
                return;
            }

            InputSpreadsheet InputDataStructure; 
            // Get the incoming spreadsheet data structure
            try
            {
                InputDataStructure = (InputSpreadsheet) DataMinerHelper.GetInputDatasetStructure2(ThisNodePtr, 1, out bDataHasMultipleBlocks);
            }
            catch (Exception)
            {
                ShowErrorMessage(DataMinerErrorMessages.UnableToGetSpreadsheetStructure);
                return;
            }

            if (InputDataStructure==null)
            {
                ShowErrorMessage(DataMinerErrorMessages.UnableToGetSpreadsheetStructure);
                return;
            }

            // Get the number of variables defined on the incoming spreadsheet
            int iNumberOfVariablesD = InputDataStructure.NumberOfVariables;

            // The stored list is passed by ref, serving as the dialog's starting selection and
            // receiving its result.
            objVariableList = Parameters.Specifications.CaseLabelVariableList;

            // Get the dialog parent window handle, so the dialog can be presented on top of the data viewer
            IntPtr iWindow =
                new WindowInteropHelper(FindParent<Window>((FrameworkElement)sender)).Handle;

            // OK with nothing selected leaves the list null and reopens the dialog; only a cancel
            // exits. After a non-null OK the selection is turned into an int index array and
            // mapped to names through InputDataStructure.
            do
            {
                if (!DataMinerHelper.VarSelDialog1(ThisNodePtr, 1, (Int32)iWindow, (short)1,
                            null, DataMinerResource.ID_SELECTVARIABLES,
                            DataMinerResource.ID_SELECTVARIABLES,
                            1, 0, 1, ref objVariableList))
                {
                    return; // Dialog is cancelled and no variables were specified.
                }
            } while (objVariableList == null); // Dialog is OK'ed and no variables were specified.


            // Dialog is OK'ed and there is at least one (1) variable was specified
            int[] iIndexsOfCatGroupVars = SupportFunctions.ConvertToArray<int>(objVariableList);

            int variablesSelectedCount = iIndexsOfCatGroupVars.Length;

            // Convert the selected variables and pass them into specified dependent variable selection...
            // Update the view... 
            Parameters.Specifications.CaseLabelVariableList = VariableIndexesToVariableNames(iIndexsOfCatGroupVars, InputDataStructure, 0);
        }


        /// <summary>
        /// Shows the main settings dialog on a copy of Parameters, with its commands wired to this
        /// model so the handlers above act on the copy. Only a true dialog result replaces
        /// Parameters and reports both the settings and the output dataset as changed. Cancel or
        /// close leaves the stored parameters untouched and both flags false.
        /// </summary>
        protected override void Edit(out bool bChangesMade, out bool bOutputDatasetChanged)
        {
            bChangesMade = false;
            bOutputDatasetChanged = false;

            // Make a copy of the machine data.  If the dialog is cancelled the copy will simply be discarded.
            DataMinerViewModel.ScatterPlotsWithHistograms2D copy = (DataMinerViewModel.ScatterPlotsWithHistograms2D)Parameters.CreateCopy();
            // Wiring is done on the copy, not on the stored parameters, before the view receives
            // it as DataContext.
            copy.WireCommands(this);

            DataMinerView.ScatterPlotsWithHistograms2D view = new DataMinerView.ScatterPlotsWithHistograms2D();
            view.DataContext = copy;

            bool? result = view.ShowDialog(HWNDParent, this);
            if (result == true)
            {
                // The DataContext is read back instead of the local copy, so whatever object the
                // view holds at close becomes the stored parameters.
                Parameters = (DataMinerViewModel.ScatterPlotsWithHistograms2D)view.DataContext;
                bChangesMade = true;
                bOutputDatasetChanged = true;
            }
        }

        /// <summary>
        /// Builds and runs the scatterplot-with-histograms analysis from the stored Parameters.
        /// Only a one-element array yields a source descriptor; for any other length oSource stays
        /// null and is passed to the analysis that way. Each index and flag in Specifications is
        /// mapped onto a property of the analysis dialog object, and the resulting graphs go into
        /// pResultsDocs. ppOutputData is left null on every path.
        /// </summary>
        public override void ExecuteModelBase(IDMNodeHelper DataMiner, DataMinerNode pThisNode, object inputDescriptorArray, StaDocCollection pResultsDocs, out InputDescriptor ppOutputData)
        {
            ppOutputData = null;
            // A null or non-array argument returns at once. For any array type, GetType().BaseType
            // is System.Array.
            if ((inputDescriptorArray == null) || (inputDescriptorArray.GetType().BaseType != typeof(Array))) { return; }

            InputDescriptor oSource = null;
            if (((Array)inputDescriptorArray).Length == 1)
            {
                // Reading at GetLowerBound(0) also works for arrays that are not zero-based, as
                // COM arrays can be.
                oSource = (InputDescriptor)((Array)inputDescriptorArray).GetValue(((Array)inputDescriptorArray).GetLowerBound(0));
            }

            // The analysis is created on the node's application against oSource. Its Dialog is
            // cast to the scatter-with-histogram settings object, which every step below
            // configures.
            Analysis oanaScatterWithHistogram = pThisNode.Application.Analysis(AnalysisIdentifier.STA_ScatterPlotsWithHistogram, oSource);
            ScatterWithHistogram oSWH = (ScatterWithHistogram)oanaScatterWithHistogram.Dialog;

            // Case weight variables selections...
            string FirstVariableString = string.Format("{0} ", Parameters.Specifications.FirstVariableString);
            string SecondVariableString = string.Format("{0} ", Parameters.Specifications.SecondVariableString);
            // Both variable strings carry a trailing space from the Format calls above; for
            // example, "1-3" is sent as "1-3 ".
            oSWH.IntervalsX.Variable = FirstVariableString;
            oSWH.IntervalsY.Variable = SecondVariableString; 

            // Weight variable and selection conditions are applied to the analysis through the
            // base-class helpers, each given the UsePreviousVariableSelection flag.
            CaseWeight(oanaScatterWithHistogram, DataMiner, pThisNode, oSource, Parameters.WeightVariable, Parameters.Specifications.UsePreviousVariableSelection);
            SelectionConditions(oanaScatterWithHistogram, DataMiner, pThisNode, oSource, Parameters.SelectionConditions, Parameters.Specifications.UsePreviousVariableSelection);

#region Set Fit Options

            // FitTypeIndex 0 to 8 selects none through gaussian in the listed order. An index
            // outside that range leaves ScatterPlotFitType at whatever the dialog object already
            // holds. Example: 3 selects polynomial, whose order comes from PolynomialOrderIndex
            // further down.
            int iItemIndex = Parameters.Specifications.FitTypeIndex;
            switch (iItemIndex)
            {
                case 0: oSWH.ScatterPlotFitType = TypeOfFit.STA_fit_none;           break;
                case 1: oSWH.ScatterPlotFitType = TypeOfFit.STA_fit_linear;         break;
                case 2: oSWH.ScatterPlotFitType = TypeOfFit.STA_fit_exponential;    break;
                case 3: oSWH.ScatterPlotFitType = TypeOfFit.STA_fit_polynomial;     break;
                case 4: oSWH.ScatterPlotFitType = TypeOfFit.STA_fit_power;          break;
                case 5: oSWH.ScatterPlotFitType = TypeOfFit.STA_fit_robust;         break;
                case 6: oSWH.ScatterPlotFitType = TypeOfFit.STA_fit_logarithmic;    break;
                case 7: oSWH.ScatterPlotFitType = TypeOfFit.STA_fit_nonparametric;  break;
                case 8: oSWH.ScatterPlotFitType = TypeOfFit.STA_fit_gaussian;       break;
            }
            // Histogram regression types to display on histogram box
            iItemIndex = Parameters.Specifications.HistFitTypeIndex; 
            // HistFitTypeIndex 0 to 13 maps in the listed order, from none to weibull; for
            // example, 4 selects normal. Out-of-range values leave HistogramFitType untouched.
            switch (iItemIndex)
            { 
                case 0: oSWH.HistogramFitType = TypeOfHistogramFit.STA_histofit_none;               break;
                case 1: oSWH.HistogramFitType = TypeOfHistogramFit.STA_histofit_exponential;        break;
                case 2: oSWH.HistogramFitType = TypeOfHistogramFit.STA_histofit_halfnormal;         break;
                case 3: oSWH.HistogramFitType = TypeOfHistogramFit.STA_histofit_lognormal;          break;
                case 4: oSWH.HistogramFitType = TypeOfHistogramFit.STA_histofit_normal;             break;
                case 5: oSWH.HistogramFitType = TypeOfHistogramFit.STA_histofit_rayleigh;           break;
                case 6: oSWH.HistogramFitType = TypeOfHistogramFit.STA_histofit_rectangular;        break;
                case 7: oSWH.HistogramFitType = TypeOfHistogramFit.STA_histofit_beta;               break;
                case 8: oSWH.HistogramFitType = TypeOfHistogramFit.STA_histofit_chisquare;          break;
                case 9: oSWH.HistogramFitType = TypeOfHistogramFit.STA_histofit_gamma;              break;
                case 10: oSWH.HistogramFitType = TypeOfHistogramFit.STA_histofit_johnsonsb;         break;
                case 11: oSWH.HistogramFitType = TypeOfHistogramFit.STA_histofit_johnsonsu;         break;
                case 12: oSWH.HistogramFitType = TypeOfHistogramFit.STA_histofit_uniform;           break;
                case 13: oSWH.HistogramFitType = TypeOfHistogramFit.STA_histofit_weibull;           break;

            }
#endregion
            // Histogram sizes and the column-break flag are copied straight across without range
            // checks.
            oSWH.X_HistogramSize = Parameters.Specifications.XHistogramSize;
            oSWH.Y_HistogramSize = Parameters.Specifications.YHistogramSize;
            oSWH.BreakBetweenColumns = Parameters.Specifications.BreaksBetweenColumns;

            // Histogram set what to be displayed in graph, etc.
            oSWH.DisplayKolmogorovSmirnovTest = Parameters.Specifications.HistKolmogorovSmimov;
            oSWH.DisplayTotalCount = Parameters.Specifications.HistTotalCount;
            oSWH.DisplayDescriptiveStatistics = Parameters.Specifications.HistDescStatistics;
            oSWH.DisplayShapiroWilkTest = Parameters.Specifications.HistSharpiro_Wilk;
            oSWH.DisplayRSquare = Parameters.Specifications.RSquare;
            oSWH.DisplayCorrelationAndP = Parameters.Specifications.CorrelationAndP;
            oSWH.DisplayRegressionEquation = Parameters.Specifications.RegressionEquation;


#region Intervals - X Variable

            // Category settings for X are applied in a fixed order, and each later enabled mode
            // overwrites CategoryType. So if several mode flags are true the last one wins: codes
            // over boundaries over categories over unique values over integer. AutoCategory
            // follows HistIntervalAuto both here and again inside integer mode.
            oSWH.IntervalsX.EnableCategory = true;

            if (Parameters.Specifications.HistIntervalAuto)
            {
                oSWH.IntervalsX.AutoCategory = true;
            }
            else
            { 
                oSWH.IntervalsX.AutoCategory = false;
            }

            if (Parameters.Specifications.XIntervalsIntegerMode)
            {
                oSWH.IntervalsX.CategoryType = TypeOfCategory.STA_catvar_integer;
                if (Parameters.Specifications.HistIntervalAuto)
                {
                    oSWH.IntervalsX.AutoCategory = true;
                }
                else
                {
                    oSWH.IntervalsX.AutoCategory = false;
                }
            }

            // In unique-values mode the three sort flags are tested in turn, so descending beats
            // ascending, which beats unsorted, when more than one is set. With none set,
            // CatUniqueSort is not assigned.
            if (Parameters.Specifications.XIntervalsUniqueValues)
            {
                oSWH.IntervalsX.CategoryType = TypeOfCategory.STA_catvar_unique;
                if(Parameters.Specifications.XUnsorted)
                {
                    oSWH.IntervalsX.CatUniqueSort = CatUniqueSortOrder.STA_cus_nosort;
                }
                if (Parameters.Specifications.XAsc)
                {
                    oSWH.IntervalsX.CatUniqueSort = CatUniqueSortOrder.STA_cus_ascending;
                }
                if (Parameters.Specifications.XDesc)
                {
                    oSWH.IntervalsX.CatUniqueSort = CatUniqueSortOrder.STA_cus_descending;
                }
                
            }

            if (Parameters.Specifications.XIntervalsCategories)
            {
                oSWH.IntervalsX.CategoryType = TypeOfCategory.STA_catvar_category;
                oSWH.IntervalsX.Categories = Parameters.Specifications.XCategories;
            }

            // Range mode sends min, interval and max joined by slashes with no spaces; for
            // example, 0, 5 and 50 become "0/5/50". List mode sends BoundaryText as saved by the
            // OK handler. BoundariesDefinitionIndex 0 picks lower boundaries, and any other value
            // picks exact.
            if (Parameters.Specifications.XIntervalsBoundaries)
            {
                oSWH.IntervalsX.CategoryType = TypeOfCategory.STA_catvar_boundary;
                if(Parameters.Specifications.SpecifyBoundaryRange)
                {
                    double BoundMin = Parameters.Specifications.BoundaryMin;
                    double Interval = Parameters.Specifications.BoundaryInterval;
                    double BoundMax = Parameters.Specifications.BoundaryMax;
                    string NewBoundary = string.Format("{0}/{1}/{2}", BoundMin, Interval, BoundMax);
                    oSWH.IntervalsX.Boundary = NewBoundary;
                }
                else
                {
                    oSWH.IntervalsX.Boundary = Parameters.Specifications.BoundaryText;    
                }
                if(Parameters.Specifications.BoundariesDefinitionIndex ==0)
                {
                    oSWH.IntervalsX.BoundaryDefinition = TypeBoundaryDef.STA_bnd_lower;
                }
                else
                {
                    oSWH.IntervalsX.BoundaryDefinition = TypeBoundaryDef.STA_bnd_exact;
                }
                }

            // Codes mode sends the string chosen in the X codes dialog; being last in the order,
            // it overrides any other X mode that is also on.
            if (Parameters.Specifications.XIntervalsCodes)
            {
                oSWH.IntervalsX.CategoryType = TypeOfCategory.STA_catvar_code;
                oSWH.IntervalsX.Codes = Parameters.Specifications.FirstVariableCode;
            }
#endregion

#region Intervals - Y Variable
                // Y intervals follow the same order and last-wins rule as X, using the Y-prefixed
                // specifications and SecondVariableCode.
                oSWH.IntervalsY.EnableCategory = true;

                if (Parameters.Specifications.YHistIntervalAuto)
                {
                    oSWH.IntervalsY.AutoCategory = true;
                }
                else
                {
                    oSWH.IntervalsY.AutoCategory = false;
                }

                if (Parameters.Specifications.YIntervalsIntegerMode)
                {
                    oSWH.IntervalsY.CategoryType = TypeOfCategory.STA_catvar_integer;
                    if (Parameters.Specifications.YHistIntervalAuto)
                    {
                        oSWH.IntervalsY.AutoCategory = true;
                    }
                    else
                    {
                        oSWH.IntervalsY.AutoCategory = false;
                    }
                }

                if (Parameters.Specifications.YIntervalsUniqueValues)
                {
                    oSWH.IntervalsY.CategoryType = TypeOfCategory.STA_catvar_unique;
                    if (Parameters.Specifications.YUnsorted)
                    {
                        oSWH.IntervalsY.CatUniqueSort = CatUniqueSortOrder.STA_cus_nosort;
                    }
                    if (Parameters.Specifications.YAsc)
                    {
                        oSWH.IntervalsY.CatUniqueSort = CatUniqueSortOrder.STA_cus_ascending;
                    }
                    if (Parameters.Specifications.YDesc)
                    {
                        oSWH.IntervalsY.CatUniqueSort = CatUniqueSortOrder.STA_cus_descending;
                    }

                }

                if (Parameters.Specifications.YIntervalsCategories)
                {
                    oSWH.IntervalsY.CategoryType = TypeOfCategory.STA_catvar_category;
                    oSWH.IntervalsY.Categories = Parameters.Specifications.YCategories;
                }

                if (Parameters.Specifications.YIntervalsBoundaries)
                {
                    oSWH.IntervalsY.CategoryType = TypeOfCategory.STA_catvar_boundary;
                    // Y range values are joined the same way; for example, 10, 10 and 100 give
                    // "10/10/100". Otherwise YBoundaryText is sent as saved by the Y OK handler.
                    if (Parameters.Specifications.YSpecifyBoundaryRange)
                    {
                        double BoundMin = Parameters.Specifications.YBoundaryMin;
                        double Interval = Parameters.Specifications.YBoundaryInterval;
                        double BoundMax = Parameters.Specifications.YBoundaryMax;
                        string NewBoundary = string.Format("{0}/{1}/{2}", BoundMin, Interval, BoundMax);
                        oSWH.IntervalsY.Boundary = NewBoundary;
                    }
                    else
                    {
                        oSWH.IntervalsY.Boundary = Parameters.Specifications.YBoundaryText;
                    }
                    if (Parameters.Specifications.YBoundariesDefinitionIndex == 0)
                    {
                        oSWH.CategoryTwo.BoundaryDefinition = TypeBoundaryDef.STA_bnd_lower;
                    }
                    else
                    {
                        oSWH.CategoryTwo.BoundaryDefinition = TypeBoundaryDef.STA_bnd_exact;
                    }
                }

                // Codes mode for Y sends the string chosen in the Y codes dialog and, as for X,
                // wins over the other modes.
                if (Parameters.Specifications.YIntervalsCodes)
                {
                    oSWH.IntervalsY.CategoryType = TypeOfCategory.STA_catvar_code;
                    oSWH.IntervalsY.Codes = Parameters.Specifications.SecondVariableCode;
                }
#endregion
            // Graph and document style values are passed through exactly as stored.
            oSWH.GraphStyle = Parameters.Specifications.UseGraphStyle;
            oSWH.DocumentStyle = Parameters.Specifications.UseDocumentStyle;

            // The title text is always sent; whether the default title shows is set separately
            // from HistDisplayDefaultTitle.
            oSWH.Options.Title = Parameters.Specifications.DisplayTitleText;
            if (Parameters.Specifications.HistDisplayDefaultTitle) 
            {
                 oSWH.Options.DisplayDefaultTitle = true;
            }
            else
            {
                oSWH.Options.DisplayDefaultTitle = false;
            }

            // Footnote text is sent only when the footnote flag is on. Otherwise only the
            // default-footnote switch is cleared, and any Footnote already on the options object
            // is left as it was.
            if (Parameters.Specifications.HistDisplayFootnote)
            {
                oSWH.Options.DisplayDefaultFootnote = true;
                oSWH.Options.Footnote = Parameters.Specifications.DisplayFootnoteText;
            }
            else
            {
                    oSWH.Options.DisplayDefaultFootnote = false;
            }

            // Title Position enum property
            iItemIndex = Parameters.Specifications.TitleLocationIndex; 
            // Index 0 to 3 maps to left, right, center and justified; any other value leaves
            // TitlePosition unchanged.
            switch (iItemIndex)
            { 
                case 0: oSWH.Options.TitlePosition = PositionOfTitle.STA_PT_left;         break; 
                case 1: oSWH.Options.TitlePosition = PositionOfTitle.STA_PT_right;        break; 
                case 2: oSWH.Options.TitlePosition = PositionOfTitle.STA_PT_center;       break;
                case 3: oSWH.Options.TitlePosition = PositionOfTitle.STA_PT_justified;    break; 
            }

            iItemIndex = Parameters.Specifications.CaseLabelTypeIndex; // Case label type index enum to be provided to STATISTICA COM interface
            // Type 1 also turns CaseLabelVariableList into a macro-style variable string through
            // DataMiner and this node. Types 0 and 2 do not touch CaseLabelsVariable.
            switch (iItemIndex)
            { 
                case 0: 
                    oSWH.Options.DisplayCaseLabels = CaseLabelType.STA_clt_obs_number;      
                    break; 
                case 1: 
                   
                    oSWH.Options.DisplayCaseLabels = CaseLabelType.STA_clt_variable;
                    oSWH.Options.CaseLabelsVariable = VariableNamesToMacroString(Parameters.Specifications.CaseLabelVariableList, DataMiner, pThisNode);
                    break; 
                case 2: 
                    oSWH.Options.DisplayCaseLabels = CaseLabelType.STA_clt_none;            
                    break;
            }

            // BOOLEAN - For Case Labele
            if (Parameters.Specifications.HistDisplayCaseLabels)
            {
                // The on/off switch is set apart from the label type above, so a label type can be
                // stored while display is off.
                oSWH.Options.DisplayCaseLabelsOnOff = true;
            }
            else
            {
                oSWH.Options.DisplayCaseLabelsOnOff = false;
            }
            
            if (Parameters.Specifications.HistDisplayTextLabels)
            {
                oSWH.Options.DisplayTextValuesAsAxisValues = true;
            }
            else
            {
                oSWH.Options.DisplayTextValuesAsAxisValues = false;
            }

            // Axis Types and such
            switch (Parameters.Specifications.AxisTypesX)
            {
                // AxisTypesX already holds a ScaleType, and each listed case passes it unchanged
                // to the x axis. A value outside these five leaves the x axis type unset.
                case ScaleType.STA_stype_none:
                    // Sets first axis on graph...
                    oSWH.Options.set_AxisType(ScaleAxis.STA_sa_x, ScaleType.STA_stype_none);
                    break;
                case ScaleType.STA_stype_lin:
                    // Sets first axis on graph...
                    oSWH.Options.set_AxisType(ScaleAxis.STA_sa_x, ScaleType.STA_stype_lin);
                    break;
                case ScaleType.STA_stype_log:
                    // Sets first axis on graph...
                    oSWH.Options.set_AxisType(ScaleAxis.STA_sa_x, ScaleType.STA_stype_log);
                    break;
                case ScaleType.STA_stype_sqrt:
                    // Sets first axis on graph...
                    oSWH.Options.set_AxisType(ScaleAxis.STA_sa_x, ScaleType.STA_stype_sqrt);
                    break;
                case ScaleType.STA_stype_prob:
                    // Sets first axis on graph...
                    oSWH.Options.set_AxisType(ScaleAxis.STA_sa_x, ScaleType.STA_stype_prob);
                    break;
            }
            switch (Parameters.Specifications.AxisTypesY)
            {
                    // Set Y axis on graph
                case ScaleType.STA_stype_none:
                    // The y axis follows the same pass-through rule with AxisTypesY; unlisted
                    // values leave it unset.
                    oSWH.Options.set_AxisType(ScaleAxis.STA_sa_y, ScaleType.STA_stype_none);
                    break;
                case ScaleType.STA_stype_lin:
                    oSWH.Options.set_AxisType(ScaleAxis.STA_sa_y, ScaleType.STA_stype_lin);
                    break;
                case ScaleType.STA_stype_log:
                    oSWH.Options.set_AxisType(ScaleAxis.STA_sa_y, ScaleType.STA_stype_log);
                    break;
                case ScaleType.STA_stype_sqrt:
                    oSWH.Options.set_AxisType(ScaleAxis.STA_sa_y, ScaleType.STA_stype_sqrt);
                    break;
                case ScaleType.STA_stype_prob:
                    oSWH.Options.set_AxisType(ScaleAxis.STA_sa_y, ScaleType.STA_stype_prob);
                    break;
            }

#region These are fixed in the view - there are no options to set for these axie

            // Axes 3 and 4 receive none on every run, whatever the specifications hold.
            oSWH.Options.set_AxisType(ScaleAxis.STA_sa_axis_3, ScaleType.STA_stype_none);
            oSWH.Options.set_AxisType(ScaleAxis.STA_sa_axis_4, ScaleType.STA_stype_none);

#endregion

            //Set the plot coordinate axis method methods
            iItemIndex = Parameters.Specifications.CoordinateSystemIndex;
            // The remaining index switches share one pattern: each known index selects one option
            // value, and an unknown index leaves that option unassigned. For example,
            // PolynomialOrderIndex 0 means 2nd order and 3 means 5th, so the order is the index
            // plus 2.
            switch (iItemIndex)
            {
                case 0:oSWH.Options.CoordinateSystem = PlotCoordinate.STA_PC_cartesian;     break;
                case 1:oSWH.Options.CoordinateSystem = PlotCoordinate.STA_PC_polar;         break;
            }
            iItemIndex = Parameters.Specifications.XYAxisPositionIndex;
            switch (iItemIndex)
            {
                case 0:oSWH.Options.XYAxisPosition = PlotOrientation.STA_PO_horizontal;     break;
                case 1:oSWH.Options.XYAxisPosition = PlotOrientation.STA_PO_vertical;       break;
            }
            iItemIndex = Parameters.Specifications.DisplayFitExpressionInTitleIndex;
            switch (iItemIndex)
            {
                case 0: oSWH.Options.DisplayFitExpressionInTitle = FitExpressionOption.STA_FEO_none;        break;
                case 1: oSWH.Options.DisplayFitExpressionInTitle = FitExpressionOption.STA_FEO_simple;      break;
                case 2: oSWH.Options.DisplayFitExpressionInTitle = FitExpressionOption.STA_FEO_full;        break;
            }
            iItemIndex = Parameters.Specifications.PolynomialOrderIndex;
            switch (iItemIndex)
            {
                case 0: oSWH.Options.PolynomialOrder = PolynomialOrderType.STA_POT_2nd;     break;
                case 1: oSWH.Options.PolynomialOrder = PolynomialOrderType.STA_POT_3rd;     break;
                case 2: oSWH.Options.PolynomialOrder = PolynomialOrderType.STA_POT_4th;     break;
                case 3: oSWH.Options.PolynomialOrder = PolynomialOrderType.STA_POT_5th;     break;
            }
            // Allow log base to be: ln, log
            iItemIndex = Parameters.Specifications.LogBaseIndex;
            switch (iItemIndex)
            {
                case 0: oSWH.Options.LogBase = LogOption.STA_LOG_ln;    break;
                case 1: oSWH.Options.LogBase = LogOption.STA_LOG_log;   break;
            }
            // Display Progress bar property
            iItemIndex = Parameters.Specifications.DisplayProgressBarIndex;
            // Index 0 shows the progress bar and index 1 hides it, so a value of 1 does not mean
            // true here.
            switch (iItemIndex)
            {
                case 0: oSWH.Options.DisplayProgressBar = true;    break;
                case 1: oSWH.Options.DisplayProgressBar = false;   break;
            }
            // Sampling property
            if (Parameters.Specifications.HistSamplingEnable)
            {
                // With sampling on, HistAppxNumCases chooses a fixed subset size taken from
                // HistAppNumCases; otherwise a fixed percentage is taken from HistAppPercentCases.
                // Only the chosen one is sent. With sampling off, neither size nor percent is
                // written.
                oSWH.Options.RandomSampling = true;
                if (Parameters.Specifications.HistAppxNumCases == true)
                {
                    oSWH.Options.RandomSamplingMethod = MethodOfSubSampling.STA_SampleFixedSubsetSize;
                    oSWH.Options.RandomSamplingSubsetSize = Parameters.Specifications.HistAppNumCases; 
                }
                else
                {
                    oSWH.Options.RandomSamplingMethod = MethodOfSubSampling.STA_SampleFixedSubsetPercent;
                    oSWH.Options.RandomSamplingSubsetPercent = Parameters.Specifications.HistAppPercentCases;
                }
            }
            else
            {
                oSWH.Options.RandomSampling = false; 
            }

            // Finalize.  Clean-up and gather the results...
            pResultsDocs.Add(oSWH.Graphs);

            // KeepAlive keeps the analysis object reachable until after its graphs have been
            // added, so the collector cannot finalize it while oSWH is still in use.
            GC.KeepAlive(oanaScatterWithHistogram);

            // Clean up all of the temporary objects
            GC.Collect();
            // The forced collection and finalizer wait run after the graphs are handed to
            // pResultsDocs, so COM wrappers no longer referenced in this method can be released
            // before it returns.
            GC.WaitForPendingFinalizers();
        }

        #endregion
    }

}
