/*
 * Leaves the case name list out of the XML written while a macro is recorded and includes it
 * otherwise, using the XmlSerializer ShouldSerialize naming convention.
 */
using System.Xml.Serialization;
using AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis;
using AlreRen.DataMinerNodes.ViewModel.Nodes.Graphs;
using AlreRen.STATISTICA.NET.Include;
using AlreRen.STATISTICA.NET.Include.Command;
using AlreRen.STATISTICA.NET.Include.Support;
using Newtonsoft.Json;

namespace AlreRen.DataMinerNodes.ViewModel
{
    public partial class ScatterImagePlots2DSpecifications
    {
        // This method exists for the generic xml writer to work.
        public bool ShouldSerializeCaseNameList()
        {
            return (!IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro));
        }
    }
}
