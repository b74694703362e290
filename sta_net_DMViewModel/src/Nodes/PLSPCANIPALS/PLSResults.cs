/*
 * Holds the result options of a PLS node: flags for X and Y score charts and spreadsheets, the
 * test-sample option, and whether X or Y scores are saved, with the variables to save them to.
 * Each setter stores its value and raises a property-change notification. Turning a save flag off
 * also clears its variable list. The score-variable getters wrap the text in double quotes while
 * the macro-recording serialization flag is set. The three button commands exist only after
 * WireCommands has run; the save buttons then pass the request to the model interface when the
 * parameters object is a PLS node.
 */
using System;
using System.Runtime.InteropServices;
using System.Xml.Serialization;
using AlreRen.DataMinerNodes.ViewModel.Support;
using AlreRen.STATISTICA.NET.Include.Command;

namespace AlreRen.DataMinerNodes.ViewModel.Nodes.PLSPCANIPALS
{
	/// --------------------------------------------------------------------
	/// <summary>
	/// PLSResults class
	/// </summary>
	/// -------------------------------------------------------------------- 
	[ComVisible(true)]
	[Guid("c9e2a227-3d45-11d4-9ff4-00c04fa0d540")]
	[ClassInterface(ClassInterfaceType.None)]
	public class PLSResults : PLSPCANIPALSResults, IPLSResults
	{
        /// --------------------------------------------------------------------
		public override bool IsPLSAnalysis
		{
			get
			{
				// Fixed at true here, marking these results as belonging to a PLS analysis for
				// code that checks the flag on the shared base type.
				return true;
			}
        }

        /// --------------------------------------------------------------------
        private bool m_bControlChartForXScore;
		/// --------------------------------------------------------------------
		private bool m_bControlSpreadsheetForXScore;
		/// --------------------------------------------------------------------
		private bool m_bControlChartForYScore;
		/// --------------------------------------------------------------------
		private bool m_bControlSpreadsheetForYScore;
		/// --------------------------------------------------------------------
		private bool m_bIncludeTestSample;
        /// --------------------------------------------------------------------
        private bool m_bSaveXScores;
        /// --------------------------------------------------------------------
        private string m_sSaveXScoresVariables;
		/// --------------------------------------------------------------------
		private bool m_bSaveYScores;
		/// --------------------------------------------------------------------
		private string m_sSaveYScoresVariables;

		/// --------------------------------------------------------------------
        /// <summary>
        /// Serialization support.
        /// </summary>
        /// -------------------------------------------------------------------- 
        internal override InputDescriptorInfo InputDescriptor
        {
            get
            {
                // The result stays null when no model interface is set, and also when the object
                // the model returns is not an InputDescriptorInfo, because the as cast then yields
                // null.
                InputDescriptorInfo oInputDescriptor = null;
                if (this.ModelInterface != null)
                {
                    oInputDescriptor = this.ModelInterface.GetInformation(ModelInformationType.GetInputDescriptor, null) as InputDescriptorInfo;
                }
                return oInputDescriptor;

            }
        }

		/// --------------------------------------------------------------------
		/// <summary>
		/// Serialization support.
		/// </summary>
		/// -------------------------------------------------------------------- 
		public override bool ShouldSerializeSummary()
		{
            // Follows the XmlSerializer ShouldSerialize naming pattern, so Summary is written only
            // when the xmlAll serialization flag is set.
            return IsFlagSet(XMLSerializationIdentifiers.xmlAll);
		}

        /// --------------------------------------------------------------------
        /// <summary>
        /// Control variables list.
        /// </summary>
        /// -------------------------------------------------------------------- 
        public override string[] ControlVariableList
        {
            get
            {
                // The list is filled lazily. It is fetched from Specs only when control variables
                // are enabled and the stored list is null or empty, and the fetched array is kept
                // for later reads.
                if (EnableControlVariable)
                {
                    if ((m_ControlVariableList == null) || (m_ControlVariableList.Length == 0))
                    {
                        // Without Specs nothing is fetched, and the null or empty stored list is
                        // returned as it is.
                        if (Specs != null)
                        {
                            m_ControlVariableList = Specs.GetControlVariables();
                        }
                    }
                }
                // When control variables are disabled, the stored list is returned without any
                // lookup, even if it is null or empty.
                return m_ControlVariableList;
            }
            set
            {
                // A value set here, even an empty array, is replaced on the next read while
                // control variables are enabled, because an empty list triggers a fresh fetch from
                // Specs.
                m_ControlVariableList = value;
                OnPropertyChanged("ControlVariableList");
            }
        }

