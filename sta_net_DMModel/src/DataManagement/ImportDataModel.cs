/*
 * Defines a data-acquisition node with no inputs that reads a spreadsheet file, using settings
 * kept in an ImportData view model. Edit works on a copy of those settings. It builds a COM
 * collection from the spec, shows a WPF dialog that hosts a native import window, and on OK reads
 * the window's state back into the spec through UpdateData before closing the native window.
 * Execute configures a SpreadsheetImporter from the same spec, imports the stored file path and
 * returns the result as a new spreadsheet descriptor.
 */
using System;
using System.Windows;
using System.Windows.Interop;
using System.Runtime.InteropServices;
using STATISTICADataMiner;
using SpreadsheetImporter;
using COLLECTIONLib;
using AlreRen.DataMinerNodes.Model.Support;
using AlreRen.DataMinerNodes.View;
using AlreRen.DataMinerNodes.ViewModel;
using AlreRen.DataMinerNodes.ViewModel.Nodes.DataManagement;
using AlreRen.DataMinerNodes.ViewModel.Support;
using STATISTICA;

namespace AlreRen.DataMinerNodes.Model.DataManagement
{
	#region 7.3	snrImportData
	[System.Runtime.InteropServices.ComVisible(true), System.Runtime.InteropServices.Guid("c9e2a4e5-3d45-11d4-9ff4-00c04fa0d540"), System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public partial class ImportData : DataManagementModelBase, IModelUnitTesting, IDMNode
    {
        /// <summary>
        /// Typed view of the shared _Parameters field; the `as` cast yields null if the field holds
        /// a different view-model type.
        /// </summary>
        private AlreRen.DataMinerNodes.ViewModel.Nodes.DataManagement.ImportData Parameters
        {
            get { return _Parameters as AlreRen.DataMinerNodes.ViewModel.Nodes.DataManagement.ImportData; }
            set { _Parameters = value; }
        }

        /// <summary>
        /// Each read creates a fresh default view model, so callers never share an instance through
        /// this property.
        /// </summary>
        public override ViewModelMainBase NewParameters
        {
            get { return new AlreRen.DataMinerNodes.ViewModel.Nodes.DataManagement.ImportData(); }
        }

        public override void GetIcon(out DMIconType pType, out object pvIcon)
        {
            pType = DMIconType.scDMIconTypeResource;
            pvIcon = 5173;
        }

        #region Nodes identification: must be #defined
        public DMNodePlacement Placement
        {
            get { return DMNodePlacement.scDMPlacementAcquisition; }
        }
        /// <summary>
        /// Repeats the Guid attribute on the class, with braces added.
        /// </summary>
        public string CLSID
        {
            get { return "{c9e2a4e5-3d45-11d4-9ff4-00c04fa0d540}"; }
        }

        /// <summary>
        /// Edits a copy of the parameters, so cancelling leaves Parameters untouched; both flags
        /// are true only on the OK path.
        /// </summary>
        protected override void Edit(out bool bChangesMade, out bool bOutputDatasetChanged)
        {
            bChangesMade = false;
            bOutputDatasetChanged = false;
            AlreRen.DataMinerNodes.ViewModel.Nodes.DataManagement.ImportData temp = this.Parameters.CreateCopy() as AlreRen.DataMinerNodes.ViewModel.Nodes.DataManagement.ImportData;

            temp.WireCommands(this);
            AlreRen.DataMinerNodes.View.ImportData dlg = new AlreRen.DataMinerNodes.View.ImportData();
            dlg.DataContext = temp;
            // The collection is filled from the spec and then boxed into pVARIANT, because the
            // native calls take it by reference; the same object is passed to UpdateData later.
            IXCollection importDataSetup = new CollectionClass();
            ((ImportDataSpec)temp.Specifications).BuildData(ref importDataSetup);
            object pVARIANT = importDataSetup;
            TextImportPInvoke.FreeImportDlgData(IntPtr.Zero, ref pVARIANT);
            // If the named host control is not found, the dialog is never shown and both out flags
            // stay false.
            object importDataHost = dlg.FindName("_ImportDataHost");
            if (importDataHost is AlreRen.DataMinerNodes.View.ImportDataHost)
            {
                AlreRen.DataMinerNodes.View.ImportDataHost importDataHostCtrl = importDataHost as AlreRen.DataMinerNodes.View.ImportDataHost;
                var vf = new AlreRen.DataMinerNodes.ViewModel.Nodes.DataManagement.ImportData();
                vf = (AlreRen.DataMinerNodes.ViewModel.Nodes.DataManagement.ImportData)dlg.DataContext;


                // ShowDialog returns a nullable result: null and false both take the cancel path
                // below, and only true commits.
                bool? dlgResult = dlg.ShowDialog(this.HWNDParent, this);
                if (dlgResult.HasValue)
                {
                    if (dlgResult.Value == true)
                    {
                        ((ImportDataSpec)vf.Specifications).UpdateData(importDataHostCtrl.m_hwnd, ref pVARIANT);
                        this.Parameters = vf;
                        bChangesMade = true;
                        bOutputDatasetChanged = true;//change for commit 
                        TextImportPInvoke.FreeImportDlgClose(importDataHostCtrl.m_hwnd);
                    }
                    else
                    {
                        TextImportPInvoke.FreeImportDlgCancel(importDataHostCtrl.m_hwnd);
                    }
                }
                else
                {
                    TextImportPInvoke.FreeImportDlgCancel(importDataHostCtrl.m_hwnd);
                }

            }
        }

        /// <summary>
        /// Passes ResetHandle instead of a window handle so the spec is refilled from a new empty
        /// collection before the base default handling runs.
        /// </summary>
        public override void event_GetDefaultButtonClicked(object sender, ViewModelEventArgs e)
        {
            object importDataSetup = new CollectionClass();
            ((ImportDataSpec)this.Parameters.Specifications).UpdateData(TextImportPInvoke.ResetHandle, ref importDataSetup);
            base.event_GetDefaultButtonClicked(sender, e);
        }

        /// <summary>
        /// Zero inputs makes this node a data source in the project graph.
        /// </summary>
        public override int GetMaxNumberOfInputs(IDMNodeHelper DataMiner, DataMinerNode pThisNode)
        {
            return 0;
        }

        /// <summary>
        /// Throws E_FAIL when the input argument is null, or is neither an array nor a single
        /// InputDescriptor; an empty or missing FilePath also throws.
        /// </summary>
        public override void Execute(IDMNodeHelper DataMiner, DataMinerNode pThisNode, object inputDescriptorArray, StaDocCollection pResultsDocs, out InputDescriptor ppOutputData)
        {
            ppOutputData = null;
            if ((inputDescriptorArray == null) || inputDescriptorArray.GetType().BaseType != typeof(System.Array) && !(inputDescriptorArray is InputDescriptor))
            {
                throw new COMException(ErrorMessages.ERROR_INPUTDESCRIPTOR_ARRAY_EMPTY, ComExceptionCodes.E_FAIL);
            }
            _Spreadsheet ss = null;
            if ((this.Parameters.Specifications as ImportDataSpec).FilePath != null && (this.Parameters.Specifications as ImportDataSpec).FilePath.Length > 0)
            {
                try
                {
                    SpreadsheetImporter.SpreadsheetImporterClass importer = new SpreadsheetImporter.SpreadsheetImporterClass();
                    importer.StatisticaApp = pThisNode.Application;
                    (this.Parameters.Specifications as ImportDataSpec).BuildImporter(ref importer);
                    
                    ss = importer.Import2((this.Parameters.Specifications as ImportDataSpec).FilePath) as _Spreadsheet;
                }
                catch
                {
                    throw new COMException(ErrorMessages.ERROR_ERRORIMPORTINGDATA, ComExceptionCodes.E_FAIL);
                }
            }
            else
            {
                //the user hasn't selected any file yet
                throw new COMException(ErrorMessages.SelectValidImportPath, ComExceptionCodes.E_FAIL);
            }

            // The imported spreadsheet is wrapped as a NEW_SPREADSHEET clone, which becomes the
            // node's output.
            ppOutputData = new global::STATISTICA.InputDescriptorClass().Clone(ss, InputDescriptorCloneType.NEW_SPREADSHEET);
        }

        #endregion 
    }
    #endregion 
}
