using AlreRen.DataMinerRecipe.Core;
using AlreRen.DataMinerRecipe.Core.Enums;
using AlreRen.DataMinerRecipe.Engine;
using STATISTICA;
using System;
using System.Collections;

namespace AlreRen.DataMinerRecipe.Model
{
	/// <summary>
	/// Stepmodel for Model Bulding Step.
	/// </summary>
	[System.Runtime.InteropServices.ComVisible(false)]
	[System.Xml.Serialization.XmlInclude(typeof(AlreRen.DataMinerRecipe.Model.SingleModel))]
	[System.Xml.Serialization.XmlInclude(typeof(KeyValueCustomCollection))]
	public class ModelBuilding : StepModelBase
	{
		/// <summary>
		/// Used to store the currently selected model's id
		/// </summary>
		private System.String m_SelectedModelID = null;

		/// <summary>
		/// Stores key value pair of Model ID (int) and the model
		/// Contains most relevant results from analysis
		/// </summary>
		private KeyValueCustomCollection m_Models = null;

		/// <summary>
		/// Holds ID number of Next model
		/// </summary>

		internal int m_ModelID = 1;

		/// <summary>
		/// Per-key dictionaries kept while no models are being built; they are created on first
		/// request and reused afterwards.
		/// </summary>
		private KeyValueCustomCollection m_TempDictionary = new KeyValueCustomCollection();
		/// <summary>
		/// Switches Dictionary lookups between the temporary per-key store and the selected model's
		/// dictionary.
		/// </summary>
		private bool m_IsBuildingModels = false;


		private KeyValueCustomCollection m_TempAdvancedSettingsString = new KeyValueCustomCollection();
		/// <summary>
		/// Default Constructor
		/// </summary>
		public ModelBuilding()
		{
		}




		/// <summary>
		/// Validates engine dependent on analysis or for one model
		/// </summary>
		/// <param name="messageID">error message id</param>
		internal override void RunAndValidate(ref string messageID)
		{
			// Marks the step validated only when no error message id has been set before the base
			// validation runs.
			if (messageID == null) IsValidated = true;
			base.RunAndValidate(ref messageID);
		}


		/// <summary>
		/// Adds new model result into key-value dictionary
		/// </summary>
		/// <param name="modelid"></param>
		/// <param name="model"></param>
		public virtual void AddModel(string modelid, ref SingleModel model)
		{
			if (m_Models == null) m_Models = new KeyValueCustomCollection();
			// Model ids must be unique; a duplicate id throws instead of replacing the stored
			// model.
			if (m_Models.IsKeyInCollection(modelid)) throw new Exception(View.ApplicationResource.ID_STATISTICA_ModelBuilding_KeyDuplicate);
			m_Models.Add(modelid, model);
		}

		/// <summary>
		/// Create a new model
		/// </summary>
		/// <returns>returns the id of the new model</returns>
		public virtual string NewModel(AnalysisIdentifier identifier, ref SingleModel newmodel)
		{
			newmodel = new SingleModel();
			newmodel.AnalysisIdentifier = identifier;
			// Ids are the running counter as text, so models get "1", "2", "3" and so on; the
			// counter is never reused or decremented here.
			string modelid = (m_ModelID++).ToString();
			AddModel(modelid, ref newmodel);
			// A new model always becomes the selected one, so later Dictionary and
			// AnalysisIdentifier calls act on it.
			m_SelectedModelID = modelid;
			return modelid;
		}

		internal override KeyValueCustomCollection Dictionary(object key)
		{
			// This compares references, not string content, so only the exact key object from the
			// engine matches; the returned dictionary is fresh on every call.
			if (key != null && key == Engine.ModelBuilding.DictionaryKeyForHistogramAndProbabilityplots)
			{
				KeyValueCustomCollection d = new KeyValueCustomCollection();
				d.ReplaceOrAddValueAtKey("GraphType", 1);
				return d;
			}
			else if (m_IsBuildingModels == false)
			{
				// A null key yields null here, but a non-null key always yields a dictionary,
				// creating the default one if needed.
				if (key == null) return null;
				if (m_TempDictionary.GetAtKey(key) == null)
				{
					m_TempDictionary.ReplaceOrAddValueAtKey(key, DefaultDictionary(key));
				}
				return (KeyValueCustomCollection)m_TempDictionary.GetAtKey(key).Value;
			}
			else
			{
				if (SelectedModel != null) return SelectedModel.Dictionary;
				else return null;
			}
		}

		/// <summary>
		/// Default dictionary for simpler building blocks via sub classing
		/// </summary>
		protected virtual KeyValueCustomCollection DefaultDictionary(object key)
		{
			return new KeyValueCustomCollection();
		}

		/// <summary>
		/// Reports whether Dictionary would return an existing entry, without creating one.
		/// </summary>
		internal bool IsDictionaryDefined(object key)
		{
			if (m_IsBuildingModels == false)
			{
				if (key == null) return false;
				if (m_TempDictionary.GetAtKey(key) == null)
				{
					return false;
				}
				return true;
			}
			else
			{
				if (SelectedModel != null) return true;
				else return false;
			}
		}

