/*
 * A data-acquisition node, exposed to COM, that lets the user choose which fields of a GNIP
 * activity to import and checks those settings when run. Edit builds a scratch one-row Spreadsheet
 * whose columns follow GNIPFields and uses it to render the current selection. It keeps the sheet
 * in m_Spreadsheet while the dialog is open, and event_SelectVariables uses it there as the source
 * for the variable picker. The sheet is released when Edit ends, so the handler needs
 * m_Spreadsheet set, which holds only during Edit. Execute checks the input descriptor and
 * validates the parameters, and the IGNIPEncoder members pass strings through DataMinerHelper with
 * _cmdId.
 */
#pragma warning disable CS0162 // Disable warning for unreachable code
#pragma warning disable 0618

using System;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Interop;
using AlreRen.DataMinerNodes.Model.Support;
using AlreRen.DataMinerNodes.ViewModel;
using AlreRen.DataMinerNodes.ViewModel.Nodes.DataManagement;
using STATISTICA;
using STATISTICADataMiner;

using Window = System.Windows.Window;

namespace AlreRen.DataMinerNodes.Model.Nodes.Modules.DataManagement
{
	/// <summary>
	/// The CLSID property returns this same GUID, without braces.
	/// </summary>
	[ComVisible(true)]
	[Guid("c9e2a50a-3d45-11d4-9ff4-00c04fa0d540")]
	[ClassInterface(ClassInterfaceType.None)]
	public class GNIPImportData : DataManagementModelBase, IModelUnitTesting, IDMNode, IGNIPEncoder
    {
		public override ViewModelMainBase NewParameters 
		{ 
			get 
			{ 
			    return new ViewModel.Nodes.DataManagement.GNIPImportData(); 
			} 
		}

		/// <summary>
		/// Typed view over the base's _Parameters; the as-cast makes it read null when the stored
		/// object is of another type.
		/// </summary>
		private ViewModel.Nodes.DataManagement.GNIPImportData Parameters
        {
			get
			{
				return _Parameters as ViewModel.Nodes.DataManagement.GNIPImportData;
			}
			set
			{
				_Parameters = value;
			}
        }

	public override void GetIcon(out DMIconType pType, out object pvIcon)
		{
			pType = DMIconType.scDMIconTypeResource;
            pvIcon = 61158;
		}

        public DMNodePlacement Placement
        {
            get
            {
                return DMNodePlacement.scDMPlacementAcquisition;
            }
        }
		
		public string CLSID
		{
            get
            {
                return "c9e2a50a-3d45-11d4-9ff4-00c04fa0d540";
            }
		}

		public override int GetMaxNumberOfInputs(IDMNodeHelper DataMiner, DataMinerNode pThisNode)
		{
			return 0; // no input is accepted
		}

		protected override void Edit(out bool bChangesMade, out bool bOutputDatasetChanged)
		{
			bChangesMade = false;
			bOutputDatasetChanged = false;
			// Edits happen on a copy; Parameters is replaced only when the dialog returns true, so
			// a cancel discards every edit.
			var clonedVm = Parameters.CreateCopy() as ViewModel.Nodes.DataManagement.GNIPImportData;
			try
			{
			    // The sheet holds only column definitions built from GNIPFields; it gives the
			    // selection display and the variable picker variables to resolve names against.
			    m_Spreadsheet = (Spreadsheet)new SpreadsheetClass();
			    SetupColumns(m_Spreadsheet, string.Empty);
	            PrepareTextDisplay(clonedVm.Specifications, m_Spreadsheet);
				clonedVm.WireCommands(this);
				View.GNIPImportData Dialog = new View.GNIPImportData();
				Dialog.DataContext = clonedVm;
	            bool? returnCode = Dialog.ShowDialog(HWNDParent, this);

	            if (returnCode.HasValue && returnCode.Value)
				{
	                ViewModel.Nodes.DataManagement.GNIPImportData vm = Dialog.DataContext as ViewModel.Nodes.DataManagement.GNIPImportData;
					Parameters = vm;
					bChangesMade = true;
	                bOutputDatasetChanged = true;
				}
			}
			finally
			{
				// Clearing the field before the COM release means later reads see null rather than
				// a released object; finally runs the release even when the dialog throws.
				if (m_Spreadsheet != null)
				{
					Spreadsheet spreadsheet = m_Spreadsheet;
					m_Spreadsheet = null;
					Marshal.ReleaseComObject(spreadsheet);
				}
			}
		}

		public override void Execute(IDMNodeHelper DataMiner, DataMinerNode pThisNode, object inputDescriptorArray, StaDocCollection pResultsDocs, out InputDescriptor ppOutputData)
		{
			ppOutputData = null;
			// Accepts any array or a single InputDescriptor; null or any other type fails with
			// E_FAIL.
			if (inputDescriptorArray == null || (inputDescriptorArray.GetType().BaseType != typeof(System.Array) && !(inputDescriptorArray is InputDescriptor)))
				throw new COMException(ErrorMessages.ERROR_INPUTDESCRIPTOR_ARRAY_EMPTY, ComExceptionCodes.E_FAIL); // Should always receive an input even if the graph node has no input associated
			try
			{
				// A validation failure is rethrown as a COMException carrying its message; on
				// success nothing is produced and ppOutputData stays null.
				Parameters.Validate();  // Make sure that all inputs are kosher
			}
			catch (ValidateOnOKException ex)
			{
				throw new COMException(ex.Message, ComExceptionCodes.E_FAIL);
			}
		}

