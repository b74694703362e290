// Stand-in for MSXML2 (Microsoft XML Core Services; Windows COM, not served): the members the Live
// Score deployment tool (LiveScoreDeploymentTool) calls, handed on to System.Xml. A DOMDocument loads a file or a string
// into an XmlDocument (a failed load fills parseError instead of throwing, as MSXML does), gives its
// text back (xml) and runs an XSLT stylesheet held by another DOMDocument into a third one.
using System;
using System.IO;
using System.Xml;
using System.Xml.Xsl;

namespace MSXML2
{
    public interface IXMLDOMParseError
    {
        int errorCode { get; }
        string reason { get; }
        string srcText { get; }
        int line { get; }
        int linepos { get; }
    }

    public interface DOMDocument
    {
        bool async { get; set; }
        bool validateOnParse { get; set; }
        bool resolveExternals { get; set; }
        IXMLDOMParseError parseError { get; }
        string xml { get; }
        bool load(object xmlSource);
        bool loadXML(string bstrXML);
        void transformNodeToObject(object stylesheet, object outputObject);
    }

    public class DOMDocumentClass : DOMDocument
    {
        private XmlDocument doc = new XmlDocument();
        private ParseError error = new ParseError();

        public bool async { get; set; } = true;
        public bool validateOnParse { get; set; } = true;
        public bool resolveExternals { get; set; }
        public IXMLDOMParseError parseError => error;

        /// <summary>The document as text, top-level nodes on lines of their own.</summary>
        public string xml
        {
            get
            {
                var sw = new StringWriter();
                var settings = new XmlWriterSettings { OmitXmlDeclaration = doc.FirstChild is not XmlDeclaration, NewLineChars = "\r\n", ConformanceLevel = ConformanceLevel.Document };
                using (XmlWriter w = XmlWriter.Create(sw, settings))
                    doc.Save(w);
                return sw.ToString();
            }
        }

        public bool load(object xmlSource) => Load(() => doc.Load(Convert.ToString(xmlSource)), Convert.ToString(xmlSource));

        public bool loadXML(string bstrXML) => Load(() => doc.LoadXml(bstrXML), bstrXML);

        private bool Load(System.Action load, string source)
        {
            doc = new XmlDocument { XmlResolver = resolveExternals ? new XmlUrlResolver() : null };
            error = new ParseError();
            try
            {
                load();
                return true;
            }
            catch (Exception e) when (e is XmlException || e is IOException || e is UnauthorizedAccessException)
            {
                var x = e as XmlException;
                error = new ParseError
                {
                    errorCode = e is XmlException ? unchecked((int)0xC00CE556) : unchecked((int)0x800C0006),
                    reason = e.Message,
                    line = x?.LineNumber ?? 0,
                    linepos = x?.LinePosition ?? 0,
                    srcText = x == null || x.LineNumber < 1 ? "" : Line(source, x.LineNumber),
                };
                doc = new XmlDocument();
                return false;
            }
        }

        private static string Line(string source, int number)
        {
            string text = source;
            try { if (!source.TrimStart().StartsWith("<") && File.Exists(source)) text = File.ReadAllText(source); } catch (Exception) { }
            string[] lines = text.Split('\n');
            return number <= lines.Length ? lines[number - 1].TrimEnd('\r') : "";
        }

        /// <summary>Runs this document through the stylesheet document into the output document.</summary>
        public void transformNodeToObject(object stylesheet, object outputObject)
        {
            var xslt = new XslCompiledTransform();
            xslt.Load(((DOMDocumentClass)stylesheet).doc, XsltSettings.Default, null);
            var result = new XmlDocument();
            using (XmlWriter w = result.CreateNavigator().AppendChild())
                xslt.Transform(doc, w);
            ((DOMDocumentClass)outputObject).doc = result;
        }

        private sealed class ParseError : IXMLDOMParseError
        {
            public int errorCode { get; set; }
            public string reason { get; set; } = "";
            public string srcText { get; set; } = "";
            public int line { get; set; }
            public int linepos { get; set; }
        }
    }
}
