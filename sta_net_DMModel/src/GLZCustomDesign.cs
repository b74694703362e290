/*
 * Configures and runs a generalized linear (GLZ) model node that lets the user set up a custom
 * design. The event handlers are wired to the dialog's view model by Edit. They fill in the stored
 * specifications through helper and native dialogs: variable lists, reference levels, covariate
 * values, the offset variable, scale parameters and a custom DESIGN clause. Edit edits a copy of
 * Parameters and commits it only when the dialog closes with a true result. ExecuteModelBase then
 * applies the stored settings to the startup dialog, builds the GLZ syntax text clause by clause
 * and runs it. It adds each requested result document to pResultsDocs and can hand predicted
 * values downstream and register PMML.
 */
using ComExceptionCodes = AlreRen.DataMinerNodes.Model.Support.ComExceptionCodes;
using Window = System.Windows.Window;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Interop;
using System.Runtime.InteropServices;
using System.Linq.Expressions;

using AlreRen.STATISTICA.NET.Include.Support;
using STATISTICA;
using STATISTICADataMiner;
using STAVGLM;
using STAVGLZ;

using AlreRen.DataMinerNodes.ViewModel;
using AlreRen.DataMinerNodes.ViewModel.Nodes.GeneralizedLinearModels;
using AlreRen.DataMinerNodes.View;
using AlreRen.DataMinerNodes.Model.Support;
using AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis;
using AlreRen.DataMinerNodes.ViewModel.Nodes;

