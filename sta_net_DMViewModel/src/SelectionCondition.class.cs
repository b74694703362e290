using System;
using System.Xml;
using System.Xml.Serialization;
using AlreRen.STATISTICA.NET.Include.Command;
using AlreRen.DataMinerNodes.ViewModel.Support;
using AlreRen.STATISTICA.NET.Include;
using System.ComponentModel.DataAnnotations;

namespace AlreRen.DataMinerNodes.ViewModel
{
    /// <summary>
    /// This class is used to expose the Class Option object which has settable options for the UI and maintains all
    /// the data for the object in a single place. 
    /// WARNING: Under Construction. Wait for release.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public class SelectionConditionObject
    {
		/// <summary>
		/// Raw storage behind SelectionCondition; the object fields let non-string values pass
		/// through, but the string properties read them with "as string".
		/// </summary>
		public bool Enabled;
		public object IncludeExpression;
		public object ExcludeExpression;
		public object IncludeList;
		public object ExcludeList;
		public bool SelectAll = true;
	}

    [System.Runtime.InteropServices.ComVisible(true)]
    [System.Runtime.InteropServices.Guid("c9e2a122-3d45-11d4-9ff4-00c04fa0d540")]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class SelectionCondition : ViewModelBase, ISelectionCondition
    {
        /// <summary>
        /// All data is stated in the class options object.
        /// <see cref="AlreRen.DataMinerNodes.ViewModel.STATISTICACommonOptions.Paramter"/>
        /// </summary>
        private SelectionConditionObject m_SelectionConditions = new SelectionConditionObject();

        [XmlIgnore]
        public SelectionConditionObject Parameter
        {
            get
            {
                return this.m_SelectionConditions;
            }
        }

        #region Model Interface Properties
        [XmlAttribute]
        public string typeofclass { get { return "SelectionCondition"; } set { } }

        [XmlAttribute]
        public bool createnewobject { get { return false; } set { } }

        #endregion

        #region Data Propoerties

        public bool Enabled
        {
            get { return this.Parameter.Enabled; }
            set { this.Parameter.Enabled = value; }
        }

        public bool SelectAll
        {
            get { return this.Parameter.SelectAll; }
            set { this.Parameter.SelectAll = value; }
        }

        /// <summary>
        /// Used to record no values. This is so that the macro can take advantage of Macro Recording so that no values can be recorded.
        /// </summary>
        /// <param name="obj"></param>
        /// <param name="recordEmptyString"></param>
        /// <returns></returns>
        private static string RecordValue(object obj, bool recordEmptyString = true)
        {
            if (obj == null || (obj is string && (obj as string).Trim().Length <= 0))
            {
                if (!recordEmptyString)
                    return null;
                else
                    return "\"\"";
            }
            else if (obj != null && obj is string)
            {
                obj = (obj as string).Replace("\"", "\"\"");
            }

            return string.Format("\"{0}\"", obj);
        }

        public string IncludeExpression
        {
            get
            {
                // When recording a macro, the getter returns a quoted, escaped form; otherwise it
                // returns the raw string, or null when the stored value is not a string.
                if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
                {
                    return RecordValue(Parameter.IncludeExpression);
                }
                else
                    return Parameter.IncludeExpression as string;
            }
            set
            {
                Parameter.IncludeExpression = value;
            }
        }

        public string ExcludeExpression
        {
            get
            {
                if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
                {                    
                    return RecordValue(Parameter.ExcludeExpression);
                }
                else
                    return Parameter.ExcludeExpression as string;
            }
            set
            {
                Parameter.ExcludeExpression = value;
            }
        }

        public string IncludeList
        {
            get
            {
                if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
                {                    
                    return RecordValue(Parameter.IncludeList);
                }
                else
                    return Parameter.IncludeList as string;
            }
            set
            {
                Parameter.IncludeList = value;
            }
        }

        public string ExcludeList
        {
            get
            {
                if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
                {                    
                    return RecordValue(Parameter.ExcludeList);
                }
                else
                    return Parameter.ExcludeList as string;
            }
            set
            {
                Parameter.ExcludeList = value;
            }
        }
        #endregion

        #region Save and Loading XML
        /// <summary>
        /// Deep copy through an XML round trip; any member marked XmlIgnore is lost.
        /// </summary>
        public object CreateCopy()
        {
            return Serialization.DeserializeObject<SelectionCondition>(this.SaveXML());
        }
        /// <summary>
        /// As a utility provides serialization of the ViewModel as XML.
        /// </summary>
        /// <returns>The XML that represents the serialization of this object</returns>
        public string SaveXML()
        {
            return Serialization.SerializeObject<SelectionCondition>(this);
        }
        #endregion
    }
}
