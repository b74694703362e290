using STATISTICA;
using STATISTICADataMiner;
using AlreRen.DataMinerNodes.Model.Support;
using AlreRen.DataMinerNodes.View;
using AlreRen.DataMinerNodes.ViewModel;
using AlreRen.DataMinerNodes.ViewModel.Nodes.DataManagement;
using AlreRen.DataMinerNodes.ViewModel.Support;
using System;
using System.Windows.Interop;
using System.Runtime.InteropServices;
using ImportFixedDataViewModel = AlreRen.DataMinerNodes.ViewModel.Nodes.DataManagement.ImportFixedData;

namespace AlreRen.DataMinerNodes.Model.DataManagement
{
    /// <summary>
    /// Import Fixed Format Data Data Mining Node.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("c9e2a3c9-3d45-11d4-9ff4-00c04fa0d540")]
    [ComVisible(true)]
    public class ImportFixedData : DataManagementModelBase, IModelUnitTesting, IDMNode
    {
        /// <summary>
        /// Gets the parameters.
        /// </summary>
        /// <value>
        /// The parameters.
        /// </value>
        ImportFixedDataViewModel Parameters { get { return (ImportFixedDataViewModel)_Parameters; } set { _Parameters = value; } }

        /// <summary>
        /// Gets the new parameters.
        /// </summary>
        /// <value>
        /// The new parameters.
        /// </value>
        public override ViewModelMainBase NewParameters
        {
            get
            {
                // A fresh view model holds the default settings for a newly created node.
                return new ImportFixedDataViewModel() as ViewModelMainBase;
            }
        }

        /// <summary>
        /// Gets the icon.
        /// Called to retrieve the kind of icon this node has.
        /// </summary>
        /// <param name="pType">Type of the p.</param>
        /// <param name="pvIcon">The pv icon.</param>
        public override void GetIcon(out DMIconType pType, out object pvIcon)
        {
            pType = DMIconType.scDMIconTypeResource;
            pvIcon = 5173;
        }

        /// <summary>
        /// Called to retrieve how this node wants to be presented.
        /// This method is called prior to DMNodeModel.Edit and DMNodeModel.Execute.
        /// </summary>
        /// <value>
        /// The placement.
        /// </value>
        public DMNodePlacement Placement
        {
            get
            {
                return DMNodePlacement.scDMPlacementAcquisition;
            }
        }

        /// <summary>
        /// Gets the CLS identifier.
        /// </summary>
        /// <value>
        /// The CLS identifier.
        /// </value>
        public string CLSID
        {
            get
            {
                return "{c9e2a3c9-3d45-11d4-9ff4-00c04fa0d540}";
            }
        }



        /// <summary>
        /// Called to invoke your custom dialog.
        /// Only called if no inputs are connected to this node.
        /// Pass back whether or not the contents of the nodes changed.
        /// </summary>
        /// <param name="bChangesMade">If true your node dialog contents have been changed and the execute
        /// method will be called.</param>
        /// <param name="bOutputDatasetChanged">If true this node will output a new dataset and the execute
        /// method will be called.</param>
        protected override void Edit(out bool bChangesMade, out bool bOutputDatasetChanged)
        {
            bChangesMade = false;
            bOutputDatasetChanged = false;
            // The dialog edits a copy so that cancelling leaves Parameters untouched; only an
            // accepted dialog replaces Parameters with the edited copy.
            ImportFixedDataViewModel vmCopy = (ImportFixedDataViewModel)this.Parameters.CreateCopy();
            vmCopy.WireCommands(this);

            View.ImportFixedData vwImportData = new View.ImportFixedData();
            vwImportData.DataContext = vmCopy;

            // The collection carries the current import settings to the native dialog and is
            // passed by reference so the dialog and UpdateData can work on the same object.
            COLLECTIONLib.IXCollection ixCollection = new COLLECTIONLib.CollectionClass();
            ((ImportFixedDataSpec)vmCopy.Specifications).BuildData(ref ixCollection);
            var vType = (object)ixCollection;

            // The native text-import dialog is opened with the collection built from the working
            // copy before the WPF window is shown, so the host window can embed it; its result
            // code is not checked here.
            TextImportPInvoke.TextImportDlgData(System.IntPtr.Zero, ref vType);

            object dlgHost = vwImportData.FindName("_ImportFixedDataHost");
            // If the host element is missing, the native dialog opened above is never closed or
            // cancelled and the method reports no changes.
            if (dlgHost is ImportFixedDataHost)
            {
                ImportFixedDataHost vwDlgHost = dlgHost as ImportFixedDataHost;
                bool? vResult = vwImportData.ShowDialog(this.HWNDParent, this);
                // A null dialog result is handled the same as an explicit cancel.
                if (vResult.HasValue)
                {
                    if (vResult.Value == true)
                    {
                        ImportFixedDataViewModel vm = new ImportFixedDataViewModel();
                        vm = (ImportFixedDataViewModel)vwImportData.DataContext;
                        ((ImportFixedDataSpec)vm.Specifications).UpdateData(vwDlgHost.m_hwnd, ref vType);
                        this.Parameters = vm;
                        bChangesMade = true;
                        bOutputDatasetChanged = true;
                        // Close is called only on acceptance, and Cancel on every other outcome,
                        // so the native dialog is always released exactly once when the host is
                        // found.
                        TextImportPInvoke.TextImportDlgClose(vwDlgHost.m_hwnd);
                    }
                    else
                    {
                        TextImportPInvoke.TextImportDlgCancel(vwDlgHost.m_hwnd);
                    }
                }
                else
                {
                    TextImportPInvoke.TextImportDlgCancel(vwDlgHost.m_hwnd);
                }
            }
        }

