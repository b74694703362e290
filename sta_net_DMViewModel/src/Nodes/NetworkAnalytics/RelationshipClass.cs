/*
 * Data holders for network analytics. RelationshipClass is a bindable view model with a name, a
 * list of property names and an optional weight property. RecentResult, CreationSettings and
 * SnapShot are plain property bags with no behavior and no change notifications. ResetCmd exists
 * only after WireCommands has run.
 */
using AlreRen.STATISTICA.NET.Include.Command;
using AlreRen.STATISTICA.NET.Include.Support;
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Xml.Serialization;

namespace AlreRen.DataMinerNodes.ViewModel.Nodes.NetworkAnalytics
{
    [ComVisible(false)]
    public class RelationshipClass : ViewModelBase, IRelationshipClass
    {
        private string m_sName;

        public string Name { get { return m_sName; } set { m_sName = value; OnPropertyChanged("Name"); } }

        private List<string> m_sProperties = new List<string>();

        private string m_sWeightProperty = null;
        public string WeightProperty
        {
            get { return m_sWeightProperty; }
            set
            {
                m_sWeightProperty = value; OnPropertyChanged("WeightProperty");
            }
        }

        /// <summary>
        /// Replacing the whole list raises a notification, but adding to or removing from the
        /// existing list does not.
        /// </summary>
        public List<string> Properties { get { return m_sProperties; } set { m_sProperties = value; OnPropertyChanged("Properties"); } }

        /// <summary>
        /// This is not serialized, so it stays null after deserialization until WireCommands is
        /// called again.
        /// </summary>
        [XmlIgnore]
        public RelayCommand ResetCmd { get; private set; }

        /// <summary>
        /// The argument is ignored. Only the weight choice is cleared, while Name and Properties
        /// stay as they are.
        /// </summary>
        public void ResetFunction(object val)
        {
            WeightProperty = null;
        }

        public void WireCommands()
        {
            ResetCmd = new RelayCommand(ResetFunction);
        }
    }

    [ComVisible(false)]
    public class RecentResult
    {
        public List<Tuple<string, string>> MetaData
        {
            get;set;
        }
        public Job Job
        {
            get;set;
        }
        /// <summary>
        /// The token is kept as raw Json.NET data, and its shape is not checked here.
        /// </summary>
        public Newtonsoft.Json.Linq.JToken Actors
        {
            get;set;
        }
    }
    [ComVisible(false)]
    public class CreationSettings
    {
        public string UploadFileName
        {
            get;set;
        }
        public char Delimiter
        {
            get;set;
        }
        public string[] Sources
        {
            get;set;
        }
        public string[] JSONs
        {
            get; set;
        }
    }

    [ComVisible(false)]
    public class SnapShot
    {
        /// <summary>
        /// The settings for this operation stay a JSON string that this class never parses.
        /// </summary>
        public NetworkAnalyticsSpecifications.OPERATIONS Operation
        {
            get;set;
        }
        public string JSONSettings
        {
            get; set;
        }
    }
}
