/*
 * A data-miner node that pulls compressed data for selected tags through the host application's PI
 * calls. EditParameters copies the stored specification into locals, hands them by reference to
 * the host dialog and, if the dialog returns true, writes the returned values back. Entries whose
 * login was empty before are written back as empty. Execute chooses one of four host calls,
 * depending on whether a positive point count is requested and whether an input source is
 * connected, then clones the input descriptor around the returned document.
 * GetOutputDatasetStructure runs Execute with IsComplete cleared when the node has no input data
 * yet.
 */
using System;
using System.Linq;
using System.Runtime.InteropServices;
using Microsoft.Win32;

using STATISTICADataMiner;
using AlreRen.DataMinerNodes.ViewModel;
using VMPICD = AlreRen.DataMinerNodes.ViewModel.Nodes.DataManagement.PICompressedData;
using AlreRen.DataMinerNodes.Model.Support;

namespace AlreRen.DataMinerNodes.Model.DataManagement
{
	[ComVisible(true)]
	[GuidAttribute("c9e2a2cf-3d45-11d4-9ff4-00c04fa0d540")]
	[ClassInterface(ClassInterfaceType.None)]
	public class PICompressedData : DataManagementSTATISTICADialogBased, IModelUnitTesting, IDMNode
	{
        /// <summary>
        /// Casts the base _Parameters to the PI view model on every read, so any other object
        /// stored there throws InvalidCastException when it is read.
        /// </summary>
        private VMPICD Parameters { get { return (VMPICD)_Parameters; } set { _Parameters = value; } }
        /// <summary>
        /// Returns a new, separate view model on each read rather than the node's current
        /// parameters.
        /// </summary>
        public override ViewModelMainBase NewParameters
        {
            get { return new VMPICD(); }
        }

		
		
		public override void GetIcon(out DMIconType pType, out Object pvIcon)
		{
			// The icon is given as a resource identifier, not as an image object.
			pType = DMIconType.scDMIconTypeResource;
			pvIcon = 8231;
		}
			

		public DMNodePlacement Placement { get { return DMNodePlacement.scDMPlacementAcquisition;} }
		/// <summary>
		/// This string matches the GuidAttribute on the class, so both sides must be changed
		/// together.
		/// </summary>
		public string CLSID { get { return "{c9e2a2cf-3d45-11d4-9ff4-00c04fa0d540}"; } }

