/*
 * Holds the explorer's saved session state: the chosen batches with their unit operation id, the
 * selected profiles, the raw-data and filtering flags, and the operation mode. It converts that
 * state to and from XML through the Serialization helper. The constructor sets the defaults: empty
 * batch and profile lists, raw data on, filtering off and aggregated mode. LoadXML reads into a
 * temporary instance and then copies the values onto this object, so anything already holding a
 * reference to it sees the new state.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using BatchGenealogy.Web;
using ProcessDataExplorer.Helpers;

namespace ProcessDataExplorer.Model
{
    /// <summary>
    /// Batches and Parent (Unit Operation) Id
    /// </summary>
    public class BatchSpecification
    {
        /// <summary>
        /// Both lists start empty rather than null, so callers can add batches straight away.
        /// </summary>
        public BatchSpecification()
        {
            Batches = new List<Batch>();
            UnitOp = 0;
        }

        public int UnitOp
        {
            get;
            set;
        }

        public List<Batch> Batches
        {
            get;
            set;
        }
    }

    public class ProcessDataExplorerState
    {
        #region Constructors
        public ProcessDataExplorerState()
        {
            BatchSpec = new BatchSpecification();
            Profiles = new List<Profile>();
            IncludeRawData = true;
            ShowFiltering = false;
            OperationMode = OperationModeEnum.Aggregated;
        }

        #endregion

        #region Properties

        public BatchSpecification BatchSpec {get; set;}

        public List<Profile> Profiles { get; set; }

        public Boolean IncludeRawData { get; set; }

        public Boolean ShowFiltering { get; set; }

        public OperationModeEnum OperationMode { get; set; }

        public Boolean DebugMode { get; set; }
        #endregion

        #region Save/Load Flies
        /// <summary>
        /// The serialized type is ProcessDataExplorerState, so every public read/write property of
        /// this object goes into the XML.
        /// </summary>
        public String SaveXML()
        {
            String state_xml;

            state_xml = Serialization.SerializeObject<ProcessDataExplorerState>(this);

            return state_xml;
        }

        /// <summary>
        /// The lists are replaced by reference, not merged with the current ones. If
        /// deserialization fails, it does so before any property of this object is assigned.
        /// </summary>
        public void LoadXML(String xml)
        {
            ProcessDataExplorerState state;

            state = Serialization.DeserializeObject<ProcessDataExplorerState>(xml);

            this.BatchSpec = state.BatchSpec;
            this.Profiles = state.Profiles;
            this.IncludeRawData = state.IncludeRawData;
            this.ShowFiltering = state.ShowFiltering;
            this.OperationMode = state.OperationMode;
        }
        #endregion
    }
}
