/*
 * View model for a recode-outliers node that keeps every setting in one RecodeOutliersObject and
 * forwards each property to it. Most per-variable settings appear twice: a typed array written
 * only in full XML, and an object-valued twin written only when recording a macro, converted
 * through SupportFunctions. Input variables can arrive as a macro string before an InputDescriptor
 * exists; the string is held and parsed into an array on the first read once one does. Validate
 * and IsDefinitionComplete both require non-empty input and output variables. Copies and defaults
 * go through XML, while loading shares the parameter object by reference.
 */
#region using

using AlreRen.DataMinerNodes.ViewModel.Support;
using STATISTICA;
using System;
using System.Linq;
using System.Runtime.InteropServices;
using System.Xml.Serialization;

#endregion

namespace AlreRen.DataMinerNodes.ViewModel.Nodes.DataPreperation
{
	[Guid("c9e2a136-3d45-11d4-9ff4-00c04fa0d540")]
	[ComVisible(true)]
	[ClassInterface(ClassInterfaceType.None)]
	public class RecodeOutliers : STATISTICADialogBased, IRecodeOutliers
	{
		/// <summary>
		/// The single store for all settings; ShallowCopy swaps this reference, so after a load two
		/// nodes can share one object.
		/// </summary>
		RecodeOutliersObject m_RecodeOutliers = new RecodeOutliersObject();
		
		/// <summary>The RecodeOutliers class</summary>
		public RecodeOutliers()
		{
		}

		/// <summary>
		/// This property is used to serialze and deserialize RecodeOutliers
		/// </summary>
		[XmlIgnore]
		public RecodeOutliersObject Parameter
		{
			// Read-only and ignored by XML, so the settings reach XML only through the forwarding
			// properties below.
			get { return m_RecodeOutliers; }
		}

		#region ViewModelBase

		/// <summary>
		/// returns the output for the EditParametres context menu item
		/// </summary>
		public override string EditParametersDisplayText
		{
			get
			{
				// Gives null until input and output variables are both set, so no selection text
				// is shown for an incomplete node.
				if (!IsDefinitionComplete)
					return null;
				else
					return Resource.RESOURCE_DISPLAY_SELECTED;
			}
		}


		/// <summary>
		/// returns the HelpID
		/// </summary>
		public override int HelpId
		{
			get { return 16140; }
		}


		/// <summary>
		/// override this method to create a deep copy of your ViewModel class via serialization
		/// </summary>
		/// <returns></returns>
		protected override object CreateCopyViewModel()
		{
			String xmlString = SaveXML();
			// A copy made by serializing this node and reading it back.
			return Serialization.DeserializeObject<RecodeOutliers>(xmlString);
		}


		/// <summary>
		/// serializes the ViewModel object
		/// </summary>
		/// <returns></returns>
		protected override string SaveXMLViewModel()
		{
			return Serialization.SerializeObject<RecodeOutliers>(this);
		}


		/// <summary>
		/// loads the view model from an object
		/// </summary>
		/// <param name="obj"></param>
		protected override void LoadThisObject(object obj)
		{
			base.LoadThisObject(obj);
			// After the base load, the parameter object is taken from the loaded node by
			// reference.
			ShallowCopy(obj as RecodeOutliers);
		}


		/// <summary>
		/// loads the node defaults from xml
		/// </summary>
		/// <param name="xml"></param>
		public override void LoadDefaultForNode(String xml)
		{
			RecodeOutliers recodeOutliersViewModel = (RecodeOutliers)Serialization.DeserializeObject<RecodeOutliers>(xml);
			// Unlike LoadThisObject, no base state is applied from the defaults, only the
			// parameter object.
			ShallowCopy(recodeOutliersViewModel);
		}


		/// <summary>
		/// saves the node defaults as xml
		/// </summary>
		/// <returns></returns>
		public override String SaveDefaultForNode()
		{
			return SaveXML();
		}

		#endregion
		#region IRecodeOutliers

		/// <summary>
		/// array of input variables
		/// </summary>
		/// <returns></returns>
		[XmlIgnore]
		public string[] InputVariablesArray
		{
			get
			{
				// A pending macro string is parsed only when a descriptor exists and no array is
				// set yet, and is then cleared so it is parsed once. Without a descriptor this
				// returns null and keeps the macro for a later read.
				if (m_InputVariablesMacro != null
					&& InputDescriptor != null
					&& Parameter.InputVariablesArray == null)
				{
					InputVariablesArray = InputDescriptor.VariablesStringToArray(m_InputVariablesMacro);
					m_InputVariablesMacro = null;
				}
				return Parameter.InputVariablesArray;

			}
			set { Parameter.InputVariablesArray = value; }
		}

