/*
 * Backs the dialog for a categorized 2D pie chart graph node. It holds one specifications object,
 * checks it when the dialog is confirmed, and saves, copies and restores it as XML. The model
 * constructor builds the specifications before wiring commands, so they exist when wiring reaches
 * them. Saving stamps the specifications with their owner, serializes the whole view model, and
 * then rewrites each subset section of the XML for macro recording.
 */
using System;
using System.Linq;
using System.Runtime.InteropServices;
using System.Xml.Serialization;
using System.Windows;
using System.Windows.Controls;
using AlreRen.DataMinerNodes.ViewModel.Support;
using AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis;

namespace AlreRen.DataMinerNodes.ViewModel
{
    /// <summary>
    /// The fixed Guid and ClassInterfaceType.None set the COM identity of this class, so changing
    /// the Guid breaks COM clients bound to it.
    /// </summary>
    [ComVisible(true)]
    [Guid("c9e2a436-3d45-11d4-9ff4-00c04fa0d540")]
    [ClassInterface(ClassInterfaceType.None)]
    public class CategorizedPieCharts2D : GraphsViewModelMainBase, ICategorizedPieCharts2D
    {

        #region Properties

        /// <summary>
        /// QuickSpecifications returns the same instance as Specifications, so edits through either
        /// are shared; XmlIgnore keeps that instance from being serialized twice.
        /// </summary>
        [XmlIgnore]
        public override AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis.Specifications QuickSpecifications
        {
            get
            {
                return Specifications;
            }
        }

        public CategorizedPieCharts2DSpecifications Specifications
        {
            get;
            set;
        }

        [XmlIgnore]
        public override bool VisibleCase
        {
            get { return true; }
        }

        [XmlIgnore]
        public override bool VisibleWeight
        {
            get
            {
                return true;
            }
        }

        #endregion

        // Validate user-supplied data after pressing OK in dialog
        public override bool Validate()
        {

            // Validate never returns false: each failed check throws, either naming a UI method to
            // run or asking for the dialog to be shown again with a message.
            if (this.Specifications.FirstVariableString == null || this.Specifications.SecondVariableString == null)
            {
                throw new ValidateOnOKException { Action = DialogAction.CallUIMethod, UIEvent = new EventArgumentsForValidate { MethodToCall = "event_SelectVariables" } };
            }

            // A third variable is required only when Y categories are switched on.
            if ((Specifications.YCategoriesOn) && (Specifications.ThirdVariableString == null))
            {
                throw new ValidateOnOKException { Action = DialogAction.CallUIMethod, UIEvent = new EventArgumentsForValidate { MethodToCall = "event_SelectVariables" } };
            }

            if ((this.Specifications.CaseLabelTypeIndex == 1) && (this.Specifications.CaseLabelVariableList == null))
            {
                throw new ValidateOnOKException(Resource.ERROR_GRAPHICS_CASELABELVARIABLENOTSELECTED) { Action = DialogAction.ShowDialogAgain };
            }

            // Boundary text is needed only when interval boundaries are used and upper boundaries
            // are entered by hand; the V, Y and X axes are checked in that order.
            if ((Specifications.VIntervalsBoundaries) && (Specifications.EnterUpperBoundary) && (Specifications.BoundaryText == null))
            {
                throw new ValidateOnOKException { Action = DialogAction.CallUIMethod, UIEvent = new EventArgumentsForValidate { MethodToCall = "_Parameters_GetHistogramBoundaryDialog" } };
            }

            if ((Specifications.YIntervalsBoundaries) && (Specifications.YEnterUpperBoundary) && (Specifications.YBoundaryText == null))
            {
                throw new ValidateOnOKException { Action = DialogAction.CallUIMethod, UIEvent = new EventArgumentsForValidate { MethodToCall = "_Parameters_YGetHistogramBoundaryDialog" } };
            }

            if ((Specifications.XIntervalsBoundaries) && (Specifications.XEnterUpperBoundary) && (Specifications.XBoundaryText == null))
            {
                throw new ValidateOnOKException { Action = DialogAction.CallUIMethod, UIEvent = new EventArgumentsForValidate { MethodToCall = "_Parameters_XGetHistogramBoundaryDialog" } };
            }

            return true;
        }

        #region Initialize

        /// <summary>
        /// XML deserialization needs this parameterless constructor, and it gives every new
        /// instance non-null Specifications.
        /// </summary>
        public CategorizedPieCharts2D()
        {
            this.Specifications = new CategorizedPieCharts2DSpecifications();
        }

        public CategorizedPieCharts2D(IModel model)
            : this()
        {
            WireCommands(model); 
        }

        /// <summary>
        /// The base wiring runs before the specifications are wired with this view model as their
        /// owner.
        /// </summary>
        public override void WireCommands(IModel model)
        {
            base.WireCommands(model);
            Specifications.WireCommands(this);
        }

        #endregion

        #region Serialization

        /// <summary>
        /// The copy is made by serializing and then deserializing, so only state that is written to
        /// XML carries over.
        /// </summary>
        protected override object CreateCopyViewModel()
        {
            // prepare string containing serialized data from the model
            return Serialization.DeserializeObject<CategorizedPieCharts2D>(SaveXML());
        }

        protected override String SaveXMLViewModel()
        {
            // Saves any status information
            if (Specifications != null) Specifications.ParametersObject = this;

            // The element paths below assume that the serialized root element is named
            // CategorizedPieCharts2D.
            string myXML = Serialization.SerializeObject<CategorizedPieCharts2D>(this);

            // Replace all the static references with dynamic MESessionVariables - otherwise only original dataset can be used - modelsessioncommands used when this information is created 
            if (Specifications != null)
            {
                // Each subsets object that is not null edits myXML in place through ref.
                if (Specifications.XMultipleSubsets != null)
                    Specifications.XMultipleSubsets.ModifyXMLForMacroRecording(ref myXML, "CategorizedPieCharts2D/Specifications/XMultipleSubsets");
                if (Specifications.VMultipleSubsets != null)
                    Specifications.VMultipleSubsets.ModifyXMLForMacroRecording(ref myXML, "CategorizedPieCharts2D/Specifications/VMultipleSubsets");
                if (Specifications.YMultipleSubsets != null)
                    Specifications.YMultipleSubsets.ModifyXMLForMacroRecording(ref myXML, "CategorizedPieCharts2D/Specifications/YMultipleSubsets");
            }

            return myXML;
        }

        protected override void LoadThisObject(Object obj)
        {
            base.LoadThisObject(obj);
            // obj must be a CategorizedPieCharts2D, because the as cast yields null for any other
            // type.
            Specifications = (obj as CategorizedPieCharts2D).Specifications;
        }

        #region Defaults

        public override void LoadDefaultForNode(String xml)
        {
            // Only Specifications is taken from the default XML; the rest of the deserialized view
            // is discarded.
            var view = Serialization.DeserializeObject<CategorizedPieCharts2D>(xml);
            Specifications = view.Specifications;
        }

        public override string SaveDefaultForNode()
        {
            // Defaults use the same XML as a normal save.
            return SaveXML();
        }

        #endregion

        #endregion

    }
}