        public override void EditParameters(Object val, ViewModelEventArgs args)
        {
            // Expects args.Parameters to be the PI view model. Its Specifications are both the
            // source of the dialog's starting values and the target of the accepted ones.
            VMPICD PIparms = args.Parameters as VMPICD;

            Object servers = PIparms.Specifications.servers;
            Object users = PIparms.Specifications.users;
            Object pwds = PIparms.Specifications.pwds;
            Object tags = PIparms.Specifications.tags;
            Object startDate = PIparms.Specifications.startDate;
            Object stopDate = PIparms.Specifications.stopDate;
            bool NumPointsFlag = PIparms.Specifications.NumPointsFlag;
            int NumPoints = PIparms.Specifications.NumPoints;
            int Direction = PIparms.Specifications.Direction;
            int Bdry = PIparms.Specifications.Bdry;
            bool filterExprFlag = PIparms.Specifications.filterExprFlag;
            string filterExpr = PIparms.Specifications.filterExpr;
            int Show = PIparms.Specifications.Show;
            bool goodOnly = PIparms.Specifications.goodOnly;
            bool mergeResults = PIparms.Specifications.mergeResults;
            bool IsComplete = PIparms.Specifications.IsComplete;

            // Records for each stored user entry whether the name is null or empty. For example,
            // users {"a", ""} gives flags {false, true}. With no stored users, nElems is 0 and
            // NullPwds stays null, but the loops below only index it when i < nElems.
            int nElems = PIparms.Specifications.users != null ? PIparms.Specifications.users.Length : 0;
            bool[] NullPwds = null;
            if (nElems > 0)
            {
                NullPwds = new bool[nElems];
                for (int i = 0; i < nElems; i++)
                    NullPwds[i] = (PIparms.Specifications.users[i] == null || PIparms.Specifications.users[i].Length == 0);
            }

            Boolean? res = null;
            try
            {
                // Every value is passed by ref, so the dialog may replace any of them. The locals
                // are the only place its results land until they are copied back below.
                res = ThisNodePtr.Application.get_PICompressedDataDialog(ref servers, ref users, ref pwds, ref tags, ref startDate, ref stopDate,
                    ref NumPointsFlag, ref NumPoints, ref Direction, ref Bdry, ref filterExprFlag, ref filterExpr, ref Show, ref goodOnly, ref mergeResults);
            }
            catch (Exception e)
            {
                // A message equal to the no-SDK text is shown as its own dedicated message. Any
                // other message is shown after the general prefix. In both cases the stored
                // specification is left unchanged.
                ModelBase.ShowErrorMessage(e.Message.CompareTo(ErrorMessages.ID_PIXX_ERRORMSG_NOSDK) == 0 ? ErrorMessages.ID_PIXX_ERRORMSG_NOSDK_OUT :
                    ErrorMessages.ID_PIXX_ERRORMSG_1 + " : " + e.Message);
                return;
            }

            if (res.HasValue && res.Value == true)
            {
                // Only tags and servers are checked for null before the casts below. A cancelled
                // or false dialog result skips the whole write-back.
                if (tags == null)
                {
                    ModelBase.ShowErrorMessage(ErrorMessages.ID_PIXX_ERRORMSG_INVALIDTAGSELECTION);
                    return;
                }
                if (servers == null)
                {
                    ModelBase.ShowErrorMessage(ErrorMessages.ID_PIXX_ERRORMSG_INVALIDSERVERSELECTION);
                    return;
                }

                Object[] objArray;
                String[] servArray = (servers as Object[]).GetStringArray();
                objArray = users as Object[];
                String[] userArray = new String[objArray.Length];
                // Every returned entry is copied. Entries beyond those stored before have no
                // empty-login flag and are taken as returned.
                for (int i = 0; i < objArray.Length; i++)
                {
                    // A stored empty login forces both the user and the password at that index to
                    // "", whatever the dialog returned. Example: nElems 2, flags {false, true},
                    // three returned users gives user 0 copied, user 1 "" and user 2 copied.
                    if (i >= nElems || !NullPwds[i])
                        userArray[i]= objArray[i] as String;
                    else
                        userArray[i] = "";
                }
                objArray = pwds as Object[];
                String[] pwdArray = new String[objArray.Length];
                for (int i = 0; i < objArray.Length; i++)
                {
                    if (i >= nElems || !NullPwds[i])
                        pwdArray[i] = objArray[i] as String;
                    else
                        pwdArray[i] = "";
                }
                objArray = tags as Object[];
                String[] tagArray = new String[objArray.Length];
                // Array.Copy into a string[] needs every element to be a string or null; any other
                // type makes it throw InvalidCastException.
                Array.Copy(objArray, tagArray, objArray.Length);

                PIparms.Specifications.servers = servArray;
                PIparms.Specifications.users = userArray;
                PIparms.Specifications.pwds = pwdArray;

                PIparms.Specifications.tags = tagArray;
                // A date that comes back as a non-string becomes null through the as cast.
                PIparms.Specifications.startDate = startDate as string;
                PIparms.Specifications.stopDate = stopDate as string;
                PIparms.Specifications.NumPointsFlag = NumPointsFlag;
                PIparms.Specifications.NumPoints = NumPoints;
                PIparms.Specifications.Direction = Direction;
                PIparms.Specifications.Bdry = Bdry;
                PIparms.Specifications.filterExprFlag = filterExprFlag;
                PIparms.Specifications.filterExpr = filterExpr;
                PIparms.Specifications.Show = Show;
                PIparms.Specifications.goodOnly = goodOnly;
                PIparms.Specifications.mergeResults = mergeResults;
            }
        }


