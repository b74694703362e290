using System;
using AlreRen.DataMinerRecipe.Core;
using STATISTICA;

namespace AlreRen.DataMinerRecipe.Model
{
	/// <summary>
	/// The results from analysis will be stored in this class.
	/// </summary>
	[System.Runtime.InteropServices.ComVisible(false)]
	public class SingleModel
	{
		/// <summary>
		/// Used to store analysis dictionary
		/// </summary>
		private KeyValueCustomCollection m_Dictionary = null;
		/// <summary>
		/// Dictionary for resources besides graph specs
		/// </summary>
		private KeyValueCustomCollection m_GlobalDictionary = null;
		/// <summary>
		/// The identifier for type of analysis
		/// </summary>
		private AnalysisIdentifier m_AnalysisIdentifier;
		/// <summary>
		/// Used to store the training error
		/// </summary>
		private double m_PercentageTrainingError = System.Double.NaN;
		/// <summary>
		/// Used to store the validation error
		/// </summary>
		private double m_PercentageValidationError = System.Double.NaN;
		/// <summary>
		/// Whether or not this model is selected to be run through the evaulation
		/// </summary>
		private bool m_ModelSelectedForEvaluation = false;

		/// <summary>
		/// Short cut to saving advanced setting so that we dont have to access the model option since model dictionary migth change between models
		/// </summary>
		private System.String m_AdvancedSettings = null;

		

		/// <summary>
		/// Any text typed in the annotation box
		/// </summary>
		private string m_Annotation = "";

		/// <summary>
		/// Ids of the prediction spreadsheets
		/// </summary>
		private string[] m_PredictionSpreadsheetID = new string[2];

		/// <summary>
		/// For correlation coefficient
		/// </summary>
		private double m_TrainingCorrelationCoeff = System.Double.NaN;
		/// <summary>
		/// For correlation coefficient
		/// </summary>
		private double m_ValidationCorrelationCoeff = System.Double.NaN;


		/// <summary>
		/// For evaluation cost
		/// </summary>
		private double m_EvaluationCost = System.Double.NaN;


		/// <summary>
		/// Default Constructor
		/// </summary>
		public SingleModel() { }


		/// <summary>
		/// Gets or sets the dictionaries
		/// </summary>
		public KeyValueCustomCollection Dictionary
		{
			// Settings for the analysis itself; the global dictionary below holds other resources,
			// such as the exported code text.
			get
			{
				return m_Dictionary;
			}
			set
			{
				m_Dictionary = value;
			}
		}

		/// <summary>
		/// Gets or sets the dictionaries
		/// </summary>
		public KeyValueCustomCollection GlobalDictionary
		{
			get
			{
				return m_GlobalDictionary;
			}
			set
			{
				m_GlobalDictionary = value;
			}
		}

		/// <summary>
		/// Gets or sets the analysis type for this model
		/// </summary>
		public AnalysisIdentifier AnalysisIdentifier
		{
			get
			{
				return m_AnalysisIdentifier;
			}
			set
			{
				m_AnalysisIdentifier = value;
			}
		}


		/// <summary>
		/// gets the name associated with the AnalysisIdentifier
		/// </summary>
		[System.Xml.Serialization.XmlIgnore]
		public string ModelName
		{
			get
			{
				// Derived from the analysis identifier on every read and not serialized, so it
				// follows any identifier change.
				return Core.Enums.Enums.AnalysisName(m_AnalysisIdentifier);
			}
		}

		/// <summary>
		/// Gets or sets the percentage error found using training set
		/// </summary>
		public double PercentageTrainingError
		{
			// NaN means no error has been recorded yet; ModelBuilding.SetErrorRate uses this to
			// decide evaluation selection.
			get
			{
				return m_PercentageTrainingError;
			}
			set
			{
				m_PercentageTrainingError = value;
			}
		}

		/// <summary>
		/// Gets or sets the percentage error found using validation set
		/// </summary>
		public double PercentageValidationError
		{
			get
			{
				return m_PercentageValidationError;
			}
			set
			{
				m_PercentageValidationError = value;
			}
		}

		/// <summary>
		/// Whether or not this model is selected to be run through the evaulation
		/// </summary>
		public bool ModelSelectedForEvaluation
		{
			get
			{
				return m_ModelSelectedForEvaluation;
			}
			set
			{
				m_ModelSelectedForEvaluation = value;
			}
		}

		/// <summary>
		/// Used to store the Annotation box has
		/// </summary>
		public string Annotation
		{
			get
			{
				return m_Annotation;
			}
			set
			{
				m_Annotation = value;
			}
		}

		/// <summary>
		/// Used to store the spreadsheet prediction result
		/// </summary>
		public string[] PredictionSpreadsheetID
		{
			// Starts as a two-slot array of nulls; a setter may replace it with an array of any
			// length, including null.
			get { return m_PredictionSpreadsheetID; }
			set
			{
				m_PredictionSpreadsheetID = value;
			}
		}


		/// <summary>
		/// Gets or sets the advanced setting
		/// </summary>
		public System.String AdvancedSettings
		{
			get
			{
				return m_AdvancedSettings;
			}
			set
			{
				m_AdvancedSettings = value;
			}
		}

		/// <summary>
		/// Used to store the correlation coefficient obtained for training error
		/// </summary>
		public double TrainingCorrelationCoeff
		{
			// NaN until a coefficient is stored, the same as the error and cost fields.
			get
			{
				return m_TrainingCorrelationCoeff;
			}
			set
			{
				m_TrainingCorrelationCoeff = value;
			}
		}
		/// <summary>
		/// Used to store the correlation coefficient obtained for validation error
		/// </summary>
		public double ValidationCorrelationCoeff
		{
			get
			{
				return m_ValidationCorrelationCoeff;
			}
			set
			{
				m_ValidationCorrelationCoeff = value;
			}

		}
		/// <summary>
		/// Used to store the evaluation cost
		/// </summary>
		public double EvaluationCost
		{
			get
			{
				return m_EvaluationCost;
			}
			set
			{
				m_EvaluationCost = value;
			}

		}




	}
}
