using ComExceptionCodes = AlreRen.DataMinerNodes.Model.Support.ComExceptionCodes;
using Resource = AlreRen.DataMinerNodes.Model.Support.Resource;
using Window = System.Windows.Window;
using System;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Windows;
using System.Globalization;

using STATISTICADataMiner;
using STATISTICA;
using AlreRen.DataMinerNodes.Model.Support;
using AlreRen.DataMinerNodes.ViewModel;
using AlreRen.DataMinerNodes.View;
using AlreRen.DataMinerNodes.ViewModel.Support;
using AlreRen.DataMinerNodes.ViewModel.Nodes.DataPreperation;
using AlreRen.STATISTICA.NET.Include.Support;

namespace AlreRen.DataMinerNodes.Model.Nodes.DataPreperation
{
    /// <summary>
    /// DataMiner node for adding a variable that assigns each case at random to one of the defined samples.
    /// </summary>
    [ComVisible(true), Guid("c9e2a11b-3d45-11d4-9ff4-00c04fa0d540"), ClassInterface(ClassInterfaceType.None)]
    public class DefineSample : DataPreperationModelBase, IModelUnitTesting, IDMNode
    {
#region Property

        /// <summary>Dereferences _Parameter to an DefineSampleParameters</summary>
        private AlreRen.DataMinerNodes.ViewModel.Nodes.DataPreperation.DefineSample Parameters
        {
            get
            {
                return _Parameters as AlreRen.DataMinerNodes.ViewModel.Nodes.DataPreperation.DefineSample;
            }
            set
            {
                _Parameters = value;
            }
        }

        /// <summary>Returns a new instance of DefineSampleParameters</summary>
        public override ViewModelMainBase NewParameters
        {
            get
            {
                return new AlreRen.DataMinerNodes.ViewModel.Nodes.DataPreperation.DefineSample(true);
            }
        }
#endregion Property

#region Function 

        /// <summary>
        /// Called by the Define Sample UI. This gets arguments to populate the Random variable list (as with Recode)
        /// </summary>
        /// <param name="eInfo">A reference to the type of information required</param>
        /// <param name="arguments">A reference to an additional piece of information required by the method</param>
        /// <returns>Depending on the information required, returns a string, boolean value or array of strings</returns>
        protected override object GetInformation(ModelInformationType eInfo, object arguments)
        {
            // Only the variable selection request with an object[] argument is handled here;
            // args[0] is the row action, args[2] the WPF element whose host window becomes the
            // dialog owner.
            if (eInfo == ModelInformationType.None && arguments != null && arguments is object[])
            {
                object[] args = arguments as object[];
                AlreRen.DataMinerNodes.ViewModel.Nodes.DataPreperation.RecodeRowAction eAction = (AlreRen.DataMinerNodes.ViewModel.Nodes.DataPreperation.RecodeRowAction)args[0];
                Window hostWnd = FindParent<Window>((DependencyObject)args[2]);
                int parentWindowHandle = HWNDParent;
                if (hostWnd != null)
                {
                    // The selection dialog is owned by the WPF host window if one is found,
                    // otherwise by the DataMiner parent window.
                    parentWindowHandle = new System.Windows.Interop.WindowInteropHelper(hostWnd).Handle.ToInt32();
                }
                if (DataMinerHelper != null)
                {
                    bool isSpreadsheetNode;
                    // The structure is fetched only to confirm the input is available; a null
                    // result aborts with E_FAIL before any dialog is shown.
                    object theOriginalArray = DataMinerHelper.GetInputDatasetStructure2(ThisNodePtr, 1, out isSpreadsheetNode);
                    if (theOriginalArray == null)
                    {
                        throw new COMException(ErrorMessages.UnableToGetSpreadsheetStructure, ComExceptionCodes.E_FAIL);
                    }
                    if (eAction == AlreRen.DataMinerNodes.ViewModel.Nodes.DataPreperation.RecodeRowAction.SelectVariable)
                    {
                        object answer = null;
                        // Returns the chosen variable only when the dialog reports success; any
                        // other action or a cancel gives null.
                        if (DataMinerHelper.VarSelDialog1(ThisNodePtr, 1, parentWindowHandle, FLAGFOR_VARIABLE_DIALOG, null, Resource.ID_DEFINESAMPLE_SELECTVARIABLE_TITLE, Resource.ID_DEFINESAMPLE_SELECTVARIABLE_EDITCAPTION, 1, 1, 1, ref answer))
                        {
                            return answer;
                        }
                    }
                }
                return null;
            }
            return base.GetInformation(eInfo, arguments);
        }

#endregion Function

#region IDMNode
#region Property

