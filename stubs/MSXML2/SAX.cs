// Stand-in for MSXML2's SAX reader and XML writer (Windows COM, not served), as the Live Score
// deployment tool (LiveScoreDeploymentTool) pairs them to indent a document: the reader parses the text it is given and
// hands every node (comments, CDATA and DTD declarations included) to the writer set as its content
// handler; the writer's output is the text written. Handed on to XmlReader/XmlWriter.
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;

namespace MSXML2
{
    public class MXXMLWriterClass
    {
        public bool byteOrderMark { get; set; }
        public bool omitXMLDeclaration { get; set; }
        public bool indent { get; set; }
        public object output { get; set; } = "";
    }

    public class SAXXMLReaderClass
    {
        private readonly Dictionary<string, object> properties = new Dictionary<string, object>();
        private readonly Dictionary<string, bool> features = new Dictionary<string, bool>();

        public object contentHandler { get; set; }
        public object dtdHandler { get; set; }
        public object errorHandler { get; set; }

        public void putProperty(string strName, object varValue) { properties[strName] = varValue; }

        public void putFeature(string strName, bool fValue) { features[strName] = fValue; }

        public void parse(object varInput)
        {
            bool external;
            var settings = new XmlReaderSettings
            {
                DtdProcessing = DtdProcessing.Parse,
                // external entities are fetched unless both features are switched off
                XmlResolver = features.TryGetValue("http://xml.org/sax/features/external-general-entities", out external) && !external ? null : new XmlUrlResolver(),
            };
            var writer = contentHandler as MXXMLWriterClass;
            var sw = new StringWriter();
            using (XmlReader r = XmlReader.Create(new StringReader(Convert.ToString(varInput)), settings))
            using (XmlWriter w = XmlWriter.Create(sw, new XmlWriterSettings { Indent = writer != null && writer.indent, OmitXmlDeclaration = writer == null || writer.omitXMLDeclaration, NewLineChars = "\r\n" }))
            {
                r.Read();
                while (!r.EOF)
                {
                    if (r.NodeType == XmlNodeType.XmlDeclaration || r.NodeType == XmlNodeType.Whitespace)
                        r.Read();
                    else
                        w.WriteNode(r, true);
                }
            }
            if (writer != null)
                writer.output = sw.ToString();
        }
    }
}