		/// <summary>
		/// The array goes into full XML; during macro recording the quoted InputVariables string is
		/// written instead.
		/// </summary>
		public bool ShouldSerializeInputVariablesArray()
		{
			return IsFlagSet(XMLSerializationIdentifiers.xmlAll);
		}


		private string m_InputVariablesMacro = null;
		/// <summary>
		/// Returns the macro form of the variables wrapped in double quotes, or null when
		/// VariablesForMacro gives null.
		/// </summary>
		private static String Variables(InputDescriptorInfo idi, string[] vars)
		{
			string variables = STATISTICADialogBased.VariablesForMacro(idi, vars);
			if (variables != null)
				return String.Format("\"{0}\"", variables);
			else
				return null;
		}

		/// <summary>
		/// Output specific comma separated quoted variables
		/// </summary>
		public string InputVariables
		{
			get
			{
				return Variables(InputDescriptor, InputVariablesArray);
			}
			set
			{
				// The setter only stores the text and clears the array; parsing waits for the
				// InputVariablesArray getter, which needs a descriptor.
				m_InputVariablesMacro = value;
				InputVariablesArray = null;
			}
		}


		public bool ShouldSerializeInputVariables()
		{
			return IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro);
		}

		/// <summary>
		/// array of variables
		/// </summary>
		public string[] OutputVariablesArray
		{
			get
			{
				return Parameter.OutputVariablesArray;
			}
			set
			{
				// The string form is filled from the array only when it is null or empty, so a
				// string already present is kept even if the new array differs.
				if (String.IsNullOrEmpty(Parameter.OutputVariables))
					Parameter.OutputVariables = SupportFunctions.VariablesArrayToString(value);
				Parameter.OutputVariablesArray = value;
			}
		}

