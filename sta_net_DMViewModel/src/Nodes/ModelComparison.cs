/*
 * View model for a model comparison node. It owns one ModelComparisonSpecifications and one
 * ModelComparisonResults, which the constructors create empty and which are replaced wholesale
 * when another instance or default XML is loaded. Copies and saved defaults both travel as XML
 * through the Serialization helper, so any state that must survive a copy has to serialize. The
 * model-taking constructor runs the parameterless one first, so Specifications and Results exist
 * before WireCommands runs.
 */
using System;
using System.Runtime.InteropServices;
using AlreRen.STATISTICA.NET.Include.Command;
using AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis;

namespace AlreRen.DataMinerNodes.ViewModel.Nodes
{
	[Guid("c9e2a523-3d45-11d4-9ff4-00c04fa0d540")]
	[ComVisible(true)]
	[ClassInterface(ClassInterfaceType.None)]
	public class ModelComparison : DataMiningViewModelMainBase, IModelComparison
	{
		public ModelComparisonSpecifications Specifications { get; set; }
		public ModelComparisonResults Results { get; set; }

		public override AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis.Specifications QuickSpecifications
		{
			get { return Specifications; }
		}

		public ModelComparison()
		{
			Specifications = new ModelComparisonSpecifications();
			Results = new ModelComparisonResults();
		}
		public ModelComparison(IModel model): this()
		{
			WireCommands(model);
		}
		public override bool ShouldSerializeOutputDocumentTypeString()
		{
			return false;
		}
		/// <summary>
		/// Copies by serializing this instance and deserializing the text, so the copy gets new
		/// objects of its own.
		/// </summary>
		protected override Object CreateCopyViewModel()
		{
			return Serialization.DeserializeObject<ModelComparison>(SaveXML());
		}
		protected override string SaveXMLViewModel()
		{
			return Serialization.SerializeObject<ModelComparison>(this);
		}

		protected override void LoadThisObject(object obj)
		{
			base.LoadThisObject(obj);
			// Adopts the other instance's Specifications and Results objects themselves, so both
			// view models then share them.
			this.Specifications = (obj as ModelComparison).Specifications;
			this.Results = (obj as ModelComparison).Results;
		}
		public override void LoadDefaultForNode(string xml)
		{
			ModelComparison obj = Serialization.DeserializeObject<ModelComparison>(xml);
			this.Specifications = obj.Specifications;
			this.Results = obj.Results;
		}
		public override string SaveDefaultForNode()
		{
			return SaveXML();
		}
	}
}