        /// <summary>
        /// Called when [get default button clicked].
        /// Retrieve the default settings and reset the dialog.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="ViewModelEventArgs"/> instance containing the event data.</param>
        public override void event_GetDefaultButtonClicked(object sender, ViewModelEventArgs e)
        {
            var vType = (object)new COLLECTIONLib.CollectionClass();
            var txtImport = (ImportFixedDataSpec)Parameters.Specifications;
            // Passing ResetHandle instead of a dialog window makes UpdateData load default
            // settings into the current specification, and this must happen before the base
            // handler refreshes the dialog.
            txtImport.UpdateData(TextImportPInvoke.ResetHandle, ref vType);
            base.event_GetDefaultButtonClicked(sender, e);
        }

        /// <summary>
        /// Called to enquire how many inputs this node wants to possess.
        /// Returns the maximum number of inputs; this node takes no inputs, so 0 is returned.
        /// </summary>
        /// <param name="DataMiner">The data miner.</param>
        /// <param name="pThisNode">The p this node.</param>
        /// <returns></returns>
        public override int GetMaxNumberOfInputs(IDMNodeHelper DataMiner, DataMinerNode pThisNode)
        {
            // Zero inputs means the host calls Edit for this node, since Edit is only invoked when
            // no inputs are connected.
            return 0;
        }

        /// <summary>
        /// Called to execute node.
        /// Called each time data is sent to this node.
        /// Performs desired node specific task and then returns output dataset.
        /// </summary>
        /// <param name="DataMiner">The data miner.</param>
        /// <param name="pThisNode">The p this node.</param>
        /// <param name="inputDescriptorArray">The input descriptor array.</param>
        /// <param name="pResultsDocs">The results documents.</param>
        /// <param name="ppOutputData">The pp output data.</param>
        /// <exception cref="System.Runtime.InteropServices.COMException">
        /// ERROR_INPUTDESCRIPTOR_ARRAY_EMPTY
        /// or
        /// ERROR_ERRORIMPORTINGDATA
        /// or
        /// SelectValidImportPath
        /// </exception>
        public override void Execute(
            IDMNodeHelper DataMiner,
            DataMinerNode pThisNode,
            object inputDescriptorArray,
            global::STATISTICA.StaDocCollection pResultsDocs,
            out global::STATISTICA.InputDescriptor ppOutputData)
        {
            ppOutputData = null;

            // validate the input descriptor
            if (inputDescriptorArray == null ||
                (inputDescriptorArray.GetType().BaseType != typeof(System.Array) &&
                    !(inputDescriptorArray is global::STATISTICA.InputDescriptor)))
            {
                throw new COMException(
                    ErrorMessages.ERROR_INPUTDESCRIPTOR_ARRAY_EMPTY,
                    ComExceptionCodes.E_FAIL);
            }

            // setup a local data worksheet to workwith
            global::STATISTICA._Spreadsheet sheet = null;   // will begin with empty spreadsheet now

            //import file
            if (((ImportFixedDataSpec)Parameters.Specifications).FilePath != null &&
                ((ImportFixedDataSpec)Parameters.Specifications).FilePath.Length > 0)
            {
                try
                {
                    var importer = new SpreadsheetImporter.SpreadsheetImporterClass();
                    importer.StatisticaApp = pThisNode.Application;
                    ((ImportFixedDataSpec)Parameters.Specifications).BuildImporter(ref importer);
                    sheet = importer.Import2(((ImportFixedDataSpec)Parameters.Specifications).FilePath) as global::STATISTICA._Spreadsheet;
                }
                catch
                {
                    throw new COMException(
                        ErrorMessages.ERROR_ERRORIMPORTINGDATA,
                        ComExceptionCodes.E_FAIL);
                }
            }
            else
            {
                throw new COMException(
                    ErrorMessages.SelectValidImportPath,
                    ComExceptionCodes.E_FAIL);
            }
            {
                // setup an InputDescriptor to output
                global::STATISTICA.InputDescriptor outputData = new global::STATISTICA.InputDescriptorClass();
                // Execute always throws before reaching here unless the import path was taken, but
                // sheet can still be null if Import2 returned something that is not a
                // _Spreadsheet, in which case the clone is made from a null sheet.
                ppOutputData = outputData.Clone(sheet, global::STATISTICA.InputDescriptorCloneType.DescriptorDefaultClone);
            }
        }
    }
}
