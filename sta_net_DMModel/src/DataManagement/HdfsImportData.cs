using ComExceptionCodes = AlreRen.DataMinerNodes.Model.Support.ComExceptionCodes;
using AlreRen.DataMinerNodes.View;
using AlreRen.DataMinerNodes.ViewModel.Nodes.DataManagement;
using AlreRen.DataMinerNodes.ViewModel.Support;
using AlreRen.DataMinerNodes.ViewModel.Nodes;
using AlreRen.STATISTICA.NET.Include.Support;
using System.Windows;
using System.Runtime.InteropServices;
using AlreRen.DataMinerNodes.Model.Support;
using AlreRen.DataMinerNodes.ViewModel;
using STATISTICA;
using STATISTICADataMiner;
using SpreadsheetImporter;
using COLLECTIONLib;
using System;
using System.Security.Principal;
using System.Runtime.ExceptionServices;
using System.Windows.Interop;

namespace AlreRen.DataMinerNodes.Model.DataManagement
{
    /// <summary>
    /// Data Miner Node to Import Data to File
    /// </summary>
    [Guid("c9e2a500-3d45-11d4-9ff4-00c04fa0d540"), ComVisible(true), ClassInterface(ClassInterfaceType.None)]
    public class HdfsImportData : DataManagementModelBase, STATISTICADataMiner.IDMNode, IModelUnitTesting
    {
        // | STATISTICA-231509 Properties that point to a temp file should advertise themselves to avoid being serialized into statistica file.
        private string m_sTempFilePath = null;
        // \STATISTICA-231509

        [DllImport("stl_util.dll", EntryPoint = "GetUserImpersonationToken")]
        private static extern int GetUserImpersonationToken();
        /// <summary>
        /// The getter casts _Parameters to the import view model and throws if it holds another
        /// type.
        /// </summary>
        private AlreRen.DataMinerNodes.ViewModel.Nodes.DataManagement.HdfsImportData Parameters
        {
            get { return (AlreRen.DataMinerNodes.ViewModel.Nodes.DataManagement.HdfsImportData)_Parameters; }
            set { _Parameters = value; }
        }

        /// <summary>
        /// Data Miner Node NewParameters property
        /// </summary>
        public override ViewModelMainBase NewParameters
        {
            get
            {
                return new AlreRen.DataMinerNodes.ViewModel.Nodes.DataManagement.HdfsImportData();
            }
        }

        public override DMNodeType NodeType
        {
            get
            {
                return DMNodeType.scDMAnalysisNode;
            }
        }

        /// <summary>
        /// Overriden OnClose method calls the Base Class's OnClose method
        /// </summary>
        /// <param name="DataMiner"></param>
        /// <param name="pThisNode"></param>
        public override void OnClose(IDMNodeHelper DataMiner, DataMinerNode pThisNode)
        {
            // | STATISTICA-231509 Properties that point to a temp file should advertise themselves to avoid being serialized into statistica file.
            AutoFileDeleter r = new AutoFileDeleter(m_sTempFilePath);
            // \STATISTICA-231509

            base.OnClose(DataMiner, pThisNode);
        }


        /// <summary>
        /// The maximum number inputs for this node is 0
        /// </summary>
        /// <param name="DataMiner"></param>
        /// <param name="pThisNode"></param>
        /// <returns></returns>
        public override int GetMaxNumberOfInputs(IDMNodeHelper DataMiner, DataMinerNode pThisNode)
        {
            return 0;
        }

        public string CLSID
        {
            get { return "{c9e2a500-3d45-11d4-9ff4-00c04fa0d540}"; }
        }

        public STATISTICADataMiner.DMNodePlacement Placement 
        {
            get { return DMNodePlacement.scDMPlacementAcquisition; }
        }

        public override void GetIcon(out STATISTICADataMiner.DMIconType pType, out object pvIcon)
        {
            pType = STATISTICADataMiner.DMIconType.scDMIconTypeResource;
            // Put the Resource number here...
            pvIcon = 61153;
        }


