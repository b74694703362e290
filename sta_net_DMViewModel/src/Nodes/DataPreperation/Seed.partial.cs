/*
 * Node view model whose only state beyond the base is one SeedSpecs object. Copies and node
 * defaults go through this node's XML. Loading from another node, or from default XML, adopts that
 * node's Specifications by reference.
 */
#region using

using System;
using System.Runtime.InteropServices;

#endregion

namespace AlreRen.DataMinerNodes.ViewModel.Nodes.DataPreperation
{
	[Guid("c9e2a35e-3d45-11d4-9ff4-00c04fa0d540")]
	[ComVisible(true)]
	[ClassInterface(ClassInterfaceType.None)]
	public class Seed : ViewModelMainBase, ISeed
	{
		public Seed()
		{
		}

		/// <summary>
		/// Seed specifications
		/// </summary>
		private SeedSpecs m_Specs = new SeedSpecs();

		/// <summary>
		/// Seed specifications
		/// </summary>
		/// <returns></returns>
		public SeedSpecs Specifications
		{
			get
			{
				return m_Specs;
			}
			set
			{
				m_Specs = value;
			}
		}

		/// <summary>
		/// deserializes a Seed from xml
		/// </summary>
		/// <param name="xml"></param>
		/// <returns></returns>
		private Seed Deserialize(string xml)
		{
			return Serialization.DeserializeObject<Seed>(xml);
		}

		/// <summary>
		/// creates a deep copy via serialization
		/// </summary>
		/// <returns></returns>
		protected override object CreateCopyViewModel()
		{
			string xmlString = SaveXML();
			return Deserialize(xmlString);
		}

		protected override string SaveXMLViewModel()
		{
			return Serialization.SerializeObject<Seed>(this);
		}


		protected override void LoadThisObject(object obj)
		{
			base.LoadThisObject(obj);
			// The specs reference is shared rather than copied, so later changes made through
			// either node affect both.
			Specifications = (obj as Seed).Specifications;
		}

		public override void LoadDefaultForNode(string xml)
		{
			// Only the specs are taken from the defaults; base state in the XML is not applied.
			Seed s = (Seed)Serialization.DeserializeObject<Seed>(xml);
			Specifications = s.Specifications;
		}

		public override String SaveDefaultForNode()
		{
			return SaveXML();
		}
	}
}