		internal override void Dictionary(object key, object val)
		{
			// In building mode the value must be a KeyValueCustomCollection and replaces the
			// selected model's whole dictionary; the key is ignored. With no selected model the
			// value is dropped.
			if (m_IsBuildingModels == false) m_TempDictionary.ReplaceOrAddValueAtKey(key, val); else
			{
				if (SelectedModel != null) SelectedModel.Dictionary = (KeyValueCustomCollection)val;
			}
		}


		internal override void SetAdvancedSettings(object key, string value)
		{
			m_TempAdvancedSettingsString.ReplaceOrAddValueAtKey(key,value);
		}
		internal override string GetAdvancedSettings(object key)
		{
			if (m_TempAdvancedSettingsString.IsKeyInCollection(key) ) {
				return (string)m_TempAdvancedSettingsString.GetAtKey(key).Value;
			} else return null;
		}

		/// <summary>
		/// Returns the model at the given position, or null
		/// </summary>
		public SingleModel GetModelAt(int index)
		{
			// Negative indexes are not checked here and are passed straight to the collection.
			if (m_Models != null && m_Models.Count > index) return (SingleModel)m_Models.GetValueAtIndex(index);
			else return null;
		}

		/// <summary>
		/// Returns the model stored under the given key, or null
		/// </summary>
		public SingleModel GetModelAtKey(object key)
		{
			if (m_Models != null && m_Models.Count > 0) return (SingleModel)m_Models.GetValueAtKey(key);
			else return null;
		}

		/// <summary>
		/// Returns the PMML text stored in the global dictionary of a model, or null
		/// </summary>
		public string PMML(object modelid)
		{
			// Throws when no model has been added yet, because m_Models is still null.
			if (m_Models.IsKeyInCollection(modelid))
			{
				SingleModel model = GetModelAtKey(modelid);
				if (model != null)
				{
					if (model.GlobalDictionary != null && model.GlobalDictionary.Count > 0)
					{
						foreach (DictionaryEntry entry in model.GlobalDictionary)
						{
							ObjectWithKey item = (ObjectWithKey)entry.Value;
							// The first global entry whose text is longer than 20 characters is
							// returned, so shorter values are skipped even if they are the only
							// entries.
							if (item.Value != null && item.Value.ToString().Length > 20) return item.Value.ToString();
						}
					}
				}
			}
			return null;
		}

		/// <summary>
		/// Stores the training or validation error of a model and selects it for evaluation if the error is a number
		/// </summary>
		public void SetErrorRate(object modelid, double errorrate, bool trainingerror)
		{
			SingleModel model = GetModelAtKey(modelid);
			bool hasError = false;
			// NaN marks a missing error, so a NaN rate clears the evaluation selection and any
			// number, including 0, sets it.
			if (!double.IsNaN(errorrate)) hasError = true;
			// Throws when no model is stored under modelid.
			if (trainingerror) model.PercentageTrainingError = errorrate;
			else model.PercentageValidationError = errorrate;
			model.ModelSelectedForEvaluation = hasError;
		}

		/// <summary>
		/// Gets or sets the analysis ID
		/// </summary>
		[System.Xml.Serialization.XmlIgnore]
		public override Object AnalysisIdentifier
		{
			get
			{
				// With no selected model, reads report a nonexistent analysis and writes are
				// dropped.
				if (SelectedModel != null) return SelectedModel.AnalysisIdentifier;
				else return STATISTICA.AnalysisIdentifier.NONEXISTENT_ANALYSIS;
			}
			set
			{
				if (SelectedModel != null) SelectedModel.AnalysisIdentifier = (AnalysisIdentifier)value;
			}
		}


		/// <summary>
		/// Contains all information relevant to selected model
		/// </summary>
		[System.Xml.Serialization.XmlIgnore]
		protected virtual SingleModel SelectedModel
		{
			get
			{
				if (m_Models == null) return null;
				// A selected id that matches no stored model yields whatever the collection
				// returns for an unknown key.
				return (SingleModel)m_Models.GetValueAtKey(m_SelectedModelID);
			}
		}


		/// <summary>
		/// Gets or sets the analysis dictionary
		/// </summary>
		[System.Xml.Serialization.XmlIgnore]
		public virtual KeyValueCustomCollection GlobalDictionary
		{
			get
			{
				if (SelectedModel != null) return SelectedModel.GlobalDictionary;
				else return null;
			}
			set
			{
				if (SelectedModel != null) SelectedModel.GlobalDictionary = value;
			}
		}


