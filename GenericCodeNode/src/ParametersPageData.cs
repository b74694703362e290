/*
 * Holds the Parameters tab's values as an AmorphicObject, offers access to them by index or key,
 * and serializes them inside a "Parameters" XML element. ReadXml loads an optional
 * ParameterDefinitionOptionsAvailable attribute and then the object itself, and clears the change
 * flag. WriteXml writes that attribute back only if it was read. The dirty state combines the base
 * flag with the object's own flag. Members that use Parameters need it assigned or loaded from XML
 * first.
 */
using PropertyGridHelper;
using System;
using System.Linq;
using System.Xml;
using System.Xml.Serialization;

namespace GenericCodeNode
{
    /// <summary>
    /// The visible data of the "Parameters" tab is exposed by a dedicated class.
    /// It conforms to INotifyPropertyChanged because the WPF control binds to it directly.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(true)]
    [System.Runtime.InteropServices.Guid("3351E352-94CF-4B9C-8AFF-B2DA8DB4DF4B")]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class ParametersPageData : GCNTab, System.ComponentModel.INotifyPropertyChanged, IGCNParametersPageData
    {
        /// <summary>
        /// Null until the Parameters setter or ReadXml assigns it; ParameterCount, ObjectChanged,
        /// ParametersAreValid and WriteXml dereference it.
        /// </summary>
        private PropertyGridHelper.AmorphicObject m_ParametersObject = null;

        private bool m_bParameterDefinitionOptionsAvailable = true;
        /// <summary>
        /// Set only when ReadXml parses the attribute, so WriteXml writes the attribute only if the
        /// loaded XML contained it.
        /// </summary>
        private bool m_bParameterDefinitionOptionsAvailableFoundInXML = false;

        public ParametersPageData()
            : base(true,false)
        {

        }

        public PropertyGridHelper.AmorphicObject Parameters
        {
            get { return m_ParametersObject; }
            set
            {
                m_ParametersObject = value;
                OnPropertyChanged("Parameters");
                // Replacing the whole object marks the tab as changed through the base flag.
                ObjectChanged = true;
            }
        }
        /// <summary>
        /// Number of parameters.
        /// </summary>
        public int ParameterCount
        {
            get { return this.Parameters.FieldValues.Count; }
        }
        /// <summary>
        /// Returns the key of the parameter "i".
        /// </summary>
        public string GetParameterKey(int iIndex)
        {
            string retval = string.Empty;

            if (iIndex >= 0 && iIndex < this.Parameters.FieldValues.Count)
            {
                // ElementAt walks the key collection up to the index, so the result follows the
                // collection's enumeration order. With three parameters, index 3 fails the range
                // check and the method returns "".
                retval = this.Parameters.FieldValues.Keys.ElementAt(iIndex);
            }

            return retval;
        }
        /// <summary>
        /// Gets the value of parameter with key skey.
        /// </summary>
        public object GetParameterValue(string sKey)
        {
            object retval = null;

            if (this.Parameters.HasField(sKey))
            {
                // An unknown key yields null rather than an exception.
                retval = this.Parameters[sKey];
            }

            return retval;
        }
        /// <summary>
        /// Sets the value of the parameter with key skey
        /// to o.
        /// </summary>
        public void SetParameterValue(string sKey, Object oValue)
        {
            if (this.Parameters.HasField(sKey))
            {
                // A value for an unknown key is ignored, so this never adds parameters.
                this.Parameters[sKey] = oValue;
            }
        }
        public bool ParameterDefinitionOptionsAvailable
        {
            get
            {
                return m_bParameterDefinitionOptionsAvailable;
            }
            set
            {
                m_bParameterDefinitionOptionsAvailable = value;
            }
        }
        public override void ReadXml(XmlReader reader)
        {
            // The attribute has to be read before ReadStartElement, because that call moves past
            // the start tag.
            reader.ReadToDescendant("Parameters");

            // Resetting to true means a missing or unparsable attribute such as "yes" leaves the
            // default instead of a stale value.
            m_bParameterDefinitionOptionsAvailable = true;
            string sParamDefOptAvailable = reader.GetAttribute("ParameterDefinitionOptionsAvailable");
            bool bParamDefOptAvailable;
            if(!string.IsNullOrEmpty(sParamDefOptAvailable) && 
               Boolean.TryParse(sParamDefOptAvailable,out bParamDefOptAvailable))
            {
                m_bParameterDefinitionOptionsAvailable = bParamDefOptAvailable;
                m_bParameterDefinitionOptionsAvailableFoundInXML = true;
            }

            reader.ReadStartElement("Parameters");

            m_ParametersObject = AmorphicObject.FromXml(reader); 

            // A freshly loaded page counts as unchanged; this clears only the base flag.
            ObjectChanged = false;
        }

        public override void WriteXml(XmlWriter writer)
        {
            //Write the parameters
            writer.WriteStartElement("Parameters");

            if (m_bParameterDefinitionOptionsAvailableFoundInXML)
            {
                writer.WriteStartAttribute("ParameterDefinitionOptionsAvailable");
                // bool.ToString writes "True" or "False", which Boolean.TryParse accepts when the
                // file is read back.
                writer.WriteString(this.ParameterDefinitionOptionsAvailable.ToString());
                writer.WriteEndAttribute();
            }

            m_ParametersObject.ToXml(writer); 
            
            writer.WriteEndElement();
        }
        public override bool ObjectChanged
        {
            get
            {
                // The page is dirty if either the base flag or the parameter object reports a
                // change.
                return (base.ObjectChanged || (this.m_ParametersObject.ObjectChanged));
            }
            set
            {
                // Only the base flag is set here, so the parameter object's own flag can still
                // make the getter return true.
                base.ObjectChanged = value;
            }
        }
        public override bool ParametersAreValid
        {
            get
            {
                return this.m_ParametersObject.IsValid();
            }
        }
        #region INotifyPropertyChanged Members

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        #endregion

        /// <summary>
        /// Helper method used to raise PropertyChanged event.
        /// </summary>
        /// <param name="propertyName">Name of model property.</param>
        protected virtual void OnPropertyChanged(string propertyName)
        {
            // Copying the delegate to a local keeps the null check and the call on the same value
            // if a handler unsubscribes in between.
            System.ComponentModel.PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
            {
                handler(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// Key and template name used by the GCNTab base for this tab.
        /// </summary>
        public override string GetXmlKeyStart()
        {
            return "ParametersPage";
        }

        public override string GetXamlTemplate()
        {
            return "ParametersPageTemplate.xaml";
        }
    }
}