		/// --------------------------------------------------------------------
		/// <summary>
		/// ControlChartForXScore
		/// </summary>
		/// --------------------------------------------------------------------
		public bool ControlChartForXScore
		{
			get
			{
				return m_bControlChartForXScore;
			}
			set
			{
				m_bControlChartForXScore = value;
				// The string passed to OnPropertyChanged is the property's own name. Renaming the
				// property means changing this string too, or bound views stop updating.
				OnPropertyChanged("ControlChartForXScore");
			}
		}

		/// --------------------------------------------------------------------
		/// <summary>
		/// ControlSpreadsheetForXScore
		/// </summary>
		/// --------------------------------------------------------------------
		public bool ControlSpreadsheetForXScore
		{
			get
			{
				return m_bControlSpreadsheetForXScore;
			}
			set
			{
				m_bControlSpreadsheetForXScore = value;
				OnPropertyChanged("ControlSpreadsheetForXScore");
			}
		}

		/// --------------------------------------------------------------------
		/// <summary>
		/// ControlChartForYScore
		/// </summary>
		/// --------------------------------------------------------------------
		public bool ControlChartForYScore
		{
			get
			{
				return m_bControlChartForYScore;
			}
			set
			{
				m_bControlChartForYScore = value;
				OnPropertyChanged("ControlChartForYScore");
			}
		}

		/// --------------------------------------------------------------------
		/// <summary>
		/// ControlSpreadsheetForYScore
		/// </summary>
		/// --------------------------------------------------------------------
		public bool ControlSpreadsheetForYScore
		{
			get
			{
				return m_bControlSpreadsheetForYScore;
			}
			set
			{
				m_bControlSpreadsheetForYScore = value;
				OnPropertyChanged("ControlSpreadsheetForYScore");
			}
		}

		/// --------------------------------------------------------------------
		/// <summary>
		/// IncludeTestSample
		/// </summary>
		/// --------------------------------------------------------------------
		public bool IncludeTestSample
		{
			get
			{
				return m_bIncludeTestSample;
			}
			set
			{
				m_bIncludeTestSample = value;
				OnPropertyChanged("IncludeTestSample"); 
            }
		}

        /// --------------------------------------------------------------------
        /// <summary>
        /// SaveXScores
        /// </summary>
        /// --------------------------------------------------------------------
        public bool SaveXScores
        {
            get
            {
                return m_bSaveXScores;
            }
            set
            {
                m_bSaveXScores = value;
                OnPropertyChanged("SaveXScores");
                // Turning saving off clears the chosen variables through the property setter, so
                // re-enabling starts with no variables. Turning it on leaves any existing text
                // alone.
                if (!value)
                {
                    SaveXScoresVariables = null;
                }
            }
        }

        /// --------------------------------------------------------------------
        /// <summary>
        /// SaveXScoresVariables
        /// </summary>
        /// --------------------------------------------------------------------
        public string SaveXScoresVariables
        {
            get
            {
                string value = m_sSaveXScoresVariables;
                // While the macro-recording flag is set, a non-empty value is returned wrapped in
                // double quotes; for example, v1-v3 is read back as "v1-v3". The stored field is
                // never changed, and null or empty values are returned as they are.
                if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
                {
                    if (!string.IsNullOrEmpty(m_sSaveXScoresVariables))
                    {
                        value = string.Format("\"{0}\"", m_sSaveXScoresVariables);
                    }
                }
                return value;
            }
            set
            {
                // Stores the raw text; any quoting happens only in the getter.
                m_sSaveXScoresVariables = value;
            }
        }
        
