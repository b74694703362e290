/*
 * Node view model holding a VariableSelectionSpecs object and a PassThruInvalidVariables flag,
 * with copies and defaults going through XML. Loading from another node adopts its specs by
 * reference and copies the flag. Loading defaults takes only the specs, so the flag keeps its
 * current value.
 */
#region using

using System;
using System.Runtime.InteropServices;

#endregion

namespace AlreRen.DataMinerNodes.ViewModel.Nodes.DataPreperation
{
	[Guid("922710C9-FBFF-4695-AF9D-BB6A37EAC899")]
	[ComVisible(true)]
	[ClassInterface(ClassInterfaceType.None)]
	public class VariableSelection : ViewModelMainBase, IVariableSelection
	{
		public VariableSelection()
		{
		}

		/// <summary>
		/// Variable Selection Specs
		/// </summary>
		private VariableSelectionSpecs m_specs = new VariableSelectionSpecs();
		/// <summary>
		/// Specs
		/// </summary>
		public VariableSelectionSpecs Specifications
		{
			get
			{
				return m_specs;
			}
			set
			{
				m_specs = value;
			}
		}

		/// <summary>
		/// Recombination done in workflow (if var sel node is created outside of VS)
		/// </summary>
		public bool PassThruInvalidVariables { get; set; }

		public bool ShouldSerializePassThruInvalidVariables()
		{
			// The flag is left out of XML written during macro recording and is written otherwise.
			return !IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro);
		}

		private VariableSelection Deserialize(string xml)
		{
			return Serialization.DeserializeObject<VariableSelection>(xml);
		}

		protected override object CreateCopyViewModel()
		{
			string xmlString = SaveXML();
			return Deserialize(xmlString);
		}

		protected override string SaveXMLViewModel()
		{
			return Serialization.SerializeObject<VariableSelection>(this);
		}


		protected override void LoadThisObject(object obj)
		{
			base.LoadThisObject(obj);
			Specifications = (obj as VariableSelection).Specifications;
			PassThruInvalidVariables = (obj as VariableSelection).PassThruInvalidVariables;
		}

		public override void LoadDefaultForNode(string xml)
		{
			VariableSelection o = (VariableSelection)Serialization.DeserializeObject<VariableSelection>(xml);
			// PassThruInvalidVariables is not read from the defaults.
			Specifications = o.Specifications;
		}

		public override string SaveDefaultForNode()
		{
			return SaveXML();
		}

		/// <summary>
		/// Get the current sub version number
		/// </summary>
		/// <returns></returns>
		public override int GetCurrentSubVersion()
		{
			return SubversionCommon.SUBVERSION_2;
		}
	}
}
