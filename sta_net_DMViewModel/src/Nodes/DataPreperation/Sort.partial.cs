/*
 * View model for a sort node that stores the variables, a direction and a sort type per variable,
 * and a formatting flag in one SortObject. The variable list can arrive as a macro string, which
 * is held until an InputDescriptor exists and then parsed on the next read of VariablesArray.
 * Typed arrays and Formatting are written to ordinary XML, while their object-valued or quoted
 * twins are written only when recording a macro. Validate passes every variable except casename to
 * the model for checking.
 */
#region using

using AlreRen.DataMinerNodes.ViewModel.Support;
using STATISTICA;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Xml.Serialization;

#endregion

namespace AlreRen.DataMinerNodes.ViewModel.Nodes.DataPreperation
{
	[Guid("c9e2a11f-3d45-11d4-9ff4-00c04fa0d540")]
	[ComVisible(true)]
	[ClassInterface(ClassInterfaceType.None)]
	public class Sort : STATISTICADialogBased, ISort
	{
		/// <summary>
		/// Sort parameters
		/// </summary>
		private SortObject m_SortObject = new SortObject();

		/// <summary>
		/// This property is used to serialze and deserialize Sort
		/// </summary>
		[XmlIgnore]
		public SortObject Parameters
		{
			get { return m_SortObject; }
			// The setter is used by loading and replaces the whole object, which stays shared with
			// the source node.
			set { m_SortObject = value; }
		}

		#region ViewModelBase

		/// <summary>
		/// returns the output for the EditParametres context menu item
		/// </summary>
		public override string EditParametersDisplayText
		{
			get
			{
				// Null until IsDefinitionComplete holds, so no selection text is shown.
				if (!IsDefinitionComplete)
					return null;
				else
					return Resource.RESOURCE_DISPLAY_SELECTED;
			}
		}

		/// <summary>
		/// returns the HelpID
		/// </summary>
		/// <returns></returns>
		public override int HelpId
		{
			get { return 16143; }
		}


		/// <summary>
		/// Is the definition complete?
		/// </summary>
		[XmlIgnore]
		public bool IsDefinitionComplete
		{
			get
			{
				// Requires three non-null arrays of equal length, one direction and one sort type
				// per variable; two variables with one direction is incomplete. Three empty arrays
				// still count as complete.
				if (VariablesArray != null
					&& (Direction != null)
					&& SortBy != null
					&& VariablesArray.Length == Direction.Length
					&& VariablesArray.Length == SortBy.Length)
				{
					return true;
				}
				return false;
			}
		}

		#endregion

		#region ISort

		/// <summary>
		/// Variables
		/// </summary>
		public string[] VariablesArray
		{
			get
			{
				// A pending macro string is parsed once a descriptor exists and no array is set,
				// then dropped; without a descriptor this returns null and keeps the macro.
				if (m_VariablesMacro != null
					&& InputDescriptor != null
					&& Parameters.Variables == null)
				{
					VariablesArray = InputDescriptor.VariablesStringToArray(m_VariablesMacro);
					m_VariablesMacro = null;
				}
				return Parameters.Variables;
			}

			set
			{
				Parameters.Variables = value;
			}
		}

		public bool ShouldSerializeVariablesArray()
		{
			return !IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro);
		}

		private String m_VariablesMacro = null;
		/// <summary>
		/// Quoted macro form of the variables, or null when VariablesForMacro gives null.
		/// </summary>
		private static String VariablesString(InputDescriptorInfo idi, string[] vars)
		{
			string variables = STATISTICADialogBased.VariablesForMacro(idi, vars);
			if (variables != null)
				return String.Format("\"{0}\"", variables);
			else
				return null;
		}

		/// <summary>
		/// Variables as a string
		/// </summary>
		public string Variables
		{
			get
			{
				return VariablesString(InputDescriptor, VariablesArray);
			}
			set
			{
				// Stores the text and clears the array, deferring parsing to the VariablesArray
				// getter.
				m_VariablesMacro = value;
				VariablesArray = null;

			}
		}