        /// <summary>A string containing a character formatted GUID</summary>
        public string CLSID { get { return "{c9e2a11b-3d45-11d4-9ff4-00c04fa0d540}"; } }

        /// <summary>Returns DMNodePlacement.Before()</summary>
        public DMNodePlacement Placement
        {
            get
            {
                return DMNodePlacement.scDMPlacementTransform;
            }
        }

#endregion Property

#region Function

        /// <summary>
        /// Specifies the output spreadsheet metadata
        /// That is, what are the specifications for the output spreadsheet 
        /// </summary>
        /// <param name="DataMiner">An interface to a wide range of DataMiner methods</param>
        /// <param name="pThisNode">Macro node Id that we pass in to DataMiner functions</param>
        /// <param name="options">Options for the selecting unique values</param>
        /// <param name="variables">A list of names or indexes of the variables for which unique values will be retrieved</param>
        /// <param name="maxNbValues">The maximum number of unique values retrieved</param>
        /// <param name="maxVal">The maximum number of cases retrieved</param>
        /// <param name="pvUniqueValues">A string array of all the unique datavalues for the requested variable</param>
        /// <param name="pvLabels">A string array of the value labels for the unique data values</param>
        /// <param name="pValidN">The valid atoms for the unique datavalues</param>
        /// <param name="pMean">The mean for the unique datavalues</param>
        /// <param name="pStdDev">The standard deviation for the unique datavalues</param>
        /// <returns>Integer representing the value of the enumeration</returns>
        public override int GetOutputDatasetUniqueValues(
            IDMNodeHelper DataMiner,
            DataMinerNode pThisNode,
            DMUniqueValuesOptions options,
            object variables, int maxNbValues, double maxVal,
            out object pvUniqueValues, out object pvLabels, out int pValidN, out double pMean, out double pStdDev)
        {
            return GetOutputDatasetUniqueValuesStructureChanged(DataMiner, pThisNode, options, variables, maxNbValues, maxVal,
                out pvUniqueValues, out pvLabels, out pValidN, out pMean, out pStdDev);
        }

        /// <summary>
        /// Generates the output dataset structure
        /// This would be how the node translates the input spreadsheet to the output. This gets called on the fly during an up stream edit
        /// </summary>
        /// <param name="dataMiner">An interface to a wide range of DataMiner methods</param>
        /// <param name="thisNode">Macro node Id that we pass in to DataMiner functions</param>
        /// <param name="input">A pointer to the input dataset structure</param>
        /// <param name="inputIsComplete">True if the input dataset is complete</param>
        /// <returns>A pointer to the output dataset structure</returns>
        public override InputDescriptor GenerateOutputDatasetStructure(IDMNodeHelper dataMiner, DataMinerNode thisNode, InputDescriptor input, bool inputIsComplete)
        {
            // The structure is copied when the input is complete or has more than one case, so the
            // recode runs on the copy and not on the upstream data source.
            if (inputIsComplete || (input as _InputDescriptor).DataSource.NumberOfCases > 1)
            {
                (input as _InputDescriptor).DataSource = dataMiner.CopySpreadsheetStructure("*", (input as _InputDescriptor).DataSource) as InputSpreadsheet;
            }
            InputDescriptor result;
            ApplyRecode(dataMiner, thisNode, new object[] { input }, out result);
            return result;
        }
                
        /// <summary>
        /// Called after the OK button is pressed in the UI. This gets new configuration information from the UI and stores it in Parameters within the model
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public override void event_CreateMacroButtonClick(object sender, ViewModelEventArgs e)
        {
            AlreRen.DataMinerNodes.ViewModel.Nodes.DataPreperation.DefineSample parameters = e.Parameters as AlreRen.DataMinerNodes.ViewModel.Nodes.DataPreperation.DefineSample;
            string strMsg = null;
            // The sample item array is rebuilt only for a complete definition; an incomplete one
            // shows the message and the base handler, which stores the parameters, is not called.
            if (parameters != null && parameters.IsRecodeDefinitionComplete(out strMsg))
            {
                //Build the string values and intervals for reuse in the work function
                parameters.GenerateSampleItemArray();
                base.event_CreateMacroButtonClick(sender, e);
            }
            else
            {
                ShowErrorMessage(strMsg);
            }
        }