		/// --------------------------------------------------------------------
		/// <summary>
		/// SaveYScores
		/// </summary>
		/// --------------------------------------------------------------------
		public bool SaveYScores
		{
			get
			{
				return m_bSaveYScores;
			}
			set
			{
				m_bSaveYScores = value;
				OnPropertyChanged("SaveYScores");
                // Same rule as SaveXScores: clearing the flag also clears the Y score variable
                // list through its setter.
                if (!value)
                {
                    SaveYScoresVariables = null;
                }
			}
		}

		/// --------------------------------------------------------------------
		/// <summary>
		/// SaveYScoresVariables
		/// </summary>
		/// --------------------------------------------------------------------
		public string SaveYScoresVariables
		{
			get
			{
                string value = m_sSaveYScoresVariables;
                // Same quoting rule as the X score variables. Quotes are added only on read, only
                // while the macro-recording flag is set, and only for a non-empty value.
                if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
                {
                    if (!string.IsNullOrEmpty(m_sSaveYScoresVariables))
                    {
                        value = string.Format("\"{0}\"", m_sSaveYScoresVariables);
                    }
                }
                return value;
			}
			set
			{
				m_sSaveYScoresVariables = value;
			}
		}


		/// -------------------------------------------------------------------- 
		/// <summary>
		/// The select bag variables command.
		/// </summary>
		/// -------------------------------------------------------------------- 
		[System.Xml.Serialization.XmlIgnore]
		public RelayCommand SelectBagVariablesCmd { get; private set; }

		/// --------------------------------------------------------------------
		/// <summary>
		/// The save x scores command
		/// </summary>
		/// -------------------------------------------------------------------- 
		[System.Xml.Serialization.XmlIgnore]
		public RelayCommand SaveXScoresCmd { get; private set; }

		/// --------------------------------------------------------------------
		/// <summary>
		/// The save y scores command.
		/// </summary>
		/// -------------------------------------------------------------------- 
		[System.Xml.Serialization.XmlIgnore]
		public RelayCommand SaveYScoresCmd { get; private set; }

		/// --------------------------------------------------------------------
		/// <summary>
		/// SelectBagVariables
		/// </summary>
		/// --------------------------------------------------------------------
		public void SelectBagVariables(Object val)
		{
			if (ParametersObject is DataMiningViewModelMainBase)
			{
			}
		}

		/// --------------------------------------------------------------------
		/// <summary>
		/// SaveXScoresButton
		/// </summary>
		/// --------------------------------------------------------------------
		public void SaveXScoresButton(Object val)
		{
            // Nothing happens unless a model interface is set and the parameters object is a PLS
            // node. The model interface must also be an IPLSModel, which is checked just below.
            if (ParametersObject != null && ParametersObject is PLS && ModelInterface != null)
            {
                //Call the method which generates the info for save x scores routine.
                IPLSModel o = this.ModelInterface as IPLSModel;
                if (o != null)
                {

                    // The command parameter is passed through unchanged, and the parameters object
                    // is wrapped in new event arguments on each click.
                    o._Parameters_GetSaveXScores(val, new ViewModelEventArgs(ParametersObject));
                }
            }
		}

		/// --------------------------------------------------------------------
		/// <summary>
		/// SaveYScoresButton
		/// </summary>
		/// --------------------------------------------------------------------
		public void SaveYScoresButton(Object val)
		{
            if (ParametersObject != null && ParametersObject is PLS && ModelInterface != null)
            {
                //Call the method which generates the info for save y scores routine.
                IPLSModel o = this.ModelInterface as IPLSModel;
                if (o != null)
                {

                    // Mirrors the X score button but calls the model's Y score routine. If the
                    // model interface is not an IPLSModel, the click is ignored.
                    o._Parameters_GetSaveYScores(val, new ViewModelEventArgs(ParametersObject));
                }
            }
		}

		public override void WireCommands(object pMainParametersObject)
		{
			// The base class is wired first. The three commands are then created fresh, so each
			// call replaces any commands made earlier; until the first call, the command
			// properties are null.
			base.WireCommands(pMainParametersObject);

			SelectBagVariablesCmd = new RelayCommand(SelectBagVariables);
			SaveXScoresCmd = new RelayCommand(SaveXScoresButton);
			SaveYScoresCmd = new RelayCommand(SaveYScoresButton);
		}

	}
}
