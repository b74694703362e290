/*
 * View-model classes for defining custom and default distributions: a COM-visible pair of
 * Distribution and Parameters strings, row objects for a GM table and a histogram table, dialog
 * holders that expose those rows as observable collections, and a chooser for default
 * distributions. Each scalar setter stores its value and then raises a change notification through
 * ViewModelBase, so bound views refresh. The collection setters replace the collection without any
 * notification. In DefaultDistributionsDialog, Distribution is not stored but read from
 * DistributionList at DistributionIndex, so a change of index announces both names.
 */
using System;
using System.Runtime.InteropServices;
using System.Xml.Serialization;
using AlreRen.STATISTICA.NET.Include.ViewModel;

namespace AlreRen.DataMinerNodes.ViewModel.Nodes.DesignSimulation
{
    ///////////////////////////////////////////////////////////////////////////////
    //
    // TYPEDEF
    //
    [ComVisible(true), Guid("c9e2a380-3d45-11d4-9ff4-00c04fa0d540"), ClassInterface(ClassInterfaceType.None)]
    public class CustomDistributionSpecificationSubset : ViewModelBase, ICustomDistributionSpecificationSubset
    {
        /// <summary>
        /// Name reported by the typeofclass XML attribute; it is fixed per class rather than per
        /// instance.
        /// </summary>
        internal const String TYPE_OF_CLASS = "CustomDistributionSpecificationSubset";

        private String m_sDistribution;

        private String m_sParameters;

        #region Remote Control Attributes
        /// <summary>
        /// Written as an XML attribute. The getter returns the constant, and the empty setter lets
        /// deserialization assign the attribute while having no effect, so the value never changes.
        /// </summary>
        [XmlAttribute]
        public string typeofclass
        {
            get { return TYPE_OF_CLASS; }
            set { }
        }
        #endregion

        #region Remote Control Attributes
        /// <summary>
        /// Serialized as an XML attribute that always reads true; values assigned during
        /// deserialization are discarded by the empty setter.
        /// </summary>
        [XmlAttribute]
        public bool createnewobject
        {
            get { return true; }
            set { }
        }
        #endregion

        public String Distribution
        {
            get
            {
                return m_sDistribution;
            }

            set
            {
                // No equality check is made, so assigning the same string still raises a
                // notification.
                m_sDistribution = value;

                OnPropertyChanged("Distribution");
            }
        }

        public String Parameters
        {
            get
            {
                return m_sParameters;
            }

            set
            {
                m_sParameters = value;

                OnPropertyChanged("Parameters");
            }
        }
    }

    /// <summary>
    /// One editable row of the GM table, held in CustomGMDistributionDialog.CustomGMParametersList;
    /// each setter notifies under its own property name.
    /// </summary>
    [ComVisible(false)]
    public class CustomGMParameters : ViewModelBase
    {
        private int m_iNo;

        private double m_dMixingCoef;

        private double m_dMean;

        private double m_dStdDev;

        public int No
        {
            get
            {
                return m_iNo;
            }

            set
            {
                m_iNo = value;

                OnPropertyChanged("No");
            }
        }

        public double MixingCoef
        {
            get
            {
                return m_dMixingCoef;
            }

            set
            {
                m_dMixingCoef = value;

                OnPropertyChanged("MixingCoef");
            }
        }

        public double Mean
        {
            get
            {
                return m_dMean;
            }

            set
            {
                m_dMean = value;

                OnPropertyChanged("Mean");
            }
        }

        public double StdDev
        {
            get
            {
                return m_dStdDev;
            }

            set
            {
                m_dStdDev = value;

                OnPropertyChanged("StdDev");
            }
        }
    }

    [ComVisible(false)]
    public class CustomGMDistributionDialog : ViewModelBase
        {