        /// <summary>
        /// Called to display the user interface required by this DataMiner node 
        /// In this case the UI allows the user to specify the new variable name and the random space to sample from)
        /// </summary>
        /// <param name="bChangesMade">By setting this parameter to TRUE, the parent function will be called to convert the properties to bytes and 
        /// return them to the DataMiner so that they can be stored in the protocol</param>
        /// <param name="bOutputDatasetChanged">Set to TRUE when the definition was accepted, so that the output structure is updated</param>
        protected override void Edit(out bool bChangesMade, out bool bOutputDatasetChanged)
        {
            bChangesMade = false;
            bOutputDatasetChanged = false;

            // With no stored parameters a fresh view model is edited; otherwise a copy, so a
            // cancel leaves the stored parameters unchanged.
            AlreRen.DataMinerNodes.ViewModel.Nodes.DataPreperation.DefineSample copiedObject = new AlreRen.DataMinerNodes.ViewModel.Nodes.DataPreperation.DefineSample();
            if (Parameters != null)
            {
                copiedObject = ((ViewModelMainBase)Parameters).CreateCopy() as AlreRen.DataMinerNodes.ViewModel.Nodes.DataPreperation.DefineSample;
            }
            ((ViewModelMainBase)copiedObject).WireCommands(this);
            bool bErrorWarningDisplayed = true;
            // The dialog is reopened after each rejected OK so the user can correct the
            // definition; cancel ends the loop with nothing changed.
            while (bErrorWarningDisplayed)
            {
                DataMinerNodes.View.Nodes.DataPreperation.DefineSample window = new DataMinerNodes.View.Nodes.DataPreperation.DefineSample();
                if (window.DataContext == null)
                {
                    ((DataMinerNodes.View.WindowBaseForNode)window).DataContext = copiedObject;
                }

                bErrorWarningDisplayed = false;
                bool? result = window.ShowDialog(HWNDParent, this);
                if (result == true) //OK, continue
                {
                    string strMsg = null;
                    AlreRen.DataMinerNodes.ViewModel.Nodes.DataPreperation.DefineSample parameters = (((DataMinerNodes.View.WindowBaseForNode)window).DataContext as AlreRen.DataMinerNodes.ViewModel.Nodes.DataPreperation.DefineSample);
                    if (parameters.IsRecodeDefinitionComplete(out strMsg))
                    {
                        Parameters = ((DataMinerNodes.View.WindowBaseForNode)window).DataContext as AlreRen.DataMinerNodes.ViewModel.Nodes.DataPreperation.DefineSample;
                        bChangesMade = true;
                        bOutputDatasetChanged = true;
                    }
                    else
                    {
                        ShowErrorMessage(strMsg);
                        bErrorWarningDisplayed = true;
                    }
                }
            }
        }

        /// <summary>
        /// The function that does the work - takes an input stream and produces an output stream
        /// In this case it uses the Define Sample Specification and the random seed to add the var to the output
        /// </summary>
        /// <param name="DataMiner">An interface to a wide range of DataMiner methods</param>
        /// <param name="pThisNode">Macro node Id that we pass in to DataMiner functions</param>
        /// <param name="inputDescriptorArray">Array of webframe input streams. These are used to execute the webframe against</param>
        /// <param name="pResultsDocs">StatisticaDocument collection for appending result docs</param>
        /// <param name="ppOutputData">The output of the webframe</param>
        public override void ExecuteModelBase(IDMNodeHelper DataMiner, DataMinerNode pThisNode,
            object inputDescriptorArray, StaDocCollection pResultsDocs, out InputDescriptor ppOutputData)
        {
            ppOutputData = null;

            string strMsg = null;
            // An incomplete definition fails the run with E_FAIL rather than producing a partly
            // defined variable.
            if (!Parameters.IsRecodeDefinitionComplete(out strMsg))
            {
                throw new COMException(strMsg, ComExceptionCodes.E_FAIL);
            }
            ApplyRecode(DataMiner, pThisNode, inputDescriptorArray, out ppOutputData);
        }
        
#endregion Function
#endregion IDMNode

#region DefineSample
        /// <summary>
        /// This is the working function that takes the recode definition and creates a new var based on the definition
        /// </summary>
        /// <param name="DataMiner">An interface to a wide range of DataMiner methods</param>
        /// <param name="pThisNode">Macro node Id that we pass in to DataMiner functions</param>
        /// <param name="inputDescriptor">The original metadata of the input spreadsheet</param>
        /// <param name="ppOutputData">The output metadata of the spreadsheet</param>
        private void ApplyRecode(IDMNodeHelper DataMiner, DataMinerNode pThisNode, object inputDescriptor, out InputDescriptor ppOutputData)
        {
            InputDescriptor theInputData;
            Spreadsheet pOutputSpreadsheet = SpreadsheetForExecuteFunction(DataMiner, pThisNode, inputDescriptor, null, out theInputData, false, true) as Spreadsheet;
            // The recode is applied to a virtual spreadsheet built over the output spreadsheet.
            pOutputSpreadsheet = ModelBase.CreateVirtualSpreadsheet(pOutputSpreadsheet as InputSpreadsheet);
            ApplyRecodeConditions(ref pOutputSpreadsheet);
            // The descriptor keeps every input property except its data source, which becomes the
            // recoded spreadsheet.
            ppOutputData = theInputData.Clone(pOutputSpreadsheet, InputDescriptorCloneType.AllPropertiesExceptDataSource);
        }