        /// <summary>
        /// Edit function called when the user clicks the data miner node Edit option
        /// </summary>
        /// <param name="bChangesMade">iff changes were made <c>true</c> otherwise <c>false</c></param>
        /// <param name="bOutputDatasetChanged">iff output data type changed <c>true</c> otherwise <c>false</c></param>
        protected override void Edit(out bool bChangesMade, out bool bOutputDatasetChanged)
        {
            // SET bChangesMade AND bOutputDatasetChanged AS APPROPIATE: IF THEY ARE TRUE, TOOLBAR WILL RE-EXECUTE NODE
            bChangesMade = true;
            bOutputDatasetChanged = true;

            // | STATISTICA-118 Importing Data - preview data reading truncated when preview data found first under start of the file
            // Read a chunk of the HDFS data for the preview window and save it into a temp file.
            if (string.IsNullOrEmpty(m_sTempFilePath) && !string.IsNullOrEmpty(Parameters.GetResourcePath()))
            {
                try
                {
                    // Only the first 1000 units of the resource are fetched for the preview, not
                    // the whole file.
                    string resFile = HDFSSupport.DownloadPreview(Parameters.GetServerID(), Parameters.GetResourcePath(), 1000);

                    // | STATISTICA-231509 Properties that point to a temp file should advertise themselves to avoid being serialized into statistica file.
                    // No need to fire notifications, since we are in the 'Edit' method that is called before serialization.
                    Parameters.TempFilePath = m_sTempFilePath = resFile;
                    // \STATISTICA-231509
                }
                catch (Exception exc)
                {
                    // A failed preview download is reported but does not stop the dialog from
                    // opening. In that case the temp path stays empty.
                    MessageBox.Show(exc.Message);
                }
            }
            // \STATISTICA-118

            // Cast the model's parameter object as the ViewModel for  HdfsImportData
            ViewModel.Nodes.DataManagement.HdfsImportData oViewModel = Parameters.CreateCopy() as ViewModel.Nodes.DataManagement.HdfsImportData;
            // Wire up the Loaded and Unloaded methods of the ViewModel
            oViewModel.WireCommands(this);

            // Instantiate the View object - HdfsImportData
            View.HdfsImportData oView = new View.HdfsImportData()
            {
                // Set the View's DataContext to be the ViewModel
                DataContext = oViewModel
            };

            // Get data descriptions for "Active" or passed into "Import..." data
            IXCollection dataDescription = new CollectionClass();

            // Import XCollection data, which includes the following:
            // XRC_DATADESC - DataDescription IXCollection
            oViewModel.Specifications.BuildData(ref dataDescription);

            // Save the temp file path for the textView window.
            dataDescription.Add(m_sTempFilePath, "TempFilePath");
            // | STATISTICA-118 Importing Data - preview data reading truncated when preview data found first under start of the file
            // Save the HDFS URL for the textView window.
            dataDescription.Add(oViewModel.Specifications.ResourcePath, "ResourcePath");
            // \STATISTICA-118

            object dataDescriptionData = dataDescription;

            // Delete COM-based dataDescription pBagCOMArray Memory
            TextImportPInvoke.FreeImportDlgData(IntPtr.Zero, ref dataDescriptionData);

            // Launch the window as a modal dialog box
            bool? dialogResult = oView.ShowDialog(HWNDParent, this);

            // If OK was clicked (or ModalDialogOverrideOKResult is true)...
            if ((dialogResult.HasValue) && (dialogResult.Value))
            {
                ImportDataHost ihHost = oView.FindName("_ImportDataHost") as ImportDataHost;

                if (ihHost != null)
                {
                    // Save the changed parameters (ViewModel)
                    ViewModel.Nodes.DataManagement.HdfsImportData resultParameters = (ViewModel.Nodes.DataManagement.HdfsImportData)oView.DataContext;

                    // Delete COM-based dataDescription pBagCOMArray Memory
                    TextImportPInvoke.FreeImportDlgData(ihHost.m_hwnd, ref dataDescriptionData);

                    IXCollection dataDescription2 = dataDescriptionData as IXCollection;

                    RunWorkflows.FreeImportDlgCloseFile();

                    if (dataDescription2 != null)
                    {
                        // "FilePath" points to the local preview copy, so it is removed. Otherwise
                        // it would replace the HDFS resource in the saved parameters.
                        if (dataDescription2.get_Exists("FilePath"))
                        {
                            // Remove TEMP FILENAME read from the file to avoid setting before it hits NodeParameters
                            dataDescription2.Remove("FilePath");
                        }

                        // Update the data descrtipion property of models parameters
                        resultParameters.Specifications.UpdateData(dataDescription2);
                    }

                    // Set the node's Parameters to be the DataContext
                    Parameters = resultParameters;
                    bChangesMade = true;
                    bOutputDatasetChanged = true;


                    // | STATISTICA-231509 Properties that point to a temp file should advertise themselves to avoid being serialized into statistica file.
                    if (m_sTempFilePath != resultParameters.TempFilePath)
                    {
                        AutoFileDeleter r = new AutoFileDeleter(m_sTempFilePath);
                    }

                    // Changes were made during to source dataset during edit. Save it.
                    m_sTempFilePath = resultParameters.TempFilePath;
                    // \STATISTICA-231509
                }
            }
        }

