/*
 * View model for a categorized 3D plot, exposed to COM, whose settings live in one specifications
 * object that is checked, saved to XML and restored. Validate checks three conditions in a fixed
 * order and throws ValidateOnOKException at the first one that fails, telling the dialog to either
 * call a UI method or show itself again. Copies are made by saving to XML and reading that XML
 * back. The parameterless constructor leaves commands unwired, so WireCommands must be called
 * before use.
 */
namespace AlreRen.DataMinerNodes.ViewModel
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.InteropServices;
    using System.Xml.Serialization;

    using DataMiningAnalysis;
    using Support;

    /// <summary>
    /// This is the top level object.
    /// </summary>
    [ComVisible(true)]
    [Guid("c9e2a413-3d45-11d4-9ff4-00c04fa0d540")]        // DIID of the class interface
    [ClassInterface(ClassInterfaceType.None)]
    public class CategorizedPlots3D : GraphsViewModelMainBase, ICategorizedPlots3D
    {
        #region Element List
        /// <summary>
        /// Returns the same Specifications instance, exposed through the base class's type.
        /// </summary>
        [XmlIgnore]
        public override Specifications QuickSpecifications { get { return Specifications; } }

        public CategorizedPlots3DSpecifications Specifications { get; set; } 

        [XmlIgnore]
        public override bool VisibleCase { get { return true; } }
        [XmlIgnore]
        public override bool VisibleWeight { get { return true; } }
        #endregion

        public override bool Validate()
        {
            // Checked first, so a missing first variable opens variable selection before any other
            // condition is reported.
            if (this.Specifications.FirstVariableString == null)
                throw new ValidateOnOKException()
                {
                    Action = DialogAction.CallUIMethod,
                    UIEvent = new EventArgumentsForValidate()
                    {
                        MethodToCall = "event_SelectVariables"
                    }
                };
            
            // With CaseLabelTypeIndex 1 a case label variable list is required; otherwise the
            // dialog reappears with the resource error text.
            if(Specifications.CaseLabelTypeIndex==1 && Specifications.CaseLabelVariableList==null)
                throw new ValidateOnOKException(Support.Resource.ERROR_GRAPHICS_CASELABELVARIABLENOTSELECTED)
                {
                    Action = DialogAction.ShowDialogAgain,
                };

            // Fails only when boundaries are on, upper-boundary entry is on and no boundary text
            // exists.
            if (this.Specifications.IntervalsBoundaries&&this.Specifications.EnterUpperBoundary && this.Specifications.BoundaryText == null)
                throw new ValidateOnOKException()
                {
                    Action = DialogAction.CallUIMethod,
                    UIEvent = new EventArgumentsForValidate()
                    {
                        // this way of calling the method have to follow specific pattern:
                        // 1) "_Parameters_" at the begining
                        // 2) any method name which shuld be openned ie. "GetHistogramBoundaryDialog"
                        MethodToCall = "_Parameters_GetHistogramBoundaryDialog"
                    }
                };

            return true;
        }

        /// <summary>
        /// Constructor to use with Interop Wrapper. No commands are wired. Use with caution.
        /// </summary>
        public CategorizedPlots3D()
            : base()
        {
            // Created here so both constructors start with a specifications object, which
            // WireCommands dereferences.
            Specifications = new CategorizedPlots3DSpecifications();
        }


        /// <summary>
        /// Normal constructor for .Net.
        /// </summary>
        public CategorizedPlots3D(IModel model)
            : this()
        {
            WireCommands(model);
        }

        public override void WireCommands(IModel model)
        {
            // Base wiring runs first, then the specifications are wired with this view model as
            // their owner.
            base.WireCommands(model );
            Specifications.WireCommands(this);
        }

        protected override object CreateCopyViewModel()
        {
            return Serialization.DeserializeObject<CategorizedPlots3D>(SaveXML());
        }
        protected override string SaveXMLViewModel()
        {
            // Gives the specifications a back-reference to this view model before it is
            // serialized.
            if (Specifications != null)
                Specifications.ParametersObject = this;

            string xml = Serialization.SerializeObject<CategorizedPlots3D>(this);
            // Rewrites the serialized XML at the path below, which must match the root element and
            // property names.
            if (Specifications != null && Specifications.MultipleSubsets != null)
                Specifications.MultipleSubsets.ModifyXMLForMacroRecording(ref xml, @"CategorizedPlots3D/Specifications/MultipleSubsets");
            
            return xml;
        }

        protected override void LoadThisObject(object obj)
        {
            base.LoadThisObject(obj);
            // Takes the source's specifications by reference; a non-CategorizedPlots3D argument
            // makes the cast null and throws here.
            Specifications = (obj as CategorizedPlots3D).Specifications;
        }

        public override void LoadDefaultForNode(string xml )
        {
            // Only Specifications is taken from the default XML; other state of this object stays
            // as it is.
            CategorizedPlots3D qs = Serialization.DeserializeObject<CategorizedPlots3D>( xml);
            Specifications = qs.Specifications;
        }
        public override string SaveDefaultForNode()
        {
            return SaveXML();
        }
    }
}