        /// <summary>
        /// Created empty with the dialog, so the getter returns a usable collection before anything
        /// is assigned.
        /// </summary>
        System.Collections.ObjectModel.ObservableCollection<CustomGMParameters> m_oCustomGMParametersList = new System.Collections.ObjectModel.ObservableCollection<CustomGMParameters>();

        public System.Collections.ObjectModel.ObservableCollection<CustomGMParameters> CustomGMParametersList
        {
            get
            {
                return m_oCustomGMParametersList;
            }

            set
            {
                // The collection is replaced without OnPropertyChanged, so a view bound to the old
                // collection keeps showing it until it re-reads the property.
                m_oCustomGMParametersList = value;
            }
        }
    }


    /// <summary>
    /// This is one row of a custom histogram. Code is a string.
    /// Proportions are not normalised here.
    /// </summary>
    [ComVisible(false)]
    public class CustomHistogramParameters : ViewModelBase
    {
        private int m_iNo;

        private String m_sCode;

        private double m_dProportion;

        public int No
        {
            get
            {
                return m_iNo;
            }

            set
            {
                m_iNo = value;

                OnPropertyChanged("No");
            }
        }

        public String Code
        {
            get
            {
                return m_sCode;
            }

            set
            {
                m_sCode = value;

                OnPropertyChanged("Code");
            }
        }
        public double Proportion
        {
            get
            {
                return m_dProportion;
            }

            set
            {
                m_dProportion = value;

                OnPropertyChanged("Proportion");
            }
        }
    }

    [ComVisible(false)]
    public class CustomHistogramDistributionDialog : ViewModelBase
    {

        /// <summary>
        /// Starts empty; rows are added to this instance, and it is replaced only by the unnotified
        /// setter below.
        /// </summary>
        System.Collections.ObjectModel.ObservableCollection<CustomHistogramParameters> m_oCustomHistogramParametersList = new System.Collections.ObjectModel.ObservableCollection<CustomHistogramParameters>();

        public System.Collections.ObjectModel.ObservableCollection<CustomHistogramParameters> CustomHistogramParametersList
        {
            get
            {
                return m_oCustomHistogramParametersList;
            }

            set
            {
                m_oCustomHistogramParametersList = value;
            }
        }
    }

    /// <summary>
    /// COM-visible chooser that pairs a variable name with one entry picked by position from a list
    /// of distribution names.
    /// </summary>
    [ComVisible(true), Guid("9b99954d-da3d-4715-afc1-70c15a98b313")]
    public class DefaultDistributionsDialog : ViewModelBase
    {

        String m_sSelectedVarName;

        System.Collections.ObjectModel.ObservableCollection<String> m_sDistributionList = new System.Collections.ObjectModel.ObservableCollection<String>();

        public String SelectedVarName
        {
            get
            {
                return m_sSelectedVarName;
            }

            set
            {
                m_sSelectedVarName = value;

                OnPropertyChanged("SelectedVarName");
            }
        }

        public System.Collections.ObjectModel.ObservableCollection<String> DistributionList
        {
            get
            {
                return m_sDistributionList;
            }

            set
            {
                // Replacing the list raises no notification, and Distribution is not re-announced,
                // even though its value depends on this list.
                m_sDistributionList = value;
            }
        }

        /// <summary>
        /// Position in DistributionList; it is not range-checked when set.
        /// </summary>
        int m_iDistributionIndex;

        public int DistributionIndex
        {
            get
            {
                return m_iDistributionIndex;
            }

            set
            {
                m_iDistributionIndex = value;

                OnPropertyChanged("DistributionIndex");
                // Distribution is computed from this index, so it is announced too; without this a
                // bound view would keep the old name.
                OnPropertyChanged("Distribution");
            }
        }

        public String Distribution
        {
            get
            {
                // Uses ObservableCollection's indexer: an empty list, a negative index, or an
                // index at or past Count throws ArgumentOutOfRangeException. For example, with the
                // list ["Normal", "Beta"] and index 1, the getter returns "Beta".
                return DistributionList[DistributionIndex];
            }
        }
    }
}