namespace AlreRen.DataMinerNodes.Model
{
    /// <summary>
    /// Exposed to COM under a fixed GUID, which matches the CLSID property. ClassInterfaceType.None
    /// means COM clients reach the class only through the interfaces it implements explicitly.
    /// </summary>
    [ComVisible(true)]
    [GuidAttribute("c9e2a20e-3d45-11d4-9ff4-00c04fa0d540")]
    [ClassInterface(ClassInterfaceType.None)]
    public class GLZCustomDesign : Support.GeneralizedLinearModelBase, IModelUnitTesting, IDMNode, IGLZModel
    {
        /// <summary>
        /// Native entry point using the stdcall convention, with both arguments marshaled as
        /// VARIANTs by reference. event_SetScaleParams passes a fitted analysis in the first
        /// argument and reads the resulting scale-parameter text back from the second. A return
        /// value of 0 is treated as success.
        /// </summary>
        [DllImport("sta_glz.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int ScaleParameterDialog(ref object analysis, ref object outdesign);

        /// <summary>
        /// Native custom-design dialog with the same marshaling. event_BetweenEffectDisplayDailog
        /// passes flag 0 and the prepared GLM analysis, then takes the analysis syntax text back
        /// from outdesign when the call returns 0.
        /// </summary>
        [DllImport("sta_glm.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int CustomDesignDialog(int flag, ref object analysis, ref object outdesign);

        /// <summary>
        /// Hides the base member and views the shared _Parameters field as this node's view-model
        /// type. The cast throws InvalidCastException if the base holds a different type. Because
        /// the setter writes the same field, the assignment in Edit is what ExecuteModelBase later
        /// reads.
        /// </summary>
        new private AlreRen.DataMinerNodes.ViewModel.Nodes.GeneralizedLinearModels.GLZCustomDesign Parameters
        {
            get { return (AlreRen.DataMinerNodes.ViewModel.Nodes.GeneralizedLinearModels.GLZCustomDesign)_Parameters; }
            set { _Parameters = value; }
        }

        /// <summary>
        /// Creates a new default view model on every read; nothing is cached here.
        /// </summary>
        public override AlreRen.DataMinerNodes.ViewModel.ViewModelMainBase NewParameters
        {
            get { return new AlreRen.DataMinerNodes.ViewModel.Nodes.GeneralizedLinearModels.GLZCustomDesign(); }
        }

        /// <summary>
        /// Declared with new, so callers that reach the node through a base-class reference see the
        /// base member instead of this fixed analysis placement.
        /// </summary>
        new public DMNodePlacement Placement
        {
            get { return DMNodePlacement.scDMPlacementAnalysis; }
        }
        /// <summary>
        /// Braced form of the GuidAttribute value above; the two must stay identical.
        /// </summary>
        public string CLSID
        {
            get { return "{c9e2a20e-3d45-11d4-9ff4-00c04fa0d540}"; }
        }

        /// <summary>
        /// Formats a number for display in the scale fields. It uses two decimals under the current
        /// culture and drops them when they round to zero. For example, 20 gives "20.00", which
        /// ends in "00", so the result is "20". 28.8539 gives "28.85" and is kept as is.
        /// </summary>
        private static string DoFormat(double myNumber)
        {
            string s = string.Format("{0:0.00}", myNumber);

            // When the text ends in "00", the integer part comes from a cast, which truncates
            // toward zero; -7.001 formats as "-7.00" and becomes "-7".
            if (s.EndsWith("00"))
                return ((int)myNumber).ToString();
            else
                return s;
        }

        /// <summary>
        /// Calucluates the Scale Parameters using a user Defined Code
        /// </summary>
        public override void event_SetScaleParams(object sender, EventArgs e)
        {
            // Builds a throwaway spreadsheet holding a random 0/1 variable and fits a binomial
            // logit GLZ on it, so that the native scale-parameter dialog has a fitted analysis to
            // attach to. The text that dialog returns is stored, and PDO, odds, points, factor and
            // offset are derived from it. Any exception along the way ends up in the message box
            // at the end.
            try
            {
                // The cast of e to ViewModelEventArgs and of its Parameters throws if the caller
                // passed other types; the catch below turns that into an error message.
                AlreRen.DataMinerNodes.ViewModel.Nodes.GeneralizedLinearModels.GLZCustomDesign model = (AlreRen.DataMinerNodes.ViewModel.Nodes.GeneralizedLinearModels.GLZCustomDesign)((ViewModelEventArgs)e).Parameters;
                string formula = "";

                Spreadsheet spreadsheet = (Spreadsheet)new SpreadsheetClass();
                // The formula's argument separator has to differ from the decimal separator.
                // Cultures that use a comma for decimals get semicolons between the iif arguments;
                // all others get commas.
                string decimalSeparator = System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;

                // Either formula makes every case 1 or 0 with equal chance, which gives the
                // binomial response something to fit.
                if (decimalSeparator == ",")
                    formula = "=iif(Rnd(1)<0.5;1;0)";
                else
                    formula = "=iif(Rnd(1)<0.5,1,0)";

                // Logging is suspended only around writing the formula into variable 1's long name
                // and recalculating that variable.
                SuspendLogging sl = new SuspendLogging(spreadsheet, "Creating result spreadsheet");
                // Setting variable 1's long name to a formula and then calling Recalculate(1, ...)
                // fills column 1 with the computed 0/1 values.
                spreadsheet.set_VariableLongName(1, formula);
                spreadsheet.Recalculate(1, Type.Missing, Type.Missing);
                sl.ResumeLogging();

                // Opens the GLZ startup dialog on the scratch spreadsheet, not on the node's input
                // data.
                Analysis analysis = ThisNodePtr.Application.Analysis(AnalysisIdentifier.stavglz_idGLZStartup, spreadsheet);

                GLZStartup glzstart = (GLZStartup)analysis.Dialog;
                // Binomial with logit link is hard-coded, regardless of the distribution the user
                // chose for the real model.
                glzstart.Distribution = GlzDistributions.DIST_BINOMIAL; //Distribution (binomial)
                glzstart.LinkFunction = GlzLinkFunctions.LINK_LOGIT; //Link Function (Logit)

                // The first Run moves from the startup dialog to the specifications dialog. The
                // cast to GLZSpecifications two lines down depends on this call.
                analysis.Run();

                // A variable string for a dependent variable and two predictor lists, separated by
                // "|": variable 1 is the dependent and both predictor lists are empty.
                string analysisVars = "1| | ";

                GLZSpecifications glzspec = (GLZSpecifications)analysis.Dialog;

                glzspec.Variables = analysisVars;
                // MaxIterations is set to 2 only while ModifySyntax(4, ...) rewrites the dialog's
                // syntax, so anything it reads from the specs sees 2. The user's own value is
                // restored immediately afterwards.
                int temp = ((AlreRen.DataMinerNodes.ViewModel.Nodes.GeneralizedLinearModels.GeneralizedLinearModelsSpecs)model.Specifications).MaxIterations;
                ((AlreRen.DataMinerNodes.ViewModel.Nodes.GeneralizedLinearModels.GeneralizedLinearModelsSpecs)model.Specifications).MaxIterations = 2;
                glzspec.AnalysisSyntax = ((AlreRen.DataMinerNodes.ViewModel.Nodes.GeneralizedLinearModels.GeneralizedLinearModelsSpecs)model.Specifications).ModifySyntax(4, glzspec.AnalysisSyntax, null);
                ((AlreRen.DataMinerNodes.ViewModel.Nodes.GeneralizedLinearModels.GeneralizedLinearModelsSpecs)model.Specifications).MaxIterations = temp;
                // The second Run fits the scratch model. Its return value is narrowed to short and
                // compared with 1, which is the success code that the next line's cast to
                // GLZResults relies on.
                short iRc = (short)analysis.Run();

                if (iRc == 1)
                {
                    GLZResults glzresult = (GLZResults)analysis.Dialog;

                    // Scale parameters stored by an earlier use of this handler are pushed into
                    // the results first, so the native dialog starts from them.
                    if (!string.IsNullOrEmpty(((AlreRen.DataMinerNodes.ViewModel.Nodes.GeneralizedLinearModels.GeneralizedLinearModelsSpecs)model.Specifications).ScaleParameters))
                        glzresult.set_ScaleParameters(((AlreRen.DataMinerNodes.ViewModel.Nodes.GeneralizedLinearModels.GeneralizedLinearModelsSpecs)model.Specifications).ScaleParameters);

                    // The ref parameters need object variables; specName starts as an empty string
                    // and receives the dialog's text.
                    object analysStatPtr = analysis;
                    object specName = "";
                    int hr = ScaleParameterDialog(ref analysStatPtr, ref specName);

                    // Any non-zero return from the dialog leaves every stored scale value
                    // unchanged.
                    if (hr == 0)
                    {
                        ((AlreRen.DataMinerNodes.ViewModel.Nodes.GeneralizedLinearModels.GeneralizedLinearModelsSpecs)model.Specifications).ScaleParameters = specName.ToString();
                        // The raw text is stored first and then split on spaces and "|" with empty
                        // entries removed. Exactly six tokens are needed, and the numbers are read
                        // from positions 1, 3 and 5. For example, "a 20 | b 50 | c 600" splits
                        // into a, 20, b, 50, c, 600. Any other token count stores the text but
                        // leaves PDO, Odds, Points, Factor and MOffset as they were.
                        string[] scale_parameter_texts = ((AlreRen.DataMinerNodes.ViewModel.Nodes.GeneralizedLinearModels.GeneralizedLinearModelsSpecs)model.Specifications).ScaleParameters.Split(new char[] { ' ', '|' }, StringSplitOptions.RemoveEmptyEntries);
                        if (scale_parameter_texts.Length == 6)
                        {
                            double PDO = Convert.ToDouble(scale_parameter_texts[1]);
                            double Odds = Convert.ToDouble(scale_parameter_texts[3]);
                            double Points = Convert.ToDouble(scale_parameter_texts[5]);

                            // factor = PDO / ln 2 and offset = Points − factor × ln(Odds). With
                            // PDO 20, Odds 50 and Points 600: factor = 20 / 0.693147 = 28.8539; ln
                            // 50 = 3.91202; offset = 600 − 112.877 = 487.123. These are stored as
                            // "28.85" and "487.12". With Odds 1, ln 1 = 0, so the offset equals
                            // Points.
                            double factor = PDO / Math.Log(2);
                            double moffset = Points - (factor * Math.Log(Odds));

                            ((AlreRen.DataMinerNodes.ViewModel.Nodes.GeneralizedLinearModels.GeneralizedLinearModelsSpecs)model.Specifications).PDO = GLZCustomDesign.DoFormat(PDO);
                            ((AlreRen.DataMinerNodes.ViewModel.Nodes.GeneralizedLinearModels.GeneralizedLinearModelsSpecs)model.Specifications).Odds = GLZCustomDesign.DoFormat(Odds);
                            ((AlreRen.DataMinerNodes.ViewModel.Nodes.GeneralizedLinearModels.GeneralizedLinearModelsSpecs)model.Specifications).Points = GLZCustomDesign.DoFormat(Points);
                            ((AlreRen.DataMinerNodes.ViewModel.Nodes.GeneralizedLinearModels.GeneralizedLinearModelsSpecs)model.Specifications).Factor = GLZCustomDesign.DoFormat(factor);
                            ((AlreRen.DataMinerNodes.ViewModel.Nodes.GeneralizedLinearModels.GeneralizedLinearModelsSpecs)model.Specifications).MOffset = GLZCustomDesign.DoFormat(moffset);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors are reported to the user and not rethrown, so the dialog stays open with
                // whatever state was already written.
                ModelBase.ShowErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// Lets the user choose one reference code for each categorical predictor
        /// (SecondVariableString). The result is stored in ReferenceLevels as a single string.
        /// ExecuteModelBase later splits it on "|", one entry per categorical predictor, and moves
        /// each chosen code to the end of that variable's code list.
        /// </summary>
        public override void event_SetReferenceLevel(object sender, EventArgs e)
        {
            AlreRen.DataMinerNodes.ViewModel.Nodes.GeneralizedLinearModels.GLZCustomDesign model = (AlreRen.DataMinerNodes.ViewModel.Nodes.GeneralizedLinearModels.GLZCustomDesign)((ViewModelEventArgs)e).Parameters;
            bool outputDataSetChanged = false;

            InputDescriptor inputDescriptor = DataMinerHelper.GetInputDatasetStructure(ThisNodePtr, 1, out outputDataSetChanged);

            // The dialog's window handle parents the native codes dialog. It is computed before
            // any try block, so a failure here is not caught in this handler.
            Window parentWindow = ModelBase.FindParent<Window>((FrameworkElement)sender);
            IntPtr helper = new WindowInteropHelper(parentWindow).Handle;

            int[] otVarIndex = null;
            int[] selectedVarIndex = null;
            int[] optionsArray = null;

            try
            {
                // An unparsable string and an empty selection both end up in the same catch. The
                // catch shows the resource text and the specific reason on two lines, then returns
                // without opening the codes dialog.
                otVarIndex = VariablesStringToIntegerArray(((AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis.Specifications)model.Specifications).SecondVariableString);
                if (otVarIndex == null || otVarIndex.Length == 0)
                {
                    throw new Exception(ErrorMessages.CAT_VARS_NOT_SELECTED);
                }
            }
            catch (Exception ex)
            {
                string errorMessage = string.Format("{0}\n{1}", Resource.INVALID_VARIABLE_SELECTION_FOR_CODES, ex.Message);
                ModelBase.ShowErrorMessage(parentWindow, errorMessage);
                return;
            }

            // The two working arrays need one slot per selected categorical predictor, because the
            // codes dialog reads them alongside otVarIndex.
            selectedVarIndex = new int[otVarIndex.Length];
            optionsArray = new int[otVarIndex.Length];

            try
            {
                string referenceString = ((AlreRen.DataMinerNodes.ViewModel.Nodes.GeneralizedLinearModels.GeneralizedLinearModelsSpecs)model.Specifications).ReferenceLevels;

                // Choose Selected Codes
                SupportFunctions.Populate(selectedVarIndex, 1);
                // Both arrays go through Populate with 1 before the call, so every predictor
                // starts with the same selection and option values.
                SupportFunctions.Populate(optionsArray, 1);

                // The code range passed is the full int range. referenceString starts from the
                // stored ReferenceLevels and is passed by ref, and it is written back only when
                // the dialog returns true; a cancel keeps the old levels.
                if (DataMinerHelper.CodesSelectionDialog(ThisNodePtr, 1, (int)helper, Resource.ID_SELECT_REFERENCELEVEL, (short)0,
                                            otVarIndex, selectedVarIndex, optionsArray, int.MinValue, int.MaxValue, ref referenceString))
                {
                    ((AlreRen.DataMinerNodes.ViewModel.Nodes.GeneralizedLinearModels.GeneralizedLinearModelsSpecs)model.Specifications).ReferenceLevels = referenceString;
                }
            }
            catch (Exception ex)
            {
                // Failures here go to a plain MessageBox rather than to ShowErrorMessage.
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Edits user-defined values for the continuous predictors listed in ThirdVariableString.
        /// These values are later applied to marginal means in ExecuteModelBase when
        /// UserDefinedCovariates is on. If no continuous predictors are selected, nothing happens.
        /// </summary>
        public override void event_GetPriorProbabilities(object sender, AlreRen.DataMinerNodes.ViewModel.ViewModelEventArgs e)
        {
            bool outputDataSetChanged = false;
            // Without a readable input structure the handler throws a COMException with E_FAIL out
            // to its caller; this exception is not caught locally.
            InputSpreadsheet inputSpreadsheet = DataMinerHelper.GetInputDatasetStructure2(ThisNodePtr, 1, out outputDataSetChanged);

            if (inputSpreadsheet == null)
                throw new COMException(ErrorMessages.UnableToGetSpreadsheetStructure, ComExceptionCodes.E_FAIL);

            AlreRen.DataMinerNodes.ViewModel.Nodes.GeneralizedLinearModels.GLZCustomDesign glz = (AlreRen.DataMinerNodes.ViewModel.Nodes.GeneralizedLinearModels.GLZCustomDesign)((ViewModelEventArgs)e).Parameters;

            // The node's parent window is the fallback owner. It is replaced by the dialog's own
            // window handle when that lookup succeeds, and any exception during the lookup
            // restores the fallback.
            IntPtr hWnd = new IntPtr(HWNDParent);
            try
            {
                hWnd = new WindowInteropHelper(ModelBase.FindParent<Window>((FrameworkElement)sender)).Handle;
            }
            catch
            {
                hWnd = new IntPtr(HWNDParent);
            }

            if (glz.Specifications.ThirdVariableString != null)
            {
                var inputVarArray = VariablesStringToArray(glz.Specifications.ThirdVariableString);
                object varNamesObject = inputVarArray;
                object valuesObject;

                // First check whether we have computed the factor values before. Otherwise, compute them now.
                if (glz.Specifications.UserDefinedFactorValues == null)
                {
                    // Default values are computed only while the cached array is null. A non-null
                    // array is reused as is, whatever its length, so each variable's default comes
                    // from GetColumnStats only the first time. The cast to double throws if the
                    // stat is not boxed as a double.
                    glz.Specifications.UserDefinedFactorValues = new double[inputVarArray.Length];
                    var indexArray = GetVariableIndexesFromVariableNames(inputVarArray);
                    for (int i = 0; i < indexArray.Length; i++)
                    {
                        object valueAsObject;
                        GetColumnStats(0, indexArray[i], out valueAsObject);
                        glz.Specifications.UserDefinedFactorValues[i] = (double)valueAsObject;
                    }
                }
                // The dialog edits valuesObject in place through ref, starting from the cached or
                // freshly computed values.
                valuesObject = glz.Specifications.UserDefinedFactorValues;

                // The loop ends when the dialog returns false (values unchanged) or when it
                // returns an array, which replaces the stored values. A true result carrying null
                // or a non-array reopens the dialog.
                while (true)
                {
                    if (DataMinerHelper.DataMiningAnalysisFactorValues((int)hWnd, varNamesObject, ref valuesObject))
                    {
                        // BaseType equals System.Array for single-dimensional arrays such as
                        // double[], so this check accepts the normal one-dimensional result.
                        if (valuesObject == null || valuesObject.GetType().BaseType != typeof(Array))
                            continue;

                        glz.Specifications.UserDefinedFactorValues = SupportFunctions.ConvertToArray<double>(valuesObject);
                    }
                    break;
                }
            }
        }

        /// <summary>
        /// Here e.Parameters is the specifications object itself, not the node view model that the
        /// other handlers cast to. Nothing happens when the node has no input data source.
        /// </summary>
        public override void event_SelectVariables(object sender, AlreRen.DataMinerNodes.ViewModel.ViewModelEventArgs e)
        {
            AlreRen.DataMinerNodes.ViewModel.Nodes.GeneralizedLinearModels.GLZCustomDesignSpecifications glzspecs = (AlreRen.DataMinerNodes.ViewModel.Nodes.GeneralizedLinearModels.GLZCustomDesignSpecifications)((ViewModelEventArgs)e).Parameters;
            bool outputDataSetChanged = false;

            if (DataMinerHelper.GetInputDataSourceCount(ThisNodePtr) > 0)
            {
                InputSpreadsheet inputSpreadSheet;

                try
                {
                    // A failed structure read and a null result share one error path: the message
                    // is shown and the handler returns.
                    inputSpreadSheet = DataMinerHelper.GetInputDatasetStructure2(ThisNodePtr, 1, out outputDataSetChanged);
                }
                catch (Exception)
                {
                    inputSpreadSheet = null;
                }
                if (inputSpreadSheet == null)
                {
                    ModelBase.ShowErrorMessage(ErrorMessages.UnableToGetSpreadsheetStructure);
                    return;
                }

                // The variable count caps how many categorical and continuous predictors can be
                // chosen, and the combined total checked below. For example, 3000 input variables
                // give a limit of 2046.
                int numVariables = inputSpreadSheet.NumberOfVariables;
                if (numVariables > 2046)
                    numVariables = 2046;

                // The current selections are boxed so the dialog can start from them and hand back
                // new values through ref. vbArray4 is carried along even in the three-list dialog
                // and is written back unchanged there.
                object vbArray1 = glzspecs.FirstVariableString;
                object vbArray2 = glzspecs.SecondVariableString;
                object vbArray3 = glzspecs.ThirdVariableString;
                object vbArray4 = glzspecs.FourthVariableString;

                // The owner handle comes from the dialog window that raised the event.
                IntPtr helper = new WindowInteropHelper(ModelBase.FindParent<Window>((FrameworkElement)sender)).Handle;

                // DistributionType 3, 4 and 5 (binomial, multinomial and ordinal multinomial in
                // ExecuteModelBase) get the four-list dialog, which adds a count variable. Every
                // other type gets the three-list dialog.
                if (glzspecs.DistributionType < 3 || glzspecs.DistributionType > 5)
                {
                    // VariableSelectionDialogEx for models with three sets of variables
                    while (true)
                    {
                        // A cancelled dialog returns with the specs untouched. A null dependent
                        // selection simply reopens the dialog, and so does an error message about
                        // too many predictors. Only a valid selection breaks out.
                        if (!DataMinerHelper.VarSelDialog3(ThisNodePtr, 1, (int)helper, FLAGFOR_VARIABLE_DIALOG, false, null,
                                        Resource.ID_VARIABLESELECTION_TITLE,
                                        Resource.ID_VARIABLESELECTION_FIRST_DEPENDENT, 2, 1, 1, ref vbArray1,
                                        Resource.ID_VARIABLESELECTION_FIRST_CATEGORICALPREDICTOR, 1, 0, numVariables, ref vbArray2,
                                        Resource.ID_VARIABLESELECTION_FIRST_CONTINUOUSPREDICTOR, 2, 0, numVariables, ref vbArray3))
                            return;

                        // For example, with a limit of 2046, 1500 categorical plus 600 continuous
                        // predictors (2100) shows ERROR_TOTAL_VARS_GLM and reopens the dialog,
                        // while 1500 plus 500 is accepted.
                        if (vbArray1 != null)
                        {
                            if (NumberOfVariablesSpecifiedBy(vbArray2) + NumberOfVariablesSpecifiedBy(vbArray3) > numVariables)
                                ModelBase.ShowErrorMessage(ErrorMessages.ERROR_TOTAL_VARS_GLM);
                            else
                                break;
                        }
                    }

                    // CustomDesign is switched off after a new three-list selection, so
                    // ExecuteModelBase builds its main-effects DESIGN from the new variables
                    // instead of using the stored BetweenEffectDisplay text.
                    glzspecs.ResetDisplayOnVariableSelection();
                    // Reset Design Term to Default
                    glzspecs.DefaultDesign = true;
                    glzspecs.CustomDesign = false;
                    //Assign back to OutputParams
                    glzspecs.FirstVariableString = vbArray1 as string;
                    glzspecs.SecondVariableString = vbArray2 as string;
                    glzspecs.ThirdVariableString = vbArray3 as string;
                    glzspecs.FourthVariableString = vbArray4 as string;
                    //Changes in Spec's have been made
                    glzspecs.RefreshView = true;
                }
                else
                {
                    while (true)
                    {
                        // Same accept/retry rules as the three-list loop. The dependent list here
                        // uses different bounds, and a fourth list for the count variable allows
                        // at most one variable.
                        if (!DataMinerHelper.VarSelDialog4(ThisNodePtr, 1, (int)helper, FLAGFOR_VARIABLE_DIALOG, false, null,
                                                     Resource.ID_VARIABLESELECTION_TITLE,
                                                     Resource.ID_VARIABLESELECTION_FIRST_DEPENDENT, 1, 1, 1, ref vbArray1,
                                                     Resource.ID_VARIABLESELECTION_FIRST_CATEGORICALPREDICTOR, 1, 0, numVariables, ref vbArray2,
                                                     Resource.ID_VARIABLESELECTION_FIRST_CONTINUOUSPREDICTOR, 2, 0, numVariables, ref vbArray3,
                                                     Resource.ID_VARIABLESELECTION_FIRST_COUNT, 2, 0, 1, ref vbArray4))
                        {
                            return;
                        }

                        if (vbArray1 != null)
                        {
                            if (NumberOfVariablesSpecifiedBy(vbArray2) + NumberOfVariablesSpecifiedBy(vbArray3) > numVariables)
                                ModelBase.ShowErrorMessage(ErrorMessages.ERROR_TOTAL_VARS_GLM);
                            else
                                break;
                        }
                    }

                    // In this branch the DefaultDesign and CustomDesign flags keep their previous
                    // values.
                    glzspecs.ResetDisplayOnVariableSelection();

                    glzspecs.FirstVariableString = vbArray1 as string;
                    glzspecs.SecondVariableString = vbArray2 as string;
                    glzspecs.ThirdVariableString = vbArray3 as string;
                    glzspecs.FourthVariableString = vbArray4 as string;

                    // if the dependent variable is binary, need to query dataminer to get the encoding(string or num:loword and hiword)
                    // of the variable. We will use this for computing the value of Reference Codes
                    if (glzspecs.DistributionType == 3)
                    {
                        // For a binomial dependent, the first two unique values found are recorded
                        // in FirstVariableCode as "a-b". ExecuteModelBase passes that text to
                        // set_PredictorCodes to pick the two response codes.
                        object outputValues = null;
                        object outputStrValues = null;
                        int outNumValues = 0;
                        double outMinValue = 0, outMaxValue = 0;

                        // A return value of 0 is treated as success. On any other value
                        // FirstVariableCode keeps its old content.
                        if (DataMinerHelper.GetInputDatasetUniqueValues(ThisNodePtr, 1, 0, vbArray1,
                                                                  2, 1e+36, out outputValues, out outputStrValues,
                                                                  out outNumValues, out outMinValue, out outMaxValue) == 0)
                        {
                            string[] strValues = HelperFunctions.ConvertToArray<string>(outputStrValues);

                            // An empty first text value means the dependent is numeric. For
                            // example, values 0 and 1 give "0-1", while text values "A" and "B"
                            // give "\"A\"-\"B\"" with quotes. Both forms read the first two
                            // entries only.
                            if (strValues[0] == "")
                            {
                                double[] arrNumValues = HelperFunctions.ConvertToDoubleArray(outputValues);
                                glzspecs.FirstVariableCode = string.Format("{0}-{1}", arrNumValues[0], arrNumValues[1]);
                            }
                            else
                            {
                                glzspecs.FirstVariableCode = string.Format("\"{0}\"-\"{1}\"", strValues[0], strValues[1]);
                            }
                        }
                    }
                    //Changes in Spec's have been made
                    glzspecs.RefreshView = true;
                }
            }
        }

        /// <summary>
        /// Sets up a GLM analysis on the input with the current variable lists, parameterization
        /// and any existing custom design. It then opens the native custom-design dialog and keeps
        /// the DESIGN clause it returns as BetweenEffectDisplay. Any failure, including syntax
        /// without the expected markers, is shown as an error message.
        /// </summary>
        public override void event_BetweenEffectDisplayDailog(object sender, EventArgs e)
        {
            try
            {
                AlreRen.DataMinerNodes.ViewModel.Nodes.GeneralizedLinearModels.GLZCustomDesign specs = (AlreRen.DataMinerNodes.ViewModel.Nodes.GeneralizedLinearModels.GLZCustomDesign)((ViewModelEventArgs)e).Parameters;

                bool outputDataSetChanged = false;
                // The node's input dataset is the data source for the GLM analysis.
                InputDescriptor inputDescriptorX = DataMinerHelper.GetInputDatasetStructure(ThisNodePtr, 1, out outputDataSetChanged);

                // The first Run moves from the GLM startup dialog to its specifications dialog,
                // which the cast below requires.
                Analysis analysis = ThisNodePtr.Application.Analysis(global::STATISTICA.AnalysisIdentifier.stavglm_idGLMStartup, inputDescriptorX);

                GLMStartup glmstart = (GLMStartup)analysis.Dialog;

                analysis.Run();

                // The three lists are joined as "dependent | categorical | continuous". A null
                // list contributes an empty segment.
                string analysisVars = string.Format("{0} | {1} | {2}", specs.Specifications.FirstVariableString, specs.Specifications.SecondVariableString, specs.Specifications.ThirdVariableString);

                GLMSpecifications glmspec = (GLMSpecifications)analysis.Dialog;
                // After the variables are set, SigmaRestricted is chosen: 0 for an
                // overparameterized design, 2 for the reference option, and left at the dialog's
                // default when neither flag is set.
                glmspec.Variables = analysisVars;

                // Check box Over-parameterized 
                if (specs.Specifications.Overparameterized)
                    glmspec.SigmaRestricted = 0;
                else if (specs.Specifications.Ref)
                    glmspec.SigmaRestricted = 2;

                // The stored design is inserted only when a custom design exists; otherwise the
                // dialog opens with the syntax the GLM dialog generated.
                if (specs.Specifications.CustomDesign && !string.IsNullOrEmpty(specs.Specifications.BetweenEffectDisplay))
                {
                    // Must insert BetweenEffect Display String into the Syntax
                    string[] arrStringBy = glmspec.AnalysisSyntax.Split(new string[] { "DESIGN" }, 2, StringSplitOptions.None);
                    // The syntax is split at the first "DESIGN", and the remainder is cut to start
                    // at its first ";", which drops the old clause. For example, "...DESIGN = V1 +
                    // V2;\nINTERCEPT..." leaves ";\nINTERCEPT...". Without a "DESIGN" or a ";",
                    // the indexing or Substring(-1) throws into the catch below.
                    string strBetweenEffect = arrStringBy[1];
                    strBetweenEffect = strBetweenEffect.Substring(strBetweenEffect.IndexOf(';'));
                    arrStringBy[1] = strBetweenEffect;

                    // The display-none resource text becomes an empty clause, "DESIGN = ", rather
                    // than literally naming the resource text.
                    if (specs.Specifications.BetweenEffectDisplay.CompareTo(Resource.RESOURCE_DISPLAY_NONE) == 0)
                    {
                        strBetweenEffect = "DESIGN = ";
                    }
                    else
                    {
                        strBetweenEffect = "DESIGN = " + specs.Specifications.BetweenEffectDisplay;
                    }

                    // The text is reassembled as prefix + new clause + the tail beginning with the
                    // old ";", so the resulting syntax still has exactly one DESIGN statement.
                    glmspec.AnalysisSyntax = arrStringBy[0] + strBetweenEffect + arrStringBy[1];
                }

                // Custom Design Dialog
                object analysStatPtr = analysis;
                // specName starts as an empty string and receives the full syntax the dialog
                // produces.
                object specName = "";
                int hr = GLZCustomDesign.CustomDesignDialog(0, ref analysStatPtr, ref specName);

                if (hr == 0)
                {
                    // The returned syntax is split once at "DESIGN = ", and the text up to the
                    // first ";" is kept. For example, "...DESIGN = V2 + V3 + V2*V3;\n..." stores
                    // "V2 + V3 + V2*V3". Parentheses anywhere after the marker turn
                    // Overparameterized on. This method only ever sets that flag to true and does
                    // not clear it.
                    var arrOut1 = specName.ToString().Split(new string[] { "DESIGN = " }, 2, StringSplitOptions.None);
                    specs.Specifications.CustomDesign = true;
                    specs.Specifications.BetweenEffectDisplay = arrOut1[1].Substring(0, arrOut1[1].IndexOf(';'));

                    if (arrOut1[1].Contains('(') && arrOut1[1].Contains(')'))
                    {
                        specs.Specifications.Overparameterized = true;
                    }
                }
            }
            catch (Exception ex)
            {
                ModelBase.ShowErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// Closing with a true DialogResult is what makes Edit commit the edited copy.
        /// </summary>
        public override void event_OkButton(object sender, EventArgs e)
        {
            Window window = ModelBase.FindParent<Window>((FrameworkElement)sender);

            if (window != null)
            {
                window.DialogResult = true;
                window.Close();
            }
        }

        /// <summary>
        /// A false DialogResult makes Edit discard the copy, so all handler changes made during the
        /// session are dropped.
        /// </summary>
        public override void event_CancelButton(object sender, EventArgs e)
        {
            Window window = ModelBase.FindParent<Window>((FrameworkElement)sender);

            if (window != null)
            {
                window.DialogResult = false;
                window.Close();
            }
        }

        /// <summary>
        /// Lets the user pick one offset variable and rejects it if it is already a predictor. The
        /// offset is stored as a variable name, which ExecuteModelBase converts back to an index
        /// for the OFFSET clause. Nothing happens when the node has no input data source.
        /// </summary>
        public void event_Offset(object sender, EventArgs e)
        {
            if (DataMinerHelper.GetInputDataSourceCount(ThisNodePtr) > 0)
            {
                AlreRen.DataMinerNodes.ViewModel.Nodes.GeneralizedLinearModels.GLZCustomDesign specs = (AlreRen.DataMinerNodes.ViewModel.Nodes.GeneralizedLinearModels.GLZCustomDesign)((ViewModelEventArgs)e).Parameters;
                bool outputDataSetChanged = false;

                // A missing input structure throws a COMException out of the handler instead of
                // showing a message.
                InputSpreadsheet spreadSheet = DataMinerHelper.GetInputDatasetStructure2(ThisNodePtr, 1, out outputDataSetChanged);
                if (spreadSheet == null)
                {
                    throw new COMException(ErrorMessages.UnableToGetSpreadsheetStructure, ComExceptionCodes.E_FAIL);
                }

                object OffsetVariable = specs.Specifications.OffsetVariable;
                int[] varListContVar = null;
                int[] varListCateVar = null;

                try
                {
                    // The continuous list comes from ThirdVariableString. The second list is
                    // parsed from FirstVariableString, and it is checked only when the continuous
                    // list parses to null.
                    varListContVar = VariablesStringToIntegerArray(specs.Specifications.ThirdVariableString);
                    varListCateVar = VariablesStringToIntegerArray(specs.Specifications.FirstVariableString);
                }
                catch (Exception ex)
                {
                    ModelBase.ShowErrorMessage(string.Format("{0}\n{1}", Resource.INVALID_VARIABLE_SELECTION, ex.Message));
                    return;
                }

                // The owner handle comes from the dialog window that raised the event.
                IntPtr helper = new WindowInteropHelper(ModelBase.FindParent<Window>((FrameworkElement)sender)).Handle;

                // OffsetVariable starts from the stored name and receives the new selection
                // through ref. A false result leaves the stored offset unchanged.
                if (DataMinerHelper.VarSelDialog1(ThisNodePtr, 1, (int)helper, (short)1, null, Resource.ID_VARIABLESELECTION_OFFSET, Resource.ID_OFFSETVARIABLE,
                                                        2, 0, 1, ref OffsetVariable))
                {
                    if (OffsetVariable != null)
                    {
                        int[] temp = SupportFunctions.ConvertToArray<int>(OffsetVariable);
                        // An empty selection clears the offset instead of keeping the old one.
                        if (temp.Length < 1)
                        {
                            specs.Specifications.OffsetVariable = null;
                            return;
                        }
                        // For example, if the continuous predictors are indexes 3 and 7, choosing
                        // index 7 shows ERROROFFSETISPREDICTOR and keeps the old offset.
                        if (varListContVar != null)
                        {
                            if (varListContVar.Contains(temp[0]))
                            {
                                ModelBase.ShowErrorMessage(ErrorMessages.ERROROFFSETISPREDICTOR);
                                return;
                            }
                        }
                        else
                        {
                            if (varListCateVar != null && varListCateVar.Contains(temp[0]))
                            {
                                ModelBase.ShowErrorMessage(ErrorMessages.ERROROFFSETISPREDICTOR);
                                return;
                            }
                        }
                        // The selected index is converted to the first variable name from the
                        // input spreadsheet before it is stored.
                        varListContVar = SupportFunctions.ConvertToArray<int>(OffsetVariable);
                        specs.Specifications.OffsetVariable = VariableIndexesToVariableNames(varListContVar, spreadSheet, 0).GetValue(0).ToString();
                    }
                }
            }
        }

        /// <summary>
        /// Edits a copy of Parameters, so a cancelled dialog leaves the node's settings untouched.
        /// WireCommands(this) connects the view model's commands to the event handlers in this
        /// class, which change the copy. On a true result the copy (the dialog's DataContext)
        /// becomes Parameters, and both change flags are reported as true.
        /// </summary>
        protected override void Edit(out bool bChangesMade, out bool bOutputDatasetChanged)
        {
            bChangesMade = false;
            bOutputDatasetChanged = false;

            AlreRen.DataMinerNodes.ViewModel.Nodes.GeneralizedLinearModels.GLZCustomDesign glz = (AlreRen.DataMinerNodes.ViewModel.Nodes.GeneralizedLinearModels.GLZCustomDesign)Parameters.CreateCopy();
            // RefreshView is set to true on the copy before the dialog binds to it.
            glz.Specifications.RefreshView = true;
            glz.WireCommands(this);
            AlreRen.DataMinerNodes.View.GLZCustomDesign dialog = new AlreRen.DataMinerNodes.View.GLZCustomDesign();
            dialog.DataContext = glz;

            // The dialog is shown modally over the node's parent window. Only an explicit true
            // result counts as acceptance; false and null both discard the copy.
            bool? wpfReturn = dialog.ShowDialog(HWNDParent, this);

            if (wpfReturn.HasValue && wpfReturn.Value == true)
            {
                Parameters = (AlreRen.DataMinerNodes.ViewModel.Nodes.GeneralizedLinearModels.GLZCustomDesign)dialog.DataContext;
                bChangesMade = true;
                bOutputDatasetChanged = true;
            }
        }

        /// <summary>
        /// Applies the stored settings to a GLZ analysis and builds its syntax text from the specs.
        /// It runs the analysis and adds each requested result document to pResultsDocs.
        /// ppOutputData is non-null only when predicted values are the selected downstream output.
        /// Exceptions from syntax building (mismatched code lists, a zero power parameter)
        /// propagate to the caller.
        /// </summary>
        public override void ExecuteModelBase(IDMNodeHelper DataMiner, DataMinerNode pThisNode, object inputDescriptorArray, StaDocCollection pResultsDocs, out InputDescriptor ppOutputData)
        {
            ppOutputData = null;

            // Input that is not an array produces no output and no analysis. Single-dimensional
            // arrays pass the check because their BaseType is System.Array.
            if (inputDescriptorArray == null || inputDescriptorArray.GetType().BaseType != typeof(System.Array))
            {
                ppOutputData = null;
                return;
            }

            InputDescriptor inputDescriptor = null;
            // Only a one-element array yields a descriptor, read at its lower bound, which need
            // not be 0 for arrays coming through COM. Any other length leaves inputDescriptor
            // null, and that null is passed to the analysis and to the code lookups below.
            if (((Array)inputDescriptorArray).Length == 1)
                inputDescriptor = (InputDescriptor)((Array)inputDescriptorArray).GetValue(((Array)inputDescriptorArray).GetLowerBound(0));

            // idInfo converts the stored variable strings to integer indexes for the "V<n>" names
            // in the syntax.
            InputDescriptorInfo idInfo = (InputDescriptorInfo)GetInformation(ModelInformationType.GetInputDescriptor, null);

            // The startup dialog must be configured before the first Run, which moves
            // analysis.Dialog on to the specifications dialog.
            Analysis analysis = pThisNode.Application.Analysis(AnalysisIdentifier.stavglz_idGLZStartup, inputDescriptor);

            // set-up the GZL distribution type
            GLZStartup glzstart = (GLZStartup)analysis.Dialog;
            // DistributionType values 0 to 9 each select one distribution. Any other value leaves
            // the startup dialog's default. Only Tweedie (7) and negative binomial (8) also pass
            // an extra parameter.
            if (Parameters.Specifications.DistributionType == 0) glzstart.Distribution = GlzDistributions.DIST_POISSON;
            else if (Parameters.Specifications.DistributionType == 1) glzstart.Distribution = GlzDistributions.DIST_BINOMIAL_1;
            else if (Parameters.Specifications.DistributionType == 2) glzstart.Distribution = GlzDistributions.DIST_GAMMA; // Distribution (gamma)
            else if (Parameters.Specifications.DistributionType == 3) glzstart.Distribution = GlzDistributions.DIST_BINOMIAL; // Distribution (binomial)
            else if (Parameters.Specifications.DistributionType == 4) glzstart.Distribution = GlzDistributions.DIST_MULTINOMIAL; // Distribution (multinomial)
            else if (Parameters.Specifications.DistributionType == 5) glzstart.Distribution = GlzDistributions.DIST_ORDINALMULTINOMIAL; // Distribution (ordinal multinomial)
            else if (Parameters.Specifications.DistributionType == 6) glzstart.Distribution = GlzDistributions.DIST_NORMAL;
            else if (Parameters.Specifications.DistributionType == 7)
            {
                glzstart.Distribution = GlzDistributions.DIST_TWEEDIE;
                glzstart.TweedieParameter = Parameters.Specifications.TweedieParameter;
            }
            else if (Parameters.Specifications.DistributionType == 8)
            {
                glzstart.Distribution = GlzDistributions.DIST_NEGATIVEBINOMIAL;
                glzstart.DispersionParameter = Parameters.Specifications.DispersionParameter;
            }
            else if (Parameters.Specifications.DistributionType == 9) glzstart.Distribution = GlzDistributions.DIST_INVGAUSSIAN;

            // configure the link function
            if (Parameters.Specifications.DistributionType < 3 || Parameters.Specifications.DistributionType > 5 && Parameters.Specifications.DistributionType != 9)
            {
                // The condition above evaluates as DistributionType < 3 || (DistributionType > 5
                // && DistributionType != 9), because && binds tighter than ||. This branch
                // therefore covers types 0–2, 6–8 and anything above 9. Link 0 is logit, link 1 is
                // power with a required non-zero parameter, and link 2 is probit. Other link
                // values keep the default.
                if (Parameters.Specifications.LinkFunction == 0)
                {
                    glzstart.LinkFunction = GlzLinkFunctions.LINK_LOGIT;
                }

                if (Parameters.Specifications.LinkFunction == 1)
                {
                    glzstart.LinkFunction = GlzLinkFunctions.LINK_POWER; //Link Function (Power)
                    // A power parameter of 0 aborts the whole execution with a COMException before
                    // any analysis runs.
                    if (Parameters.Specifications.PowerParameter == 0)
                        throw new COMException(ErrorMessages.ERROR_POWERPARAM, ComExceptionCodes.E_FAIL);
                    glzstart.PowerParameter = Parameters.Specifications.PowerParameter; //Link function (Power parameter)
                }

                if (Parameters.Specifications.LinkFunction == 2)
                {
                    glzstart.LinkFunction = GlzLinkFunctions.LINK_PROBIT;
                }
            }
            else
            {
                // This branch covers only types 3, 4, 5 and 9. It adds link 3 (cumulative logit),
                // and here the power link is set without passing a power parameter.
                if (Parameters.Specifications.LinkFunction == 0)
                {
                    glzstart.LinkFunction = GlzLinkFunctions.LINK_LOGIT; //Link Function (Logit)
                }

                if (Parameters.Specifications.LinkFunction == 1)
                {
                    glzstart.LinkFunction = GlzLinkFunctions.LINK_POWER;
                }

                if (Parameters.Specifications.LinkFunction == 2)
                {
                    glzstart.LinkFunction = GlzLinkFunctions.LINK_PROBIT;
                }

                if (Parameters.Specifications.LinkFunction == 3)
                {
                    glzstart.LinkFunction = GlzLinkFunctions.LINK_CUMULATIVELOGIT;
                }
            }

            // The case weight, the weighted-moment flags and the selection conditions are all
            // applied to the startup step before the Run below.
            this.CaseWeight(analysis, DataMiner, pThisNode, inputDescriptor, Parameters.WeightVariable, Parameters.Specifications.UsePreviousVariableSelection);

            // Set Weighted if Weighted ->set df to N - 1
            if (Parameters.Weight.Enabled)
            {
                // When weighting is enabled, weighted moments and df = N − 1 are both switched on.
                glzstart.WeightedMoments = 1;
                glzstart.DfEqualsNMinus1 = 1;// Checked
            } // Set Selection Conditions
            this.SelectionConditions(analysis, DataMiner, pThisNode, inputDescriptor, Parameters.SelectionConditions, Parameters.Specifications.UsePreviousVariableSelection);

            analysis.Run();

            // After the first Run, analysis.Dialog is the specifications object whose syntax is
            // replaced below.
            GLZSpecifications glzspec = (GLZSpecifications)analysis.Dialog;
            // With no dependent variable, no syntax is built and nothing is run beyond the startup
            // step; only the garbage collection at the end executes.
            if (Parameters.Specifications.FirstVariablesCount > 0)
            {
                bool outputDataSetChanged;
                // inputSpreadsheet is used only to build the cross-validation SAMPLE clause.
                InputSpreadsheet inputSpreadsheet = DataMiner.GetInputDatasetStructure2(pThisNode, 1, out outputDataSetChanged);
                int cvcount = Parameters.Specifications.ThirdVariablesCount;
                int cgcount = Parameters.Specifications.SecondVariablesCount;

                // The syntax refers to each variable as a quoted "V" plus its index, so these
                // arrays hold the indexes for the dependent, continuous and categorical lists.
                int[] varListT0 = idInfo.VariablesStringToIntegerArray(Parameters.Specifications.FirstVariableString);
                int[] varListCV = idInfo.VariablesStringToIntegerArray(Parameters.Specifications.ThirdVariableString);
                int[] varListCG = idInfo.VariablesStringToIntegerArray(Parameters.Specifications.SecondVariableString);

                string temp;
                string strList = "";
                // Every clause is written as "KEY = value;" followed by the "\n" held in vbCrLf.
                string strQ = "\"";
                string vbCrLf = "\n";

                StringBuilder sbCatName = new StringBuilder();
                StringBuilder sbCateVars = new StringBuilder();
                StringBuilder sbContVars = new StringBuilder();
                // The syntax starts with a "GLZ;" line, and the clauses are appended in a fixed
                // order after it.
                StringBuilder sbAnalysisSyntax = new StringBuilder("GLZ;" + vbCrLf);

                // RESPONSE uses only the first dependent variable; for example, index 5 gives
                // "\"V5\"".
                temp = string.Format("V{0}", varListT0[0]);
                strList += strQ + temp + strQ;

                if (!string.IsNullOrEmpty(Parameters.Specifications.FirstVariableCode))
                {
                    // the dependent variable is a categorical variable
                    inputDescriptor.set_CategoricalPredictors(varListT0[0]);
                    // For a categorical response, the dependent is set on the descriptor as the
                    // categorical predictor, FirstVariableCode is applied, and the resolved codes
                    // are read back as ints. For example, if 0 and 1 come back, the response
                    // becomes "\"V5\"(0 1 )".
                    inputDescriptor.set_PredictorCodes(1, Parameters.Specifications.FirstVariableCode);
                    var varCodes = inputDescriptor.get_PredictorCodes(1);
                    if (varCodes != null)
                    {
                        int[] max_min_codes = SupportFunctions.ConvertToArray<int>(varCodes);
                        strList += "(";
                        foreach (int code in max_min_codes)
                        {
                            strList += code.ToString() + " ";
                        }
                        strList += ")";
                    }
                }

                // GROUPS lists each categorical predictor. Its code list is included whenever
                // saved codes or reference levels exist.
                if (cgcount > 0)
                {
                    // Both split arrays must contain one entry per categorical predictor. A
                    // mismatch throws ID_ERR_VARSEL_CHANGED out of ExecuteModelBase, so a run with
                    // stale codes stops instead of pairing codes with the wrong variables.
                    string[] strCodeSavedAll = null;
                    string[] strCodesOfReferenceLevels = null;

                    // 'in earlier versions, an empty value denoted *; this is now indicated by the MAX code (2147483647)
                    if (Parameters.Specifications.SecondVariableCode != null)
                    {
                        // SecondVariableCode holds one code set per categorical predictor,
                        // separated by "|".
                        strCodeSavedAll = Parameters.Specifications.SecondVariableCode.Split('|');
                        if (strCodeSavedAll.Length != varListCG.Length)
                        {
                            throw new Exception(Resource.ID_ERR_VARSEL_CHANGED);
                        }
                    }

                    // creating sets of the string codes including changed reference levels
                    if (Parameters.Specifications.ReferenceLevels != null)
                    {
                        // ReferenceLevels has the same shape as SecondVariableCode;
                        // event_SetReferenceLevel writes it.
                        strCodesOfReferenceLevels = Parameters.Specifications.ReferenceLevels.Split('|');
                        if (strCodesOfReferenceLevels.Length != varListCG.Length)
                        {
                            throw new Exception(Resource.ID_ERR_VARSEL_CHANGED);
                        }
                    }

                    // The loop runs SecondVariablesCount times and indexes varListCG and both
                    // split arrays with the same i, so all of them are expected to have that
                    // length.
                    for (int i = 0; i < cgcount; i++)
                    {
                        int VarX = varListCG[i];
                        temp = strQ + "V" + VarX + strQ;

                        // changing codes and order of chosen codes; the reference level is placed at the end
                        if (strCodeSavedAll != null || strCodesOfReferenceLevels != null)
                        {
                            // selecting the V value code
                            inputDescriptor.set_CategoricalPredictors(VarX);
                            // The same descriptor slot is reused for each variable: its codes are
                            // set and read back before moving on. A variable with no saved codes
                            // is resolved with "*".
                            if (strCodeSavedAll != null)
                            {
                                inputDescriptor.set_PredictorCodes(1, strCodeSavedAll[i]);
                            }
                            else
                            {
                                inputDescriptor.set_PredictorCodes(1, "*");
                            }
                            List<int> temps = ((System.Collections.IEnumerable)inputDescriptor.get_PredictorCodes(1)).Cast<int>().ToList();

                            // The first code resolved from this variable's reference entry is
                            // moved to the end. For example, codes [1, 2, 3] with reference 2
                            // become [1, 3, 2], written as "\"V4\"(1 3 2 )". A reference code that
                            // is not among the codes leaves the order unchanged.
                            if (strCodesOfReferenceLevels != null && strCodesOfReferenceLevels.Length == cgcount)
                            {
                                inputDescriptor.set_PredictorCodes(1, strCodesOfReferenceLevels[i]);
                                List<int> refs = ((System.Collections.IEnumerable)inputDescriptor.get_PredictorCodes(1)).Cast<int>().ToList();
                                // if reference level in set, moving it to the end of the list
                                if (temps.Remove(refs[0]))
                                {
                                    temps.Add(refs[0]);
                                }
                            }

                            // An empty code list writes the variable name without parentheses.
                            if (temps.Count > 0)
                            {
                                temp += "(";
                                for (int j = 0; j < temps.Count; j++)
                                {
                                    temp += temps[j] + " ";
                                }
                                temp.Trim();
                                temp += ")" + vbCrLf;
                            }
                        }
                        // Each entry is followed by a space. Entries with codes also end in "\n",
                        // so a GROUPS clause with several coded variables spans several lines.
                        sbCatName.Append(temp);
                        sbCatName.Append(" ");
                    }
                }

                if (cvcount > 0)
                {
                    for (int i = 0; i < cvcount; i++)
                    {
                        // COVARIATE lists the quoted names separated by spaces; for example,
                        // indexes 8 and 9 give "\"V8\" \"V9\"".
                        temp = "V" + varListCV[i];
                        sbContVars.Append(strQ + temp + strQ + " ");
                    }
                }

                // Trim removes surrounding whitespace only; the space before ")" inside the code
                // list stays.
                sbAnalysisSyntax.Append("RESPONSE = " + strList.Trim() + ";" + vbCrLf);

                // Shortening the length by one removes the trailing space. This happens only when
                // the builder is non-empty, so the length cannot go negative.
                if (sbCatName.Length > 0)
                {
                    sbCatName.Length -= 1;
                    sbAnalysisSyntax.Append("GROUPS = " + sbCatName + ";" + vbCrLf);
                }

                if (sbContVars.Length > 0)
                {
                    sbContVars.Length -= 1;
                    sbAnalysisSyntax.Append("COVARIATE = " + sbContVars + ";" + vbCrLf);
                }

                // A custom design writes BetweenEffectDisplay verbatim. Otherwise a main-effects
                // design is built: continuous predictors first, then categorical ones, joined by
                // "+".
                if (Parameters.Specifications.CustomDesign)
                {
                    sbAnalysisSyntax.Append("DESIGN = " + Parameters.Specifications.BetweenEffectDisplay + ";" + vbCrLf);
                }
                else
                {
                    // For example, continuous indexes 8 and 9 and categorical index 4 give "DESIGN
                    // = \"V8\" + \"V9\" + \"V4\";".
                    for (int i = 0; i < cvcount; i++)
                    {
                        if (i == 0)
                        {
                            sbCateVars.Append(strQ + "V" + varListCV[i] + strQ + " ");
                        }
                        else
                        {
                            sbCateVars.Append("+ " + strQ + "V" + varListCV[i] + strQ + " ");
                        }
                    }

                    for (int i = 0; i < cgcount; i++)
                    {
                        if (i == 0)
                        {
                            // The first categorical predictor gets no leading "+" only when no
                            // continuous predictor has already been written.
                            if (1 > cvcount)
                            {
                                sbCateVars.Append(strQ + "V" + varListCG[i] + strQ + " ");
                            }
                            else
                            {
                                sbCateVars.Append("+ " + strQ + "V" + varListCG[i] + strQ + " ");
                            }
                        }
                        else
                        {
                            sbCateVars.Append("+ " + strQ + "V" + varListCG[i] + strQ + " ");
                        }
                    }

                    if (sbCateVars.Length > 0)
                    {
                        sbCateVars.Length -= 1;
                        sbAnalysisSyntax.Append("DESIGN = " + sbCateVars + ";" + vbCrLf);
                    }
                    else
                    {
                        // With no predictors at all, the clause is "DESIGN = None;" instead of an
                        // empty design.
                        sbAnalysisSyntax.Append("DESIGN = None;" + vbCrLf);
                    }
                }

                // Nointercept is negated, so the default (false) writes "include".
                if (!Parameters.Specifications.Nointercept)
                {
                    sbAnalysisSyntax.Append("INTERCEPT = " + "include" + ";" + vbCrLf);
                }
                else
                {
                    sbAnalysisSyntax.Append("INTERCEPT = " + "exclude" + ";" + vbCrLf);
                }

                // Sigma-restricted takes precedence over overparameterized; when neither is set,
                // reference parameterization is written.
                if (Parameters.Specifications.SigmaRestricted)
                {
                    sbAnalysisSyntax.Append("PARAM = " + "sigma" + ";" + vbCrLf);
                }
                else
                {
                    if (Parameters.Specifications.Overparameterized)
                    {
                        sbAnalysisSyntax.Append("PARAM = " + "overp" + ";" + vbCrLf);
                    }
                    else
                    {
                        sbAnalysisSyntax.Append("PARAM = " + "ref" + ";" + vbCrLf);
                    }
                }

                // SDELTA, CONVERGE and MAXITER take their values from the specs through default
                // string conversion.
                sbAnalysisSyntax.Append("SDELTA = " + Parameters.Specifications.SweepDelta + ";" + vbCrLf);

                sbAnalysisSyntax.Append("CONVERGE = " + Parameters.Specifications.Converge + ";" + vbCrLf);

                sbAnalysisSyntax.Append("MAXITER = " + Parameters.Specifications.MaxIterations + ";" + vbCrLf);

                // SAMPLE holds the cross-validation code only while a test sample exists and is
                // switched on; otherwise it is "none".
                sbAnalysisSyntax.Append("SAMPLE = ");

                // ValidationSample
                if (Parameters.Specifications.TestSample != null && Parameters.Specifications.TestSample.StatusOn)
                {
                    // The test sample is given this node as its parameters object before the
                    // cross-validation code is generated.
                    Parameters.Specifications.TestSample.SetParametersObject(this);
                    sbAnalysisSyntax.Append(Parameters.Specifications.GetCrossValidationCode(inputSpreadsheet, false) + ";");
                }
                else
                {
                    sbAnalysisSyntax.Append("none;" + vbCrLf);
                }

                // COUNTV names only the first variable in FourthVariableString.
                if (Parameters.Specifications.FourthVariableString != null)
                {
                    int[] varFrequency = idInfo.VariablesStringToIntegerArray(Parameters.Specifications.FourthVariableString);
                    sbAnalysisSyntax.Append("COUNTV = " + strQ + string.Format("V{0}", varFrequency[0]) + strQ + ";" + vbCrLf);
                }
                else
                {
                    sbAnalysisSyntax.Append("COUNTV = none;" + vbCrLf);
                }

                // Each model-building flag adds its own MBUILD line, and this code does not make
                // the flags exclusive. The all-effects option also switches Results.ModelBuilding
                // off in the stored parameters, so the model-building document is not requested
                // later.
                if (Parameters.Specifications.Alleffects)
                {
                    sbAnalysisSyntax.Append("MBUILD = all;" + vbCrLf);
                    if (Parameters.Results.ModelBuilding)
                    {
                        Parameters.Results.ModelBuilding = false;
                    }
                }

                if (Parameters.Specifications.ForwardEntry)
                {
                    sbAnalysisSyntax.Append("MBUILD = forward;" + vbCrLf);
                }

                if (Parameters.Specifications.BackwardStepwise)
                {
                    sbAnalysisSyntax.Append("MBUILD = bstepwise;" + vbCrLf);
                }

                if (Parameters.Specifications.BackwardRemoval)
                {
                    sbAnalysisSyntax.Append("MBUILD = backward;" + vbCrLf);
                }

                if (Parameters.Specifications.ForwardStepwise)
                {
                    sbAnalysisSyntax.Append("MBUILD = fstepwise;" + vbCrLf);
                }

                // The entry and removal p-values and MAXSTEP are written whenever any of the four
                // stepwise methods is selected.
                if (Parameters.Specifications.ForwardStepwise || Parameters.Specifications.BackwardStepwise ||
                    Parameters.Specifications.ForwardEntry || Parameters.Specifications.BackwardRemoval)
                {
                    sbAnalysisSyntax.Append("P1ENTER = " + Parameters.Specifications.P1Enter + ";" + vbCrLf);
                    sbAnalysisSyntax.Append("P2REMOVE = " + Parameters.Specifications.P2Remove + ";" + vbCrLf);
                    sbAnalysisSyntax.Append("MAXSTEP = " + Parameters.Specifications.MaxSteps + ";" + vbCrLf);
                }

                // Best subset adds MAXSUB and a BESTCRIT line for each selected criterion.
                if (Parameters.Specifications.BestSubset)
                {
                    sbAnalysisSyntax.Append("MBUILD = bestsubset;" + vbCrLf);
                    sbAnalysisSyntax.Append("MAXSUB = " + Parameters.Specifications.MaxSubset + ";" + vbCrLf);
                    if (Parameters.Specifications.Likelihood)
                    {
                        sbAnalysisSyntax.Append("BESTCRIT = likelihood;" + vbCrLf);
                    }
                    if (Parameters.Specifications.LikelihoodScore)
                    {
                        sbAnalysisSyntax.Append("BESTCRIT = score;" + vbCrLf);
                    }
                    if (Parameters.Specifications.AkaikeIC)
                    {
                        sbAnalysisSyntax.Append("BESTCRIT = AIC;" + vbCrLf);
                    }
                }

                sbAnalysisSyntax.Append("INITIALS = none;" + vbCrLf);

                if (Parameters.Specifications.OffsetVariable != null)
                {
                    // OffsetVariable holds a variable name from event_Offset. It is quoted and
                    // converted back to an index so that the clause uses the same "V<n>" form.
                    string varOffset = strQ + Parameters.Specifications.OffsetVariable + strQ;
                    int[] offSetVar = idInfo.VariablesStringToIntegerArray(varOffset);
                    sbAnalysisSyntax.Append("OFFSET = " + strQ + string.Format("V{0}", offSetVar[0]) + strQ + ";" + vbCrLf);
                }
                else
                {
                    sbAnalysisSyntax.Append("OFFSET = none;" + vbCrLf);
                }

                sbAnalysisSyntax.Append("OUTPUT = none;" + vbCrLf);
                // The built text replaces the dialog's syntax entirely. For example, one
                // continuous predictor at index 8, response index 5 and defaults give
                // "GLZ;\nRESPONSE = \"V5\";\nCOVARIATE = \"V8\";\nDESIGN = \"V8\";\nINTERCEPT =
                // include;\nPARAM = ref;\n..." ending with "OUTPUT = none;\n".
                glzspec.AnalysisSyntax = sbAnalysisSyntax.ToString();

                // Result documents are requested only when the second Run returns 1; any other
                // value adds nothing, and ppOutputData stays null.
                if (analysis.Run() == 1)
                {
                    GLZResults glzresult = (GLZResults)analysis.Dialog;

                    // The sample selection flags apply only with an active test sample.
                    if (Parameters.Specifications.TestSample != null && Parameters.Specifications.TestSample.StatusOn)
                    {
                        if (Parameters.Results.Analysis)
                            glzresult.AnalysisSample = 1;

                        if (Parameters.Results.CrossVal)
                            glzresult.CrossValidationSample = 1;

                        if (Parameters.Results.Both)
                            glzresult.AnalysisAndCrossValidationSamples = 1;
                    }
                    // The highlighting p-level and confidence limit are set before any document is
                    // requested, so every document below uses them.
                    glzresult.PLevelForHighlighting = Parameters.Results.SignLev;
                    glzresult.PForConfidenceLimits = Parameters.Results.ConfLimit;

                    // Each document is requested inside its own try block, so a property that
                    // throws skips only that document and the remaining requests still run.
                    try
                    {
                        if (Parameters.Results.Estimates) pResultsDocs.Add(glzresult.ParameterEstimates);
                    }
                    catch { }
                    try
                    {
                        if (Parameters.Results.ModelBuilding) pResultsDocs.Add(glzresult.ModelBuilding);
                    }
                    catch { }

                    try
                    {
                        if (Parameters.Results.SummaryofAllEffects) pResultsDocs.Add(glzresult.SummaryOfAllEffects);
                    }
                    catch { }

                    try
                    {
                        if (Parameters.Results.Type1LRTest) pResultsDocs.Add(glzresult.Type1LRTest);
                    }
                    catch { }

                    try
                    {
                        if (Parameters.Results.Type3LRTest) pResultsDocs.Add(glzresult.Type3LRTest);
                    }
                    catch { }

                    try
                    {
                        if (Parameters.Results.IterResults) pResultsDocs.Add(glzresult.IterationHistory);
                    }
                    catch { }

                    try
                    {
                        // The descriptive design-term document is added only for the all-effects
                        // option.
                        if (Parameters.Results.DesignTerm && Parameters.Specifications.Alleffects) pResultsDocs.Add(glzresult.DescriptiveDesignTerm);
                    }
                    catch { }

                    try
                    {
                        if (Parameters.Results.ConfIntervals) pResultsDocs.Add(glzresult.ConfIntervals);
                    }
                    catch { }

                    try
                    {
                        if (Parameters.Results.VCMatrix) pResultsDocs.Add(glzresult.EstimatedVariancesCovariances);
                    }
                    catch { }

                    try
                    {
                        if (Parameters.Results.CorrMatrix) pResultsDocs.Add(glzresult.EstimatedCorrelations);
                    }
                    catch { }

                    try
                    {
                       // Hosmer–Lemeshow groups are set only for the binomial type 3.
                       if (Parameters.Specifications.DistributionType == 3)
                           glzresult.HosmerLemeshowGroups = Parameters.Results.HLGroups;
                    }
                    catch { }

                    // Aggregation and overdispersion apply to types 1, 3, 4 and 5; aggregation is
                    // further limited to types other than 1.
                    if (Parameters.Specifications.DistributionType == 1 ||
                        Parameters.Specifications.DistributionType == 3 ||
                        Parameters.Specifications.DistributionType == 4 ||
                        Parameters.Specifications.DistributionType == 5)
                    {
                        try
                        {
                            if (Parameters.Results.Aggregation && Parameters.Specifications.DistributionType != 1)
                            {
                                glzresult.Aggregation = 1;
                                if (Parameters.Results.AggregationData)
                                    pResultsDocs.Add(glzresult.AggregData);
                            }
                        }
                        catch { }

                        try
                        {
                            if (Parameters.Results.Overdispersion)
                            {
                                glzresult.Overdispersion = 1;
                                if (Parameters.Results.PearsonChiSqu)
                                {
                                    glzresult.OverdispersionFromPearsonChi2 = 1;
                                }
                                if (Parameters.Results.Deviance)
                                {
                                    glzresult.OverdispersionFromDeviance = 1;
                                }
                            }
                        }
                        catch { }
                    }

                    try
                    {
                        if (Parameters.Results.CellStatistics) pResultsDocs.Add(glzresult.DescriptiveCellStatistics);
                    }
                    catch { }

                    try
                    {
                        if (Parameters.Results.GoodnessOfFit) pResultsDocs.Add(glzresult.GoodnessOfFit);
                    }
                    catch { }

                    try
                    {
                        if (Parameters.Results.RawData) pResultsDocs.Add(glzresult.RawData);
                    }
                    catch { }

                    // The residuals and predicted-values requests share one try block, so a
                    // failure in BasicResiduals also skips the predicted values and the downstream
                    // output.
                    try
                    {
                        glzresult.NumberOfCategoriesForHistograms = Parameters.Results.NumberOfCategoriesForHistograms;

                        if (Parameters.Results.BasicResidual) pResultsDocs.Add(glzresult.BasicResiduals);

                        // The predicted values are read once and reused for both the downstream
                        // output and the results list.
                        if (Parameters.Results.SpreadSheetPredictedValues || Parameters.OutputDocumentType == DataMiningOutputDocumentTypes.scPredictedValues)
                        {
                            object PredictedValues = glzresult.PredictedValues;
                            // This is the only place ppOutputData gets a value; otherwise it keeps
                            // the null set at the top.
                            if (Parameters.OutputDocumentType == DataMiningOutputDocumentTypes.scPredictedValues)
                            {
                                ppOutputData = GenerateDownstreamDoc(PredictedValues);
                            }

                            if (Parameters.Results.SpreadSheetPredictedValues)
                            {
                                pResultsDocs.Add(PredictedValues);
                            }
                            PredictedValues = null;
                        }
                    }
                    catch { }

                    try
                    {
                        if (Parameters.Results.StdResiduals) pResultsDocs.Add(glzresult.StdResiduals);
                    }
                    catch { }

                    try
                    {
                        if (Parameters.Results.OtherObsStats) pResultsDocs.Add(glzresult.OtherObsStats);
                    }
                    catch { }

                    try
                    {
                        // Classification of cases and odds ratio is requested only for types 3, 4
                        // and 5.
                        if (Parameters.Results.ClassificationOfCasesAndOddsRatio && Parameters.Specifications.DistributionType > 2 && Parameters.Specifications.DistributionType < 6)
                            pResultsDocs.Add(glzresult.ClassificationOfCasesAndOddsRatio);
                    }
                    catch { }

                    try
                    {
                        if (Parameters.Results.LiftChart && Parameters.Specifications.IsBinomial) pResultsDocs.Add(glzresult.LiftChart);
                    }
                    catch { }

                    try
                    {
                        if (Parameters.Results.ROCCurve && Parameters.Specifications.IsBinomial) pResultsDocs.Add(glzresult.ROCCurve);
                    }
                    catch { }

                    // Histogram of Predicted Values
                    try
                    {
                        if (Parameters.Results.PredictedValues)
                            pResultsDocs.Add(glzresult.HistogramPredValues);
                    }
                    catch { }


                    // Predicted vs Residual Plots
                    try
                    {
                        if (Parameters.Results.PredAndResidual)
                            pResultsDocs.Add(glzresult.ScatterplotOfPredictedVsResiduals);
                    }
                    catch { }


                    try
                    {
                        if (Parameters.Results.Residuals)
                            pResultsDocs.Add(glzresult.HistogramOfResiduals);
                    }
                    catch { }

                    try
                    {
                        if (Parameters.Results.ObsPred)
                            pResultsDocs.Add(glzresult.ScatterplotOfObservedVsPredicted);
                    }
                    catch { }

                    try
                    {
                        if (Parameters.Results.Observedvalues)
                            pResultsDocs.Add(glzresult.HistogamOfObserved);
                    }
                    catch { }

                    try
                    {
                        if (Parameters.Results.ObsResidual)
                            pResultsDocs.Add(glzresult.ScatterplotOfObservedVsResiduals);
                    }
                    catch { }

                    try
                    {
                        if (Parameters.Results.PearsonResid)
                            pResultsDocs.Add(glzresult.HistogramOfPearsonResiduals);
                    }
                    catch { }

                    try
                    {
                        if (Parameters.Results.ResAndCaseNo)
                            pResultsDocs.Add(glzresult.ScatterplotOfResualsVsCasenumbers);

                    }
                    catch { }

                    try
                    {
                        if (Parameters.Results.PPlotofObs)
                            pResultsDocs.Add(glzresult.NormalProbabilityPlotOfObserved);

                    }
                    catch { }

                    try
                    {
                        if (Parameters.Results.PPlotoResid)
                            pResultsDocs.Add(glzresult.NormalProbabilityPlotOfResiduals);
                    }
                    catch { }

                    try
                    {
                        if (Parameters.Results.PredAnPResid)
                            pResultsDocs.Add(glzresult.ScatterplotOfPredictedVsPearsonResiduals);

                    }
                    catch { }

                    try
                    {
                        if (Parameters.Results.PredAndDResids)
                            pResultsDocs.Add(glzresult.ScatterplotOfPredictedVsDeletedResiduals);

                    }
                    catch { }

                    try
                    {
                        if (Parameters.Results.ObsAndPResids)
                            pResultsDocs.Add(glzresult.ScatterplotOfObservedVsPearsonResiduals);

                    }
                    catch { }

                    try
                    {
                        if (Parameters.Results.ObsAndDResids)
                            pResultsDocs.Add(glzresult.ScatterplotofObservedVsDeletedResiduals);
                    }
                    catch { }

                    try
                    {
                        if (Parameters.Results.ResAndPResids)
                            pResultsDocs.Add(glzresult.ScatterplotOfResidualsVsPearsonResiduals);

                    }
                    catch { }

                    try
                    {
                        if (Parameters.Results.ResAndDResids)
                            pResultsDocs.Add(glzresult.ScatterplotOfResidualsVsDeletedResiduals);
                    }
                    catch { }

                    // All leverage, differential and Cook's distance plots are skipped for the
                    // ordinal multinomial type 5.
                    if (Parameters.Specifications.DistributionType != 5)
                    {
                        try
                        {
                            if (Parameters.Results.PredAndLeverage)
                                pResultsDocs.Add(glzresult.ScatterplotOfPredictedVsLeverage);

                        }
                        catch { }

                        try
                        {
                            if (Parameters.Results.PredAndUwgtLev)
                                pResultsDocs.Add(glzresult.ScatterplotOfPredictedVsUnweightedLeverage);
                        }
                        catch { }

                        try
                        {
                            if (Parameters.Results.PredAndDiffXSquare)
                                pResultsDocs.Add(glzresult.ScatterplotOfPredictedVsDifferentialChisquare);
                        }
                        catch { }

                        try
                        {
                            if (Parameters.Results.LevAndDiffXSquare)
                                pResultsDocs.Add(glzresult.ScatterplotOfLeverageVsDifferentialChisquare);
                        }
                        catch { }

                        try
                        {
                            if (Parameters.Results.PredamdDiffDev)
                                pResultsDocs.Add(glzresult.ScatterplotOfPredictedVsDifferentialDeviance);
                        }
                        catch { }

                        try
                        {
                            if (Parameters.Results.LevAndDiffDev)
                                pResultsDocs.Add(glzresult.ScatterplotOfLeverageVsDifferentialDeviance);
                        }
                        catch { }

                        try
                        {
                            if (Parameters.Results.PredAndCookD)
                                pResultsDocs.Add(glzresult.ScatterplotOfPredictedVsCookDistances);
                        }
                        catch { }

                        try
                        {
                            if (Parameters.Results.LevAndCookD)
                                pResultsDocs.Add(glzresult.ScatterplotOfLeverageVsCookDistances);
                        }
                        catch { }

                    }

                    try
                    {
                        // Marginal means need categorical predictors and are skipped for the
                        // multinomial types 4 and 5. An index out of range for
                        // CategoricalProfilerItemSource throws into the outer catch, which skips
                        // the whole marginal-means block.
                        if (Parameters.Specifications.DistributionType != 4 &&
                            Parameters.Specifications.DistributionType != 5 &&
                            Parameters.Specifications.SecondVariableString != null)
                        {
                            // 'assign the effect for the marginal means; "CategoricalProfiler.ItemSource[...]" supplies, for example,
                            // strings like excellent*good
                            // 'in both dimensions of the list the first factor is the slowest changing one,
                            // e.g. poor*poor poor*good poor*excellent good*poor ...
                            glzresult.set_EffectForMarginalMeans(string.Format("\"{0}\"", Parameters.Specifications.CategoricalProfilerItemSource[Parameters.Results.MeansCategoricalFactorIndex]));

                            // User-defined covariate values apply only when the option is on and
                            // the values stored by event_GetPriorProbabilities form a non-empty
                            // array.
                            if (Parameters.Specifications.UserDefinedCovariates &&
                                Parameters.Specifications.UserDefinedFactorValues != null &&
                                Parameters.Specifications.UserDefinedFactorValues.Length != 0)
                            {
                                glzresult.set_SetCovariatesAtUserDefinedValues(Parameters.Specifications.SetCovariatesAtUserDefinedValues);
                            }

                            // Standard errors are switched off only when the option is false;
                            // otherwise the default is kept.
                            if (!Parameters.Results.ShowStdError)
                            {
                                glzresult.ShowStandardErrors = 0;
                            }

                            // The means documents are requested after the effect and covariate
                            // settings above, so they reflect those settings.
                            try
                            {
                                if (Parameters.Results.Observedweighted) pResultsDocs.Add(glzresult.ObservedWeightedMeans);
                            }
                            catch { }

                            try
                            {
                                if (Parameters.Results.ObservedweightedPlot) pResultsDocs.Add(glzresult.PlotOfObservedWeightedMeans);
                            }
                            catch { }

                            try
                            {
                                if (Parameters.Results.AllMarginTablesWeighted) pResultsDocs.Add(glzresult.AllMarginalTablesObservedWeighted);
                            }
                            catch { }

                            try
                            {
                                if (Parameters.Results.Predicted) pResultsDocs.Add(glzresult.PredictedMeans);
                            }
                            catch { }

                            try
                            {
                                if (Parameters.Results.PredictedPlot) pResultsDocs.Add(glzresult.PlotOfPredictedMeans);
                            }
                            catch { }

                            try
                            {
                                if (Parameters.Results.AllMarginTablesPredicted) pResultsDocs.Add(glzresult.AllMarginalTablesPredicted);
                            }
                            catch { }

                            try
                            {
                                if (Parameters.Results.StackedHist) pResultsDocs.Add(glzresult.StackedHistograms);
                            }
                            catch { }
                        }
                    }
                    catch { }

                    // Code generators, scorecard output and PMML are produced only for a single
                    // dependent variable. Unlike the documents above, the code-generator requests
                    // are not wrapped in try blocks, so a failure here ends the method.
                    if (Parameters.Specifications.FirstVariablesCount == 1)
                    {
                        if (Parameters.Results.PMML)
                            pResultsDocs.Add(glzresult.CodeGeneratorPMML);
                        if (Parameters.Results.PMML4_2)
                            pResultsDocs.Add(glzresult.CodeGeneratorPMML4_2);
                        if (Parameters.Results.CPP)
                            pResultsDocs.Add(glzresult.CodeGeneratorCLang);
                        if (Parameters.Results.CSharp)
                            pResultsDocs.Add(glzresult.CodeGeneratorCSharp);
                        if (Parameters.Results.Java)
                            pResultsDocs.Add(glzresult.CodeGeneratorJava);
                        if (Parameters.Results.SAS)
                            pResultsDocs.Add(glzresult.CodeGeneratorSAS);
                        if (Parameters.Results.SQLCSharp)
                            pResultsDocs.Add(glzresult.CodeGeneratorSQL);
                        if (Parameters.Results.SVB)
                            pResultsDocs.Add(glzresult.CodeGeneratorSVB);
                        if (Parameters.Results.UDF)
                            pResultsDocs.Add(glzresult.CodeGeneratorUDF);
                        if (Parameters.Results.TeraData)
                            pResultsDocs.Add(glzresult.CodeGeneratorTeradata);

                        // Scorecard output needs a binomial model with link 0 (logit). The scale
                        // parameters saved by event_SetScaleParams are applied before the scaled
                        // estimates and the scoring code are requested.
                        if (Parameters.Specifications.IsBinomial && Parameters.Specifications.LinkFunction == 0)
                        {
                            try
                            {
                                if (!string.IsNullOrEmpty(Parameters.Specifications.ScaleParameters))
                                {
                                    glzresult.set_ScaleParameters(Parameters.Specifications.ScaleParameters);
                                }
                                if (Parameters.Results.ScaledEstimates)
                                    pResultsDocs.Add(glzresult.ScaledEstimates);

                                if (Parameters.Results.CodeGeneratorScore)
                                    pResultsDocs.Add(glzresult.CodeGeneratorScore);
                            }
                            catch
                            {
                            }
                        }

                        // PMML - Save depending on what PMML support the dependent datatype supports
                        StaDocuments pmmlDoc = null;
                        // The PMML document is fetched again, independent of the PMML result
                        // option, so that it can be registered with the node. A failure leaves
                        // pmmlDoc null and skips that step.
                        try
                        {
                            pmmlDoc = (StaDocuments)glzresult.CodeGeneratorPMML;
                        }
                        catch (Exception)
                        {
                            pmmlDoc = null;
                        }

                        if (pmmlDoc != null)
                        {
                            // The first item (index 1) of the document collection is taken as a
                            // report, and all of its text is selected so SelectionText yields the
                            // full PMML.
                            Report report = (Report)pmmlDoc[1];
                            report.SelectAll();
                            object msgText = report.SelectionText;
                            // We want this PMML to be the main PMML generated by this node
                            // i.e. IsMainPMML = true
                            CreatePMMLNode(DataMiner, pThisNode, ref msgText);

                            // We also want to generate pmml 4.2 if the design is overparameterized
                            if (Parameters.Specifications.Overparameterized && GenerateLatestPMMLOnThePMMLNode(pThisNode))
                            {
                                // The PMML 4.2 document is loaded only for an overparameterized
                                // design and only when GenerateLatestPMMLOnThePMMLNode allows it.
                                LoadPMML4_2(pThisNode, (StaDocuments)glzresult.CodeGeneratorPMML4_2);
                            }
                        }
                    }
                }
                // Keeps the analysis object reachable until this point, after all result
                // properties have been read from it.
                GC.KeepAlive(analysis);
            }
            // Runs on every path that reaches here. It forces a full collection and waits for
            // pending finalizers, so the COM wrappers for the analysis, its dialogs and result
            // documents that are no longer referenced are finalized before the method returns.
            GC.Collect();
            GC.WaitForPendingFinalizers();
        }
    }
}
