using System;
using System.Collections.Generic;
using AlreRen.STATISTICA.NET.Include.ViewModel;

namespace AlreRen.DataMinerNodes.ViewModel.RandomSampling
{
    /// <summary>
    /// ViewModel for the Random Sampling specifications.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public class RandomSamplingSpecifications : DataMiningAnalysis.Specifications
    {
        /// <summary>
        /// List of the selected variables in locale memory
        /// </summary>
        public string[] m_List_Variables;

        /// <summary>
        /// string of the selected variables in locale memory
        /// </summary>
        public string m_Variables;

        /// <summary>
        /// Which simple sampling option? with, without, exact
        /// </summary>
        public RandomSamplingOption m_SimpleRandomSampling;

        /// <summary>
        /// Flags for simple sampling alongside m_SimpleRandomSampling; this code does not keep them
        /// in step with that option.
        /// </summary>
        public bool m_SimpleSamplingWithReplacement;

        public bool m_SimpleSamplingExact;

        /// <summary>
        /// List of the stratification factors in locale memory
        /// </summary>
        public string[] m_StrataVariableList;

        /// <summary>
        /// string of the stratification factors in locale memory
        /// </summary>
        public string m_StrataVariableString;

        /// <summary>
        /// Variable in locale memory which stratifies the dataset
        /// </summary>
        public string m_StrataVar;

        /// <summary>
        /// List of stratification factors to be consolidated into one single stratification factor to be 
        ///  stored in locale memory
        /// </summary>
        public string m_StrataVariableCodes;

        /// <summary>
        /// Variable in locale memory which stores the same N for each stratifcation group
        /// </summary>
        public bool m_StratifiedSamplingUniformProbability;

        /// <summary>
        /// Variable in locale memory which stores the exact N for each stratifcation group
        /// </summary>
        public bool m_StratifiedSamplingExact;
        
        /// <summary>
        /// Which tab is selected at the moment : 0,1,2?
        /// </summary>
        public SamplingMethod m_SelectedTab = SamplingMethod.SimpleSampling;

        /// <summary>
        /// the display maximum for both percentages, 100% and N
        /// </summary>
        public double m_SamplingDisplayMaxValue = Int32.MaxValue;

        /// <summary>
        /// Variable in locale memory which stores the approximate percentage of each stratification group, if specified N stores the corresponding approxmiate N here
        /// </summary>
        public double m_SimpleSamplingApproximatePercentage = 100.0;

        /// <summary>
        /// Variable in locale memory which stores the exact N of each stratification group, if specified percentage stores corresponding exact N here
        /// </summary>
        public double m_SimpleSamplingApproximateN = Int32.MaxValue;

        /// <summary>
        /// Stored alongside the other sampling settings with a starting value of 5.
        /// </summary>
        public double m_RandomSamplingK = 5.0;

        /// <summary>
        /// Variable in locale memory which stores the percentage for each stratification group
        /// </summary>
        public double m_StratifiedSamplingPercentage = 10;

        /// <summary>
        /// Variable in locale memory which stores the exact N for each stratification group, if specified percentage stores corresponding exact N here
        /// </summary>
        public double m_StratifiedSamplingN = 10;

        /// <summary>
        /// Use the diehard certified random number generator?
        /// </summary>
        public bool m_UseDiehardCertifiedRandomNumber;

        /// <summary>
        /// Calculate based on N or percentages?
        /// </summary>
        public bool m_CalculateBasedOnN;

        /// <summary>
        /// Calculate based on approximate N or percentages out of original table?
        /// </summary>
        public bool m_CalculateBasedOnApproximatePercentage = true;
    }

    /// <summary>
    /// Class for node UI handling.
    /// </summary>
    /// <seealso cref="AlreRen.STATISTICA.NET.Include.ViewModel.ViewModelBase" />
    [System.Runtime.InteropServices.ComVisible(false)]
    public class StratificationGroupPercentage : ViewModelBase
    {
        /// <summary>
        /// Row for one stratification group; each setter raises its property change so a bound grid
        /// refreshes.
        /// </summary>
        private string m_sGroupName;
        private double m_dApproximatePercentage;
        private double m_dN;

        public string GroupName
        {
            get { return m_sGroupName; }
            // The setter raises the notification even when the value is unchanged.
            set { m_sGroupName = value; OnPropertyChanged("GroupName"); }
        }

        public double ApproximatePercentage
        {
            get { return m_dApproximatePercentage; }
            set { m_dApproximatePercentage = value; OnPropertyChanged("ApproximatePercentage"); }
        }

        public double N
        {
            get { return m_dN; }
            // The notification name must match the property name exactly, or bindings on N will
            // not update.
            set { m_dN = value; OnPropertyChanged("N"); }
        }
    }
}
