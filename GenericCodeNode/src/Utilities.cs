using System;
using System.IO;
using System.Reflection;

namespace GenericCodeNode
{
    /// <summary>
    /// Utility class with some lightweight helpers
    /// </summary>
    public class Utilities
    {
        /// <summary>
        /// Return a stream from the given string
        /// </summary>
        /// <param name="inputStr">Input string</param>
        /// <returns>Corresponding memory stream</returns>
        public static System.IO.Stream StreamFromString(string inputStr)
        {
            MemoryStream memoryStream = new MemoryStream();
            StreamWriter streamWriter = new StreamWriter(memoryStream);
            streamWriter.Write(inputStr);
            streamWriter.Flush();
            // Rewind so the caller reads from the start; the writer is not disposed because that
            // would close the memory stream too.
            memoryStream.Position = 0;
            return memoryStream;
        }

        /// <summary>
        /// Gets the contents of an embedded file (included as a resource).
        /// </summary>
        /// <param name="fName">Name of resource to retrieve</param>
        /// <returns>Contents of resource</returns>
        public static string GetEmbeddedFileContents(string fName)
        {
            string result = "";
            string[] names = Assembly.GetExecutingAssembly().GetManifestResourceNames();
            foreach (string name in names)
            {
                // Matches on the name suffix, since resource names carry a namespace prefix. If
                // several names end with fName, the last match wins; if none match, an empty
                // string is returned.
                if (name.EndsWith(fName))
                {
                    Stream stream = Assembly.GetExecutingAssembly().GetManifestResourceStream(name);
                    result = new StreamReader(stream).ReadToEnd();
                }
            }
            return result;
        }

        /// <summary>
        /// Gets the contents of a file on an enterprise repository.
        /// </summary>
        /// <param name="sEnterprisePath">Path to file</param>
        /// <returns>Contents of repository file</returns>
        public static string GetFileContentsFromEnterprise(string sEnterprisePath)
        {
            string contents = "";

            try
            {
                // get the file from the SPC database.
                TalreRix.ObjectManager om = new TalreRix.ObjectManager();
                object objApp = null;
                AlreRen.DataMinerNodes.ViewModel.Support.EnterpriseSupport.GetApplicationForDotNet(ref objApp);
                om.Reconnect(objApp);
                // Looks the document up by path in the store this object manager is reconnected
                // to.
                contents = (string)om.BinaryDocuments[sEnterprisePath].DataAsText;
                return contents;
            }
            catch (Exception e)
            {
                // Failures come back as text rather than an exception, so callers cannot tell an
                // error message from file contents.
                contents = "Error reading file : " + e.Message;
            }

            return contents;
        }

        /// <summary>
        /// Gets the contents of a file on the local system.
        /// </summary>
        /// <param name="sFilePath">Path to the file</param>
        /// <returns>Contents of the file</returns>
        public static string GetFileContentsFromDisk(string sFilePath)
        {
            string contents = "";

            try
            {
                // get the code from the disk file.
                using (StreamReader sr = new StreamReader(sFilePath))
                {
                    contents = sr.ReadToEnd();
                }
                return contents;
            }
            catch (Exception e)
            {
                // As with the store reader, a read failure returns a message string instead of
                // throwing.
                contents = "Error reading file : " + e.Message;
            }

            return contents;
        }

    }
}
