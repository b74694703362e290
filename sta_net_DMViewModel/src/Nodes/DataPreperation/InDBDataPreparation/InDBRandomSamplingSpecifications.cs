/*
 * Plain settings holder for an in-database random sampling node: public fields carry the chosen
 * variables, the selected sampling method tab, simple, systematic and stratified sampling
 * parameters, and spreadsheet output options, each with its own starting value. VariableList
 * exposes the virtual-column array read-only.
 */
using System;
using System.Runtime.InteropServices;

namespace AlreRen.DataMinerNodes.ViewModel.Nodes.DataPreperation.InDBDataPreparation
{
    [ComVisible(false)]
    public class InDBRandomSamplingSpecifications
    {
        // Virtual columns
        public String[] m_List_Variables;

        // Generic stuff 
        public string m_Variables;

        // Simple sampling stuff
        public InDBRandomSamplingOption m_SimpleRandomSampling = InDBRandomSamplingOption.SimpleRandomSampling;
        /// <summary>
        /// Int32.MaxValue is stored in a double here, so these limits start at 2147483647 unless
        /// changed.
        /// </summary>
        public double m_SamplingDisplayMaxValue = Int32.MaxValue;
        public double m_SimpleSamplingApproximatePercentage = 100;
        public double m_SimpleSamplingApproximateN = Int32.MaxValue;

        // --------------------

        // Systematic sampling
        public double m_RandomSamplingK = 5;

        // Simple sampling with/without replacement
        public bool m_SimpleSamplingWithReplacement = false;
        public bool m_SimpleSamplingExact = false;

        // Stratified sampling stuff
        public String[] m_StrataVariableList;
        public String m_StrataVariableString;
        public string m_StrataVar;
        public string m_StrataVariableCodes;
        public double m_StratifiedSamplingPercentage = 10;
        public double m_StratifiedSamplingN = 10;
        public Boolean m_StratifiedSamplingUniformProbability = false;
        public Boolean m_StratifiedSamplingExact = false;

        //Create Spreadsheet
        public bool m_CreateSpreadsheet = false;
        /// <summary>
        /// The output spreadsheet is capped at 100 rows by default, and m_CreateSpreadsheet starts
        /// off.
        /// </summary>
        public int m_MaxRows = 100;
        public InDBSamplingOptions m_SampleBasedOn = InDBSamplingOptions.CalculateBasedOnPercentage;
        public bool m_CalculateBasedOnApproximatePercentage = true;
        public bool m_CalculateBasedOnN = true;
        public string[] VariableList
        {
            get { return m_List_Variables; }
        }

        /// <summary>
        /// Simple sampling is the tab selected by default.
        /// </summary>
        public InDBSamplingMethod m_SelectedTab = InDBSamplingMethod.SimpleSampling;

    }
}
