using System;
using System.Xml;
using System.Xml.Serialization;
using System.Collections.Generic;
using System.ComponentModel;
using AlreRen.DataMinerNodes.ViewModel.Support;
using AlreRen.STATISTICA.NET.Include.Command;
using AlreRen.DataMinerNodes.ViewModel;
using AlreRen.STATISTICA.NET.Include;
using AlreRen.STATISTICA.NET.Include.ViewModel;

namespace AlreRen.DataMinerNodes.ViewModel
{
    /// <summary>
    /// This Base class provides a number of utility functions for the View Model objects. 
    /// These methods are used primarily for serialization and implementation of the IViewModelBase Interface.
    /// Implemetns the INotifyPropertyChanged.PropertyChanged event.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    [XmlType(Namespace = "urn:AlreRen.DataMinerNodes.ViewModel")]
    [XmlRoot(Namespace = "urn:AlreRen.DataMinerNodes.ViewModel")]
    public abstract class ViewModelBase : AlreRen.STATISTICA.NET.Include.ViewModel.ViewModelBase, IViewModelBase
    {
        #region Private Members
        private object _ParametersObject = null;
        private string _SpecificationsObjectName = null;

        /// <summary>
        /// Bit set of XMLSerializationIdentifiers that decides which members are serialized and in
        /// what form.
        /// </summary>
        private int m_XMLSerializationFlag = 1;

        /// <summary>
        /// For xml serialization
        /// </summary>
        private bool m_bEnablePropertyChangeEvents = true;

        #endregion

        #region Properties
        /// <summary>
        /// The parameters that have been entered up to this point.
        /// </summary>
        [XmlIgnore()]
        public object ParametersObject
        {
            get { return _ParametersObject; }
            internal set { _ParametersObject = value; }
        }

        /// <summary>
        /// This property that returns the name of the object which is going to be used for macro recording.
        /// Note when used in XML serialization this value will always return an empty string.
        /// </summary>
        [XmlIgnore()]
        public string SpecificationsObjectName
        {
            get { return _SpecificationsObjectName; }
            set { _SpecificationsObjectName = value; }
        }


        /// <summary>
        /// This property is settable/gettable and allows objects to be serialized to XML correctly
		/// </summary>
        [XmlIgnore()]
        internal virtual int XMLSerializationFlag
        {
            get
            {
                return m_XMLSerializationFlag;
            }
            set
            {
                m_XMLSerializationFlag = value;
            }
        }

        #endregion

        #region Flags Internal Methods

        /// <summary>
        /// True only when every bit of flag is set, so combined flags need all of their bits.
        /// </summary>
        internal bool IsFlagSet(XMLSerializationIdentifiers flag)
        {
            return (XMLSerializationFlag & (int)flag) == (int)flag;
        }

        internal void AddSerializationFlag(XMLSerializationIdentifiers flag)
        {
            if (!IsFlagSet(flag))
            {
                // Guarded by IsFlagSet so the arithmetic adds a bit only once. For a single-bit
                // flag this works like a bitwise OR; a flag whose bits are only partly set would
                // be added again and corrupt the other bits.
                XMLSerializationFlag += (int)flag;
            }
        }

        internal void RemoveSerializationFlag(XMLSerializationIdentifiers flag)
        {
            if (IsFlagSet(flag))
            {
                XMLSerializationFlag -= (int)flag;
            }
        }

        /// <summary>
        /// Replaces the whole flag set with flag, and does so only when flag is not already fully
        /// set; when it is, the other bits are kept.
        /// </summary>
        internal void SetXMLSerializationFlag(XMLSerializationIdentifiers flag)
        {
            if (!IsFlagSet(flag))
            {
                this.XMLSerializationFlag = (int)flag;
            }
        }
        #endregion

        #region Serialization For Macro Recording