        public override int GetMaxNumberOfInputs(IDMNodeHelper DataMiner, DataMinerNode pThisNode)
		{
			// The node accepts at most one input source.
			return 1;
		}
		public override bool RequiresInput(IDMNodeHelper DataMiner, DataMinerNode pThisNode)
		{
			// Input is optional: RequiresInput returns true only while at least one source is
			// connected.
			if (DataMiner.GetInputDataSourceCount(pThisNode) == 0)
				return false;
			return true;
		}
		public override void Edit(Int32 hwndParent, IDMNodeHelper DataMiner, DataMinerNode pThisNode, out bool bChangesMade, out bool bOutputDatasetChanged)
		{
			// Both out flags are taken as Edit2 sets them.
			Edit2(hwndParent, DataMiner, pThisNode, out bChangesMade, out bOutputDatasetChanged);
		}

		
        public void Execute(IDMNodeHelper DataMiner,
            DataMinerNode pThisNode, Object inputDescriptorArray,
            global::STATISTICA.StaDocCollection pResultsDocs,
            out global::STATISTICA.InputDescriptor ppOutputData)
		{
			int iNInputs = DataMiner.GetInputDataSourceCount(pThisNode);
			global::STATISTICA.InputDescriptor iDesc = null;
			global::STATISTICA._Spreadsheet ss = null;

			if (iNInputs == 0)
			{
				// With no input, an empty descriptor is created only to serve as the template that
				// is cloned around the result at the end.
				iDesc = new global::STATISTICA.InputDescriptorClass();
				// None Node mode
			}
			else
			{
                // While IsComplete is true, the full spreadsheet and descriptor are fetched for
                // execution. While it is false, as during structure probing, only the input
                // dataset structure is requested. Its data source is then cast to a spreadsheet,
                // which gives null when it is not one.
                bool bIsComplete = Parameters.Specifications.IsComplete;
                if (bIsComplete)
                    ss = SpreadsheetForExecuteFunction(DataMiner, pThisNode, inputDescriptorArray, pResultsDocs, out iDesc, false, true);
                else
                {
                    iDesc = DataMiner.GetInputDatasetStructure(pThisNode, 1, out bIsComplete);
					ss = iDesc.DataSource as global::STATISTICA._Spreadsheet;
                }
            }

            // The tags check comes after the input has been prepared, so an empty tag list still
            // fails only after that work. It is reported to the host as a COMException with
            // E_FAIL.
            if (Parameters.Specifications.tags == null || Parameters.Specifications.tags.Length == 0)
                throw new System.Runtime.InteropServices.COMException(
                    ErrorMessages.ID_PIXX_ERRORMSG_NOTAGSSELECTED, ComExceptionCodes.E_FAIL);

            global::STATISTICA.StaDoc res = null;
            // Point-count mode needs both the flag and NumPoints > 0. A flag with a count of 0
            // falls back to the start/stop range. The NP calls take NumPoints and Direction in
            // place of stopDate, and the SS calls add the input spreadsheet. filterExpr is passed
            // whatever filterExprFlag says.
            if (Parameters.Specifications.NumPointsFlag && Parameters.Specifications.NumPoints > 0)
            {
                if (iNInputs == 0)
                    res = pThisNode.Application.get_PICompressedDataNP(Parameters.Specifications.servers, Parameters.Specifications.users, Parameters.Specifications.pwds,
                        Parameters.Specifications.tags, Parameters.Specifications.startDate,
                        Parameters.Specifications.NumPoints, Parameters.Specifications.Direction, Parameters.Specifications.Bdry,
                        Parameters.Specifications.filterExpr, Parameters.Specifications.Show, Parameters.Specifications.goodOnly,
                        Parameters.Specifications.mergeResults, Parameters.Specifications.IsComplete);
                else
                    res = pThisNode.Application.get_PICompressedDataNPSS(Parameters.Specifications.servers, Parameters.Specifications.users, Parameters.Specifications.pwds,
                    Parameters.Specifications.tags, ss, Parameters.Specifications.startDate,
                    Parameters.Specifications.NumPoints, Parameters.Specifications.Direction, Parameters.Specifications.Bdry,
                    Parameters.Specifications.filterExpr, Parameters.Specifications.Show, Parameters.Specifications.goodOnly,
                    Parameters.Specifications.mergeResults, Parameters.Specifications.IsComplete);
            }
            else
            {
                if (iNInputs == 0)
                    res = pThisNode.Application.get_PICompressedData(Parameters.Specifications.servers, Parameters.Specifications.users, Parameters.Specifications.pwds,
                        Parameters.Specifications.tags, Parameters.Specifications.startDate, Parameters.Specifications.stopDate,
                        Parameters.Specifications.Bdry,
                        Parameters.Specifications.filterExpr, Parameters.Specifications.Show, Parameters.Specifications.goodOnly,
                        Parameters.Specifications.mergeResults, Parameters.Specifications.IsComplete);
                else
                    res = pThisNode.Application.get_PICompressedDataSS(Parameters.Specifications.servers, Parameters.Specifications.users, Parameters.Specifications.pwds,
                    Parameters.Specifications.tags, ss, Parameters.Specifications.startDate, Parameters.Specifications.stopDate,
                        Parameters.Specifications.Bdry,
                        Parameters.Specifications.filterExpr, Parameters.Specifications.Show, Parameters.Specifications.goodOnly,
                        Parameters.Specifications.mergeResults, Parameters.Specifications.IsComplete);
            }
            // The host's result document is wrapped as the dataset of a clone of the input or
            // template descriptor.
            ppOutputData = iDesc.Clone(res, global::STATISTICA.InputDescriptorCloneType.DATA_THAT_IS_DATASET);
		}

        public global::STATISTICA.InputDescriptor GetOutputDatasetStructure(IDMNodeHelper DataMiner, DataMinerNode pThisNode, out bool pbIsComplete)
        {
            // With no descriptor or data source on the node, the structure has to be produced by
            // running the node itself.
            if (pThisNode.InputDescriptor == null || pThisNode.InputDescriptor.DataSource == null)
            {
                pbIsComplete = false;
                // Execute is called with null input array and results collection, and IsComplete
                // is cleared so the host calls receive false. The finally block sets the flag back
                // to true even if Execute throws.
                Parameters.Specifications.IsComplete = false;
                global::STATISTICA.InputDescriptor tmpidesc = null;
                // With no input data yet, the structure is found by running a full Execute with
                // IsComplete cleared. The flag is set back to true afterwards, even if Execute throws.
                try
                {
                    Execute(DataMiner, pThisNode, null, null, out tmpidesc);
                }
                finally
                {
                    Parameters.Specifications.IsComplete = true;
                }
                return tmpidesc;
            }
            else
            {
                // Once input data is attached, the node's own descriptor is returned unchanged and
                // reported as complete.
                pbIsComplete = true;
                return pThisNode.InputDescriptor;
            }
        }

    }


}