        /// <summary>
        /// Both directions go through the same helper call, with true here to encode and false in
        /// DecodeValue, passing _cmdId; without a helper the result is null.
        /// </summary>
        string IGNIPEncoder.EncodeValue(string value)
        {
            string rc = null;
            if (DataMinerHelper != null)
                DataMinerHelper.Ifqkwxc(true, value, _cmdId, out rc);
            return rc;
        }

        string IGNIPEncoder.DecodeValue(string value)
        {
            string rc = null;
            if (DataMinerHelper != null)
                DataMinerHelper.Ifqkwxc(false, value, _cmdId, out rc);
            return rc;
        }

        Spreadsheet m_Spreadsheet;

        private string _cmdId = "YOUR-ENCODER-KEY-GUID";

        // The importable fields of a GNIP activity, named by their JSON paths, with the text width
        // of each (0: numeric, -1: date). The list is not confirmed.
        private static readonly Tuple<string, int>[] GNIPFields =
        {
            Tuple.Create("id", 64),
            Tuple.Create("postedTime", -1),
            Tuple.Create("body", 140),
            Tuple.Create("verb", 16),
            Tuple.Create("link", 128),
            Tuple.Create("twitter_lang", 8),
            Tuple.Create("retweetCount", 0),
            Tuple.Create("favoritesCount", 0),
            Tuple.Create("generator.displayName", 64),
            Tuple.Create("location.displayName", 64),
            Tuple.Create("actor.id", 64),
            Tuple.Create("actor.preferredUsername", 32),
            Tuple.Create("actor.displayName", 64),
            Tuple.Create("actor.location", 64),
            Tuple.Create("actor.followersCount", 0),
            Tuple.Create("actor.friendsCount", 0),
            Tuple.Create("actor.statusesCount", 0),
        };

        /// <summary>
        /// Sizes spr to one case by one variable per field and names variable k as prefix plus the
        /// path of GNIPFields[k - 1], since spreadsheet columns count from 1. A positive width
        /// makes the column text of that width, a negative one gives it a date format string, and 0
        /// leaves it as it is. For example, column 3 becomes "body", text of width 140, and column
        /// 2 becomes "postedTime" with the date format.
        /// </summary>
        private static void SetupColumns(Spreadsheet spr, string prefix)
        {
            spr.SetSize(1, GNIPFields.Length);
            for (int k = 1; k <= GNIPFields.Length; k++)
            {
                spr[k] = prefix + GNIPFields[k - 1].Item1;
                if (GNIPFields[k - 1].Item2 > 0)
                    spr.VariableSetTextType(k, GNIPFields[k - 1].Item2);
                else if (GNIPFields[k - 1].Item2 < 0)
                    spr.set_VariableFormatString(k, "[WINDOW DATE FORMAT]");
            }
        }

        /// <summary>
        /// LongText keeps the full selection string, while ShortText and DefaultText get the
        /// helper's compacted form, which it resolves against the variables of spr.
        /// </summary>
        private void PrepareTextDisplay(GNIPImportDataSpecifications specs, Spreadsheet spr)
		{
            string sSelectedVars = string.Empty;
            DataMinerHelper.CompactVariableSelectionString(specs.Variables, spr as InputSpreadsheet, out sSelectedVars);

            TextDisplay vnames = new TextDisplay();
		    vnames.LongText = specs.Variables;
			vnames.ShortText = sSelectedVars;
			vnames.DefaultText = vnames.ShortText;
			specs.SetVariablesDisplay(vnames);
		} 

		public override void event_SelectVariables(object sender, ViewModelEventArgs e)
		{
            ViewModel.Nodes.DataManagement.GNIPImportDataSpecifications specs = e.Parameters as ViewModel.Nodes.DataManagement.GNIPImportDataSpecifications;
            int iNumberOfVariables = (m_Spreadsheet as _Spreadsheet).NumberOfVariables;
            // Window handle of the WPF window found from the sender, used to parent the picker.
            IntPtr hWnd = (new WindowInteropHelper(FindParent<Window>(sender as FrameworkElement))).Handle;
            object selection = specs.Variables;

            // Repeats until the picker returns false, which leaves the selection unchanged, or
            // until it yields a non-null selection; a null result reopens the picker, and an
            // accepted one is stored on specs and its display text rebuilt.
            do
            {
                if (!DataMinerHelper.VarSelDialogFromSpreadsheet1(m_Spreadsheet, (int)hWnd, FLAGFOR_VARIABLE_DIALOG, null, "Select variables to import from GNIP", "Variables", 1, 1, iNumberOfVariables, ref selection))
                    break;
                if (selection == null)
                    continue;

                string sSelection = selection as string;
                if (specs != null)
                    specs.Variables = sSelection;
                PrepareTextDisplay(specs, m_Spreadsheet);
                break;
            } while (true);
        }

    }
}
