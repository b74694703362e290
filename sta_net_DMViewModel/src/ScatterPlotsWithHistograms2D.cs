/*
 * Holds the settings of a 2D scatterplot-with-histograms graph node, and checks, saves and reloads
 * them. The parameterless constructor creates Specifications. The model constructor chains to it
 * so that WireCommands can hand this view model to Specifications. Validate throws
 * ValidateOnOKException for the first missing choice. Saving, copying and default handling all go
 * through the XML of the whole object.
 */
using System;
using AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis;
using System.Runtime.InteropServices;
using STATISTICA;

namespace AlreRen.DataMinerNodes.ViewModel
{
    [ComVisible(true)]
    [Guid("c9e2a3dc-3d45-11d4-9ff4-00c04fa0d540")]
    [ClassInterface(ClassInterfaceType.None)]
    public class ScatterPlotsWithHistograms2D : GraphsViewModelMainBase, IScatterPlotsWithHistograms2D
    {
        [System.Xml.Serialization.XmlIgnore]
        public override Specifications QuickSpecifications
        {
            get
            {
                return Specifications;
            }
        }
        
        public ScatterPlotsWithHistograms2DSpecifications Specifications
        {
            get;
            set;
        }
        
        public override bool Validate()
        {
            // No first variable: the exception asks the UI to call event_SelectVariables instead
            // of showing an error.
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

            // Case label type index 1 needs a case label variable; any other index skips this
            // check.
            if (Specifications.CaseLabelTypeIndex == 1 && Specifications.CaseLabelVariableList == null)
            {
                throw new ValidateOnOKException(Support.Resource.ERROR_GRAPHICS_CASELABELVARIABLENOTSELECTED){Action = DialogAction.ShowDialogAgain};
            }

            return true;
        }

        [System.Xml.Serialization.XmlIgnore]
        public override bool VisibleCase
        {
            get
            {
                return true;
            }
        }

        [System.Xml.Serialization.XmlIgnore]
        public override bool VisibleWeight
        {
            get
            {
                return true;
            }
        }

        public ScatterPlotsWithHistograms2D()
        {
            // Creates Specifications first, because WireCommands, Validate and QuickSpecifications
            // dereference it.
            Specifications = new ScatterPlotsWithHistograms2DSpecifications();
        }

        public ScatterPlotsWithHistograms2D(IModel model)
            : this()
        {
            // Specifications already exists here because of this().
            WireCommands(model);
        }
        
        public override void WireCommands(IModel model)
        {
            base.WireCommands(model);
            Specifications.WireCommands(this);
        }
        
        protected override object CreateCopyViewModel()
        {
            // Deep copy by XML round trip; WireCommands is not called on the copy here.
            return Serialization.DeserializeObject<ScatterPlotsWithHistograms2D>(SaveXML());
        }
        
        protected override string SaveXMLViewModel()
        {
            // Plain serialization: unlike the error-bars view model, this neither re-links
            // Specifications nor rewrites subset XML.
            return Serialization.SerializeObject<ScatterPlotsWithHistograms2D>(this);
        }
        
        protected override void LoadThisObject(object obj)
        {
            base.LoadThisObject(obj);
            // Throws a null reference if obj is not this type, since the cast then yields null.
            Specifications = (obj as ScatterPlotsWithHistograms2D).Specifications;
        }

        public override void LoadDefaultForNode(string xml)
        {
            ScatterPlotsWithHistograms2D templateFullObject = Serialization.DeserializeObject<ScatterPlotsWithHistograms2D>(xml);
            // Only Specifications is kept from the template.
            Specifications = templateFullObject.Specifications;
        }

        public override string SaveDefaultForNode()
        {
            return SaveXML();
        }
    }
}
