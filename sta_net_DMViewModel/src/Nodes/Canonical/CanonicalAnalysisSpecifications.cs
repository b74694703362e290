using AlreRen.DataMinerNodes.ViewModel;
using AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis;
using AlreRen.DataMinerNodes.ViewModel.Support;
using AlreRen.STATISTICA.NET.Include;
using AlreRen.STATISTICA.NET.Include.Command;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows;
using System.Xml.Serialization;

namespace AlreRen.DataMinerNodes.ViewModel.Nodes.Canonical
{
    /// <summary>
    /// Main GUID component to canonical analysis ViewModel, must always be unique
    /// </summary>
    [ComVisible(true), Guid("c9e2a3ae-3d45-11d4-9ff4-00c04fa0d540")]
    [ClassInterface(ClassInterfaceType.None)]
    public class CanonicalAnalysisSpecifications : DataMiningAnalysis.Specifications, ICanonicalAnalysisSpecifications
    {
        #region Member Variables
        /// <summary>
        /// Not serialized; only InputFile is persisted, and loading it does not set this flag
        /// again.
        /// </summary>
        private bool m_bIsMatrixInput;
        private string m_sInputFile;
        /// <summary>
        /// The two entries must match the strings IsMatrixInput assigns, or the combobox will not
        /// show a selection.
        /// </summary>
        private List<string> m_InputFileTypes = new List<string> { Resource.ID_CANONICAL_RAWDATA, Resource.ID_CANONICAL_CORRMATRIX };
        #endregion

        #region XML Serialization Ignore flags for Canonical Specifications
        /// <summary>
        /// Determines if serialize the value based on visibility 
        /// </summary>
        /// <returns>false</returns>
        public override bool ShouldSerializeUsePreviousVariableSelection() { return false; }
        #endregion

        /// <summary>
        /// Special case for Canonical Analysis
        /// </summary>
        protected override string VariablesInternalUse
        {
            get
            {
                if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
                {
                    // During macro recording both variable lists go into one quoted string,
                    // separated by " | ".
                    return String.Format("\"{0} | {1}\"", MacroValue(FirstVariableDisplay), MacroValue(SecondVariableDisplay));
                }
                return m_VariablesStringForMacro;
            }
        }

        /// <summary>
        /// List of strings containing the File types displayed in the combobox from the GUI 
        /// </summary>
        [XmlIgnore]
        public List<string> InputFileTypes
        {
            get { return m_InputFileTypes; }
        }

        /// <summary>
        /// Boolean determining if Done on the Matrix data or not.
        /// </summary>
        [XmlIgnore]
        public bool IsMatrixInput
        {
            get
            {
                return m_bIsMatrixInput;
            }
            set
            {
                m_bIsMatrixInput = value;
                // Setting the flag also moves the input file, which raises the InputFile change.
                InputFile = (value) ? Resource.ID_CANONICAL_CORRMATRIX : Resource.ID_CANONICAL_RAWDATA;
            }
        }

        /// <summary>
        /// String containing the File Type the Analysis is being done on
        /// </summary>
        public string InputFile
        {
            get
            {
                // The macro form uses fixed identifiers instead of display text, so a recorded
                // macro does not depend on the UI language; any other value passes through
                // unchanged.
                if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
                {
                    if (String.Compare(Resource.ID_CANONICAL_RAWDATA, m_sInputFile) == 0)
                        return "scCanRawData";
                    if (String.Compare(Resource.ID_CANONICAL_CORRMATRIX, m_sInputFile) == 0)
                        return "scCanCorrelationMatrix";
                }

                return m_sInputFile;
            }
            set
            {
                // Accepts either the macro identifiers or display text, so values from XML and
                // from macros load the same way.
                if (String.Compare("scCanRawData", value) == 0)
                {
                    m_sInputFile = Resource.ID_CANONICAL_RAWDATA;
                }
                else if (String.Compare("scCanCorrelationMatrix", value) == 0)
                {
                    m_sInputFile = Resource.ID_CANONICAL_CORRMATRIX;
                }
                else
                {
                    m_sInputFile = value;
                }
                OnPropertyChanged("InputFile");
            }
        }
    }
}
