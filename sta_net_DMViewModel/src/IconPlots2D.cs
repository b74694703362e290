/*
 * Holds the view model for a two-dimensional icon plot node. IconPlots2DSpecifications only adds a
 * COM-visible identity to IconPlots2DSpec, and IconPlots2D owns one instance of it. The view model
 * checks that instance before the dialog closes and wires its commands against the model. It also
 * saves, copies and restores itself as XML; copies and node defaults are made by serializing and
 * then deserializing again.
 */
using System;
using System.Runtime.InteropServices;
using AlreRen.STATISTICA.NET.Include.Command;
using AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis;
using AlreRen.DataMinerNodes.ViewModel.Nodes.Graphs;
using System.Windows;
using STATISTICA;
using System.Xml.Serialization;
using AlreRen.DataMinerNodes.ViewModel.Support;

namespace AlreRen.DataMinerNodes.ViewModel
{
    #region IconPlots2DSpecifications
    /// <summary>
    /// IIconPlots2DModel <see cref="global::STATISTICA.Analysis.IIconPlots2DModel"/>
    /// </summary>
    [Guid("c9e2a3df-3d45-11d4-9ff4-00c04fa0d540")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    public class IconPlots2DSpecifications : IconPlots2DSpec, IIconPlots2DSpecifications
    {
        /// <summary>
        /// IIconPlots2DSpecificationsBase method
        /// </summary>
        public IconPlots2DSpecifications()
            : base()
        { 
        }
    }
    #endregion

    #region IconPlots2D
    /// <summary>
    /// Model <see cref="IIconPlots2D"/>
    /// </summary>
    [Guid("c9e2a3e1-3d45-11d4-9ff4-00c04fa0d540")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    public class IconPlots2D : GraphsViewModelMainBase, IIconPlots2D
    {
        /// <summary>
        /// Returns the same Specifications instance typed as the base Specifications class, and is
        /// kept out of the XML so the settings are written only once.
        /// </summary>
        [XmlIgnore]
        public override DataMiningAnalysis.Specifications QuickSpecifications
        {
            get
            {
                return this.Specifications;
            }
        }

        #region Specifications
        public IconPlots2DSpecifications Specifications { get; set; }
        #endregion

        /// <summary>
        /// Validation
        /// </summary>
        public override bool Validate()
        {
            // A missing first variable stops OK from closing the dialog and asks the UI to run its
            // event_SelectVariables method instead.
            if (Specifications.FirstVariableString == null)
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
            // Case label type index 1 needs a chosen variable list. Without one, the dialog is
            // shown again with the case label error text.
            if (Specifications.CaseLabelTypeIndex == 1 && Specifications.CaseLabelVariableList == null)
            {
                throw new ValidateOnOKException(Resource.ERROR_GRAPHICS_CASELABELVARIABLENOTSELECTED)
                {
                    Action = DialogAction.ShowDialogAgain
                };
            }
            return true;
        }

        [XmlIgnore]
        public override bool VisibleCase { get { return true; } }

        [XmlIgnore]
        public override bool VisibleWeight { get { return true; } }

        #region Constructors        
        /// <summary>
        /// Builds the specifications without wiring any commands. The IModel overload below does
        /// both, so an object made with this constructor alone stays unwired until WireCommands is
        /// called.
        /// </summary>
        public IconPlots2D()
        {
            Specifications = new IconPlots2DSpecifications();
        }

        public IconPlots2D(IModel model)
            : this()
        {
            WireCommands(model);
        }
        #endregion

        /// <summary>
        /// Base wiring runs first. The specifications then receive this view model as their
        /// parameters object and build their relay commands.
        /// </summary>
        public override void WireCommands(IModel model)
        {
            base.WireCommands(model);
            Specifications.WireCommands(this);
        }

        /// <summary>
        /// Copies by a round trip through SaveXML, so only state that reaches the XML survives in
        /// the copy, and the copy's commands are not wired here.
        /// </summary>
        protected override object CreateCopyViewModel()
        {
            return Serialization.DeserializeObject<IconPlots2D>(this.SaveXML());
        }

        protected override string SaveXMLViewModel()
        {
            // Setting the parameters object first lets the MultipleSubsets getter hand it on to
            // the subset condition while the serializer reads it.
            if (Specifications != null)
            {
                Specifications.ParametersObject = this;                
            }
            string strXML = Serialization.SerializeObject<IconPlots2D>(this);
            // The subset part of the XML is then rewritten at the path
            // IconPlots2D/Specifications/MultipleSubsets for macro recording. If either object is
            // null, the serialized text is returned unchanged.
            if (Specifications != null && Specifications.MultipleSubsets != null)
            {
                Specifications.MultipleSubsets.ModifyXMLForMacroRecording(ref strXML, "IconPlots2D/Specifications/MultipleSubsets");
            }
            return strXML;
        }

        protected override void LoadThisObject(object obj)
        {
            base.LoadThisObject(obj);
            // Takes over the other object's Specifications reference, so both view models then
            // share one instance.
            this.Specifications = (obj as IconPlots2D).Specifications;
        }

        public override void LoadDefaultForNode(string xml)
        {
            // Only the specifications come from the saved default; every other member of this view
            // model keeps its current value.
            IconPlots2D oTemp = Serialization.DeserializeObject<IconPlots2D>(xml);
            this.Specifications = oTemp.Specifications;            
        }

        public override string SaveDefaultForNode()
        {
            return SaveXML();
        }
    }
    #endregion
}
