/*
 * Main view model of the k-nearest-neighbors node. It owns one specifications object and one
 * results object, wires both to itself, and records which document, none or predicted values, is
 * passed to the next node. A new instance asks the results for predictions and residuals. Copies
 * and node defaults move as XML text produced by SaveXML and read back with
 * Serialization.DeserializeObject, and loading replaces the Specs and Results objects wholesale.
 */
using AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis;
using AlreRen.STATISTICA.NET.Include.Support;
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace AlreRen.DataMinerNodes.ViewModel.Nodes.MachineLearning
{
    #region GUID
    [System.Runtime.InteropServices.ComVisible(true)]
    [System.Runtime.InteropServices.GuidAttribute("c9e2a192-3d45-11d4-9ff4-00c04fa0d540")]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    #endregion
    public class SNNKNearestNeighbors : DataMiningViewModelMainBase, ISNNKNearestNeighbors
    {
        private SNNKNearestNeighborsSpecs m_Specs = new SNNKNearestNeighborsSpecs();
        private SNNKNearestNeighborsResults m_Results = new SNNKNearestNeighborsResults();
        public SNNKNearestNeighbors()
            : base()
        {
            // These are defaults for a new instance; LoadThisObject and LoadDefaultForNode swap in
            // another Results object and its values.
            Results.IncludePredictions = true;
            Results.IncludeResiduals = true;
        }



        [System.Xml.Serialization.XmlIgnore]
        public override Specifications QuickSpecifications
        {
            get
            {
                return Specs;
            }
        }

        public SNNKNearestNeighborsSpecs Specs
        {
            get
            {
                return m_Specs;
            }
            set
            {
                m_Specs = value;
            }
        }

        public SNNKNearestNeighborsResults Results
        {
            get
            {
                return m_Results;
            }
            set
            {
                m_Results = value;
            }
        }

        /// <summary>
        /// Wiring in the constructor lets Specs and Results reach this object and its model as soon
        /// as it exists.
        /// </summary>
        public SNNKNearestNeighbors(IModel model)
          : this()
        {
            WireCommands(model);
        }

        public override void WireCommands(IModel model)
        {
            base.WireCommands(model);

            // Specs and Results receive this object as their parameters object, which their
            // command handlers use to reach the model.
            Specs.WireCommands(this);
            Results.WireCommands(this);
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

        internal override object ObjectCopyFor(XMLSerializationIdentifiers flag)
        {
            // The copy's Results get the same serialization flag, so the copy's XML output follows
            // the requested mode.
            object parameterObject = base.ObjectCopyFor(flag);

            if ((parameterObject != null) && (parameterObject is SNNKNearestNeighbors))
                (parameterObject as SNNKNearestNeighbors).Results.SetXMLSerializationFlag(flag);

            return parameterObject;
        }

        public override bool WillProduceOutputDocumentForDownstreamNode
        {
            get
            {
                // Any choice other than scNone means a document is produced.
                return OutputDocumentType != DataMiningOutputDocumentTypes.scNone;
            }
        }

        [System.Xml.Serialization.XmlIgnore]
        public override DownstreamDocumentSpecification OutputDocumentForDownstreamView
        {
            get
            {
                // Built on first read with two choices; it is assigned through the setter and then
                // read back through the base getter.
                if (m_DownstreamDocumentSpecification == null)
                {
                    //By default two outputs are offered: None , PredictedValues
                    OutputDocumentForDownstreamView = new DataMiningAnalysisDownStreamDocumentView(this, new List<OutputItem>() {
                            new DataMiningOutputItem() { Name = Support.Resource.ID_DATAMINING_OUTPUTDOCUMENT_None, Value = DataMiningOutputDocumentTypes.scNone},
                            new DataMiningOutputItem() { Name = Support.Resource.ID_DATAMINING_OUTPUTDOCUMENT_PredictedValues, Value = DataMiningOutputDocumentTypes.scPredictedValues}
                        });
                }
                return base.OutputDocumentForDownstreamView;
            }
        }

        [System.Xml.Serialization.XmlIgnore]
        public override OutputItem OutputDocumentForDownStream
        {
            get
            {
                // Returns the offered item whose Value equals the current type, or null when none
                // matches; every offered item must be a DataMiningOutputItem.
                foreach (OutputItem item in OutputDocumentForDownstreamView.Outputs)
                {
                    if ((item as DataMiningOutputItem).Value == OutputDocumentType)
                    {
                        return item as DataMiningOutputItem;
                    }
                }

                return null;
            }
            set
            {
                // The value must be a DataMiningOutputItem; null or any other item makes the
                // as-cast yield null, and reading Value then throws.
                OutputDocumentType = (value as DataMiningOutputItem).Value;
            }
        }

        [XmlElement("OutputDocumentType")]
        public override string OutputDocumentTypeString
        {
            get
            {
                // Stored under the enum member name; Enum.Parse throws for a name that is not a
                // member of DataMiningOutputDocumentTypes.
                return Enum.GetName(typeof(DataMiningOutputDocumentTypes), m_OutputDocumentForDownStream);
            }

            set
            {
                m_OutputDocumentForDownStream = Enum.Parse(typeof(DataMiningOutputDocumentTypes), value);
            }
        }

        /// <summary>
        /// Keeping backward compatibility
        /// </summary>
        [XmlIgnore]
        public DataMiningOutputDocumentTypes OutputDocumentType
        {
            get
            {
                return (DataMiningOutputDocumentTypes)m_OutputDocumentForDownStream;
            }
            set
            {
                m_OutputDocumentForDownStream = value;
            }
        }

        protected override object CreateCopyViewModel()
        {
            // The copy is rebuilt from the XML text that SaveXML writes, so it holds only what
            // that text carries.
            return Serialization.DeserializeObject<SNNKNearestNeighbors>(SaveXML());
        }

        protected override string SaveXMLViewModel()
        {
            return Serialization.SerializeObject<SNNKNearestNeighbors>(this);
        }

        protected override void LoadThisObject(object obj)
        {
            base.LoadThisObject(obj);
            // obj must be an SNNKNearestNeighbors; its Specs and Results instances are taken over
            // as they are, not copied.
            Specs = (obj as SNNKNearestNeighbors).Specs;
            Results = (obj as SNNKNearestNeighbors).Results;
        }

        public override void LoadDefaultForNode(string xml)
        {
            // Only Specs and Results are taken from the defaults; the rest of this node's state is
            // left as it is.
            SNNKNearestNeighbors specSource = Serialization.DeserializeObject<SNNKNearestNeighbors>(xml);
            Specs = specSource.Specs;
            Results = specSource.Results;
        }

        public override string SaveDefaultForNode()
        {
            return SaveXML();
        }
    }
}
