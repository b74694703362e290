/*
 * Node view model for lasso regression. It owns one specification object and one result object,
 * and passes itself to both when commands are wired. It also records which output document, if
 * any, is handed to a downstream node. Copies are made by serializing the whole node to XML and
 * deserializing it again, so a copy carries only the members that XML serialization writes. The
 * output choice lives in one base field, which is read as an enum by OutputDocumentType, as an
 * enum name for XML by OutputDocumentTypeString, and as a list entry by
 * OutputDocumentForDownStream, which searches the lazily built downstream choice list.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Serialization;
using AlreRen.DataMinerNodes.ViewModel.Support;

namespace AlreRen.DataMinerNodes.ViewModel.Nodes.LassoRegression
{
    [System.Runtime.InteropServices.ComVisible(true)]
    [System.Runtime.InteropServices.Guid("c9e2a3a3-3d45-11d4-9ff4-00c04fa0d540")]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class LassoRegression : DataMiningViewModelMainBase, ILassoRegression
    {

        [XmlIgnore()]
        public override DataMiningAnalysis.Specifications QuickSpecifications
        {
            // The `as` cast yields null instead of throwing when the specification object is not
            // of the requested type.
            get { return this.Specifications as DataMiningAnalysis.Specifications; }
        }
        [XmlIgnore()]
        public override bool VisibleCase { get { return true; } }
        [XmlIgnore()]
        public override bool VisibleWeight { get { return true; } }

        private LassoRegressionSpecifications m_Specifications = new LassoRegressionSpecifications();
        private LassoRegressionResult m_Results = new LassoRegressionResult();

        public LassoRegressionSpecifications Specifications
        {
            get
            {
                return m_Specifications;
            }
            set
            {
                m_Specifications = value;
                // Listeners must watch the name "LassoRegressionSpecifications", not the property
                // name, to see a replaced specification object.
                this.OnPropertyChanged("LassoRegressionSpecifications");
            }
        }

        public LassoRegressionResult Results
        {
            get
            {
                return m_Results;
            }
            set
            {
                // Unlike Specifications, assigning Results raises no change notification.
                m_Results = value;
            }
        }

        public LassoRegression()
        {
            // Replaces the field-initialized instances through the setters, so a notification is
            // raised for the new specification object.
            this.Specifications = new LassoRegressionSpecifications();
            this.Results = new LassoRegressionResult(); 

            // A new node starts with no downstream output, so
            // WillProduceOutputDocumentForDownstreamNode is false until a type is chosen.
            this.m_OutputDocumentForDownStream = LassoRegressionOutputDocumentTypes.scNone;
        } // End Constructor

        public LassoRegression(IModel model) : this()
        {
            // Runs after the parameterless constructor, so Specifications and Results already
            // exist when they are wired.
            WireCommands(model);
        }

        public override void WireCommands(IModel model)
        {
            // The base is wired first; then each child receives this node as its parameters
            // object.
            base.WireCommands(model);
            Specifications.WireCommands(this);
            Results.WireCommands(this);
        }  // End WireCommands


        protected override Object CreateCopyViewModel()
        {
            // Deep copy by round trip: SaveXML writes the node, and a new instance is built from
            // that text; XmlIgnore members are not carried over, but the output type travels
            // through the OutputDocumentType element.
            return Serialization.DeserializeObject<LassoRegression>(this.SaveXML());
        } // CreateCopyViewModel

        protected override String SaveXMLViewModel()
        {
            return Serialization.SerializeObject<LassoRegression>(this);
        } // SaveXMLViewModel

        protected override void LoadThisObject(Object obj)
        {
            // The other node's specification and result objects are taken by reference, so both
            // nodes share them afterwards.
            base.LoadThisObject(obj);
            Specifications = ((LassoRegression)obj).Specifications;
            Results = ((LassoRegression)obj).Results;
        } // LoadThisObject

        //Default Methods
        public override void LoadDefaultForNode(string xml)
        {
            // Only the specification and result objects are taken from the default XML; the
            // current output document type is left as it is.
            LassoRegression defaultobj = Serialization.DeserializeObject<LassoRegression>(xml);
            this.Specifications = defaultobj.Specifications;
            this.Results = defaultobj.Results;
        }

        public override string SaveDefaultForNode()
        {
            // The saved default is the same XML a normal save produces, including the output type
            // element.
            return SaveXML();
        }

        //Output
        public override bool WillProduceOutputDocumentForDownstreamNode { get { return this.OutputDocumentType != LassoRegressionOutputDocumentTypes.scNone; } }
        
        [XmlIgnore()]
        public override DownstreamDocumentSpecification OutputDocumentForDownstreamView
        {
            get
            {
                // The choice list is built on first use only and assigned through the base setter;
                // later reads go straight to the base value.
                if (this.m_DownstreamDocumentSpecification == null)
                {
                    // Each entry pairs a display resource with an enum value; that Value is what
                    // OutputDocumentForDownStream compares and assigns.
                    this.OutputDocumentForDownstreamView = new DataMiningAnalysis.DataMiningAnalysisDownStreamDocumentView(this, new List<OutputItem>() {
                        new LassoRegressionOutputDocument(){Name = Resource.ID_DATAMINING_OUTPUTDOCUMENT_None , Value = LassoRegressionOutputDocumentTypes.scNone},
                        new LassoRegressionOutputDocument(){Name = Resource.ID_DATAMINING_OUTPUTDOCUMENT_LassoRegularizationPath , Value = LassoRegressionOutputDocumentTypes.scRegularizationPath},
                        new LassoRegressionOutputDocument(){Name = Resource.ID_DATAMINING_OUTPUTDOCUMENT_LassoSaveBundle , Value = LassoRegressionOutputDocumentTypes.scBundledInputDescriptor },
                        new LassoRegressionOutputDocument(){Name = Resource.ID_DATAMINING_OUTPUTDOCUMENT_ParameterEstimates , Value = LassoRegressionOutputDocumentTypes.scParameterEstimates }  });
                }
                return base.OutputDocumentForDownstreamView;
            }
        }

        [XmlIgnore()]
        public override OutputItem OutputDocumentForDownStream
        {
            get
            {
                // Returns the first list entry whose Value equals the current type, or null when
                // none matches; every entry is assumed to be a LassoRegressionOutputDocument.
                foreach (OutputItem m_output in this.OutputDocumentForDownstreamView.Outputs)
                {
                    if ((m_output as LassoRegressionOutputDocument).Value == this.OutputDocumentType)
                    {
                        return (m_output as LassoRegressionOutputDocument);
                    }
                }
                return null;
            }
            set
            {
                // Selecting a list entry stores only its enum Value in the shared field.
                this.OutputDocumentType = (value as LassoRegressionOutputDocument).Value;
            }
        }
        /// <summary>
        /// Serialized under the element name "OutputDocumentType"; the getter turns the stored
        /// value into its enum name.
        /// </summary>
        [XmlElement("OutputDocumentType")]
        public override string OutputDocumentTypeString
        {
            get
            {
                return Enum.GetName(typeof(LassoRegressionOutputDocumentTypes), this.m_OutputDocumentForDownStream);
            }
            set
            {
                // Enum.IsDefined with a string checks names only, so "scParameterEstimates" is
                // applied, while an unknown or numeric string such as "3" is ignored and the
                // previous value stays.
                if (Enum.IsDefined(typeof(LassoRegressionOutputDocumentTypes), value))
                {
                    this.m_OutputDocumentForDownStream = (LassoRegressionOutputDocumentTypes)Enum.Parse(typeof(LassoRegressionOutputDocumentTypes), value);
                }
            }
        }

        /// <summary>
        /// Typed view of the same base field; marked XmlIgnore so the value is serialized only
        /// once, through the string form.
        /// </summary>
        [XmlIgnore()]
        public LassoRegressionOutputDocumentTypes OutputDocumentType
        {
            get
            {
                return (LassoRegressionOutputDocumentTypes)this.m_OutputDocumentForDownStream;
            }
            set
            {
                this.m_OutputDocumentForDownStream = value;
            }
        }

    } // End Class LassoRegression
}// End namespace AlreRen.DataMinerNodes.ViewModel.Nodes.LassoRegression
