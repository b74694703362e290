/*
 * Writes objects to XML files and reads them back with XmlSerializer, passing extra types so that
 * derived objects in the graph can be handled. The instance reader logs each stage through
 * STATISTICAFunctionsAddIn.DebugLogEntry, and its three-argument overload passes a null
 * application. The static reader takes the target type directly instead of an instance.
 */
using System;
using System.IO;
using System.Xml.Serialization;
using AlreRen.DataMinerRecipe.Core;

namespace AlreRen.DataMinerRecipe.XML
{
    /// <summary>
    /// Summary description for Document.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public abstract class XmlDocument
    {

        /// <summary>
        /// The serializer is built from obj's runtime type. Any serialization exception reaches the
        /// caller after the writer is closed; otherwise the method returns true.
        /// </summary>
        public bool SaveObjectToXMLFile( object obj, string strFilename, Type[] types )
        {
                
            // Create serializer
            Type type = obj.GetType();
            XmlSerializer serializer = new XmlSerializer(type, types);

            // Create streamwriter object to write file.
            TextWriter writer = new StreamWriter(strFilename);
            
            try
            {
                // Serialize object to disk.
                serializer.Serialize(writer, obj);
            }
            finally
            {
                
                // close file.
                writer.Close();
            }

            return true;
        }

        /// <summary>
        /// obj is used only for its runtime type; the method returns the newly deserialized object,
        /// not the one passed in.
        /// </summary>
        public object CreateObjectFromXMLFile( object obj, string strFilename, Type[] types, STATISTICA.Application app )
        {
            // Create serializer
            STATISTICAFunctionsAddIn.DebugLogEntry(app, DebugLog.LogLevel.Info, "");
            Type type = obj.GetType();
            TextReader reader = new StreamReader(strFilename);
            STATISTICAFunctionsAddIn.DebugLogEntry(app, DebugLog.LogLevel.Info, "Created text reader object.");
            XmlSerializer serializer = null;
            // With no extra types, the single-argument serializer constructor is used.
            if (types == null)
                serializer = new XmlSerializer(type);
            else
                serializer = new XmlSerializer(type, types);

            STATISTICAFunctionsAddIn.DebugLogEntry(app, DebugLog.LogLevel.Info, "Created xmlserializer object for file " + strFilename + ".");
            // On failure the exception is rethrown, and the finally block still closes the reader.
            try
            {
                // deserialize object
                obj = serializer.Deserialize(reader);
                STATISTICAFunctionsAddIn.DebugLogEntry(app, DebugLog.LogLevel.Info, "After desirialize.");
            }
            catch (Exception ex)
            {
                obj = null;
                throw ex;
            }
            finally
            {
                reader.Close();
            }
            STATISTICAFunctionsAddIn.DebugLogEntry(app, DebugLog.LogLevel.Info, "Object successfully created from xml file.");

            return obj;
        }
        public object CreateObjectFromXMLFile(object obj, string strFilename, Type[] types)        
        {
            return CreateObjectFromXMLFile(obj, strFilename, types, null);
        }

        /// <summary>
        /// Unlike the instance overload, this passes types to XmlSerializer as given, without
        /// checking for null.
        /// </summary>
        public static object CreateObjectFromXMLFile(Type ObjectType, string strFilename, Type[] types)
        {
            XmlSerializer serializer = new XmlSerializer(ObjectType, types);
            TextReader reader = new StreamReader(strFilename);
            
            object obj;
            try
            {
                obj = serializer.Deserialize(reader);
            }
            finally
            {
                reader.Close();
            }
            return obj;
        }
    }
}