		public bool ShouldSerializeVariables()
		{
			return IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro);
		}


		/// <summary>
		/// Direction
		/// </summary>
		public SpreadsheetSortOrder[] Direction
		{
			get
			{
				return Parameters.Direction;
			}
			set
			{
				Parameters.Direction = value;
			}
		}

		public bool ShouldSerializeDirection()
		{
			return !IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro);
		}

		/// <summary>
		/// Direction
		/// </summary>
		public object DirectionArray
		{
			get
			{
				// Converted with the macro flag passed in, and the setter converts an incoming
				// object back into typed sort orders.
				return SupportFunctions.ObjectValueOfArray(Direction, IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro));
			}
			set
			{
				Direction = SupportFunctions.SetObjectValueOfArray<SpreadsheetSortOrder>(value);
			}
		}

		public bool ShouldSerializeDirectionArray()
		{
			return IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro);
		}


		/// <summary>
		/// SortBy
		/// </summary>
		public SpreadsheetSortType[] SortBy
		{
			get
			{
				return Parameters.SortBy;
			}
			set
			{
				Parameters.SortBy = value;
			}
		}

		public bool ShouldSerializeSortBy()
		{
			return !IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro);
		}

		/// <summary>
		/// SortBy
		/// </summary>
		public object SortByArray
		{
			get
			{
				return SupportFunctions.ObjectValueOfArray(SortBy, IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro));
			}
			set
			{
				SortBy = SupportFunctions.SetObjectValueOfArray<SpreadsheetSortType>(value);
			}
		}

		public bool ShouldSerializeSortByArray()
		{
			return IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro);
		}

		/// <summary>
		/// Formatting
		/// </summary>
		public bool Formatting
		{
			get
			{
				return Parameters.Formatting;
			}
			set
			{
				Parameters.Formatting = value;
			}
		}

		public bool ShouldSerializeFormatting()
		{
			return !IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro);
		}

		/// <summary>
		/// Formatting for the macro
		/// </summary>
		public object CopyFormatting
		{
			// A boxed view of Formatting for macros. The setter casts, so a non-bool value throws
			// InvalidCastException and null throws NullReferenceException.
			get
			{
				return Formatting;
			}
			set
			{
				Formatting = (bool)value;
			}
		}

		public bool ShouldSerializeCopyFormatting()
		{
			return IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro);
		}

		#endregion

		#region ViewModelMainBase

		/// <summary>
		/// override this method to create a deep copy of your ViewModel class via serialization
		/// </summary>
		/// <returns></returns>
		protected override object CreateCopyViewModel()
		{
			string xmlString = SaveXML();
			return Serialization.DeserializeObject<Sort>(xmlString);
		}

		protected override string SaveXMLViewModel()
		{
			return Serialization.SerializeObject<Sort>(this);
		}


		protected override void LoadThisObject(object obj)
		{
			base.LoadThisObject(obj);
			// The other node's SortObject is adopted by reference.
			Parameters = (obj as Sort).Parameters;
		}

		public override void LoadDefaultForNode(string xml)
		{
			// Only the parameters are taken from the defaults; base state in the XML is not
			// applied.
			Sort s = (Sort)Serialization.DeserializeObject<Sort>(xml);
			Parameters = s.Parameters;
		}

		public override String SaveDefaultForNode()
		{
			return SaveXML();
		}

		#endregion

		/// <summary>
		/// The Sort view model class
		/// </summary>
		public Sort()
		{
		}

		#region Validation
		/// <summary>
		/// Validation
		/// </summary>
		/// <returns></returns>
		public override bool Validate()
		{
			// An empty variable list fails before any model call.
			if (VariablesArray == null || VariablesArray.Length == 0)
				throw new ValidateOnOKException(Resource.INVALID_VARIABLE_SELECTION);

			// The model check runs inside a try, and an InvalidOperationException raised during it
			// is swallowed, so validation then returns true.
			try
			{
				// Entries equal to casename are left out before the check, so a list of casename
				// and Age is checked as Age alone. A list holding only casename sends an empty
				// list to the model.
				List<string> variables = new List<string>();
				for (int i = 0; i < VariablesArray.Length; ++i)
					if (VariablesArray[i] != "casename")
						variables.Add(VariablesArray[i]);

				if (!ModelInterface.ValidateVariableList(1, SupportFunctions.VariablesArrayToString(variables.ToArray())))
					throw new ValidateOnOKException(Resource.INVALID_VARIABLE_SELECTION);
			}
			catch (System.InvalidOperationException) { }

			return true;
		}
		#endregion
	}
}