        /// <summary>
        /// </summary>
        /// <param name="DataMiner"></param>
        /// <param name="pThisNode"></param>
        /// <param name="inputDescriptorArray"></param>
        /// <param name="pResultsDocs"></param>
        /// <param name="ppOutputData"></param>
        public override void ExecuteModelBase(IDMNodeHelper DataMiner, DataMinerNode pThisNode, object inputDescriptorArray, StaDocCollection pResultsDocs, [Out] out InputDescriptor ppOutputData)
        {
            ppOutputData = null;
            
            try
            {
                Parameters.Validate();
            }
            catch (ValidateOnOKException exc)
            {
                throw new COMException(exc.Message, ComExceptionCodes.E_FAIL);
            }
            
            HdfsImportDataSpecifications specs = Parameters.Specifications;

            WindowsImpersonationContext ImpersonationContext = null;

            try
            {
                Int32 userToken = GetUserImpersonationToken();
                // Only a positive token is used for impersonation. Zero or a negative value leaves
                // the current identity in place.
                if (userToken > 0)
                    ImpersonationContext = WindowsIdentity.Impersonate(new System.IntPtr(userToken));

                // The HDFS stream is released in its own finally, so the COM object is freed even
                // when the import throws. It is released before impersonation ends.
                object stream = HDFSSupport.StreamFromHdfs(specs.ServerID, specs.ResourcePath);
                try
                {
                    SpreadsheetImporterClass importer = new SpreadsheetImporterClass();
                    importer.StatisticaApp = pThisNode.Application;
                    Parameters.Specifications.BuildImporter(ref importer);
                    // UTF8 is set after BuildImporter, so it overrides any encoding that the
                    // specifications chose.
                    importer.UTF8 = true;

                    global::STATISTICA._Spreadsheet pSpreadsheet = importer.Import3(stream) as _Spreadsheet;

                    global::STATISTICA.InputDescriptor inputDescriptorOut = new InputDescriptorClass();

                    // The output descriptor is a clone that wraps the imported spreadsheet. The
                    // clone type is passed as scClone.
                    ppOutputData = ((_InputDescriptor)inputDescriptorOut).Clone(pSpreadsheet, InputDescriptorCloneType.scClone);
                }
                finally
                {
                    System.Runtime.InteropServices.Marshal.ReleaseComObject(stream);
                }
            }
            finally
            {
                if (ImpersonationContext != null)
                    ImpersonationContext.Dispose();
            }
        }
    }
}
