/*
 * Backs the dialog for a two-dimensional categorized means-with-error plot. It keeps the user's
 * choices in one Specifications object, checks them before the dialog is accepted, and saves and
 * restores them as XML. Validate throws ValidateOnOKException to send the UI back to a named UI
 * method or to show the dialog again. Constructing with a model wires commands on the base and
 * then on Specifications. Copies, node defaults and loads all pass through XML serialization and
 * replace Specifications wholesale.
 */
using System;
using System.Data.SqlTypes;
using System.Linq;
using System.Security.Cryptography;
using System.Xml.Serialization;

using System.Runtime.InteropServices;
using System.Windows;

using AlreRen.DataMinerNodes.ViewModel;
using AlreRen.DataMinerNodes.ViewModel.Support;

using Newtonsoft.Json.Linq;

namespace AlreRen.DataMinerNodes.ViewModel
{
    [ComVisible(true)]
    [Guid("c9e2a43b-3d45-11d4-9ff4-00c04fa0d540")]
    [ClassInterface(ClassInterfaceType.None)]
    public class CategorizedMeansWithErrorPlots2D : GraphsViewModelMainBase, ICategorizedMeansWithErrorPlots2D
    {
        /// <summary>
        /// values specified by user
        /// </summary>
        [XmlIgnore]
        public override DataMiningAnalysis.Specifications QuickSpecifications
        {
            get
            {
                // Uses the same object as Specifications, seen through the base specifications
                // type; the as-cast gives null instead of throwing when the object is not of that
                // type.
                return Specifications as DataMiningAnalysis.Specifications;
            }
        }

        /// <summary>
        /// values specified by user
        /// </summary>
        public CategorizedMeansWithErrorPlots2DSpecifications Specifications { get; set; }


        /// <summary>
        /// Determines if VariablesSelector is visible
        /// </summary>
        [XmlIgnore]
        public override bool VisibleCase
        {
            get { return true; }
        }

        /// <summary>
        /// Determines if WeightVariablesSelector is visible
        /// </summary>
        [XmlIgnore]
        public override bool VisibleWeight
        {
            get { return true; }
        }

        /// <summary>
        /// do validate on started dialog's data, check if everythings done correclt
        /// </summary>
        /// <returns></returns>
        public override bool Validate()
        {
            // Check if variables are selected.
            if (Specifications.FirstVariableString == null || Specifications.SecondVariableString == null)
            {
                // A missing first or second variable does not produce a message; the UI is told to
                // open its variable selection through event_SelectVariables.
                throw new ValidateOnOKException()
                {
                    Action = DialogAction.CallUIMethod,
                    UIEvent = new EventArgumentsForValidate { MethodToCall = "event_SelectVariables" }
                };
            }
            // The fourth variable is required only while Y categories are on.
            if (Specifications.YCategoriesOn && Specifications.FourthVariableString == null)
            {
                throw new ValidateOnOKException()
                {
                    Action = DialogAction.CallUIMethod,
                    UIEvent = new EventArgumentsForValidate { MethodToCall = "event_SelectVariables" }
                };
            }
            // This check differs from the others: it shows a resource error text and redisplays
            // the dialog instead of calling a UI method.
            if (Specifications.CaseLabelTypeIndex == 1 && Specifications.CaseLabelVariableList == null) // labels from variable
            {
                throw new ValidateOnOKException(Resource.ERROR_GRAPHICS_CASELABELVARIABLENOTSELECTED)
                {
                    Action = DialogAction.ShowDialogAgain,
                };
            }


            // Boundary text is demanded only when interval boundaries and entering an upper
            // boundary are both on. The UI is then sent to the matching boundary dialog. The Y and
            // X checks below follow the same pattern.
            if (Specifications.VIntervalsBoundaries && Specifications.EnterUpperBoundary && Specifications.BoundaryText == null)
            {
                throw new ValidateOnOKException()
                {
                    Action = DialogAction.CallUIMethod,
                    UIEvent = new EventArgumentsForValidate { MethodToCall = "_Parameters_GetHistogramBoundaryDialog" }
                };                
            }
            if (Specifications.YIntervalsBoundaries && Specifications.YEnterUpperBoundary & Specifications.YBoundaryText == null)
            {
                throw new ValidateOnOKException()
                {
                    Action = DialogAction.CallUIMethod,
                    UIEvent = new EventArgumentsForValidate { MethodToCall = "_Parameters_YGetHistogramBoundaryDialog" }
                };
            }
            if (Specifications.XIntervalsBoundaries && Specifications.XEnterUpperBoundary & Specifications.XBoundaryText == null)
            {
                throw new ValidateOnOKException()
                {
                    Action = DialogAction.CallUIMethod,
                    UIEvent = new EventArgumentsForValidate { MethodToCall = "_Parameters_XGetHistogramBoundaryDialog" }
                };
            }
            // Reached only when no check threw, so this method never returns false.
            return true;
        }

