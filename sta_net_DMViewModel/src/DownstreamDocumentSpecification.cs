using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;

namespace AlreRen.DataMinerNodes.ViewModel
{
    /// <summary>
    /// Output item carrying the type of a data mining output document
    /// </summary>
    [ComVisible(false)]
    public class DataMiningOutputItem : OutputItem
    {
        /// <summary>
        /// Gets or sets the value of the OutputItem object
        /// </summary>
        public DataMiningOutputDocumentTypes Value { get; set; }
    }

    #region Classes used in this .cs file

    /// <summary>
    /// Base class for lists of possible output documents
    /// </summary>
    public abstract class OutputItem
    {
        /// <summary>
        /// Constructor for OutputItem class
        /// </summary>
        public OutputItem() { }

        /// <summary>
        /// Constructor for OutputItem class
        /// </summary>
        /// <param name="val">Name for the OutputItem object</param>
        public OutputItem(string val)
        {
            Name = val;
        }

        /// <summary>
        /// Gets or sets the name of the OutputItem object
        /// </summary>
        public string Name { get; set; }
        /// <summary>
        /// XmlSerializer calls ShouldSerializeName and, since it always returns false, Name is
        /// never written to XML.
        /// </summary>
        public bool ShouldSerializeName()
        {
            return false;
        }

        /// <summary>
        /// Override of the Equals method to make sure the proper evaluation is made between OutputItem objects
        /// </summary>
        /// <param name="obj">Object to evaluare as an OutputItem</param>
        /// <returns>True or false, depending on the Name of the OutputItem objects</returns>
        public override bool Equals(Object obj)
        {
            // Two items with the same non-null Name are equal even when they are different
            // objects; if either Name is null, the comparison falls back to reference equality
            // through the else branch only when obj is not an OutputItem, so a null Name makes
            // this return false.
            if (obj != null && obj is OutputItem)
            {
                return ((obj as OutputItem).Name != null && this.Name != null && (obj as OutputItem).Name.Equals(this.Name));
            }
            else
            {
                return base.Equals(obj);
            }
        }

        /// <summary>
        /// Overrides the GetHashCode() method alongside Equals(),
        /// deferring to the default implementation.
        /// </summary>
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
    }

    #endregion


    /// <summary>
    /// Abastract base class for all those cobbled together Output Documents objects
    /// </summary>
    public abstract class DownstreamDocumentSpecification : ViewModelBase
    {
        /// <summary>
        /// Main DownstreamDocumentSpecification constructor (with no properties specified)
        /// </summary>
        public DownstreamDocumentSpecification() { }
        /// <summary>
        /// Must hold one of the objects in Outputs, not an equal copy, because SetSelectedItem
        /// assigns by reference.
        /// </summary>
        internal abstract OutputItem SelectedItem { get; set; }
        public abstract IList<OutputItem> Outputs { get; }
        /// <summary>
        /// Text property bound to the displayed value of the Active Output Document for the node.
        /// Almost all setting of the Active Output Document should go through this property
        /// (since it will also trigger the generic wrapper method SetSelectedItem, which is the chokepoint
        /// that looks through the list of all possible Output Documents.)
        /// </summary>
        public virtual string SelectedItemText
        {
            get { return (this.SelectedItem != null) ? this.SelectedItem.Name : null; }
            set 
            {
                SetSelectedItem(value);
                OnPropertyChanged("SelectedItemText");
            }
        }
        public abstract OutputItem getItemObject(string name);
        /// <summary>
        /// Core way of setting the Active Output Document, using the Text from the Output Document list
        /// </summary>
        /// <param name="value">Text value used to set the Active Output Document</param>
        /// <remarks> This method searches the Output Document List for an Output Document matching the name (Text)
        /// passed in.  Once found, the OutputDocument setting is done by reference, NOT by just setting the Text.
        /// </remarks>
        public virtual void SetSelectedItem(string value)
        {
            if (this.Outputs != null)
            {
                foreach (OutputItem item in this.Outputs)
                {
                    if (getItemObject(value).Equals(item))
                    {
                        this.SelectedItem = item;
                    }
                }
            }
        }
        public virtual bool ShowOutputVars { get { return false; } }
    }

    /// <summary>
    /// Abastract base class for all those cobbled together Output Documents objects
    /// </summary>
    public abstract class DownstreamDocumentWithVariablesSpecification : DownstreamDocumentSpecification
    {
        /// <summary>
        /// Holds an object taken from OutputVars by SetSelectedVarItem, the same way SelectedItem
        /// holds one from Outputs.
        /// </summary>
        internal abstract OutputItem SelectedVarItem { get; set; }
        public abstract IList<OutputItem> OutputVars { get; set; }
        public abstract OutputItem getVarItemObject(string name);
        private string m_OutputVarsCaption = AlreRen.DataMinerNodes.ViewModel.Support.Resource.ID_DOWNSTREAMOUTPUTVARIABLE;
        /// <summary>
        /// Text property bound to the displayed value of the Active Output Variable for the node.
        /// Almost all setting of the Active Output Variable should go through this property
        /// (since it will also trigger the generic wrapper method SetSelectedVarItem, which is the chokepoint
        /// that looks through the list of all possible Output Variables.)
        /// </summary>
        public virtual string SelectedVarItemText
        {
            get { return (this.SelectedVarItem != null) ? this.SelectedVarItem.Name : null; }
            // Unlike SelectedItemText, this setter raises no property change, so bound views only
            // see the new value through some other notification.
            set 
            {
                SetSelectedVarItem(value);
            }
        }
        /// <summary>
        /// Core way of setting the Active Output Variable, using the Text from the Input Document list
        /// </summary>
        /// <param name="value">Text value used to set the Active Input Document</param>
        /// <remarks> This method searches the Outputb Variables List for an Output Variable matching the name (Text)
        /// passed in.  Once found, the Output Variable setting is done by reference, NOT by just setting the Text.
        /// </remarks>
        public virtual void SetSelectedVarItem(string value)
        {
            if (this.OutputVars != null)
            {
                foreach (OutputItem item in this.OutputVars)
                {
                    if (getVarItemObject(value).Equals(item))
                    {
                        this.SelectedVarItem = item;
                    }
                }
            }
        }
        /// <summary>
        /// Core way of setting the list of possible Output Variables based on the list of all
        /// variables on the input
        /// </summary>
        /// <param name="listVars">List of Dataset Variables used to set the list of OutputVars</param>
        public void PutVarList(IList<OutputItem> listVars)
        {
            if (listVars != null)
            {
                this.OutputVars = listVars;
            }
        }

        [System.Xml.Serialization.XmlIgnore]
        public string OutputVarsCaption
        {
            get
            {
                return m_OutputVarsCaption;
            }
            set { m_OutputVarsCaption = value; }
        }
    }
}
