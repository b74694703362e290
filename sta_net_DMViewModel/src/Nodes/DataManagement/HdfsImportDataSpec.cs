using System;
using System.Xml.Serialization;
using AlreRen.STATISTICA.NET.Include;
using AlreRen.DataMinerNodes.ViewModel.Support;

namespace AlreRen.DataMinerNodes.ViewModel.Nodes.DataManagement
{
    /// <summary>
    /// Text import settings read from a resource on an HDFS server instead of a local file.
    /// </summary>
    [Serializable()]
    public class HdfsImportDataSpec : ImportDataSpec
    {
        private String m_strResourcePath;

        #region Settings

        #region Constructor

        public HdfsImportDataSpec() : base()
        {
        }

        #endregion

        //The ResourcePath is written to file in a "file header"-like manner that in unique in it's content.
        //Adding "Quotes" around the content makes sure that everything will end up as expected and will
        //prevent undesirable parsing
        private String MungeXmlString(String value)
        {
            // In macro mode the resource path is wrapped in quotes. For example, /a/b becomes
            // "/a/b".
            if (!this.IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
                return value;
            else
                return String.Format("\"{0}\"", value);
        }

        private bool ShouldSerializeString(string value)
        {
            return !string.IsNullOrEmpty(value);
        }

        #region Serialization


        public int ServerID
        {
            get;
            set;
        }

        public String ResourcePath
        {
            get { return MungeXmlString(m_strResourcePath); }
            set { m_strResourcePath = value; }
        }

        /// <summary>
        /// An empty or null path is omitted. In macro mode the check uses the unquoted field.
        /// </summary>
        public bool ShouldSerializeResourcePath()
        {
            return ShouldSerializeString(this.m_strResourcePath);
        }

        /// <summary>
        /// The local file path is never written, because the resource path takes its place.
        /// </summary>
        public override bool ShouldSerializeFilePath()
        {
            return false;
        }

        #endregion

        #endregion
    }
}
