/*
 * View-model node for the time-indexed ETL step, owning an ETLObjectTimeIndexed that holds its
 * settings. When datasets exist, saving serializes the node and tags its ParameterCollectionArray
 * element with attributes for macro recording. Loading and default handling adopt the settings
 * object of the deserialized node by reference instead of copying it. Copies made for a
 * serialization purpose pass their flag down to the settings object, whose getters and
 * ShouldSerialize methods read it.
 */
using System;
using System.Runtime.InteropServices;
using System.Collections.Generic;

namespace AlreRen.DataMinerNodes.ViewModel.Nodes.DataPreperation.ETL
{
	[Guid("c9e2a13c-3d45-11d4-9ff4-00c04fa0d540")]
	[ClassInterface(ClassInterfaceType.None)]
	[ComVisible(true)]
    public class ETLTimeIndexed : STATISTICADialogBased, IETLTimeIndexed
    {

		/// <summary>
		/// Attribute names and values that ModifyXMLForMacroRecording places on the
		/// ParameterCollectionArray element.
		/// </summary>
		private const string ARRAY_TYPE = "arrayType";
		private const string ARRAY_TYPE_VALUE = "Array";

		private const string CLASS_TYPE = "typeofclass";
		private const string CLASS_TYPE_VALUE = "TimeIndexedDataCollectionSubset";
		
		private const string ARRAY_POSTFIX = "arrayindexpostfix";

		private const string IS_CREATE_NEW_OBJ = "createnewobject";
		private const string IS_CREATE_NEW_OBJ_VALUE = "true";

		private const string MACRO_NAME = "macroName";
		private const string MACRO_NAME_VALUE = "ParameterCollection";

		private const string ARRAY_COUNT = "count";

        public ETLObjectTimeIndexed ETLParameter
        {
            get
            {
                return m_ETL;
            }
            set
            {
                m_ETL = value;
            }
        }

		/// <summary>
		/// Shows the selected text only when at least one dataset exists and every dataset has a
		/// time variable or an output variable. For example, one dataset with both arrays empty
		/// makes the whole node show none.
		/// </summary>
		public override string EditParametersDisplayText
		{
			get
			{
					string result = AlreRen.DataMinerNodes.ViewModel.Support.Resource.RESOURCE_DISPLAY_NONE;
					Boolean Isvalid = true;
					if (ETLParameter != null  &&  ETLParameter.DataCollection != null && ETLParameter.DataCollection.Count > 0)
					{
						foreach( ETLTimeIndexedDataAndParameters item in ETLParameter.DataCollection)
						{
							if ((item.DataParameters.TimeVariable == null || item.DataParameters.TimeVariable.Length == 0))
							{
								if ((item.DataParameters.OutputVariables == null || item.DataParameters.OutputVariables.Length == 0))
								{
									Isvalid = false;
								}
							}
						}
					}
					else
					{
						Isvalid = false;
					}
					if (Isvalid)
						result = AlreRen.DataMinerNodes.ViewModel.Support.Resource.RESOURCE_DISPLAY_SELECTED;
				return result;
			}
		}

        [System.Xml.Serialization.XmlIgnore]
        public override Boolean VisibleCase
		{
			get
			{
				return true;
			}
		}


        [System.Xml.Serialization.XmlIgnore]
        public Boolean IsObjectInitialized
        {
            get
            {
                // True while the settings object holds a list; the list is non-null from
                // construction unless it is set to null.
                return (m_ETL.DataCollection != null);
            }
        }

        /// <summary>
        /// Shares the reference, so both nodes then edit the same settings object; obj must not be
        /// null.
        /// </summary>
        private void ShallowCopy (ETLTimeIndexed obj)
        {
            this.m_ETL = obj.m_ETL;
        }

        protected override object CreateCopyViewModel()
        {
            // Makes a deep copy by writing this node to XML and reading it back, so the copy gets
            // its own settings object.
            return Serialization.DeserializeObject<ETLTimeIndexed>(SaveXML());
        }

		private void ModifyXMLForMacroRecording(ref string xml, string pathtoobject )
		{
			Dictionary <string,string> Attributes = new Dictionary <string,string>();

			Attributes.Add(ARRAY_TYPE,ARRAY_TYPE_VALUE);
			Attributes.Add(CLASS_TYPE,CLASS_TYPE_VALUE);
			Attributes.Add(IS_CREATE_NEW_OBJ,IS_CREATE_NEW_OBJ_VALUE);
			Attributes.Add(MACRO_NAME,MACRO_NAME_VALUE);
			// count is the number of datasets in the live list, so 3 entries give count="3". It
			// matches the serialized array only when GenerateParameterCollection ran after the
			// last list change.
			Attributes.Add(ARRAY_COUNT,ETLParameter.DataCollection.Count.ToString());	
			Attributes.Add(ARRAY_POSTFIX,"1");
			xml = AddAttributeToNode(xml,pathtoobject + "/ParameterCollectionArray",Attributes);
		}

        protected override String SaveXMLViewModel()
        {
            string xml = Serialization.SerializeObject<ETLTimeIndexed>(this);

			if (ETLParameter.DataCollection != null && ETLParameter.DataCollection.Count > 0)
			{
				// The path names the root element and then the ETLParameter property, under which
				// ParameterCollectionArray is written.
				ModifyXMLForMacroRecording(ref xml, "ETLTimeIndexed/ETLParameter");
			}
			return xml;
        }

        protected override void LoadThisObject(object obj)
        {
            base.LoadThisObject(obj);

            // Runs after the base load, then adopts the loaded node's settings object by
            // reference.
            ShallowCopy(obj as ETLTimeIndexed);
        }

        public override void LoadDefaultForNode(String xml)
        {
            ETLTimeIndexed obj = AlreRen.DataMinerNodes.ViewModel.Serialization.DeserializeObject<ETLTimeIndexed>(xml);

            ShallowCopy(obj);
        }

        public override string SaveDefaultForNode()
        {
            return this.SaveXML();
        }

        internal override object ObjectCopyFor(XMLSerializationIdentifiers flag)
        {
            object retVal = base.ObjectCopyFor(flag);
            // Setting the flag on ETLParameter too lets BeginDate, EndDate and the settings'
            // ShouldSerialize methods follow the same purpose as the node.
            if (retVal != null && retVal is ETLTimeIndexed)
            {
                (retVal as ETLTimeIndexed).SetXMLSerializationFlag(flag);
                (retVal as ETLTimeIndexed).ETLParameter.SetXMLSerializationFlag(flag);
            }
            return retVal;
        }


        private ETLObjectTimeIndexed m_ETL = new ETLObjectTimeIndexed();
    }
}
