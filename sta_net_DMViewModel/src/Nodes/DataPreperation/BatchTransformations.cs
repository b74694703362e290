using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using AlreRen.STATISTICA.NET.Include.ViewModel;
using System.Xml.Serialization;
using AlreRen.DataMinerNodes.ViewModel.Support;

namespace AlreRen.DataMinerNodes.ViewModel.Nodes.DataPreperation
{
    /// <summary>
    /// COM-visible node holding free-text transformation lines, one per line, separated by "\r\n".
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("c9e2a111-3d45-11d4-9ff4-00c04fa0d540")]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.ComVisible(true)]
    public class BatchTransformations : STATISTICADialogBased, IBatchTransformations
    {
        private string m_Transformations = null;

        /// <summary>
        /// This property return the Help ID for Batch Transformation node.
        /// </summary>
        public override int HelpId
        {
            get
            {
                return 16163;
            }
        }

        /// <summary>
        /// Transformations string.
        /// </summary>
        [System.Xml.Serialization.XmlElement("Transformations")]
        public string TransformationsForXML
        {
            get
            {
                // During macro recording, the lines are written as a script Array call with one
                // quoted, trimmed line per element, using line continuations; for example "a\r\nb"
                // becomes Array("a", _ "b") spread over two lines.
                if (m_Transformations != null && this.IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
                {
                    // Blank lines are dropped, so they never appear in the output array.
                    string[] temp = m_Transformations.Split(new string[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);
                    if (temp != null)
                    {
                        string temp2 = "";
                        for (int i = 0; i < temp.Length; i++)
                        {
                            if (i == temp.Length - 1)
                            {
                                temp2 += string.Format("\"{0}\"", temp[i].Trim());
                            }
                            else
                            {
                                temp2 += string.Format("\"{0}\", _\r\n", temp[i].Trim());
                            }

                        }
                        return string.Format("Array({0})", temp2);
                    }
                }

                return m_Transformations;
            }
            set
            {
                m_Transformations = value;
            }
        }

        /// <summary>
        /// Transformations object.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public object Transformations
        {
            get
            {
                // Returns the trimmed, non-blank lines as a string array, or null when nothing is
                // set.
                if (m_Transformations != null)
                {
                    string[] temp = m_Transformations.Split(new string[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);
                    if (temp != null)
                    {
                        List<string> result = new List<string>();
                        for (int i = 0; i < temp.Length; i++)
                        {
                            result.Add(temp[i].Trim());
                        }
                        return result.ToArray();
                    }
                }
                return null;
            }
            set
            {
                // Values that are not arrays are ignored and the existing text is kept; each
                // element is stored trimmed with a trailing "\r\n".
                if (value != null && value is Array)
                {
                    string[] temp = SupportFunctions.SetObjectValueOfArray<string>(value);
                    if (temp != null)
                    {
                        m_Transformations = "";
                        foreach (string s in temp)
                        {
                            m_Transformations += string.Format("{0}\r\n", s.Trim());
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Transformation function seperator is used between names of the variables selected.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        [System.Runtime.InteropServices.ComVisible(false)]
        public string TransformationFunctionSeperator
        {
            get
            {
                return "~";
            }
        }

        /// <summary>
        /// Checks whether transformation is defined.
        /// </summary>
        [XmlIgnore]
        public bool IsTransformationDefined
        {
            get { return true; }
        }

        /// <summary>
        /// Checks whether transforamtion has been defined.
        /// </summary>
        private bool IsTransformationComplete
        {
            // Reads the macro form while recording, which is never empty when any text exists.
            get { return TransformationsForXML != null && TransformationsForXML.Trim().Length > 0; }
        }

        /// <summary>
        /// Returns text which is to be shown in Edit Parameters Text Block.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public override string EditParametersDisplayText
        {
            get
            {
                if (IsTransformationComplete)
                    return Resource.RESOURCE_DISPLAY_SELECTED;
                return null;
            }
        }

        /// <summary>
        /// Carriage return for batch transformation node.
        /// </summary>
        private string CarriageReturnLineFeed
        {
            // Placeholder that stands in for "\r\n" inside saved XML; it must match on both save
            // and load, or line breaks are lost.
            get { return "transfomrationCrLf"; }
        }

        /// <summary>
        /// Replace the Carriage return from PropertiesWindowListEditBox to the application specific parameter.
        /// </summary>
        private void TransformString(BatchTransformations bt)
        {
            if (bt != null)
            {
                if (!string.IsNullOrEmpty(bt.TransformationsForXML))
                {
                    // Restores real line breaks from the placeholder after XML has been read.
                    bt.m_Transformations = bt.m_Transformations.Replace(CarriageReturnLineFeed, "\r\n");
                }
            }

        }

        private object Deserialize(string xml)
        {
            BatchTransformations bt = Serialization.DeserializeObject<BatchTransformations>(xml);
            // Every deserialized copy must have its placeholders restored before use.
            TransformString(bt);
            return bt;
        }

        protected override object CreateCopyViewModel()
        {
            string xml = SaveXML();
            return Deserialize(xml);
        }

        protected override string SaveXMLViewModel()
        {
            string originalvalue = m_Transformations;

            // While macro recording, no placeholder is applied, because the getter already outputs
            // the Array syntax.
            if (!this.IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro) && !string.IsNullOrEmpty(m_Transformations))
            {
                //this is required because the line endings supplied by the properties window list wrapper converter are "\r\n"
                //the line endings are replaced back to the original value after xml serialization as the string is used in other places as well.
                m_Transformations = TransformationsForXML.Replace("\r\n", CarriageReturnLineFeed);
            }

            string xml = Serialization.SerializeObject<BatchTransformations>(this);
            // The field is restored even though serialization saw the placeholder form, because
            // other code expects real line breaks.
            m_Transformations = originalvalue;
            return xml;
        }

        protected override void LoadThisObject(object obj)
        {
            base.LoadThisObject(obj);
            this.TransformationsForXML = (obj as BatchTransformations).TransformationsForXML;
            TransformString(this);  //this is required because the line endings are set to  "\r\n" if they are script specific line endings
        }

        public override void LoadDefaultForNode(string xml)
        {
            BatchTransformations bt = Deserialize(xml) as BatchTransformations;
            // Only the transformation text is applied from the default; Deserialize has already
            // restored its line breaks.
            this.TransformationsForXML = bt.TransformationsForXML;

        }

        public override string SaveDefaultForNode()
        {
            return SaveXML();
        }
    }
}
