/*
 * Holds the view model for a two-dimensional case profile line plot node.
 * LinePlotsCaseProfiles2DSpecifications only adds a COM-visible identity to
 * LinePlotsCaseProfiles2DSpec, and LinePlotsCaseProfiles2D owns one instance of it. Validation,
 * command wiring and XML save, copy and default handling follow the same path as the icon plot
 * view model, except that saving sets no parameters object and does no macro rewriting.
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
    #region LinePlotsCaseProfiles2DSpecifications
    /// <summary>
    /// ILinePlotsCaseProfiles2DModel <see cref="global::STATISTICA.Analysis.ILinePlotsCaseProfiles2DModel"/>
    /// </summary>
    [Guid("c9e2a3fd-3d45-11d4-9ff4-00c04fa0d540")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    public class LinePlotsCaseProfiles2DSpecifications : LinePlotsCaseProfiles2DSpec, ILinePlotsCaseProfiles2DSpecifications
    {
        /// <summary>
        /// ILinePlotsCaseProfiles2DSpecificationsBase method
        /// </summary>
        public LinePlotsCaseProfiles2DSpecifications()
            : base()
        { 
        }
    }
    #endregion

    #region LinePlotsCaseProfiles2D
    /// <summary>
    /// Model <see cref="ILinePlotsCaseProfiles2D"/>
    /// </summary>
    [Guid("c9e2a3ff-3d45-11d4-9ff4-00c04fa0d540")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    public class LinePlotsCaseProfiles2D : GraphsViewModelMainBase, ILinePlotsCaseProfiles2D
    {
        /// <summary>
        /// Returns the same Specifications object typed as the base Specifications class, and is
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
        public LinePlotsCaseProfiles2DSpecifications Specifications { get; set; }
        #endregion

        /// <summary>
        /// Validation
        /// </summary>
        public override bool Validate()
        {
            // With no first variable, OK does not close the dialog; the exception asks the UI to
            // run event_SelectVariables.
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
            // Case label type index 1 with no variable list shows the dialog again with the case
            // label error text.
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
        /// Only builds the specifications. Commands are wired by the IModel overload or by a later
        /// WireCommands call.
        /// </summary>
        public LinePlotsCaseProfiles2D()
        {
            Specifications = new LinePlotsCaseProfiles2DSpecifications();
        }

        public LinePlotsCaseProfiles2D(IModel model)
            : this()
        {
            WireCommands(model);
        }
        #endregion

        /// <summary>
        /// The base is wired first. The specifications then get this view model as their parameters
        /// object and build their commands.
        /// </summary>
        public override void WireCommands(IModel model)
        {
            base.WireCommands(model);
            Specifications.WireCommands(this);
        }

        /// <summary>
        /// A copy is a new object deserialized from this object's XML, so only serialized state
        /// carries over and no commands are wired by this call.
        /// </summary>
        protected override object CreateCopyViewModel()
        {
            return Serialization.DeserializeObject<LinePlotsCaseProfiles2D>(this.SaveXML());
        }

        /// <summary>
        /// Serializes the whole view model as it stands, with no extra rewriting of the XML.
        /// </summary>
        protected override string SaveXMLViewModel()
        {
            return Serialization.SerializeObject<LinePlotsCaseProfiles2D>(this);
        }

        protected override void LoadThisObject(object obj)
        {
            base.LoadThisObject(obj);
            // Takes over the other object's Specifications reference, so both objects share one
            // instance afterwards.
            this.Specifications = (obj as LinePlotsCaseProfiles2D).Specifications;
        }

        public override void LoadDefaultForNode(string xml)
        {
            // Reads a full view model from the XML but keeps only its specifications; all other
            // members of this object stay unchanged.
            LinePlotsCaseProfiles2D oTemp = Serialization.DeserializeObject<LinePlotsCaseProfiles2D>(xml);
            this.Specifications = oTemp.Specifications;            
        }

        public override string SaveDefaultForNode()
        {
            return SaveXML();
        }
    }
    #endregion
}
