using System;

namespace AlreRen.STATISTICA.Solution.WoE.ViewModel
{
    /// <summary>
    /// Enumeration representing results status of a WoE predictor 
    /// </summary>
    public enum WoEPredictorResultsStatus
    {
        /// <summary>
        /// Zero is the default, so an unset status always reads as NotComputed.
        /// </summary>
        NotComputed = 0,

        FromProject,

        FromData,

        Mixed,

        // the names of another version that InteractionInformation uses: results for viewing are the
        // project's, results for analysis come from the data
        COMPATIBLE_FOR_VIEW = FromProject,
        COMPATIBLE_FOR_ANALYSIS = FromData
    }

    /// <summary>
    /// Enum for identifiers indicating the node being serialized in XML
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public enum XMLSerializationIdentifiers
    {
        /// <summary>
        /// Values are distinct powers of two, so they can be combined and tested as bit flags; keep
        /// new members to unused powers of two.
        /// </summary>
        xmlAll = 1,

        xmlDefaultSettings = 2,

        xmlrecordMacro = 4,

        xmlRecordForModelNode = 8,
        // names used by sta_net_DMModel; values not confirmed
        DataMinerNodeXMLSerializationID = 16
    }
}
