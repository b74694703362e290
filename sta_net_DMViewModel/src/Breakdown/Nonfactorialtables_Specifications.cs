/*
 * An abstract settings view model for a breakdown analysis that has no factorial tables. Nearly
 * every statistic option forwards its value to the Stats_Nonfactorialtables object in the
 * Statistics field and raises a change notification under the public property name. When the
 * macro-recording flag is set, the serialized output changes: the variables string and the
 * percentile list are wrapped in quotes, and the ShouldSerialize methods write only the percentile
 * setting that matches PercentileBoundariesType. WireCommands creates two commands that pass
 * requests to the model interface, but only when that interface implements INonFactorialBreakdown.
 */
using AlreRen.DataMinerNodes.ViewModel.Support;
using System.Xml.Serialization;
using AlreRen.STATISTICA.NET.Include.Command;
using AlreRen.DataMinerNodes.ViewModel.BasicStatistics.Support;
namespace AlreRen.DataMinerNodes.ViewModel.Breakdown
{
    /// <summary>
    /// Abstract, so only subclasses are created. The protected parameterless constructor at the end
    /// of the class lets those subclasses build it.
    /// </summary>
    public abstract class Nonfactorialtables_Specifications : BasSpecifications
    {
        /// <summary>
        /// The percentile mode is kept in this class rather than in Statistics. Each percentile
        /// ShouldSerialize method below reads it to decide what to write while a macro is being
        /// recorded.
        /// </summary>
        internal PercentileOptions _PercentileBoundariesType;
        /// <summary>
        /// XmlSerializer checks ShouldSerialize{Name} methods. Returning a constant false means the
        /// pairwise missing-data deletion setting from the base class is never written by this
        /// type.
        /// </summary>
        public override bool ShouldSerializePairwiseDeletionOfMD()
        {
            return false;
        }
        /// <summary>
        /// This works like the method above. It also returns false in every case, so casewise
        /// deletion is never written either.
        /// </summary>
        public override bool ShouldSerializeCasewiseDeletionOfMD()
        {
            return false;
        }
        /// <summary>
        /// When recording a macro, this gives the two variable display values joined by " | "
        /// inside one pair of double quotes. For example, macro values X and Y give "X | Y" with
        /// the quotes included. Otherwise the stored m_VariablesStringForMacro is returned as it
        /// is.
        /// </summary>
        protected override string VariablesInternalUse
        {
            get
            {
                if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
                {
                    return (string.Format(
                             "\"{0} | {1}\""
                            , MacroValue(FirstVariableDisplay)
                            , MacroValue(SecondVariableDisplay)
                           ));
                }
                else
                {
                    return m_VariablesStringForMacro;
                }
            }
        }
        /// <summary>
        /// The boolean option properties all follow one pattern. The setter returns early when the
        /// value is unchanged, so a repeated assignment raises no notification. A real change
        /// writes into Statistics and then notifies using the public property name.
        /// </summary>
        public bool STDV
        {
            set
            {
                if (Statistics.m_STDV == value)
                    return;
                Statistics.m_STDV = value;
                OnPropertyChanged("STDV");
            }
            get
            {
                return Statistics.m_STDV;
            }
        }
        public bool Variance
        {
            set
            {
                if (Statistics.m_Variance == value)
                    return;
                Statistics.m_Variance = value;
                OnPropertyChanged("Variance");
            }
            get
            {
                return Statistics.m_Variance;
            }
        }
        public bool CIforSampleSD
        {
            set
            {
                if (Statistics.m_CIforSampleSD == value)
                    return;
                Statistics.m_CIforSampleSD = value;
                OnPropertyChanged("CIforSampleSD");
            }
            get
            {
                return Statistics.m_CIforSampleSD;
            }
        }
        /// <summary>
        /// This double option has no equality check, unlike the boolean flags. Every assignment
        /// raises a notification, even one that sets the same value again.
        /// </summary>
        public double IntervalForSampleSD
        {
            get
            {
                return Statistics.d_CIforSampleSD;
            }
            set
            {
                Statistics.d_CIforSampleSD = value;
                OnPropertyChanged("IntervalForSampleSD");
            }
        }
        public bool CoeffVariation
        {
            set
            {
                if (Statistics.m_CoeffVariation == value)
                    return;
                Statistics.m_CoeffVariation = value;
                OnPropertyChanged("CoeffVariation");
            }
            get
            {
                return Statistics.m_CoeffVariation;
            }
        }
        public bool StdErrMean
        {
            set
            {
                if (Statistics.m_StdErrMean == value)
                    return;
                Statistics.m_StdErrMean = value;
                OnPropertyChanged("StdErrMean");
            }
            get
            {
                return Statistics.m_StdErrMean;
            }
        }
        public bool ConfLimitsforMeans
        {
            set
            {
                if (Statistics.m_ConfLimitsforMeans == value)
                    return;
                Statistics.m_ConfLimitsforMeans = value;
                OnPropertyChanged("ConfLimitsforMeans");
            }
            get
            {
                return Statistics.m_ConfLimitsforMeans;
            }
        }
        /// <summary>
        /// This is the confidence level used with ConfLimitsforMeans. It is stored in
        /// d_CLimitsforMeans, and like the other double options it notifies on every assignment.
        /// </summary>
        public double LimitsForMeans
        {
            get
            {
                return Statistics.d_CLimitsforMeans;
            }
            set
            {
                Statistics.d_CLimitsforMeans = value;
                OnPropertyChanged("LimitsForMeans");
            }
        }
        public bool Skewness
        {
            set
            {
                if (Statistics.m_Skewness == value)
                    return;
                Statistics.m_Skewness = value;
                OnPropertyChanged("Skewness");
            }
            get
            {
                return Statistics.m_Skewness;
            }
        }
        public bool StdErrSkewness
        {
            set
            {
                if (Statistics.m_StdErrSkewness == value)
                    return;
                Statistics.m_StdErrSkewness = value;
                OnPropertyChanged("StdErrSkewness");
            }
            get
            {
                return Statistics.m_StdErrSkewness;
            }
        }
        public bool Kurtosis
        {
            set
            {
                if (Statistics.m_Kurtosis == value)
                    return;
                Statistics.m_Kurtosis = value;
                OnPropertyChanged("Kurtosis");
            }
            get
            {
                return Statistics.m_Kurtosis;
            }
        }
        public bool StdErrKurtosis
        {
            set
            {
                if (Statistics.m_StdErrKurtosis == value)
                    return;
                Statistics.m_StdErrKurtosis = value;
                OnPropertyChanged("StdErrKurtosis");
            }
            get
            {
                return Statistics.m_StdErrKurtosis;
            }
        }
        public bool ValidN
        {
            set
            {
                if (Statistics.m_ValidN == value)
                    return;
                Statistics.m_ValidN = value;
                OnPropertyChanged("ValidN");
            }
            get
            {
                return Statistics.m_ValidN;
            }
        }
        public bool PercentValidN
        {
            set
            {
                if (Statistics.m_PercentValidN == value)
                    return;
                Statistics.m_PercentValidN = value;
                OnPropertyChanged("PercentValidN");
            }
            get
            {
                return Statistics.m_PercentValidN;
            }
        }
        /// <summary>
        /// This is stored in m_PercentValidObs, which is a different field from the m_PercentValidN
        /// behind PercentValidN. The two flags change independently.
        /// </summary>
        public bool PercentValidObs
        {
            set
            {
                if (Statistics.m_PercentValidObs == value)
                    return;
                Statistics.m_PercentValidObs = value;
                OnPropertyChanged("PercentValidObs");
            }
            get
            {
                return Statistics.m_PercentValidObs;
            }
        }
        public bool Sums
        {
            set
            {
                if (Statistics.m_Sums == value)
                    return;
                Statistics.m_Sums = value;
                OnPropertyChanged("Sums");
            }
            get
            {
                return Statistics.m_Sums;
            }
        }
        public bool PercentValidSums
        {
            set
            {
                if (Statistics.m_PercentValidSums == value)
                    return;
                Statistics.m_PercentValidSums = value;
                OnPropertyChanged("PercentValidSums");
            }
            get
            {
                return Statistics.m_PercentValidSums;
            }
        }
        public bool Mode
        {
            set
            {
                if (Statistics.m_Mode == value)
                    return;
                Statistics.m_Mode = value;
                OnPropertyChanged("Mode");
            }
            get
            {
                return Statistics.m_Mode;
            }
        }
        /// <summary>
        /// A single flag covers both the median and the quartiles. Nothing here switches them on or
        /// off separately.
        /// </summary>
        public bool MedianAndQuartiles
        {
            set
            {
                if (Statistics.m_MedianAndQuartiles == value)
                    return;
                Statistics.m_MedianAndQuartiles = value;
                OnPropertyChanged("MedianAndQuartiles");
            }
            get
            {
                return Statistics.m_MedianAndQuartiles;
            }
        }
        public bool GMean
        {
            set
            {
                if (Statistics.m_GMean == value)
                    return;
                Statistics.m_GMean = value;
                OnPropertyChanged("GMean");
            }
            get
            {
                return Statistics.m_GMean;
            }
        }
        public bool HMean
        {
            set
            {
                if (Statistics.m_HMean == value)
                    return;
                Statistics.m_HMean = value;
                OnPropertyChanged("HMean");
            }
            get
            {
                return Statistics.m_HMean;
            }
        }
        public bool Mean
        {
            set
            {
                if (Statistics.m_Mean == value)
                    return;
                Statistics.m_Mean = value;
                OnPropertyChanged("Mean");
            }
            get
            {
                return Statistics.m_Mean;
            }
        }
        public bool Range
        {
            set
            {
                if (Statistics.m_Range == value)
                    return;
                Statistics.m_Range = value;
                OnPropertyChanged("Range");
            }
            get
            {
                return Statistics.m_Range;
            }
        }
        public bool MinMax
        {
            set
            {
                if (Statistics.m_MinMax == value)
                    return;
                Statistics.m_MinMax = value;
                OnPropertyChanged("MinMax");
            }
            get
            {
                return Statistics.m_MinMax;
            }
        }
        /// <summary>
        /// This only turns percentile output on or off. Which percentile values are written to a
        /// macro is decided by PercentileBoundariesType, not by this flag.
        /// </summary>
        public bool PercentileBoundaries
        {
            set
            {
                if (Statistics.m_PercentileBoundaries == value)
                    return;
                Statistics.m_PercentileBoundaries = value;
                OnPropertyChanged("PercentileBoundaries");
            }
            get
            {
                return Statistics.m_PercentileBoundaries;
            }
        }
        /// <summary>
        /// There is no equality check, so setting the same mode still raises a notification. The
        /// value takes effect when serialization next calls the ShouldSerialize methods for
        /// FirstPercentile, SecondPercentile, PercentileBoundaryList and PercentileIntervals.
        /// </summary>
        public PercentileOptions PercentileBoundariesType
        {
            set
            {
                _PercentileBoundariesType = value;
                OnPropertyChanged("PercentileBoundariesType");
            }
            get
            {
                return _PercentileBoundariesType;
            }
        }
        public double FirstPercentile
        {
            get
            {
                return Statistics.d_FirstPercentile;
            }
            set
            {
                Statistics.d_FirstPercentile = value;
                OnPropertyChanged("FirstPercentile");
            }
        }
        /// <summary>
        /// While a macro is recorded, this is written only in TwoBoundaries mode. For example, in
        /// Intervals mode it returns false and is left out. Outside macro recording it is always
        /// written, whatever the mode.
        /// </summary>
        public bool ShouldSerializeFirstPercentile()
        {
            if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
            {
                if (PercentileBoundariesType == PercentileOptions.TwoBoundaries)
                {
                    return true;
                }
                return false;
            }
            return true;
        }
        /// <summary>
        /// This is the second of the two boundaries used in TwoBoundaries mode. It is stored in
        /// d_SecondPercentile next to FirstPercentile.
        /// </summary>
        public double SecondPercentile
        {
            get
            {
                return Statistics.d_SecondPercentile;
            }
            set
            {
                Statistics.d_SecondPercentile = value;
                OnPropertyChanged("SecondPercentile");
            }
        }
        /// <summary>
        /// This uses the same rule as FirstPercentile. The two boundaries are therefore always
        /// written together or left out together.
        /// </summary>
        public bool ShouldSerializeSecondPercentile()
        {
            if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
            {
                if (PercentileBoundariesType == PercentileOptions.TwoBoundaries)
                {
                    return true;
                }
                return false;
            }
            return true;
        }
        public string PercentileBoundaryList
        {
            get
            {
                // In macro mode the stored list is wrapped in double quotes so it becomes one
                // quoted argument. The stored string itself is not changed.
                if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
                {
                    return string.Format("\"{0}\"", Statistics.str_PercentileBoundaryList);
                }
                else
                {
                    return Statistics.str_PercentileBoundaryList;
                }
            }
            // The new string is stored and the notification is raised before it is checked. As a
            // result, a list that fails the check is still kept.
            set
            {
                Statistics.str_PercentileBoundaryList = value;
                OnPropertyChanged("PercentileBoundaryList");

                // ValidateInputString is called with bounds 0.1 and 99.9, and a null result counts
                // as invalid. The message box appears only when a model interface is present. With
                // no interface, a bad list is accepted without any message.
                if (AlreRen.DataMinerNodes.ViewModel.BasicStatistics.Support.Funcs.ValidateInputString(value, 0.1, 99.9) == null &&
                    ModelInterface != null)
                {
                    ModelInterface.MessageBox(Resource.ID_BAS_INVALIDBOUNDARY);
                }
            }
        }
        /// <summary>
        /// While a macro is recorded, the list is written only in ListOfBoundaries mode. Outside
        /// macro recording it is always written.
        /// </summary>
        public bool ShouldSerializePercentileBoundaryList()
        {
            if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
            {
                if (PercentileBoundariesType == PercentileOptions.ListOfBoundaries)
                {
                    return true;
                }
                return false;
            }
            return true;
        }
        /// <summary>
        /// This is an int count stored in i_PercentileIntervals. The setter does not check its
        /// range.
        /// </summary>
        public int PercentileIntervals
        {
            get
            {
                return Statistics.i_PercentileIntervals;
            }
            set
            {
                Statistics.i_PercentileIntervals = value;
                OnPropertyChanged("PercentileIntervals");
            }
        }
        /// <summary>
        /// While a macro is recorded, the interval count is written only in Intervals mode. So at
        /// most one of the three percentile modes adds values to a macro. The two boundaries count
        /// as one mode.
        /// </summary>
        public bool ShouldSerializePercentileIntervals()
        {
            if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
            {
                if (PercentileBoundariesType == PercentileOptions.Intervals)
                {
                    return true;
                }
                return false;
            }
            return true;
        }
        public bool TrimmedMean
        {
            set
            {
                if (Statistics.m_TrimmedMean == value)
                    return;
                Statistics.m_TrimmedMean = value;
                OnPropertyChanged("TrimmedMean");
            }
            get
            {
                return Statistics.m_TrimmedMean;
            }
        }
        /// <summary>
        /// This is the share of cases for the trimmed mean. The public name says PercentCases, but
        /// the value is stored in d_TMeanTrimCases.
        /// </summary>
        public double TMeanPercentCases
        {
            get
            {
                return Statistics.d_TMeanTrimCases;
            }
            set
            {
                Statistics.d_TMeanTrimCases = value;
                OnPropertyChanged("TMeanPercentCases");
            }
        }
        public bool WinsorizedMean
        {
            set
            {
                if (Statistics.m_WinsorizedMean == value)
                    return;
                Statistics.m_WinsorizedMean = value;
                OnPropertyChanged("WinsorizedMean");
            }
            get
            {
                return Statistics.m_WinsorizedMean;
            }
        }
        /// <summary>
        /// This is the share of cases for the Winsorized mean, stored in d_WMeanTrimCases. It is
        /// separate from the trimmed-mean setting, so the two can differ.
        /// </summary>
        public double WMeanPercentCases
        {
            get
            {
                return Statistics.d_WMeanTrimCases;
            }
            set
            {
                Statistics.d_WMeanTrimCases = value;
                OnPropertyChanged("WMeanPercentCases");
            }
        }
        public bool GrubbsTest
        {
            set
            {
                if (Statistics.m_GrubbsTest == value)
                    return;
                Statistics.m_GrubbsTest = value;
                OnPropertyChanged("GrubbsTest");
            }
            get
            {
                return Statistics.m_GrubbsTest;
            }
        }
        public bool SummaryStatistics
        {
            set
            {
                if (Statistics.m_SummaryStatistics == value)
                    return;
                Statistics.m_SummaryStatistics = value;
                OnPropertyChanged("SummaryStatistics");
            }
            get
            {
                return Statistics.m_SummaryStatistics;
            }
        }
        /// <summary>
        /// The backing field m_SortedOutput has a different name from the property. The
        /// notification uses "Sorted" so that bindings to this property refresh.
        /// </summary>
        public bool Sorted
        {
            set
            {
                if (Statistics.m_SortedOutput == value)
                    return;
                Statistics.m_SortedOutput = value;
                OnPropertyChanged("Sorted");
            }
            get
            {
                return Statistics.m_SortedOutput;
            }
        }
        /// <summary>
        /// This is stored in m_AllMissing but reported as "IncludeMD". Code that reads the
        /// Statistics object directly must use the field name.
        /// </summary>
        public bool IncludeMD
        {
            set
            {
                if (Statistics.m_AllMissing == value)
                    return;
                Statistics.m_AllMissing = value;
                OnPropertyChanged("IncludeMD");
            }
            get
            {
                return Statistics.m_AllMissing;
            }
        }
        /// <summary>
        /// This is stored in m_TotalAllGroups but notifies as "ShowTotal".
        /// </summary>
        public bool ShowTotal
        {
            set
            {
                if (Statistics.m_TotalAllGroups == value)
                    return;
                Statistics.m_TotalAllGroups = value;
                OnPropertyChanged("ShowTotal");
            }
            get
            {
                return Statistics.m_TotalAllGroups;
            }
        }
        /// <summary>
        /// The base wiring runs first, then both commands are created, then the parameters object
        /// is stored. Until this method is called, SelectAllStatsCommand and ResetToDefaultCommand
        /// stay null. Each call replaces them with new RelayCommand instances.
        /// </summary>
        public override void WireCommands(object pMainParametersObject)
        {
            base.WireCommands(pMainParametersObject);
            SelectAllStatsCommand = new RelayCommand(SelectAllStats);
            ResetToDefaultCommand = new RelayCommand(ResetToDefault);
            ParametersObject = pMainParametersObject;
        }
        /// <summary>
        /// XmlIgnore keeps the command objects out of the serialized settings. The private setter
        /// means only WireCommands assigns them.
        /// </summary>
        [XmlIgnore]
        public RelayCommand SelectAllStatsCommand { get; private set; }
        [XmlIgnore]
        public RelayCommand ResetToDefaultCommand { get; private set; }
        #region command selectallstats
        /// <summary>
        /// The request is only passed on, not handled here. If the model interface is missing or
        /// does not implement INonFactorialBreakdown, nothing happens. Otherwise the command
        /// parameter and event args wrapping this instance go to Parameters_event_SelectAllStats.
        /// </summary>
        public void SelectAllStats(object val)
        {
            if (ModelInterface != null && ModelInterface is INonFactorialBreakdown)
            {
                (ModelInterface as INonFactorialBreakdown).Parameters_event_SelectAllStats(
                    val,
                    new ViewModelEventArgs(this));
            }
        }
        /// <summary>
        /// This mirrors SelectAllStats but calls Parameters_event_ResetToDefault. Any reset of the
        /// option values is done by that handler, not by this class.
        /// </summary>
        public void ResetToDefault(object val)
        {
            if (ModelInterface != null && ModelInterface is INonFactorialBreakdown)
            {
                (ModelInterface as INonFactorialBreakdown).Parameters_event_ResetToDefault(
                    val,
                    new ViewModelEventArgs(this));
            }
        }
        #endregion
        /// <summary>
        /// The field is created when the object is built, and every option property above reads
        /// from and writes to it. XmlIgnore keeps the object itself out of the XML, so its values
        /// are written only through those properties and their ShouldSerialize rules.
        /// </summary>
        [XmlIgnore]
        public Stats_Nonfactorialtables Statistics = new Stats_Nonfactorialtables();
        /// <summary>
        /// The constructor does no work of its own. The Statistics field initializer has already
        /// run by the time any subclass constructor body starts.
        /// </summary>
        protected Nonfactorialtables_Specifications() { }
    }
}
