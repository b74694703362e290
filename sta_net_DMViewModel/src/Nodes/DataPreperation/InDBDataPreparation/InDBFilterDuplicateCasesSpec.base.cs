/*
 * Backs the spec's two variable strings with lazily created TextDisplay objects and renders them
 * back as strings for XML. Each string setter replaces its display with one built from the same
 * text three times, which raises a change notice for the display property. Each getter returns the
 * display's short text, quoted for macro recording.
 */
using AlreRen.DataMinerNodes.ViewModel.Support;
using AlreRen.STATISTICA.NET.Include.Command;
using AlreRen.STATISTICA.NET.Include.ViewModel;
using System;
using System.Xml.Serialization;

namespace AlreRen.DataMinerNodes.ViewModel.Nodes.DataPreperation.InDBDataPreparation
{
	public partial class InDBFilterDuplicateCasesSpec
	{
		TextDisplay m_VariableDisplay;
		TextDisplay m_VariableOutDisplay;

		[XmlIgnore]
		public TextDisplay VariableDisplay
		{
			get
			{
				// Created on first read so the string getters never dereference a null display.
				if (m_VariableDisplay == null)
				{
					m_VariableDisplay = new TextDisplay();
				}
				return m_VariableDisplay;
			}
			set
			{
				m_VariableDisplay = value;
				OnPropertyChanged("VariableDisplay");
			}
		}

		/// <summary>
		/// Variables
		/// </summary>
		public string Variables
		{
			get
			{
				if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
				{
					return MacroString(VariableDisplay.ShortText);
				}
				return VariableDisplay.ShortText;
			}
			set
			{
				// Setting the string raises a change notice for VariableDisplay, not for Variables
				// itself.
				VariableDisplay = new TextDisplay(value, value, value);
			}
		}


		[XmlIgnore]
		public TextDisplay VariableOutDisplay
		{
			get
			{
				if (m_VariableOutDisplay == null)
				{
					m_VariableOutDisplay = new TextDisplay();
				}
				return m_VariableOutDisplay;
			}
			set
			{
				m_VariableOutDisplay = value;
				OnPropertyChanged("VariableOutDisplay");
			}
		}

		/// <summary>
		/// VariablesOut
		/// </summary>
		public string VariablesOut
		{
			get
			{
				if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
				{
					return MacroString(VariableOutDisplay.ShortText);
				}
				return VariableOutDisplay.ShortText;
			}
			set
			{
				VariableOutDisplay = new TextDisplay(value, value, value);
			}
		}

		/// <summary>
		/// Wraps the text in double quotes and doubles each embedded quote, so a"b becomes "a""b";
		/// null stays null instead of becoming a quoted empty string.
		/// </summary>
		private string MacroString(string val)
		{
			if (val == null)
				return null;
			return String.Format("\"{0}\"", val.Replace("\"", "\"\""));
		}


		/// <summary>
		/// Both lists are excluded from XML, so they are not restored by deserialization.
		/// </summary>
		[XmlIgnore]
		public string[] VariableList { get; set; }

		[XmlIgnore]
		public string[] VariableOutList { get; set; }

		/// <summary>
		/// CreateSpreadsheet
		/// </summary>
		public bool CreateSpreadsheet { get; set; }

		public int MaxRows { get; set; }

	}
}