        /// <summary>
        /// Does the work of adding the new variable to the output spreadsheet
        /// </summary>
        /// <param name="pOutputSpreadsheet">Returns a spreadsheet containing the new var</param>
        private void ApplyRecodeConditions(ref Spreadsheet pOutputSpreadsheet)
        {
            // Cached culture data is cleared so that the separators checked next and written into
            // the formula match the current system settings.
            CultureInfo.CurrentCulture.ClearCachedData();

            // The formula writes proportions as decimals and separates iif arguments with the list
            // separator, so the two must differ or the formula cannot be parsed.
            CheckSeparateValid();

            string SEPARATOR = "|";

            string strTestVarName = null;

            SuspendLogging suspender = new SuspendLogging(pOutputSpreadsheet, "Creating result spreadsheet");
                            
            if (Parameters.IsCreateNewVar)
            {
                //Create a new variable at the end
                strTestVarName = Parameters.NewVarName;
                pOutputSpreadsheet.AddVariables(strTestVarName, pOutputSpreadsheet.NumberOfVariables, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing);
            }
            else
            {
                strTestVarName = Parameters.VarName;
            }

            int varno = pOutputSpreadsheet.VariableNumber(strTestVarName);

            // A number of zero or below means the variable name was not found in the spreadsheet.
            if (varno <= 0)
            {
                throw new COMException(String.Format(ErrorMessages.ERROR_RECODE_SIMPLERECODE_VARIABLEDOESNOTEXIST, strTestVarName), ComExceptionCodes.E_FAIL);
            }

            // First statement fills the variable with a uniform random number; e.g. for variable 5
            // this gives "v5=rnd(1)|".
            string conversionFormula = String.Format("v{0}=rnd({1}){2}", varno, 1, SEPARATOR);
            
            double cumulativeSum = 0;
            double previousSum = 0;
            double totalSum = 0;

            int numberOfItems = 0;

            // Reseeding with the stored seed makes the same seed give the same sample assignment
            // on every run.
            Funcs.SVBRandomize(Parameters.RandomSeed);

            // Rows marked IsAddRow are placeholders and are left out of both the total and the
            // item count.
            foreach (var item in Parameters.SampleItemCollection)
            {
                if (!item.IsAddRow)
                {
                    totalSum += item.SampleProportion;
                    numberOfItems++;
                }
            }

            int count = 0;
            string parenthses = "";
            // Second statement overwrites the random number with the sample name. Each item takes
            // the interval (previous/total, cumulative/total]; e.g. proportions 3 and 1 give (0,
            // 0.75] and (0.75, 1].
            conversionFormula += String.Format("v{0}=", varno);

            //Build expression for new variable
            foreach (var item in Parameters.SampleItemCollection)
            {
                if (!item.IsAddRow)
                {
                    cumulativeSum += item.SampleProportion;
                    conversionFormula += String.Format("iif(v{0} > {1} And v{0} <= {2}{4} \"{3}\"{4} ", varno,
                        previousSum / totalSum, cumulativeSum / totalSum, item.SampleName, CultureInfo.CurrentCulture.TextInfo.ListSeparator);
                    parenthses += ")";
                    count++;
                    previousSum = cumulativeSum;
                    // The last item's name is also the final else branch, so a value outside every
                    // interval still gets a name.
                    if (count == numberOfItems)
                    {
                        conversionFormula += String.Format("\"{0}\"", item.SampleName);
                    }
                }
            }
            // One closing parenthesis per nested iif balances the expression.
            conversionFormula += parenthses;

            // Merge mode writes the result into the existing spreadsheet. The "|" separator splits
            // the two statements.
            pOutputSpreadsheet.Transform(conversionFormula, SEPARATOR, SpreadSheetTransformOption.sstrMerge);

            // Logging stays suspended if an exception is thrown above, because resuming happens
            // only on this path.
            suspender.ResumeLogging();
        }

         /// <summary>
        /// Throws an exception if the current culture's list separator and decimal separator are the same. 
        /// </summary>
        private void CheckSeparateValid()
        {
            if (CultureInfo.CurrentCulture.TextInfo.ListSeparator.Equals(CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator))
            {
                throw new Exception(ErrorMessages.ERROR_SPREADSHEET_SAME_SEPARATOR);
            }
        }

#endregion DefineSample
    }
}
