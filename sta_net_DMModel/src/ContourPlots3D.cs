/*
 * Builds a COM-visible data-miner node that draws a 3D contour plot from three variables of its
 * input. Edit shows a WPF dialog on a copy of the parameters and keeps the copy only when the
 * dialog returns true. The two selection handlers open native variable-pick dialogs against the
 * node's input and write the chosen codes or names back into the specification. ExecuteModelBase
 * reads the stored Parameters, creates a ContourPlotsXYZ analysis on the single input descriptor,
 * copies each setting onto the analysis's XYZPlot3D dialog object and adds its graphs to
 * pResultsDocs. Parameters is the state the other members share: Edit replaces it on OK, and
 * ExecuteModelBase and the handlers read it.
 */
using Window = System.Windows.Window;
using System;
using AlreRen.DataMinerNodes.View;
using AlreRen.DataMinerNodes.Model.Support;
using AlreRen.DataMinerNodes.ViewModel;
using System.Runtime.InteropServices;
using AlreRen.DataMinerNodes.ViewModel.Nodes.Graphs;
using STATISTICA;
using STATISTICADataMiner;
using System.Windows;
using System.Windows.Interop;

namespace AlreRen.DataMinerNodes.Model
{
    namespace Graphs
    {
        /// <summary>
        /// Implementation of ContourPlots3D node
        /// </summary>

        [ComVisible(true),
         Guid("c9e2a464-3d45-11d4-9ff4-00c04fa0d540"),
         ClassInterface(ClassInterfaceType.None)]

