/*
 * Reads named values from a custom deployment XML string: each accessor finds the first descendant
 * element with the given name and returns its text, or null when there is none. PathToSVB also
 * returns null unless the named file exists on disk.
 */
using System;
using System.IO;
using System.Xml;

namespace Monitor
{
    internal class CustomDeployment
    {
       internal String ModelName(ref String xml)
        {
            return (string)ReadXML(ref xml, "ModelName");
            
        }
        internal String PathToSVB(ref String xml)
        {
           String path =  (String)ReadXML(ref xml, "PathToSVB");
           if (path != null && File.Exists(path) ) return path;
           return null;

        }
        internal String SVBDeploymentCode(ref String xml)
        {
            return (string)ReadXML(ref xml, "SVBdeploymentCode");
           
        }

       internal String PMML(ref String xml)
       {
           Object o = ReadXML(ref xml, "PMML");           
           return o.ToString();
       }

       /// <summary>
       /// Each call creates a new reader, so every lookup scans from the start; the xml passed by
       /// ref is not changed.
       /// </summary>
       private Object ReadXML(ref String xml, String node)
       {
       using (XmlReader reader = XmlReader.Create(new StringReader(xml)))
       {
           if (reader.ReadToDescendant(node))
           {                              
               return reader.ReadString();
           }
           return null;
          }
       }
    }
    
}
