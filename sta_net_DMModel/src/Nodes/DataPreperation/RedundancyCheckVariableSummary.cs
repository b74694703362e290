/*
 * Holds one variable's result from a redundancy check: counts, descriptive statistics computed
 * with and without outliers, its values and labels, the indices of variables it is redundant with,
 * and whether and why it was removed. It has no behaviour; all of its state is public fields,
 * which XmlSerializer reads and writes.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace AlreRen.DataMinerNodes.Model.Nodes.DataPreperation
{
    public class RedundancyCheckVariableSummary
    {
        /// <summary>
        /// The XML type name carries the class name, so this nested enum serializes under its own
        /// name instead of the bare TypeOfData.
        /// </summary>
        [XmlType(TypeName = "RedundancyCheckVariableSummary_TypeOfData")]
        public enum TypeOfData { ContainsOnlyFloatingPointNumbers, ContainsIntegerValuesOnly, ContainsTextLabelsAndNumericValues, ContainsTextLabelsOnly, ContainsTextOnly, ContainsOnlyMissingData  };
        public int m_iPairwiseValidN;
        public int m_iVarNo;
        public int m_iDistinctValues;
        public int m_iNoOutliers;
        public double m_dPercOutliers;
        public bool m_bTooManyValues;
        public global::STATISTICA.MeasurementType m_MeasurementType;
        public double m_dMean;
        public double m_dSD;
        public double m_dCV;
        public double m_dIQR;
        public double m_dQ75;
        public double m_dQ25;
        public int m_iNMissing;
        public double m_dPercMissing;
        public double m_dMin;
        public double m_dMax;
        public double m_dMeanSansOutliers;
        public double m_dSDSansOutliers;
        public double m_dCVSansOutliers;
        public double m_dIQRSansOutliers;
        public double m_dQ75SansOutliers;
        public double m_dQ25SansOutliers;
        public bool m_bSparseCategories;
        public bool m_bHasLabels;
        public double[] m_dvalues;
        public string[] m_slabels;
        /// <summary>
        /// The only reference field given a start value; the two arrays and the list begin null.
        /// </summary>
        public string m_sVarName = "";
        public int m_iNoRedundancies;
        public List<int> m_iRedundantVars;
        public TypeOfData m_DataType;
        public int m_iVarRemovalReason;
        public bool m_bRemoved;
    }
}
