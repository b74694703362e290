/*
 * Chooses an embedded XSLT resource for a PMML document. It looks for known model elements
 * directly under the root, in a fixed priority order. A nested resolver loads stylesheets
 * referenced by URI from the same embedded XSLT folder. Every resource name is built as the
 * executing assembly's name plus ".XSLT." plus a file name, so stylesheets must be embedded under
 * that prefix.
 */
using System;
using System.IO;
using System.Net;
using System.Reflection;
using System.Xml;
using System.Xml.Xsl;

namespace PMMLTranslator
{
    /// <summary>
    /// "Chooser - decides, based on PMML tags, which XSLT we'll use. Java for now.
    /// </summary>
    public class XSLTChooser
    {

        /// <summary>
        /// Returns the resource name for the first of seven model elements found, or null when none
        /// is present. LoadXml throws XmlException on malformed input. Example: a root holding both
        /// TreeModel and GeneralRegressionModel children yields Trees_java.xslt, because tag 1 is
        /// tried before tag 6.
        /// </summary>
        public static string GetXSLTResourceNameFromPMML(string PMML)
        {
            // Must match the number of cases in both switches. A higher value with no matching
            // case leaves tagNode null for that tag, and the loop just moves on.
            int nTags = 7;
            var assembly = System.Reflection.Assembly.GetExecutingAssembly();
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(PMML);
            XmlElement root = doc.DocumentElement;
            XmlNode tagNode = null;
            int tag = 1;
            string resource = null;
            while (tagNode == null && tag <= nTags)
            {

                switch (tag)
                {
                    case 1: // Normal CART
                        // The two-argument indexer returns the first child element with this local
                        // name in the root's namespace. Only direct children of the root count,
                        // and an element in another namespace is missed.
                        tagNode = root["TreeModel", root.NamespaceURI];
                        break;
                    case 2: // CHAID
                        tagNode = root["CHAIDModel", root.NamespaceURI];
                        break;
                    case 3: // ECHAID
                        tagNode = root["ExhaustiveCHAIDModel", root.NamespaceURI];
                        break;
                    case 4: // Boosting Tree
                        tagNode = root["BoostTreeModel", root.NamespaceURI];
                        break;
                    case 5: // Random Forest
                        tagNode = root["RandomForestModel", root.NamespaceURI];
                        break;
                    case 6: // GLM
                        tagNode = root["GeneralRegressionModel", root.NamespaceURI];
                        break;
                    case 7: // GLZ
                        tagNode = root["GeneralizedLinearModel", root.NamespaceURI];
                        break;

                }
                // Runs only on the tag that matched. Tags 1 to 5 share one tree stylesheet, and
                // tags 6 and 7 get their own.
                if(tagNode != null)
                {
                    switch (tag)
                    {
                        case 1: // Normal CART
                        case 2: // CHAID
                        case 3: // ECHAID
                        case 4: // Boosting Tree
                        case 5: // Random Forest
                            resource = assembly.GetName().Name + @".XSLT.Trees_java.xslt";
                            break;
                        case 6: // GLM
                            resource = assembly.GetName().Name + @".XSLT.GLM_java.xslt";
                            break;
                        case 7: // GLZ
                            resource = assembly.GetName().Name + @".XSLT.GLZ_java.xslt";
                            break;
                    }
                }
                // The loop ends as soon as tagNode is set, so a match ends the search even though
                // tag is still incremented.
                tag++;
            }
            
            // Whenever tagNode is non-null, resource was set in the same pass, so this returns the
            // matched name or null.
            if (tagNode != null && resource != null)
                return resource;
            else
                return null;
        }

        public class ResourceXmlResolver : XmlResolver
        {
            /// <summary>
            /// Ignores role and ofObjectToReturn, and keeps only the file name from the URI.
            /// Example: a URI ending in common.xslt looks up "&lt;assembly
            /// name&gt;.XSLT.common.xslt" and returns that stream, or null if no such resource
            /// exists.
            /// </summary>
            public override object GetEntity(Uri absoluteUri, string role, Type ofObjectToReturn)
            {
                var resourseStream = this.GetType().Assembly.GetManifestResourceStream(string.Format(Assembly.GetExecutingAssembly().GetName().Name + ".XSLT.{0}", Path.GetFileName(absoluteUri.ToString())));
                return resourseStream;
            }

            public override ICredentials Credentials
            {
                // Assigning credentials to this resolver throws NotImplementedException.
                set { throw new NotImplementedException(); }
            }
        }
    }
}