        public class ContourPlots3D : GraphsModelBase,
                                  IModelUnitTesting, IDMNode, IContourPlots3DModel
        {

            #region Properties

            /// <summary>
            /// Typed view of the inherited _Parameters field. The getter uses an `as` cast, so it
            /// returns null instead of throwing when _Parameters holds some other type.
            /// </summary>
            private AlreRen.DataMinerNodes.ViewModel.ContourPlots3D Parameters 
            {
                get { return _Parameters as AlreRen.DataMinerNodes.ViewModel.ContourPlots3D; }
                set { _Parameters = value; }
            }

            /// <summary>
            /// Builds a new default ViewModel object on every read, so callers never share an
            /// instance through this property.
            /// </summary>
            public override AlreRen.DataMinerNodes.ViewModel.ViewModelMainBase NewParameters
            {
                get { return new AlreRen.DataMinerNodes.ViewModel.ContourPlots3D(); }
            }

            /// <summary>
            /// Fixed value reported to the host for where this node is placed; it does not depend
            /// on the parameters.
            /// </summary>
            public DMNodePlacement Placement
            {
                get { return DMNodePlacement.scDMPlacementAnalysis; }
            }

            /// <summary>
            /// The same GUID as the Guid attribute on the class, written with braces; both identify
            /// this node.
            /// </summary>
            public string CLSID
            {
                get { return "{c9e2a464-3d45-11d4-9ff4-00c04fa0d540}"; }
            }

            #endregion

            #region IsingleSelectIndicesList Members

            /// <summary>
            /// Accepts two shapes of e.Parameters. It may be a specification object that derives
            /// from GraphsCommonSpecifications, or an object whose public Specifications property
            /// is read through reflection. Either way the result is cast to ContourPlots3DSpec. It
            /// then opens a three-list picker on the node's input. The dialog reopens until X and Y
            /// each hold at least one variable, and only then are the new strings stored. Cancel
            /// returns and leaves the spec as it was.
            /// </summary>
            public override void event_SelectVariables(object sender, AlreRen.DataMinerNodes.ViewModel.ViewModelEventArgs e)
            {
                Type parametersType =  e.Parameters.GetType();
                AlreRen.DataMinerNodes.ViewModel.ContourPlots3DSpec spec;
                if(parametersType.IsSubclassOf(typeof(AlreRen.DataMinerNodes.ViewModel.GraphsCommonSpecifications)))
                {
                    spec = e.Parameters as AlreRen.DataMinerNodes.ViewModel.ContourPlots3DSpec;
                }
                else
                {
                    // Precondition: the object must expose a public property named exactly
                    // Specifications. Otherwise GetProperty returns null and the GetValue call
                    // throws.
                    spec = parametersType.GetProperty("Specifications").GetValue(e.Parameters, null) as AlreRen.DataMinerNodes.ViewModel.ContourPlots3DSpec;
                }

                bool isDesignMatrix;
                // With zero connected input sources there is no structure to pick from, so only
                // the error message is shown and no dialog opens.
                if (DataMinerHelper.GetInputDataSourceCount(ThisNodePtr) > 0)
                {
                    InputSpreadsheet structure;
                    try
                    {
                        // Reads the structure of the same input that the dialog call below
                        // addresses with index 1. Its variable count sets the limit on the Z list.
                        structure = DataMinerHelper.GetInputDatasetStructure2(ThisNodePtr, 1, out isDesignMatrix);
                    }
                    catch (Exception ex)
                    {
                        // A thrown exception is turned into null so that one check below handles
                        // both a failed call and a null result.
                        structure = null;
                    }
                    if (structure == null)
                    {
                        ShowErrorMessage(ErrorMessages.UnableToGetSpreadsheetStructure);
                        return;
                    }
                    int noOfVars = structure.NumberOfVariables;
                    // Casts sender to FrameworkElement, so this handler needs a WPF element as its
                    // sender. The Win32 handle of that element's enclosing Window is passed to the
                    // native dialog for modality.
                    IntPtr windowHandle = new WindowInteropHelper(FindParent<Window>((FrameworkElement)sender)).Handle;

                    // session tables are (can be) included in the input-node structure results.
                    object localXselectionCodes = spec.FirstVariableString;
                    // The current strings are passed by ref, so the dialog opens with the previous
                    // selection and writes the new selection back into these locals. The spec is
                    // untouched until the loop ends.
                    object localYselectionCodes = spec.SecondVariableString;
                    object localZselectionCodes = spec.ThirdVariableString;

                    // Each retry reopens the dialog with whatever the user last picked, because
                    // the locals keep the ref results. Only cancel leaves without saving.
                    do
                    {
                        // Each list gets a label resource, a variable-type filter and two numbers.
                        // These are 1,1 for X and Y and 1,noOfVars for Z, so only Z is given an
                        // upper value above one.
                        if (
                            !DataMinerHelper.VarSelDialog3(ThisNodePtr, 1/*input port 0 */, (int)windowHandle,
                                                          FLAGFOR_VARIABLE_DIALOG, true, null,
                                                          Resource.ID_SELECT_CONTOURPLOTS3DVARS, // main dialog title
                                                          Resource.ID_XLABEL,
                                                          (int)TypeOfVarsToDisplay.ALLVARIABLES, 1, 1,
                                                          ref localXselectionCodes,
                                                          Resource.ID_YLABEL,
                                                          (int)TypeOfVarsToDisplay.ALLVARIABLES, 1, 1,
                                                          ref localYselectionCodes,
                                                          Resource.ID_ZLABEL,
                                                          (int)TypeOfVarsToDisplay.ALLVARIABLES, 1, noOfVars,
                                                          ref localZselectionCodes))
                        {
                            return; // cancel button.
                        }

                        // The Z list is not checked here. An empty Z still exits the loop as long
                        // as X and Y are non-empty.
                        if (NumberOfVariablesSpecifiedBy(localXselectionCodes) <= 0)
                        {
                            continue;
                        }
                        if (NumberOfVariablesSpecifiedBy(localYselectionCodes) <= 0)
                        {
                            continue;
                        }
                        break; // No error - exit Do/While loop.
                    } while (true);
                    // Runs only after a successful selection, and before the three strings are
                    // assigned. A cancelled dialog reaches neither the reset nor the assignments.
                    spec.ResetDisplayOnVariableSelection();
                    // The `as string` casts give null if the dialog returned a non-string object
                    // for a list.
                    spec.FirstVariableString = localXselectionCodes as string;
                    spec.SecondVariableString = localYselectionCodes as string;
                    spec.ThirdVariableString = localZselectionCodes as string;
                }
                else
                {
                    // Shown when no input source is connected.
                    ShowErrorMessage(ErrorMessages.UnableToGetSpreadsheetStructure);
                }
            }

            /// <summary>
            /// Here e must be a ViewModelEventArgs whose Parameters is the whole ContourPlots3D
            /// ViewModel, not the spec alone; the cast throws for any other EventArgs. A
            /// single-list dialog picks at most one case-label variable. The returned indices are
            /// turned into names using the input structure and stored in CaseLabelVariableList,
            /// which ExecuteModelBase later turns into a macro string.
            /// </summary>
            public void _Parameters__CaseLabelsVariableSelection(object sender, EventArgs e)
            {
                AlreRen.DataMinerNodes.ViewModel.ContourPlots3D spec = ((ViewModelEventArgs)e).Parameters as AlreRen.DataMinerNodes.ViewModel.ContourPlots3D;
                bool isDesignMatrix;
                if (DataMinerHelper.GetInputDataSourceCount(ThisNodePtr) > 0)
                {
                    InputSpreadsheet structure;
                    try
                    {
                        structure = DataMinerHelper.GetInputDatasetStructure2(ThisNodePtr, 1, out isDesignMatrix);
                    }
                    catch (Exception ex)
                    {
                        structure = null;
                    }
                    if (structure == null)
                    {
                        ShowErrorMessage(ErrorMessages.UnableToGetSpreadsheetStructure);
                        return;
                    }
                    int noOfVars = structure.NumberOfVariables;
                    // Seeds the dialog with the current case-label list, so reopening shows the
                    // previous choice.
                    object localPvselectionCodes = spec.Specifications.CaseLabelVariableList; // selection codes from the Var Pick DLL
                    // window handle used for DLL modality
                    IntPtr windowHandle = new WindowInteropHelper(FindParent<Window>((FrameworkElement)sender)).Handle;
                    do
                    {
                        // The list is filtered to INDEPENDENTVARS with the numbers 0 and 1.
                        // VLCT_LEAVE_SINGLE_AS_STRING is the combine type passed for the returned
                        // codes.
                        if (
                        !DataMinerHelper.VarSelDialog1(ThisNodePtr, 1/*input port 0 */, (int)windowHandle,
                                                       (short)VarListCombineType.VLCT_LEAVE_SINGLE_AS_STRING, null,
                                                       Resource.ID_SELECTVARIABLES, Resource.ID_SELECTVARIABLES,
                                                       (int)TypeOfVarsToDisplay.INDEPENDENTVARS, 0, 1, ref localPvselectionCodes
                                                       )
                        )
                        { // cancel
                            //produce no output so processing of this node in a chain will halt here
                            return;
                        }

                        // action OK
                        // process the selection codes
                        // select stats return variables as 1-indexed based
                        if (localPvselectionCodes == null)
                        { // no variable is an error - repeat
                            // A null selection reopens the dialog. Even though 0 is passed for the
                            // list, leaving this handler through OK requires picking one variable.
                            continue;
                        }
                        break; // No error - exit Do/While loop.


                    } while (true);
                    // The dialog's selection object is turned into an int array of the indices it
                    // holds. The existing note says they are 1-indexed.
                    int[] selectedVariableIndices = SupportFunctions.ConvertToArray<int>(localPvselectionCodes);

                    int nVariables = selectedVariableIndices.Length;
                    // Stores variable names rather than indices, so the setting refers to names in
                    // the input rather than to positions.
                    spec.Specifications.CaseLabelVariableList = VariableIndexesToVariableNames(selectedVariableIndices, structure, 0);
                    
                    // check structure and then select 1st var
                    if (spec.Specifications.CaseLabelVariableList == null)
                    {
                        // When the name conversion yields null, FirstVariableCode is cleared as
                        // well.
                        spec.Specifications.FirstVariableCode = null;
                    }
                }
                else
                {
                    ShowErrorMessage(ErrorMessages.UnableToGetSpreadsheetStructure);
                }
            }
            #endregion

            #region IModelBase Members

            /// <summary>
            /// Works on a copy so that cancelling leaves Parameters untouched. WireCommands
            /// connects the copy's commands to this model, which lets the event handlers above run
            /// while the dialog is open. ShowDialog blocks until the user closes the window.
            /// </summary>
            protected override void Edit(out bool bChangesMade, out bool bOutputDatasetChanged)
            {
                // Initialize OUT parameters
                bChangesMade = false;
                // Both flags start false, so Cancel, Close or a null dialog result report that
                // nothing changed.
                bOutputDatasetChanged = false;
                // Create a copy of the Parameters object
                // If changes are made the copy can be used to overwrite the original on exit via OK
                AlreRen.DataMinerNodes.ViewModel.ContourPlots3D tempParameters = Parameters.CreateCopy() as AlreRen.DataMinerNodes.ViewModel.ContourPlots3D;

                // Establish the flow of information between the View, ViewModel, and Model
                // (set up event handlers, etc.)
                tempParameters.WireCommands(this);
                // Build the View
                AlreRen.DataMinerNodes.View.ContourPlots3D innerWindow = new AlreRen.DataMinerNodes.View.ContourPlots3D();

                // Expose the ViewModel
                innerWindow.DataContext = tempParameters;
                // Launch the View in a wait mode and
                // wait for user to finish before continuing.
                // The Edit function is expected to modify the
                // local Parameters object to reflect any changes.
                bool? resultMessage = innerWindow.ShowDialog(HWNDParent, (AlreRen.DataMinerNodes.ViewModel.IModelUnitTesting)this);

                // When the Edit function completes, the node framework 
                // will call IModel.SaveXmlParameters (provided in ModelBase)

                // only update the copy if OK is pressed, not cancel or close
                if (resultMessage.HasValue && resultMessage.Value)
                {
                    // The edited copy becomes the node's parameters and the original is dropped.
                    // Both flags are set true on OK even if the user changed nothing.
                    Parameters = innerWindow.DataContext as AlreRen.DataMinerNodes.ViewModel.ContourPlots3D;
                    bChangesMade = true;
                    bOutputDatasetChanged = true;
                }
            }

            #endregion

            #region IDataMinerNode Members

            #region ExecuteModelBase
            // This runs in a Graphs node, and returns a set of graphs
            // in pResultsDocs

            public override void ExecuteModelBase(IDMNodeHelper DataMiner, DataMinerNode pThisNode, object inputDescriptorArray, StaDocCollection pResultsDocs, out InputDescriptor ppOutputData)
            {
                // only works on single node inputs

                //  Initialize OUT variable
                ppOutputData = null;

                // check for null or not an array and return if so
                if (inputDescriptorArray == null || inputDescriptorArray.GetType().BaseType != typeof(System.Array))
                {
                    // report an error - never happens due to design
                    return;
                }

                // get index zero only
                InputDescriptor data = null;

                // Uses the input only when the array has exactly one element. With zero or several
                // elements, data stays null and null is what gets passed to the Analysis call
                // below.
                if (((System.Array)inputDescriptorArray).Length == 1)
                {
                    // Reads the element at GetLowerBound(0) rather than at 0, so a one-element
                    // array whose index does not start at zero is still read.
                    data = (InputDescriptor)((Array)inputDescriptorArray).
                                GetValue(((Array)inputDescriptorArray).GetLowerBound(0));
                }

                // The analysis's Dialog must be an XYZPlot3D; the direct cast throws otherwise.
                // Every setting below is written to xyzpS before its Graphs are collected.
                Analysis analysis = pThisNode.Application.Analysis(AnalysisIdentifier.ContourPlotsXYZ, data);
                // the specific graph function object from which to request graph output
                global::STATISTICA.XYZPlot3D xyzpS = (global::STATISTICA.XYZPlot3D)analysis.Dialog;

                // Joins the three variable strings into one macro string with " | " separators.
                // Example: X "1", Y "2", Z "3-5" gives vars1 "1 ", vars2 "1  | 2 ", vars3 "1  | 2
                // | 3-5 ".
                string vars1 = string.Format("{0} ", Parameters.Specifications.FirstVariableString);
                string vars2 = string.Format("{0} | {1} ", vars1, Parameters.Specifications.SecondVariableString);
                string vars3 = string.Format("{0} | {1} ", vars2, Parameters.Specifications.ThirdVariableString);
                // set the variables - using macro strings
                xyzpS.Variables = vars3;


                // wrap the argument code in a call to check for WeightVariable being enabled
                // or not, and then to actually perform it.
                CaseWeight(analysis, DataMiner, pThisNode, data, Parameters.WeightVariable, Parameters.Specifications.UsePreviousVariableSelection);
                
                
                // wrap the argument code in a call to check for filtering being enabled
                // or not, and then to actually perform it.
                SelectionConditions(analysis, DataMiner, pThisNode, data, Parameters.SelectionConditions, Parameters.Specifications.UsePreviousVariableSelection);
                
                
                // The stored index is cast straight to the enum, so the numbers used for the fit
                // choices must equal the enum's values.
                xyzpS.FitType = (TypeOf3DXYZFit)Parameters.Specifications.FitTypeIndex;
				

                // Boolean selection option
                if (Parameters.Specifications.ShowRawDataPoints)
                {
                    // Both branches assign, so the analysis always gets an explicit value instead
                    // of its own default.
                    xyzpS.ShowRawDataPoints = (Boolean)true;
                }
                else
                {
                    xyzpS.ShowRawDataPoints = (Boolean)false;
                }
				

                // Boolean selection option
                if (Parameters.Specifications.ContourStyleAreas)
                {
                    // The areas flag alone picks smooth or non-smooth areas. ContourStyleLines is
                    // consulted only by the overlay condition below.
                    xyzpS.ContourStyle = XYZContourStyle.XYZ_SMOOTH_AREAS;
                }
                else
                {
                    xyzpS.ContourStyle = XYZContourStyle.XYZ_NON_SMOOTH_AREAS;
                }
				
                // brittle - relies on the distribution selection order being given in its enum values.
                // start count at 1 - as 
                if (Parameters.Specifications.OverlaidContourPlot && Parameters.Specifications.ContourStyleLines)
                {
                    // Overlay is turned on only when both the overlay and the line-style flags are
                    // set. Otherwise OverlaidContour and TestType are not assigned at all.
                    xyzpS.OverlaidContour = true;
                    // The first item in ItemCollection is written to TestType[1]. Example: three
                    // items go to slots 1, 2 and 3.
                    int distribIndex = 1;
                    foreach(DistributionsContourPlots3D distrib in Parameters.Specifications.ItemCollection)
                    {
                        // Compares the item's integer DistributionType with the enum cast to
                        // Int32. A value that matches no case writes nothing for that slot.
                        switch (distrib.DistributionType)
                        {
                            case (Int32)DistributionsContourPlots3D.DistributionTypeIndex.NORMAL:
                                xyzpS.TestType[distribIndex] = SurfaceTestType.SURF_TEST_NORMAL;
                                break;
                            case (Int32)DistributionsContourPlots3D.DistributionTypeIndex.CHISQUARE_PEARSON:
                                xyzpS.TestType[distribIndex] = SurfaceTestType.SURF_TEST_PEARSON;
                                break;
                            case (Int32)DistributionsContourPlots3D.DistributionTypeIndex.CHISQUARE_FREEMANTUKEY:
                                xyzpS.TestType[distribIndex] = SurfaceTestType.SURF_TEST_FREEMAN_TUKEY;
                                break;
                            case (Int32)DistributionsContourPlots3D.DistributionTypeIndex.CHISQUARE_NEWMAN_GRIGG:
                                xyzpS.TestType[distribIndex] = SurfaceTestType.SURF_TEST_NEWMAN_GRIGG;
                                break;
                            case (Int32)DistributionsContourPlots3D.DistributionTypeIndex.USER_SPECIFIED_RANGE:
                                xyzpS.TestType[distribIndex] = SurfaceTestType.SURF_USER_SPECIFIED;
                                xyzpS.DataMin[distribIndex] =  Convert.ToDouble(distrib.ContourRangeMin);
                                xyzpS.DataMax[distribIndex] =  Convert.ToDouble(distrib.ContourRangeMax);
                                break;
                        }
                        // Incremented for every item, including unmatched ones, so slot numbers
                        // stay in step with the item order.
                        distribIndex++;
                    }
                }
                
                // Style settings are passed through as stored, with no conversion.
                xyzpS.GraphStyle = Parameters.Specifications.UseGraphStyle;
                xyzpS.DocumentStyle = Parameters.Specifications.UseDocumentStyle;

                // Boolean selection option
                if (Parameters.Specifications.HistXCatOn)
                {
                    // The category mode is picked by the first true flag, checked in this order:
                    // integer mode, unique codes, number of categories, boundaries, codes,
                    // subsets. If none is true, CategoryType is not assigned.
                    xyzpS.CategoryOne.EnableCategory = true;		

                    // string object - compact string 
                    if (Parameters.Specifications.XCategoryVariableList != null)
                    {
                        // The category variable is set only when a list is stored. The names are
                        // turned into a macro string with a trailing space.
                        string catOneVars = string.Format("{0} ", VariableNamesToMacroString(Parameters.Specifications.XCategoryVariableList, DataMiner, pThisNode));

                        xyzpS.CategoryOne.Variable = catOneVars;
                    }
					
                    // Boolean selection option
                    if (Parameters.Specifications.HistXCatIntMode)
                    {
                        // AutoCategory is used only in integer mode and is always assigned in that
                        // branch.
                        xyzpS.CategoryOne.CategoryType = TypeOfCategory.CAT_INTEGER_MODE;
						
                        // Boolean selection option
                        if (Parameters.Specifications.HistXCatAuto)
                        {
                            xyzpS.CategoryOne.AutoCategory = true;
                        }
                        else
                        {
                            xyzpS.CategoryOne.AutoCategory = false;
                        }
                    }
                    else if (Parameters.Specifications.HistXCatUnique)
                    {
                        xyzpS.CategoryOne.CategoryType = TypeOfCategory.UNIQUE_CODES;
						
                        // Boolean selection option
                        if (Parameters.Specifications.HistXCatUnsorted)
                        {
                            // If none of the three sort flags is true, CatUniqueSort is not
                            // assigned.
                            xyzpS.CategoryOne.CatUniqueSort = CatUniqueSortOrder.CUS_UNSORTED;
                        }
                        else if (Parameters.Specifications.HistXCatAsc)
                        {
                            xyzpS.CategoryOne.CatUniqueSort = CatUniqueSortOrder.CUS_ASCENDING_ORDER;
                        }
                        else if (Parameters.Specifications.HistXCatDesc)
                        {
                            xyzpS.CategoryOne.CatUniqueSort = CatUniqueSortOrder.CUS_DESCENDING_ORDER;
                        }
                    }
                    else if (Parameters.Specifications.HistXCatCategories)
                    {
                        // In this mode only the category count is passed on.
                        xyzpS.CategoryOne.CategoryType = TypeOfCategory.NUMBER_OF_CATEGORIES;
						
                        // Integer value
                        xyzpS.CategoryOne.Categories = Parameters.Specifications.HistNumXCatCategories;
                    }
                    else if (Parameters.Specifications.HistXCatBoundaries)
                    {
                        xyzpS.CategoryOne.CategoryType = TypeOfCategory.BOUNDARIES;
						
                        // Boolean selection option
                        if (Parameters.Specifications.XCatSpecifyBoundaryRange)
                        {
                            // values are specified in a range in 
                            double boundaryMinimum = Parameters.Specifications.XCatBoundaryMin;
                            // Builds a min/interval/max compact string. Example: 0, 5 and 20 give
                            // "0/5/20". string.Format uses the current culture, so 2.5 prints as
                            // "2,5" under a comma-decimal culture.
                            double boundaryIncrement = Parameters.Specifications.XCatBoundaryInterval;
                            double boundaryMaximum = Parameters.Specifications.XCatBoundaryMax;
                            string compactString = string.Format("{0}/{1}/{2}",boundaryMinimum, boundaryIncrement, boundaryMaximum);
                            xyzpS.CategoryOne.Boundary = compactString;
                        }
                        else
                        {
                            // values are specified in a comma separated text box in XCatBoundaryText
                            xyzpS.CategoryOne.Boundary = Parameters.Specifications.XCatBoundaryText;
                        }
                        // Index 0 selects LOWER_BOUNDARY_CLOSED, and any other value selects
                        // HIGHER_BOUNDARY_CLOSED.
                        if (Parameters.Specifications.XCatBoundariesDefinitionIndex == 0)
                        {
                            xyzpS.CategoryOne.BoundaryDefinition = TypeBoundaryDef.LOWER_BOUNDARY_CLOSED;
                        }
                        else
                        {
                            xyzpS.CategoryOne.BoundaryDefinition = TypeBoundaryDef.HIGHER_BOUNDARY_CLOSED;
                        }
                    }
                    else if (Parameters.Specifications.HistXCatCodes)
                    {
                        // The X code list is read from FifthVariableCode; the Y branch below reads
                        // SixthVariableCode.
                        xyzpS.CategoryOne.CategoryType = TypeOfCategory.CODE_LIST;
						
                        // string object - compact string 
                        xyzpS.CategoryOne.Codes = Parameters.Specifications.FifthVariableCode;
                    }
                    else if (Parameters.Specifications.HistXCatSubsets)
                    {
                        xyzpS.CategoryOne.CategoryType = TypeOfCategory.SUBSETS;
						
                        // local stored setting.
                        if (Parameters.Specifications.XCatMultipleSubsets != null && Parameters.Specifications.XCatMultipleSubsets.Conditions != null)
                        {
                            // Subset slots count from 0, unlike the TestType slots above, which
                            // start at 1.
                            int cnt = 0;
                            // Example: conditions [CaseExpression, another type, Case] fill slots
                            // 0 and 2. Slot 1 is skipped because cnt advances on every condition.
                            foreach(SubsetSelectionCondition condition in Parameters.Specifications.XCatMultipleSubsets.MultipleSubsetConditionsArray)
                            {
                                // Expression types send the condition text, while case types send
                                // the case-number text. Other types send nothing.
                                if(condition.Type == TypeOfSubset.CaseExpression || condition.Type == TypeOfSubset.NotCaseExpression)
                                {
                                    xyzpS.CategoryOne.set_MultipleSubsetsType(cnt, condition.Type);
                                    xyzpS.CategoryOne.set_MultipleSubsets(cnt, condition.ConditionInPlainString);
                                }
                                else if (condition.Type == TypeOfSubset.Case || condition.Type == TypeOfSubset.NotCase)
                                {
                                    xyzpS.CategoryOne.set_MultipleSubsetsType(cnt, condition.Type);
                                    xyzpS.CategoryOne.set_MultipleSubsets(cnt, condition.CaseNumberInPlainString);
                                }
                                cnt++;
                            }
                        }
                    }
                }
                else
                {
                    // When disabled, none of the other X category settings are written.
                    xyzpS.CategoryOne.EnableCategory = false;		
                }

                // Boolean selection option
                if (Parameters.Specifications.HistYCatOn)
                {
                    // Same sequence as CategoryOne, but using the Y-prefixed settings,
                    // YCategoryVariableList, SixthVariableCode and YCatMultipleSubsets.
                    xyzpS.CategoryTwo.EnableCategory = true;		

                    // string object - compact string 
                    if (Parameters.Specifications.YCategoryVariableList != null)
                    {
                        string catOneVars = string.Format("{0} ", VariableNamesToMacroString(Parameters.Specifications.YCategoryVariableList, DataMiner, pThisNode));

                        xyzpS.CategoryTwo.Variable = catOneVars;
                    }

                    // Boolean selection option
                    if (Parameters.Specifications.HistYCatIntMode)
                    {
                        xyzpS.CategoryTwo.CategoryType = TypeOfCategory.CAT_INTEGER_MODE;
						
                        // Boolean selection option
                        if (Parameters.Specifications.HistYCatAuto)
                        {
                            xyzpS.CategoryTwo.AutoCategory = true;
                        }
                        else
                        {
                            xyzpS.CategoryTwo.AutoCategory = false;
                        }
                    }
                    else if (Parameters.Specifications.HistYCatUnique)
                    {
                        xyzpS.CategoryTwo.CategoryType = TypeOfCategory.UNIQUE_CODES;
						
                        // Boolean selection option
                        if (Parameters.Specifications.HistYCatUnsorted)
                        {
                            xyzpS.CategoryTwo.CatUniqueSort = CatUniqueSortOrder.CUS_UNSORTED;
                        }
                        else if (Parameters.Specifications.HistYCatAsc)
                        {
                            xyzpS.CategoryTwo.CatUniqueSort = CatUniqueSortOrder.CUS_ASCENDING_ORDER;
                        }
                        else if (Parameters.Specifications.HistYCatDesc)
                        {
                            xyzpS.CategoryTwo.CatUniqueSort = CatUniqueSortOrder.CUS_DESCENDING_ORDER;
                        }
                    }
                    else if (Parameters.Specifications.HistYCatCategories)
                    {
                        xyzpS.CategoryTwo.CategoryType = TypeOfCategory.NUMBER_OF_CATEGORIES;
						
                        // Integer value
                        xyzpS.CategoryTwo.Categories = Parameters.Specifications.HistNumYCatCategories;
                    }
                    else if (Parameters.Specifications.HistYCatBoundaries)
                    {
                        xyzpS.CategoryTwo.CategoryType = TypeOfCategory.BOUNDARIES;
						
                        // Boolean selection option
                        if (Parameters.Specifications.YCatSpecifyBoundaryRange)
                        {
                            // values are specified in a range in 
                            double boundaryMinimum = Parameters.Specifications.YCatBoundaryMin;
                            double boundaryIncrement = Parameters.Specifications.YCatBoundaryInterval;
                            double boundaryMaximum = Parameters.Specifications.YCatBoundaryMax;
                            // Same compact form as for X. Example: 1, 0.5 and 3 give "1/0.5/3"
                            // under an invariant-style culture.
                            string compactString = string.Format("{0}/{1}/{2}",boundaryMinimum, boundaryIncrement, boundaryMaximum);
                            xyzpS.CategoryTwo.Boundary = compactString;
                        }
                        else
                        {
                            // values are specified in a comma separated text box in YCatBoundaryText
                            xyzpS.CategoryTwo.Boundary = Parameters.Specifications.YCatBoundaryText;
                        }
                        // Index 0 selects lower-closed; any other value selects higher-closed.
                        if (Parameters.Specifications.YCatBoundariesDefinitionIndex == 0)
                        {
                            xyzpS.CategoryTwo.BoundaryDefinition = TypeBoundaryDef.LOWER_BOUNDARY_CLOSED;
                        }
                        else
                        {
                            xyzpS.CategoryTwo.BoundaryDefinition = TypeBoundaryDef.HIGHER_BOUNDARY_CLOSED;
                        }
                    }
                    else if (Parameters.Specifications.HistYCatCodes)
                    {
                        xyzpS.CategoryTwo.CategoryType = TypeOfCategory.CODE_LIST;
						
                        // string object - compact string 
                        xyzpS.CategoryTwo.Codes = Parameters.Specifications.SixthVariableCode;
                    }
                    else if (Parameters.Specifications.HistYCatSubsets)
                    {
                        xyzpS.CategoryTwo.CategoryType = TypeOfCategory.SUBSETS;
						
                        // local stored setting.
                        if (Parameters.Specifications.YCatMultipleSubsets != null && Parameters.Specifications.YCatMultipleSubsets.Conditions != null)
                        {
                            // Advances for every condition, so slot positions match positions in
                            // the conditions array.
                            int cnt = 0;
                            foreach(SubsetSelectionCondition condition in Parameters.Specifications.YCatMultipleSubsets.MultipleSubsetConditionsArray)
                            {
                                if(condition.Type == TypeOfSubset.CaseExpression || condition.Type == TypeOfSubset.NotCaseExpression)
                                {
                                    xyzpS.CategoryTwo.set_MultipleSubsetsType(cnt, condition.Type);
                                    xyzpS.CategoryTwo.set_MultipleSubsets(cnt, condition.ConditionInPlainString);
                                }
                                else if (condition.Type == TypeOfSubset.Case || condition.Type == TypeOfSubset.NotCase)
                                {
                                    xyzpS.CategoryTwo.set_MultipleSubsetsType(cnt, condition.Type);
                                    xyzpS.CategoryTwo.set_MultipleSubsets(cnt, condition.CaseNumberInPlainString);
                                }
                                cnt++;
                            }
                        }

                    }
                }
                else
                {
                    xyzpS.CategoryTwo.EnableCategory = false;		
                }

                // The title text is always assigned, including when the default title is chosen
                // below.
                xyzpS.Options.Title = Parameters.Specifications.DisplayTitleText;

                // Boolean selection option
                if (Parameters.Specifications.HistDisplayDefaultTitle)
                {
                    xyzpS.Options.DisplayDefaultTitle = true;
                }
                else
                {
                    xyzpS.Options.DisplayDefaultTitle = false;
                }
				
                // Boolean selection option
                if (Parameters.Specifications.HistDisplayFootnote)
                {
                    // The footnote text is passed only when the footnote is shown; otherwise the
                    // text is left unassigned.
                    xyzpS.Options.DisplayDefaultFootnote = true;
                    xyzpS.Options.Footnote = Parameters.Specifications.DisplayFootnoteText;
                }
                else
                {
                    xyzpS.Options.DisplayDefaultFootnote = false;
                }
                // The title location index is cast straight to PositionOfTitle.
                xyzpS.Options.TitlePosition = (PositionOfTitle)Parameters.Specifications.TitleLocationIndex;

                // Index 0 shows case numbers, 1 uses a variable and 2 shows none. Any other value
                // leaves DisplayCaseLabels as it was. Case 1 reads the names stored by the
                // case-label handler above.
                switch (Parameters.Specifications.CaseLabelTypeIndex)
                {
                    case 0:
                        xyzpS.Options.DisplayCaseLabels = CaseLabelType.CASELABEL_NUMBER;
                        break;
                    case 1:
                        xyzpS.Options.DisplayCaseLabels = CaseLabelType.CASELABEL_USE_VAR;
                        // string object - compact string 
                        xyzpS.Options.CaseLabelsVariable = VariableNamesToMacroString(Parameters.Specifications.CaseLabelVariableList, DataMiner, pThisNode);
                        break;
                    case 2:
                        xyzpS.Options.DisplayCaseLabels = CaseLabelType.CASELABEL_NONE;
                        break;
                }

                // Boolean selection option
                if (Parameters.Specifications.HistDisplayCaseLabels)
                {
                    // This on/off switch is set independently of the label type chosen above.
                    xyzpS.Options.DisplayCaseLabelsOnOff = true;
                }
                else
                {
                    xyzpS.Options.DisplayCaseLabelsOnOff = false;
                }
				
                // Boolean selection option
                if (Parameters.Specifications.HistDisplayTextLabels)
                {
                    // Both branches assign, so the text-as-axis-values option is always explicit.
                    xyzpS.Options.DisplayTextValuesAsAxisValues = true;
                }
                else
                {
                    xyzpS.Options.DisplayTextValuesAsAxisValues = false;
                }

                // AxisX/Y may have a cast for the axis type enum for this function
                switch (Parameters.Specifications.AxisTypesX)
                {
                    // Each case passes the same scale it matched, so the switch only lets these
                    // five values through. Any other AxisTypesX value leaves the X axis unset.
                    case global::STATISTICA.ScaleType.AX:
                        xyzpS.Options.set_AxisType(ScaleAxis.scaleaxis_X, ScaleType.AX);
                        break;
                    case global::STATISTICA.ScaleType.LIN:
                        xyzpS.Options.set_AxisType(ScaleAxis.scaleaxis_X, ScaleType.LIN);
                        break;
                    case global::STATISTICA.ScaleType.LOG2:
                        xyzpS.Options.set_AxisType(ScaleAxis.scaleaxis_X, ScaleType.LOG2);
                        break;
                    case global::STATISTICA.ScaleType.LOG10:
                        xyzpS.Options.set_AxisType(ScaleAxis.scaleaxis_X, ScaleType.LOG10);
                        break;
                    case global::STATISTICA.ScaleType.LOGE:
                        xyzpS.Options.set_AxisType(ScaleAxis.scaleaxis_X, ScaleType.LOGE);
                        break;
                        // no default case
                }
                switch (Parameters.Specifications.AxisTypesY)
                {
                    // Same filtering for the Y axis.
                    case global::STATISTICA.ScaleType.AX:
                        xyzpS.Options.set_AxisType(ScaleAxis.scaleaxis_Y, ScaleType.AX);
                        break;
                    case global::STATISTICA.ScaleType.LIN:
                        xyzpS.Options.set_AxisType(ScaleAxis.scaleaxis_Y, ScaleType.LIN);
                        break;
                    case global::STATISTICA.ScaleType.LOG2:
                        xyzpS.Options.set_AxisType(ScaleAxis.scaleaxis_Y, ScaleType.LOG2);
                        break;
                    case global::STATISTICA.ScaleType.LOG10:
                        xyzpS.Options.set_AxisType(ScaleAxis.scaleaxis_Y, ScaleType.LOG10);
                        break;
                    case global::STATISTICA.ScaleType.LOGE:
                        xyzpS.Options.set_AxisType(ScaleAxis.scaleaxis_Y, ScaleType.LOGE);
                        break;
                        // no default case
                }
                // The Z and user axes are always set to AX, whatever the stored settings say.
                xyzpS.Options.set_AxisType(ScaleAxis.scaleaxis_Z, ScaleType.AX);
                xyzpS.Options.set_AxisType(ScaleAxis.scaleaxis_USER, ScaleType.AX);
				

                // The index values are cast directly to their enums, so their numbering must
                // follow each enum's values.
                xyzpS.Options.CoordinateSystem = (PlotCoordinate)Parameters.Specifications.CoordinateSystemIndex;
				

                xyzpS.Options.XYAxisPosition = (PlotOrientation)Parameters.Specifications.XYAxisPositionIndex;
				

                xyzpS.Options.DisplayFitExpressionInTitle = (FitExpressionOption)Parameters.Specifications.DisplayFitExpressionInTitleIndex;
				

                xyzpS.Options.PolynomialOrder = (PolynomialOrderType)Parameters.Specifications.PolynomialOrderIndex;
				

                xyzpS.Options.LogBase = (LogOption)Parameters.Specifications.LogBaseIndex;
				
                // Boolean, but with an integer selection box
                switch (Parameters.Specifications.DisplayProgressBarIndex)
                {
                    // The mapping is inverted relative to the numbers: index 0 turns the progress
                    // bar on and 1 turns it off. Other values leave it unset.
                    case 0:
                        xyzpS.Options.DisplayProgressBar = true;
                        break;
                    case 1:
                        xyzpS.Options.DisplayProgressBar = false;
                        break;
                }

                // Boolean selection option
                if (Parameters.Specifications.HistSamplingEnable)
                {
                    // With sampling on, the HistAppxNumCases flag chooses between a fixed number
                    // of cases (HistAppNumCases) and a percentage (HistAppPercentCases).
                    xyzpS.Options.RandomSampling = true;
                    if (Parameters.Specifications.HistAppxNumCases)
                    {
                        xyzpS.Options.RandomSamplingMethod = MethodOfSubSampling.SAMPLE_NUMBER_OF_CASES;
						
                        // Integer value
                        xyzpS.Options.RandomSamplingSubsetSize = Parameters.Specifications.HistAppNumCases;
                    }
                    else
                    {
                        xyzpS.Options.RandomSamplingMethod = MethodOfSubSampling.SAMPLE_PERCENTAGE_OF_CASES;
						
                        // Double value
                        xyzpS.Options.RandomSamplingSubsetPercent = Parameters.Specifications.HistAppPercentCases;
                    }
                }
                else
                {
                    // Both branches assign, so sampling is explicitly off when disabled.
                    xyzpS.Options.RandomSampling = false;
                }

                // Add to the output Docs.
                pResultsDocs.Add(xyzpS.Graphs);

                // Cleanup
                System.GC.KeepAlive(analysis);
                // KeepAlive keeps analysis reachable until its graphs have been added. The forced
                // collection and finalizer wait then finish off objects that became unreachable in
                // this call, such as runtime-callable wrappers, before the method returns.
                System.GC.Collect();
                System.GC.WaitForPendingFinalizers(); // This blocks the calling thread
                                                      // until the finalizer finishes processing
                                                      // the queue.

                // When the Execute function completes, the node framework 
                // will call IModel.SaveParametersToString from ModelBase

            }

#endregion
            #endregion
        }
    }
}
