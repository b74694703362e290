/*
 * Acts as a COM-visible view model for a matrix plot dialog, keeping its settings in one
 * MatrixPlotsSpecifications object. The settings are validated before the dialog accepts them.
 * Construction with a model creates the specifications first, then wires commands on the base
 * class and on the specifications, in that order. Copying, saving node defaults and loading node
 * defaults all go through XML via SaveXML and Serialization.DeserializeObject, so members marked
 * XmlIgnore are recomputed rather than stored.
 */
using AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis;
using System.Runtime.InteropServices;
using System.Xml.Serialization;

namespace AlreRen.DataMinerNodes.ViewModel
{
    [ComVisible(true)]
    [Guid("c9e2a42c-3d45-11d4-9ff4-00c04fa0d540")]
    [ClassInterface(ClassInterfaceType.None)]
    public class MatrixPlots : GraphsViewModelMainBase, IMatrixPlots
    {
        [XmlIgnore]
        public override Specifications QuickSpecifications
        {
            get { return Specifications; }
        }
        public MatrixPlotsSpecifications Specifications { get; set; }

        [XmlIgnore]
        public override bool VisibleCase
        {
            get
            {
                return true;
            }
        }

        [XmlIgnore]
        public override bool VisibleWeight
        {
            get
            {
                return true;
            }
        }

        public override bool Validate()
        {
            // Graph types 1 and 3 need both variables and types 0 and 2 need only the first; any
            // other index skips these checks. A missing variable makes the UI run
            // event_SelectVariables instead of showing an error message.
            if (this.Specifications.GraphTypesIndex == 1 || this.Specifications.GraphTypesIndex == 3)
            {
                if (this.Specifications.FirstVariableString == null || this.Specifications.SecondVariableString == null)
                {
                    throw new ValidateOnOKException()
                    {
                        Action = DialogAction.CallUIMethod,
                        UIEvent = new EventArgumentsForValidate()
                        {
                            MethodToCall = "event_SelectVariables"
                        }
                    };
                }
            }
            if (this.Specifications.GraphTypesIndex == 0 || this.Specifications.GraphTypesIndex == 2)
            {
                if (this.Specifications.FirstVariableString == null)
                {
                    throw new ValidateOnOKException()
                    {
                        Action = DialogAction.CallUIMethod,
                        UIEvent = new EventArgumentsForValidate()
                        {
                            MethodToCall = "event_SelectVariables"
                        }
                    };
                }
            }
            // Case label type 1 needs a label variable list; if it is missing, a resource error is
            // shown and the dialog is shown again.
            if (this.Specifications.CaseLabelTypeIndex == 1 && this.Specifications.CaseLabelVariableList == null)
            {
                throw new ValidateOnOKException(AlreRen.DataMinerNodes.ViewModel.Support.Resource.ERROR_GRAPHICS_CASELABELVARIABLENOTSELECTED)

                {
                    Action = DialogAction.ShowDialogAgain,
                };
            }
            return true;
        }

        public MatrixPlots()
        {
            // Also serves XML deserialization, and ensures Specifications exists before
            // WireCommands uses it.
            this.Specifications = new MatrixPlotsSpecifications();
        }

        public MatrixPlots(IModel model)
            : this()
        {
            this.WireCommands(model);
        }

        public override void WireCommands(IModel model)
        {
            base.WireCommands(model);
            // Specifications is wired after the base class and receives this view model.
            this.Specifications.WireCommands(this);
        }

        protected override object CreateCopyViewModel()
        {
            // An XML round trip yields a separate instance holding only serialized state.
            return Serialization.DeserializeObject<MatrixPlots>(this.SaveXML());
        }

        protected override string SaveXMLViewModel()
        {
            if (this.Specifications != null)
            {
                this.Specifications.ParametersObject = this;
            }
            string xmlstring = Serialization.SerializeObject(this);
            // Lets the subsets rewrite their own part of the XML at this path; skipped when
            // Specifications or its subsets are null.
            if(this.Specifications != null && this.Specifications.MultipleSubsets != null) { this.Specifications.MultipleSubsets.ModifyXMLForMacroRecording(ref xmlstring, "MatrixPlots/Specifications/MultipleSubsets"); }
            return xmlstring;
        }

        protected override void LoadThisObject(object obj)
        {
            base.LoadThisObject(obj);
            // Takes the Specifications reference from the source object; it is not cloned.
            this.Specifications = (obj as MatrixPlots).Specifications;
        }

        public override void LoadDefaultForNode(string xml)
        {
            MatrixPlots temp = Serialization.DeserializeObject<MatrixPlots>(xml);
            // Only the specifications from the default XML are kept; the rest of the parsed
            // instance is discarded.
            this.Specifications = temp.Specifications;
        }

        public override string SaveDefaultForNode()
        {
            return this.SaveXML();
        }

    }
}