		/// <summary>
		/// Gets the ids of the models selected for evaluation
		/// </summary>
		[System.Xml.Serialization.XmlIgnore]
		public System.Collections.ArrayList SelectedModelList
		{
			get
			{
				KeyValueCustomCollection dt = Models;
				// Returns null rather than an empty list, both when there are no models and when
				// none is selected.
				if (dt == null || dt.Count < 1) return null;
				System.Collections.ArrayList r = new System.Collections.ArrayList();
				foreach (DictionaryEntry entry in dt)
				{
					if (((SingleModel)((ObjectWithKey)entry.Value).Value).ModelSelectedForEvaluation == true) r.Add(entry.Key);
				}
				if (r.Count < 1) return null;
				return r;
			}
		}

		/// <summary>
		/// Gets or sets the model results dictionary
		/// </summary>
		public virtual KeyValueCustomCollection Models
		{
			get
			{
				return m_Models;
			}
			set
			{
				m_Models = value;
			}
		}


		/// <summary>
		/// Gets or sets the selected model's id
		/// </summary>
		public System.String SelectedModelID
		{
			get
			{
				return m_SelectedModelID;
			}
			set
			{
				m_SelectedModelID = value;
			}
		}

		/// <summary>
		/// Get/Set for the model id
		/// </summary>
		public int ModelID
		{
			get
			{
				return m_ModelID;
			}
			set
			{
				m_ModelID = value;
			}
		}

		/// <summary>
		/// Gets the fraction of weight error percentage to be considered for selecting a low error rate explaining model
		/// </summary>
		[System.Xml.Serialization.XmlIgnore]
		private double ErrorRateForTrainingSampleToSelectModel
		{
			get
			{
				return 0.3;
			}
		}


		/// <summary>
		/// Gets the fraction of weight error percentage to be considered for selecting a low error rate explaining model
		/// </summary>
		[System.Xml.Serialization.XmlIgnore]
		private double ErrorRateForTestingSampleToSelectModel
		{
			get
			{
				return 0.5;
			}
		}



		[System.Xml.Serialization.XmlIgnore]
		internal static string DeploymentCodeDictionaryValue
		{
			get
			{
				return "VALUE_DEPLOYMENT";
			}
		}

		/// <summary>
		/// Key for deployment file id
		/// </summary>
		[System.Xml.Serialization.XmlIgnore]
		internal static string KeyDeploymentId { get { return @"DeploymentFileDictionaryId"; } }

		/// <summary>
		/// Key for object clicked for deployment file
		/// </summary>
		[System.Xml.Serialization.XmlIgnore]
		internal static string ModelIdForDeploymentCodeObjectDictionaryKey
		{
			get
			{
				return "ModelId";

			}
		}


		internal static string PMMLCodeDictionaryValue
		{
			get
			{
				return "PMML";
			}
		}


		internal static string CLangCodeDictionaryValue
		{
			get
			{
				return "CLang";
			}
		}

		internal static string SVBCodeDictionaryValue
		{
			get
			{
				return "SVB";
			}
		}

		internal static string CSharpCodeDictionaryValue
		{
			get
			{
				return "CSharp";
			}
		}

		internal static string JavaCodeDictionaryValue
		{
			get
			{
				return "Java";
			}
		}

		internal static string SASCodeDictionaryValue
		{
			get
			{
				return "SAS";
			}
		}

		internal static string SQLCodeDictionaryValue
		{
			get
			{
				return "SQL";
			}
		}

		internal static string UDFCodeDictionaryValue
		{
			get
			{
				return "UDF";
			}
		}

		internal static string TeradataCodeDictionaryValue
		{
			get
			{
				return "Teradata";
			}
		}

		/// <summary>
		/// Maps a stored deployment-code value to its report name; null or any unknown value yields
		/// an empty string.
		/// </summary>
		internal static string DeploymentCodeReportName(object dictionaryvaluefordeploymentcode)
		{
			if (dictionaryvaluefordeploymentcode == null) return "";
			string s = dictionaryvaluefordeploymentcode.ToString();
			// These comparisons are exact and case-sensitive.
			if (s == PMMLCodeDictionaryValue) return View.Message.ID_STATISTICA_ModelBuilding_PMMLCode;
			if (s == CLangCodeDictionaryValue) return View.Message.ID_STATISTICA_ModelBuilding_CLangCode;
			if (s == SVBCodeDictionaryValue) return View.Message.ID_STATISTICA_ModelBuilding_SVBCode;
			if (s == CSharpCodeDictionaryValue) return View.Message.ID_STATISTICA_ModelBuilding_CSharpCode;
			if (s == JavaCodeDictionaryValue) return View.Message.ID_STATISTICA_ModelBuilding_JavaCode;
			if (s == SASCodeDictionaryValue) return View.Message.ID_STATISTICA_ModelBuilding_SASCode;
			if (s == SQLCodeDictionaryValue) return View.Message.ID_STATISTICA_ModelBuilding_SQLCode;
			if (s == UDFCodeDictionaryValue) return View.Message.ID_STATISTICA_ModelBuilding_UDFCode;
			if (s == TeradataCodeDictionaryValue) return View.Message.ID_STATISTICA_ModelBuilding_TeradataCode;
			return "";
		}
	}
}
