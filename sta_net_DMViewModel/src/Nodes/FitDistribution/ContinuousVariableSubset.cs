/*
 * Holds, for one continuous variable, the candidate distributions to fit and their settings, as a
 * COM-visible, XML-serializable object. Each family has an on/off flag, and every family starts
 * on. Johnson fitting by percentile starts off. Several families carry an offset, which starts at
 * 0, and the Gaussian mixture has a component count of 2. The typeofclass and createnewobject
 * attributes always serialize as constants. Variable returns the stored name wrapped in double
 * quotes.
 */
using System.Runtime.InteropServices;
using System.Xml.Serialization;

namespace AlreRen.DataMinerNodes.ViewModel.Nodes.FitDistribution
{
    /// <summary>
    /// The fixed Guid gives the class a stable COM identity. ClassInterfaceType.None means COM
    /// clients reach it only through IContinuousVariableSubset.
    /// </summary>
    [Guid("c9e2a37a-3d45-11d4-9ff4-00c04fa0d540")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    public class ContinuousVariableSubset : ViewModelBase, IContinuousVariableSubset
    {
        internal const string TYPE_OF_CLASS = "ContinuousVariableSubset";

        private string m_sVariable;
        private bool m_bIsNormalDistribution = true;
        private bool m_bIsLogNormalDistribution = true;
        private bool m_bIsFoldedNormalDistribution = true;
        private bool m_bIsHalfNormalDistribution = true;
        private bool m_bIsRayleighDistribution = true;
        private bool m_bIsWeibullDistribution = true;
        private bool m_bIsGaussianMixtureDistribution = true;
        private bool m_bIsJohnsonDistribution = true;
        private bool m_bFitJohnsonByPercentile = false;
        private bool m_bIsGeneralizedExtremeValueDistribution = true;
        private bool m_bIsGeneralizedParetoDistribution = true;
        private bool m_bIsTriangularDistribution = true;

        private double m_dLogNormalOffset;
        private double m_dFoldedNormalOffset;
        private double m_dHalfNormalOffset;
        private double m_dRayleighOffset;
        private double m_dWeibullOffset;
        private int m_iNumberOfMixtures = 2;
        private double m_dGeneralizedParetoOffset;


        /// <summary>
        /// Always writes the class-name constant as an XML attribute. The empty setter lets the
        /// serializer read the attribute back while ignoring its value.
        /// </summary>
        [XmlAttribute]
        public string typeofclass
        {
            get { return TYPE_OF_CLASS; }
            set { }
        }

        /// <summary>
        /// Always serializes as true. Any value read back from XML is discarded.
        /// </summary>
        [XmlAttribute]
        public bool createnewobject
        {
            get { return true; }
            set { }
        }

        public string Variable
        {
            // Wraps the name in quotes and then collapses doubled quotes. For example, Age becomes
            // "Age", and an already quoted "Age" first becomes ""Age"" and then returns to "Age".
            get
            {
                string quoted = string.Format("\"{0}\"", m_sVariable);
                return quoted.Replace("\"\"", "\"");
            }
            set { m_sVariable = value; }
        }

        public bool IsNormalDistribution
        {
            get { return m_bIsNormalDistribution; }
            set { m_bIsNormalDistribution = value; }
        }
        public bool IsLogNormalDistribution
        {
            get { return m_bIsLogNormalDistribution; }
            set { m_bIsLogNormalDistribution = value; }
        }
        public bool IsFoldedNormalDistribution
        {
            get { return m_bIsFoldedNormalDistribution; }
            set { m_bIsFoldedNormalDistribution = value; }
        }
        public bool IsHalfNormalDistribution
        {
            get { return m_bIsHalfNormalDistribution; }
            set { m_bIsHalfNormalDistribution = value; }
        }
        public bool IsRayleighDistribution
        {
            get { return m_bIsRayleighDistribution; }
            set { m_bIsRayleighDistribution = value; }
        }
        public bool IsWeibullDistribution
        {
            get { return m_bIsWeibullDistribution; }
            set { m_bIsWeibullDistribution = value; }
        }
        public bool IsGaussianMixtureDistribution
        {
            get { return m_bIsGaussianMixtureDistribution; }
            set { m_bIsGaussianMixtureDistribution = value; }
        }
        public bool IsJohnsonDistribution
        {
            get { return m_bIsJohnsonDistribution; }
            set { m_bIsJohnsonDistribution = value; }
        }
        public bool FitJohnsonByPercentile
        {
            get { return m_bFitJohnsonByPercentile; }
            set { m_bFitJohnsonByPercentile = value; }
        }
        public bool IsGeneralizedExtremeValueDistribution
        {
            get { return m_bIsGeneralizedExtremeValueDistribution; }
            set { m_bIsGeneralizedExtremeValueDistribution = value; }
        }
        public bool IsGeneralizedParetoDistribution
        {
            get { return m_bIsGeneralizedParetoDistribution; }
            set { m_bIsGeneralizedParetoDistribution = value; }
        }
        public bool IsTriangularDistribution
        {
            get { return m_bIsTriangularDistribution; }
            set { m_bIsTriangularDistribution = value; }
        }

        public double LogNormalOffset
        {
            get { return m_dLogNormalOffset; }
            set { m_dLogNormalOffset = value; }
        }

        public double FoldedNormalOffset
        {
            get { return m_dFoldedNormalOffset; }
            set { m_dFoldedNormalOffset = value; }
        }

        public double HalfNormalOffset
        {
            get { return m_dHalfNormalOffset; }
            set { m_dHalfNormalOffset = value; }
        }

        public double RayleighOffset
        {
            get { return m_dRayleighOffset; }
            set { m_dRayleighOffset = value; }
        }

        public double WeibullOffset
        {
            get { return m_dWeibullOffset; }
            set { m_dWeibullOffset = value; }
        }

        /// <summary>
        /// Stored as given, with no range check, unlike the clamped cut counts elsewhere.
        /// </summary>
        public int NumberOfMixtures
        {
            get { return m_iNumberOfMixtures; }
            set { m_iNumberOfMixtures = value; }
        }

        public double GeneralizedParetoOffset
        {
            get { return m_dGeneralizedParetoOffset; }
            set { m_dGeneralizedParetoOffset = value; }
        }

    }
}