        /// <summary>
        /// Constructor
        /// </summary>
        public CategorizedMeansWithErrorPlots2D() : base()
        {
            // Creating Specifications here means every constructor starts with a non-null
            // instance. The setter is public, though, which is why the save path still tests for
            // null.
            Specifications = new CategorizedMeansWithErrorPlots2DSpecifications();
        }
        public CategorizedMeansWithErrorPlots2D(IModel model) : this()
        {
            // Chains to this() so Specifications exists before WireCommands passes this view model
            // to it.
            WireCommands(model);
        }

        /// See <see cref="ICmd.WireCommands(IModel model)"/>
        public override void WireCommands(IModel model)
        {
            // The base is wired first, then Specifications, with this view model passed in.
            base.WireCommands(model);
            Specifications.WireCommands(this);
        }

        protected override object CreateCopyViewModel()
        {
            // The copy is a serialize-and-deserialize round trip. It holds only what the XML
            // serializer writes and gets its own Specifications instance.
            return Serialization.DeserializeObject<CategorizedMeansWithErrorPlots2D>(SaveXML());
        }
        protected override string SaveXMLViewModel()
        {
            // Points the specifications back at this view model before serializing, so the stored
            // back reference is current.
            if (Specifications != null)
                Specifications.ParametersObject = this;

            var xml =  Serialization.SerializeObject<CategorizedMeansWithErrorPlots2D>(this);

            // add info about MultipleRepsonses to xml for recorded macro
            // call ModifyXMLForMacroRecording function for every repetition controll parameter
            if (Specifications != null && Specifications.XMultipleSubsets != null)
                Specifications.XMultipleSubsets.ModifyXMLForMacroRecording(ref xml, "CategorizedMeansWithErrorPlots2D/Specifications/XMultipleSubsets");
            // Each path is a literal built from the class and property names. Renaming any of them
            // would stop the matching subsets control from finding its element in the XML.
            if (Specifications != null && Specifications.VMultipleSubsets != null)
                Specifications.VMultipleSubsets.ModifyXMLForMacroRecording(ref xml, "CategorizedMeansWithErrorPlots2D/Specifications/VMultipleSubsets");
            if (Specifications != null && Specifications.YMultipleSubsets != null)
                Specifications.YMultipleSubsets.ModifyXMLForMacroRecording(ref xml, "CategorizedMeansWithErrorPlots2D/Specifications/YMultipleSubsets");


            // The returned string includes any macro-recording edits made above.
            return xml;
        }
        protected override void LoadThisObject(object obj)
        {
            base.LoadThisObject(obj);
            // Takes the other object's Specifications reference as is. The cast throws if obj is
            // not this type.
            Specifications = ((CategorizedMeansWithErrorPlots2D)obj).Specifications;
        }

        /// <summary>
        /// Called under load node table in addin, deserializes object from xml
        /// </summary>
        /// <param name="xml"></param>
        public override void LoadDefaultForNode(string xml)
        {
            var from = Serialization.DeserializeObject<CategorizedMeansWithErrorPlots2D>(xml);
            // Only Specifications is kept from the node XML; the rest of the deserialized instance
            // is discarded.
            Specifications = from.Specifications;
        }
        /// <summary>
        /// Called under save node under addin ,saves object to xml
        /// </summary>
        /// <returns></returns>
        public override string SaveDefaultForNode()
        {
            // Node defaults use the same XML as SaveXML, so LoadDefaultForNode reads them back
            // with the same serializer.
            return SaveXML();
        }

    }

}
