/*
 * A DataMiner transform node that applies a list of spreadsheet transformation statements, kept as
 * text in its parameters view model, to its input data. ExecuteModelBase and
 * GenerateOutputDatasetStructure both hand their input to ApplyTransformation. The structure pass
 * first copies the input's spreadsheet structure and wraps the descriptor in a one-element array.
 * ApplyTransformation splits the stored text into trimmed statement lines and runs them on a
 * virtual spreadsheet. It returns a clone of the input descriptor that points at the result.
 * EditParameters converts the stored text with ParseTo(false) before the dialog and back with
 * ParseTo(true) after it.
 */
using AlreRen.DataMinerNodes.ViewModel;
namespace AlreRen.DataMinerNodes.Model.Nodes.DataPreperation
{
    #region Dev: BatchTransformations Node
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.ComVisible(true)]
    [System.Runtime.InteropServices.Guid("c9e2a0f8-3d45-11d4-9ff4-00c04fa0d540")]
    public class BatchTransformations : STATISTICADialogBased, IModelUnitTesting, STATISTICADataMiner.IDMNode
    {
        /// <summary>
        /// Casts the shared ParametersObject to this node's view model; the result is null if
        /// another view model type is stored there.
        /// </summary>
        private AlreRen.DataMinerNodes.ViewModel.Nodes.DataPreperation.BatchTransformations Parameters
        {
            get
            {
                return (this.ParametersObject as AlreRen.DataMinerNodes.ViewModel.Nodes.DataPreperation.BatchTransformations);
            }
        }

        /// <summary>
        /// Each read builds a new, default view model; it is not cached.
        /// </summary>
        public override AlreRen.DataMinerNodes.ViewModel.ViewModelMainBase NewParameters
        {
            get
            {
                return new AlreRen.DataMinerNodes.ViewModel.Nodes.DataPreperation.BatchTransformations();
            }
        }

        /// <summary>
        /// Must stay equal, braces aside, to the Guid attribute on the class.
        /// </summary>
        public string CLSID
        {
            get
            {
                return "{c9e2a0f8-3d45-11d4-9ff4-00c04fa0d540}";
            }
        }

        public STATISTICADataMiner.DMNodePlacement Placement
        {
            get
            {
                return STATISTICADataMiner.DMNodePlacement.scDMPlacementTransform;
            }
        }

        public override void GetIcon(out STATISTICADataMiner.DMIconType pType, out object pvIcon)
        {
            pType = STATISTICADataMiner.DMIconType.scDMIconTypeResource;
            // The icon is a resource identified by this integer.
            pvIcon = 61135;
        }

        public override int GetOutputDatasetUniqueValues(STATISTICADataMiner.IDMNodeHelper DataMiner, STATISTICADataMiner.DataMinerNode pThisNode, STATISTICADataMiner.DMUniqueValuesOptions options, object variables, int maxNbValues, double maxVal, out object pvUniqueValues, out object pvLabels, out int pValidN, out double pMean, out double pStdDev)
        {
            int returnValue = this.GetOutputDatasetUniqueValuesStructureChanged(DataMiner, pThisNode, options, variables, maxNbValues, maxVal, out pvUniqueValues, out pvLabels, out pValidN, out pMean, out pStdDev);
            return returnValue;
        }

        public override global::STATISTICA.InputDescriptor GenerateOutputDatasetStructure(STATISTICADataMiner.IDMNodeHelper dataMiner, STATISTICADataMiner.DataMinerNode thisNode, global::STATISTICA.InputDescriptor input, bool inputIsComplete)
        {
            // The structure is copied only when the input is complete or has more than one case;
            // otherwise the caller's data source is used as given. In either case input.DataSource
            // is overwritten on the caller's descriptor.
            if (inputIsComplete || input.DataSource.NumberOfCases > 1)
            {
                input.DataSource = dataMiner.CopySpreadsheetStructure("*", input.DataSource) as global::STATISTICA.InputSpreadsheet;
            }

            // Wrapping the descriptor in an object[] sends ApplyTransformation down its array
            // branch, which reads element lower bound + 0.
            object inputDescriptorArray = new object[] { input };
            global::STATISTICA.InputDescriptor inputDescriptorStructure;
            // Yields null when no transformation is defined, so the structure pass then reports no
            // output.
            this.ApplyTransformation(dataMiner, thisNode, inputDescriptorArray, out inputDescriptorStructure);

            return (inputDescriptorStructure);
        }

        public override void EditParameters(object val, AlreRen.DataMinerNodes.ViewModel.ViewModelEventArgs args)
        {
            // A view model of another type gives null and goes to the error branch below.
            AlreRen.DataMinerNodes.ViewModel.Nodes.DataPreperation.BatchTransformations vmParam = args.Parameters as AlreRen.DataMinerNodes.ViewModel.Nodes.DataPreperation.BatchTransformations;

            if (vmParam != null)
            {
                string exportString = vmParam.TransformationsForXML;
                if (string.IsNullOrEmpty(exportString) == false)
                {
                    // Empty or null text is passed on unconverted.
                    exportString = AlreRen.DataMinerNodes.ViewModel.Support.SupportFunctions.ParseTo(exportString, false);
                }

                object thisNodeParameters = exportString;

                object inputDescriptorArray = SpreadsheetForEditFunction();

                // TransformationFunction may replace both by-ref objects; only the parameter
                // string is read back.
                int returnValue = SupportFunctions.TransformationFunction(
                    ref inputDescriptorArray,
                    ref thisNodeParameters,
                    2);
                // On any other return value the view model keeps its previous text, so a cancelled
                // dialog changes nothing.
                if (returnValue == 1) // ok
                {
                    exportString = thisNodeParameters as string;
                    exportString = AlreRen.DataMinerNodes.ViewModel.Support.SupportFunctions.ParseTo(exportString, true);

                    vmParam.TransformationsForXML = exportString;
                }
                inputDescriptorArray = null;
            }
            else
            {
                ShowErrorMessage(AlreRen.DataMinerNodes.Model.Support.ErrorMessages.ERROR_UNABLETOPROCEED);
            }
        }

        public override void ExecuteModelBase(STATISTICADataMiner.IDMNodeHelper DataMiner, STATISTICADataMiner.DataMinerNode pThisNode, object inputDescriptorArray, global::STATISTICA.StaDocCollection pResultsDocs, out global::STATISTICA.InputDescriptor ppOutputData)
        {
            this.ApplyTransformation(DataMiner, pThisNode, inputDescriptorArray, out ppOutputData);
        }

        /// <summary>
        /// Resolves the first data source from either a single descriptor or an array, runs the
        /// stored statements on a virtual spreadsheet, and writes the resulting descriptor to
        /// ppOutputData.
        /// </summary>
        private void ApplyTransformation(STATISTICADataMiner.IDMNodeHelper DataMiner, STATISTICADataMiner.DataMinerNode pThisNode, object inputDescriptorArray, out global::STATISTICA.InputDescriptor ppOutputData)
        {
            // With no transformation defined, the output is null rather than a pass-through copy
            // of the input.
            if (this.Parameters.IsTransformationDefined == false)
            {
                ppOutputData = null;
                return;
            }

            string[] transformationsForXML = null;
            if ((this.Parameters != null) && (this.Parameters.TransformationsForXML != null))
            {
                // A trailing "_" joins a statement to the next line, and empty lines are dropped.
                // Example: "a = 1 _\r\n+ 2\r\n\r\nb = 3" becomes "a = 1    + 2\r\n\r\nb = 3",
                // which splits into ["a = 1    + 2", "b = 3"]. A line of only spaces survives the
                // split and then becomes "" after Trim.
                transformationsForXML = AlreRen.DataMinerNodes.ViewModel.Support.SupportFunctions.ParseTo(this.Parameters.TransformationsForXML, false).Replace("_\r\n", "   ").Split(new string[] { "\r\n" }, System.StringSplitOptions.RemoveEmptyEntries);
                if (transformationsForXML != null)
                {
                    for (int index = 0; index < transformationsForXML.Length; ++index)
                    {
                        transformationsForXML[index] = transformationsForXML[index].Trim();
                    }
                }
            }

            global::STATISTICA.InputDescriptor inputDescriptorStructureToReturn = null;

            // Fixed at 1, so the first data source is always used and the "< 2" test below always
            // holds.
            int dataSourceIndex = 1;
            global::STATISTICA.InputDescriptor inputDescriptorStructure;

            // Null input, or an object that is neither an array nor an InputDescriptor, raises a
            // COMException with E_FAIL.
            if ((inputDescriptorArray == null) || (inputDescriptorArray.GetType().BaseType != typeof(System.Array) && (inputDescriptorArray as global::STATISTICA.InputDescriptor == null)))
            {
                System.Runtime.InteropServices.COMException exception = new System.Runtime.InteropServices.COMException
                    (AlreRen.DataMinerNodes.Model.Support.ErrorMessages.ERROR_INPUTDESCRIPTOR_ARRAY_EMPTY, AlreRen.DataMinerNodes.Model.Support.ComExceptionCodes.E_FAIL);
                throw exception;
            }

            if ((inputDescriptorArray as global::STATISTICA.InputDescriptor != null) && (dataSourceIndex < 2))
            {
                inputDescriptorStructure = inputDescriptorArray as global::STATISTICA.InputDescriptor;
            }
            else
            {
                // Offsetting from GetLowerBound handles arrays that are not zero-based, such as
                // 1-based arrays. A non-descriptor element yields null.
                inputDescriptorStructure = ((System.Array)(inputDescriptorArray)).GetValue(((System.Array)inputDescriptorArray).GetLowerBound(0) + dataSourceIndex - 1) as global::STATISTICA.InputDescriptor;
            }

            if (transformationsForXML != null && transformationsForXML.Length > 0)
            {
                global::STATISTICA._Spreadsheet spreadsheet = null;
                // Database sources are cloned as a virtual descriptor and its data source is used.
                // Other sources get a virtual spreadsheet. Either way, the transformation runs on
                // that spreadsheet and not on inputDescriptorStructure.DataSource directly.
                if (inputDescriptorStructure.DataSource.IsDatabase == true)
                {
                    global::STATISTICA.InputDescriptor tempInputDescriptorStructure = inputDescriptorStructure.Clone(System.Type.Missing, global::STATISTICA.InputDescriptorCloneType.icVirtual) as global::STATISTICA.InputDescriptor;
                    spreadsheet = tempInputDescriptorStructure.DataSource as global::STATISTICA._Spreadsheet;
                }
                else
                {
                    spreadsheet = ModelBase.CreateVirtualSpreadsheet(inputDescriptorStructure.DataSource);
                }

                // Logging stays suspended through the transformation and the clone, and resumes
                // only after ppOutputData is set.
                AlreRen.STATISTICA.NET.Include.Support.SuspendLogging suspendOutputToLogFile = new AlreRen.STATISTICA.NET.Include.Support.SuspendLogging(spreadsheet as global::STATISTICA.Spreadsheet, "Creating result spreadsheet");

                // The statements are taken from the array built above, and the group argument
                // comes from the view model's TransformationFunctionSeperator.
                spreadsheet.TransformWithExtraOptions2(
                    transformationsForXML, // TransString,
                    this.Parameters.TransformationFunctionSeperator, // Group,
                    global::STATISTICA.SpreadSheetTransformOptionII.tsoReadTransformationFromArray, // TransformationFlag,
                    false, // Restart,
                    false, // Execute,
                    true); // VariableRefsAreNames

                // The output keeps the input descriptor's settings but swaps in the transformed
                // spreadsheet as its data source.
                ppOutputData = inputDescriptorStructure.Clone(spreadsheet, global::STATISTICA.InputDescriptorCloneType.icNormal);

                suspendOutputToLogFile.ResumeLogging();
            }
            else
            {
                if (inputDescriptorStructure != null)
                {
                    // With an empty statement list, the input descriptor is cloned with
                    // Type.Missing in place of a new data source.
                    ppOutputData = inputDescriptorStructure.Clone(
                        System.Type.Missing,
                        global::STATISTICA.InputDescriptorCloneType.icNormal);
                }
                else
                {
                    ppOutputData = null;
                }
            }
        }
    }
    #endregion
}