		public bool ShouldSerializeOutputVariablesArray()
		{
			return !IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro);
		}

		/// <summary>
		/// OutputVariables
		/// </summary>
		public string OutputVariables
		{
			get
			{
				// While recording a macro, and only when both a stored string and a descriptor
				// exist, the value is converted by MacroStringFromString and quoted; otherwise the
				// raw stored string is returned.
				if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro)
					&& Parameter.OutputVariables != null
					&& InputDescriptor != null)
					return String.Format("\"{0}\"", InputDescriptor.MacroStringFromString(Parameter.OutputVariables));
				else
					return Parameter.OutputVariables;
			}
			set
			{
				Parameter.OutputVariables = value;
				// Keeps the array in step with the new string.
				UpdateOutputVariablesArray(value);
			}
		}

		private void UpdateOutputVariablesArray(string outputVariables)
		{
			// Null or empty text clears the array; without a descriptor, non-empty text leaves the
			// previous array untouched.
			if (string.IsNullOrEmpty(outputVariables))
			{
				Parameter.OutputVariablesArray = null;
				return;
			}

			if (InputDescriptor != null)
			{
				Parameter.OutputVariablesArray = InputDescriptor.VariablesStringToArray(outputVariables);
			}
		}

		public bool ShouldSerializeOutputVariables()
		{
			return IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro);
		}

		/// <summary>
		/// OutputVariableString
		/// </summary>
		public string OutputVariablesString
		{
			// Raw access to the same stored string as OutputVariables, without macro quoting; it
			// is the form written to non-macro XML.
			get
			{
				return Parameter.OutputVariables;
			}
			set
			{
				Parameter.OutputVariables = value;
			}
		}

		public bool ShouldSerializeOutputVariablesString()
		{
			return !IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro);
		}

		/// <summary>
		///K'th Iteration
		/// </summary>
		public int KIterations
		{
			get
			{
				return Parameter.KIterations;
			}
			set
			{
				Parameter.KIterations = value;
			}
		}

		/// <summary>
		///Repeat until All Recoded
		/// </summary>
		public bool RepeatUntillAllRecoded
		{
			get
			{
				return Parameter.RepeatUntillAllRecoded;
			}
			set
			{
				Parameter.RepeatUntillAllRecoded = value;
			}
		}

		/// <summary>
		///Use WeightVar
		/// </summary>
		public bool UseCaseWeight
		{
			get
			{
				return Parameter.UseCaseWeight;
			}
			set
			{
				Parameter.UseCaseWeight = value;
			}
		}

		/// <summary>
		///MeasureTypes
		/// </summary>
		public MeasurementType[] MeasurementType
		{
			get
			{
				return Parameter.MeasurementType;
			}
			set
			{
				Parameter.MeasurementType = value;
			}
		}

		/// <summary>
		/// From here on, each typed array is written only in full XML, while its object-valued twin
		/// is written only when recording a macro.
		/// </summary>
		public bool ShouldSerializeMeasurementType()
		{
			return IsFlagSet(XMLSerializationIdentifiers.xmlAll);
		}

		/// <summary>
		///MeasureTypes
		/// </summary>
		public object MeasurementTypeArray
		{
			get
			{
				// The twin is converted with the macro flag passed in, and its setter converts an
				// incoming object back into a typed array.
				return SupportFunctions.ObjectValueOfArray(MeasurementType, IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro));
			}
			set
			{
				MeasurementType = SupportFunctions.SetObjectValueOfArray<MeasurementType>(value);
			}
		}

		public bool ShouldSerializeMeasurementTypeArray()
		{
			return IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro);
		}

		/// <summary>
		///TestTypes
		/// </summary>
		public OutlierTestType[] OutlierTestType
		{
			get
			{
				return Parameter.OutlierTestType;
			}
			set
			{
				Parameter.OutlierTestType = value;
			}
		}

		public bool ShouldSerializeOutlierTestType()
		{
			return IsFlagSet(XMLSerializationIdentifiers.xmlAll);
		}

		/// <summary>
		///TestTypes
		/// </summary>
		public object OutlierTestTypeArray
		{
			get
			{
				return SupportFunctions.ObjectValueOfArray(OutlierTestType, IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro));
			}
			set
			{
				OutlierTestType = SupportFunctions.SetObjectValueOfArray<OutlierTestType>(value);
			}
		}

		public bool ShouldSerializeOutlierTestTypeArray()
		{
			return IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro);
		}

		/// <summary>
		///Params
		/// </summary>
		public double[] ParametersForStats
		{
			// ParametersForStats forwards to the parameter object's ParametersArray, while this
			// class's own ParametersArray is the object-valued twin, so the same name refers to
			// different things on the two types.
			get
			{
				return Parameter.ParametersArray;
			}
			set
			{
				Parameter.ParametersArray = value;
			}
		}

		public bool ShouldSerializeParametersForStats()
		{
			return IsFlagSet(XMLSerializationIdentifiers.xmlAll);
		}

		/// <summary>
		///Params
		/// </summary>
		public object ParametersArray
		{
			get
			{
				return SupportFunctions.ObjectValueOfArray(ParametersForStats, IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro));
			}
			set
			{
				ParametersForStats = SupportFunctions.SetObjectValueOfArray<double>(value);
			}
		}

		public bool ShouldSerializeParametersArray()
		{
			return IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro);
		}

		/// <summary>
		///RecodeTypes
		/// </summary>
		public OutlierRecodeType[] OutlierRecodeType
		{
			get
			{
				return Parameter.OutlierRecodeType;
			}
			set
			{
				Parameter.OutlierRecodeType = value;
			}
		}

		public bool ShouldSerializeOutlierRecodeType()
		{
			return IsFlagSet(XMLSerializationIdentifiers.xmlAll);
		}

		/// <summary>
		///RecodeTypes
		/// </summary>
		public object OutlierRecodeTypeArray
		{
			get
			{
				return SupportFunctions.ObjectValueOfArray(OutlierRecodeType, IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro));
			}
			set
			{
				OutlierRecodeType = SupportFunctions.SetObjectValueOfArray<OutlierRecodeType>(value);
			}
		}

		public bool ShouldSerializeOutlierRecodeTypeArray()
		{
			return IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro);
		}

		/// <summary>
		///TestValues
		/// </summary>
		public string[] Value
		{
			get
			{
				return Parameter.Value;
			}
			set
			{
				Parameter.Value = value;
			}
		}

		public bool ShouldSerializeValue()
		{
			return IsFlagSet(XMLSerializationIdentifiers.xmlAll);
		}

		/// <summary>
		///TestValues
		/// </summary>
		public object ValueArray
		{
			get
			{
				return SupportFunctions.ObjectValueOfArray(Value, IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro));
			}
			set
			{
				Value = SupportFunctions.SetObjectValueOfArray<string>(value);
			}
		}

		public bool ShouldSerializeValueArray()
		{
			return IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro);
		}

		/// <summary>
		///MarkColorTypes
		/// </summary>
		public int[] OutlierMarkType
		{
			get
			{
				return Parameter.OutlierMarkType;
			}
			set
			{
				Parameter.OutlierMarkType = value;
			}
		}

		public bool ShouldSerializeOutlierMarkType()
		{
			return IsFlagSet(XMLSerializationIdentifiers.xmlAll);
		}

		/// <summary>
		///MarkColorTypes
		/// </summary>
		public object OutlierMarkTypeArray
		{
			get
			{
				return SupportFunctions.ObjectValueOfArray(OutlierMarkType, IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro));
			}
			set
			{
				OutlierMarkType = SupportFunctions.SetObjectValueOfArray<int>(value);
			}
		}

		public bool ShouldSerializeOutlierMarkTypeArray()
		{
			return IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro);
		}

		#endregion
		#region ISelectCasesModel

		/// <summary>
		/// The condition lives in the parameter object and is written under the element name
		/// SelectionCondition. The SelectionCondition override below only defers to the base and is
		/// ignored by XML.
		/// </summary>
		[XmlElement("SelectionCondition")]
		public override SelectionCondition SelectionConditions
		{
			get
			{
				return Parameter.SelectionConditions;
			}
			set
			{
				Parameter.SelectionConditions = value;
			}
		}

		[XmlIgnore]
		public override SelectionCondition SelectionCondition
		{
			get
			{
				return base.SelectionCondition;
			}
			set
			{
				base.SelectionCondition = value;
			}
		}

		
		#endregion

		/// <summary>
		/// Not written to XML; the value lives only in the parameter object.
		/// </summary>
		[XmlIgnore]
		public bool CreateNewSpreadsheet
		{
			get
			{
				return Parameter.CreateNewSpreadsheet;
			}
			set
			{
				Parameter.CreateNewSpreadsheet = value;
			}
		}
		public bool CopyFormatting
		{
			get
			{
				return Parameter.CopyFormatting;
			}
			set
			{
				Parameter.CopyFormatting = value;
			}
		}


		/// <summary>
		/// Is the definition complete?
		/// </summary>
		[XmlIgnore]
		public bool IsDefinitionComplete
		{
			get
			{
				// Requires a non-empty input array and a non-empty output string. Reading
				// InputVariablesArray here can also resolve a pending macro string.
				return
					InputVariablesArray != null
					&&
					InputVariablesArray.Length != 0
					&&
					OutputVariables != null
					&&
					OutputVariables.Length != 0;
			}
		}

		/// <summary>
		/// copies the parameters of another instance
		/// </summary>
		/// <param name="obj"></param>
		private void ShallowCopy(RecodeOutliers obj)
		{
			// Copies only the reference, so both instances then read and change the same parameter
			// object.
			m_RecodeOutliers = obj.m_RecodeOutliers;
		}

		/// <summary>
		/// Validation
		/// </summary>
		/// <returns></returns>
		public override bool Validate()
		{
			// Empty selections fail at once with ValidateOnOKException, before the model is
			// consulted.
			if (InputVariablesArray == null || InputVariablesArray.Length == 0)
				throw new ValidateOnOKException(Resource.INVALID_VARIABLE_SELECTION);

			if (OutputVariables == null || OutputVariables.Length == 0)
				throw new ValidateOnOKException(Resource.INVALID_VARIABLE_SELECTION);

			// Both lists go to the model for checking. An InvalidOperationException raised during
			// the check is swallowed, and validation then returns true.
			try
			{
				if (!ModelInterface.ValidateVariableList(1, SupportFunctions.VariablesArrayToString(InputVariablesArray)))
					throw new ValidateOnOKException(Resource.INVALID_VARIABLE_SELECTION);

				if (!ModelInterface.ValidateVariableList(1, OutputVariables))
					throw new ValidateOnOKException(Resource.INVALID_VARIABLE_SELECTION);
			}
			catch (System.InvalidOperationException) { }

			return true;
		}


	}
}