        /// <summary>
        /// This utility function takes a string that represents and XML object and then returns the XML with the attribute added.
        /// </summary>
        /// <param name="xml">The XML string</param>
        /// <param name="pathtonode">The path to the node to modify the xml at</param>
        /// <param name="atrribnamevaluepair">A dictionary of strings that are the name value pair of attributes which are passed in.</param>
        /// <returns></returns>
        internal string AddAttributeToNode(string xml, string pathtonode, Dictionary<string, string> atrribnamevaluepair)
        {
            // Throws on malformed XML. pathtonode is an XPath; a path that matches nothing returns
            // the document unchanged, and the attributes are added to every node that matches.
            System.Xml.XmlDocument xmldoc = new XmlDocument();
            xmldoc.LoadXml(xml);
            XmlNodeList nl = xmldoc.SelectNodes(pathtonode);
            foreach (XmlNode node in nl)
            {
                foreach (KeyValuePair<string, string> namevalue in atrribnamevaluepair)
                {
                    XmlAttribute attrib = xmldoc.CreateAttribute(namevalue.Key);
                    attrib.Value = namevalue.Value;
                    node.Attributes.Append(attrib);
                }
            }

            return xmldoc.OuterXml;
        }
        #endregion

        /// <summary>
        /// This read-only property is a utility for the derived classes which provide the ability to send
        /// Property changed events.
        /// </summary>
        protected bool IsEnablePropertyChangeEvents { get { return this.m_bEnablePropertyChangeEvents; } }

        /// <summary>
        /// Returns the previous state so callers can restore it after a batch of silent updates.
        /// </summary>
        public bool EnableOnProperyChangeEvents(bool bEnable)
        {
            bool bPreviousState = m_bEnablePropertyChangeEvents;
            m_bEnablePropertyChangeEvents = bEnable;
            return bPreviousState;
        }

        /// <summary>
        /// Overriden base class to insert the ability to send a OnPorperytChanged event.
        /// </summary>
        /// <param name="propertyName">The name of the property which has changed</param>
        protected override void OnPropertyChanged(string propertyName)
        {
            if (this.IsEnablePropertyChangeEvents)
            {
                base.OnPropertyChanged(propertyName);
            }
        }

        /// <summary>
        /// This property is to serialize the string as an attribute, do not rename this object and needs to be implemented by all derived classes
        /// so that the UI displays the correct tabs.
        /// </summary>
        public bool ShouldSerializeSelectedTab()
        {
            // The selected tab is only written when the xmlAll flag is set.
            return IsFlagSet(XMLSerializationIdentifiers.xmlAll);
        }

        /// <summary>
        /// This is to serialize the string as an attribute, do not rename this object and needs to be implemented by all derived classes
        /// so that the UI displays the correct tabs.
        /// </summary>
        string m_sSelectedTab = null;
        public string SelectedTab
        {
            get
            {
                return m_sSelectedTab;
            }
            set
            {
                m_sSelectedTab = value;
                OnPropertyChanged("SelectedTab");
            }
        }

        #region Subversion Support

        /// <summary>
        /// 0 denotes when the object was created and should be serlialized last .
        /// The upper byte denots the subversion, currently 1 or more (2..255]
        /// </summary>
        protected int m_subVersion = SubversionCommon.SUBVERSION_DEFAULT;

        /// <summary>
        /// Sets and gets the raw version of the subversion as stored in the ViewModel. 
        /// </summary>
        public int SubVersion
        {
            get
            {
                // While saving, the stored value is overwritten with the current subversion, so a
                // plain read of this property during saving changes state; RawSubversion reads the
                // value without that side effect.
                if (IsFlagSet(XMLSerializationIdentifiers.xmlSaving))
                    m_subVersion = this.GetCurrentSubVersion();

                return m_subVersion;
            }
            set
            {
                m_subVersion = value;
            }
        }

        public int RawSubversion()
        {
            return m_subVersion;
        }
        /// <summary>
        /// Returns the current value of the subversion. 
        /// </summary>
        public virtual int GetCurrentSubVersion()
        {
            return m_subVersion;
        }

        /// <summary>
        /// If recording a macro do not record this value. This is for internal versioning only.
        /// </summary>
        public bool ShouldSerializeSubVersion()
        {
            return !this.IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro);
        }
        #endregion

        #region Loading
        [XmlIgnore()]
        public bool LoadedFromXml { get; protected set; }
        #endregion
    }    
}
