using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

using STATISTICADataMiner;
using STATISTICA;
using AlreRen.DataMinerNodes.Model.Support;
using AlreRen.DataMinerNodes.ViewModel;
using AlreRen.DataMinerNodes.View;
using AlreRen.DataMinerNodes.ViewModel.Nodes.DataPreperation;

namespace AlreRen.DataMinerNodes.Model.Nodes.DataPreperation
{
    /// <summary>
    /// DataMiner node for what is effectively the STATISTICA Randomize command.
    /// </summary>
    [ComVisible(true), Guid("c9e2a362-3d45-11d4-9ff4-00c04fa0d540"), ClassInterface(ClassInterfaceType.None)]
    public class Seed : DataPreperationModelBase, IModelUnitTesting, IDMNode
    {
        /// <summary>
        /// Native entry point that seeds the random generator; it takes a COM variant, so either a
        /// seed value or Type.Missing can be passed through the same signature.
        /// </summary>
        [DllImport("stl_func.dll", CallingConvention = CallingConvention.StdCall)]
        private static extern void SVBRandomize(object val);

        #region IDMNode

        /// <summary>A string containing a character formatted GUID</summary>
        public string CLSID { get { return "{c9e2a362-3d45-11d4-9ff4-00c04fa0d540}"; } }

        #endregion IDMNode

        /// <summary>Dereferences _Parameter to a Seed</summary>
        protected AlreRen.DataMinerNodes.ViewModel.Nodes.DataPreperation.Seed Parameters
        {
            get
            {
                return _Parameters as AlreRen.DataMinerNodes.ViewModel.Nodes.DataPreperation.Seed;
            }
            set
            {
                _Parameters = value;
            }
        }

        /// <summary>Returns an instance of a View Model</summary>
        public override ViewModelMainBase NewParameters
        {
            get
            {
                return new AlreRen.DataMinerNodes.ViewModel.Nodes.DataPreperation.Seed();
            }
        }

        /// <summary>Constructor</summary>
        public Seed()
            : base()
        {
        }

        /// <summary>Returns DMNodePlacement.Before()</summary>
        public DMNodePlacement Placement
        {
            get
            {
                return DMNodePlacement.scDMPlacementTransform;
            }
        }

        /// <summary>
        /// Displays the user interface required by this DataMiner node and activates the required functionality
        /// In this case the UI does not execute anything but displays the user instructions
        /// </summary>
        /// <param name="bChangesMade">By setting this parameter to TRUE, 
        /// the parent function will be called to convert the properties to bytes and return them to the DataMiner so that they can be stored in the protocol</param>
        /// <param name="bOutputDatasetChanged">Not used in this node</param>
        protected override void Edit(out bool bChangesMade, out bool bOutputDatasetChanged)
        {
            bChangesMade = false;
            bOutputDatasetChanged = false;

            // Edits go to a copy so that a cancelled dialog leaves the stored parameters
            // untouched; if the copy cannot be made, no window is shown and nothing is marked as
            // changed.
            if (((ViewModelMainBase)Parameters).CreateCopy() is AlreRen.DataMinerNodes.ViewModel.Nodes.DataPreperation.Seed copiedObject)
            {
                SeedSpecs objCopiedSpecifications = copiedObject.Specifications;

                ((ViewModelMainBase)copiedObject).WireCommands(this);

                AlreRen.DataMinerNodes.View.Nodes.DataPreperation.Seed window = new AlreRen.DataMinerNodes.View.Nodes.DataPreperation.Seed();
                ((DataMinerNodes.View.WindowBaseForNode)window).DataContext = copiedObject;

                // The dialog only shows instructions and the seed choice; a successful OK marks
                // the parameters as changed so they are persisted, but the output structure never
                // changes for this node.
                bool? result = window.ShowDialog(HWNDParent, this);
                if (result == true) //OK, continue
                {
                    Parameters = ((DataMinerNodes.View.WindowBaseForNode)window).DataContext as AlreRen.DataMinerNodes.ViewModel.Nodes.DataPreperation.Seed;
                    bChangesMade = true;
                    bOutputDatasetChanged = false;
                }
                else //Cancel was pressed
                {
                    bOutputDatasetChanged = false;
                }
            }
            else
            {
                ModelBase.ShowErrorMessage(ErrorMessages.ERROR_UNABLETOPROCEED);
            }
        }

        /// <summary>
        /// The function that does the work - takes an input stream and produces an output stream
        /// In this case it sets the random seed (user defined or random) and passes the single input stream through unchanged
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
            // Without parameters or specifications the seed is not set and the output stays null,
            // so the node passes nothing downstream.
            if (Parameters == null || Parameters.Specifications == null)
            {
                return;
            }

            // The seed is set before the input is checked, so the global generator is reseeded
            // even when the input turns out to be unusable.
            if (Parameters.Specifications.UserDefinedSeed == true)
            {
                SVBRandomize(Parameters.Specifications.UserDefinedSeedValue);
            } 
            else
            {
                //Randomly generate a seed
                SVBRandomize(Type.Missing);
            }

            //Get output as a STATISTICA InputDescriptor type
            if (inputDescriptorArray == null || !inputDescriptorArray.GetType().BaseType.Equals(typeof(Array)))
            {
                ppOutputData = null;
                return;
            }

            // Only a single input stream is passed through; with zero or several inputs the output
            // stays null. GetLowerBound is used because COM arrays need not start at index 0.
            if (((Array)inputDescriptorArray).Length == 1)
            {
                ppOutputData = ((Array)inputDescriptorArray).GetValue(((Array)inputDescriptorArray).GetLowerBound(0)) as InputDescriptor;
            }
        }
    }
}
