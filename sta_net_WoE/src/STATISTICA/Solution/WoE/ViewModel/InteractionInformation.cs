using System;
using System.Windows;
using System.Linq.Expressions;
using System.Windows.Controls;
using System.Globalization;

using System.Xml.Serialization;

using AlreRen.STATISTICA.Solution.WoE.Model;
using AlreRen.STATISTICA.Solution.Resources.WoE;



namespace AlreRen.STATISTICA.Solution.WoE.ViewModel
{
    /// <summary>
    /// Contains all user-editable statistics for an Interaction
    /// </summary>
    public class InteractionInformation : ViewModelBase
    {
        /// <summary>
        /// The default and manual missing values both start as NaN, so an unset value passes
        /// through as NaN rather than zero.
        /// </summary>
        private double m_DefaultMissing = double.NaN;
        private double m_ManualMissing = double.NaN;
        private int m_CountMissing;
        private bool m_UseDefaultMissing = true;
        private double m_OverallGini;
        private double m_Importance;
        private double m_dMergevalue;
        private double m_dSplitvalue;

        private string m_Comments;



        /// <summary>
        /// Sets the Mergevalue
        /// </summary>
        /// <value> The Mergevalue</value>
        public double Mergevalue
        {
            get { return m_dMergevalue; }
            set { m_dMergevalue = value; OnPropertyChanged("Mergevalue"); }
        }

        /// <summary>
        /// Sets the Splitvalue
        /// </summary>
        /// <value> The Splitvalue</value>
        public double Splitvalue
        {
            get { return m_dSplitvalue; }
            set { m_dSplitvalue = value; OnPropertyChanged("Splitvalue"); }
        }

        /// <summary>
        /// Sets the Importance score
        /// </summary>
        /// <value> The Importance score</value>
        public double Importance
        {
            get { return m_Importance; }
            set { m_Importance = value; OnPropertyChanged("Importance"); }
        }

        /// <summary>
        /// Gets or sets the Gini coefficient.
        /// </summary>
        /// <value> The Gini coefficient.</value>
        public double Gini
        {
            get { return m_OverallGini; }
            set { m_OverallGini = value; OnPropertyChanged("Gini"); }
        }

        /// <summary>
        /// Gets or sets the KS.
        /// </summary>
        /// <value> The KS.</value>
        public double KS { get; set; }

        /// <summary>
        /// Gets or sets the KS p value.
        /// </summary>
        /// <value> The KS p value.</value>
        public double KSpValue { get; set; }

        /// <summary>
        /// Gets or sets the Cramers V.
        /// </summary>
        /// <value> The Cramers V.</value>
        public double CramersV { get; set; }

        /// <summary>
        /// Returns whether to use the default for interaction WoE (left empty) or manually entered missing value and  the filtered missing WoE value is returned.
        /// </summary>
        /// <value>if <c>true</c> use the default missing value.</value>
        public bool UseDefaultMissing
        {
            get { return m_UseDefaultMissing; }
            set { m_UseDefaultMissing = value; OnPropertyChanged("UseDefaultMissing"); }
        }

        /// <summary>
        /// Gets or sets the manually entered missing value.
        /// </summary>
        /// <value> The manually entered missing value.</value>
        public double ManualMissing
        {
            get { return m_ManualMissing; }
            set { m_ManualMissing = value; OnPropertyChanged("ManualMissing"); }
        }

        /// <summary>
        /// Gets or sets the default missing WoE value.
        /// </summary>
        /// <value> The default missing WoE value.</value>
        public double DefaultMissing
        {
            // Rounds to 5 decimal places on every read, so MissingData and the value passed into
            // VariableInfo see the rounded figure, e.g. 0.1234567 becomes 0.12346. NaN stays NaN.
            get { return Math.Round(m_DefaultMissing, 5); }
            set { m_DefaultMissing = value; OnPropertyChanged("DefaultMissing"); }
        }


        /// <summary>
        /// Gets or sets the count missing.
        /// </summary>
        /// <value> The count missing.</value>
        public int CountMissing
        {
            get { return m_CountMissing; }
            set { m_CountMissing = value; OnPropertyChanged("CountMissing"); }
        }

        /// <summary>
        /// Returns the missing WoE value.
        /// </summary>
        /// <value> The missing WoE value.</value>
        [XmlIgnore]
        public double MissingData
        {
            get
            {
                // When UseDefaultMissing is false, the manual value is returned even if it is
                // still NaN. The default is then ignored.
                if (!UseDefaultMissing)
                {
                    return ManualMissing;
                }

                return DefaultMissing;
            }
        }

        /// <summary>
        /// Gets or sets the Comments Field contents.
        /// </summary>
        /// <value> The Comments.</value>
        public string Comments
        {
            get { return m_Comments; }
            set { m_Comments = value; OnPropertyChanged("Comments"); }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="InteractionInformation"/> class.
        /// </summary>
        public InteractionInformation()
        {

        }

        /// <summary>
        /// Returns a <see cref="PredictorVarInfo"/> for an Interaction.
        /// </summary>
        /// <param name="it">Interaction</param>
        /// <returns></returns>
        public PredictorVarInfo VariableInfo(InteractionTerm it)
        {
            // Builds a predictor description from the interaction term and the statistics held
            // here. The term must not be null, because its members are read without a check.
            var pd = new PredictorVarInfo();

            pd.VarType = PredictorVarInfo.WoEVariableTypes.Interaction;

            pd.Name = it.InteractionTermName;
            // Gini is stored as the predictor's SomersD. All numeric statistics are written as
            // invariant-culture strings, so a decimal comma never reaches the predictor
            // description.
            pd.SomersD = Gini.ToString(CultureInfo.InvariantCulture);
            pd.Importance = Importance.ToString(CultureInfo.InvariantCulture);
            pd.WoEMissing = MissingData;
            pd.MDCount = CountMissing;
            // If no ShortName is set, one is derived from the full term name by replacing special
            // characters.
            pd.ShortName = it.ShortName != null ? it.ShortName : AlreRen.STATISTICA.Solution.WoE.Model.Interactions.ReplaceSpecialCharacters(it.InteractionTermName, true);

            pd.KS = KS.ToString(CultureInfo.InvariantCulture);
            pd.KSpValue = KSpValue.ToString(CultureInfo.InvariantCulture);
            pd.CramersV = CramersV.ToString(CultureInfo.InvariantCulture);

            //indicate here whether these results are compatible for viewing or for analysis.
            pd.ResultsStatus = it.IsForView ? WoEPredictorResultsStatus.COMPATIBLE_FOR_VIEW : WoEPredictorResultsStatus.COMPATIBLE_FOR_ANALYSIS;
            pd.InputDataName = it.InputDataName;
            pd.ProjectSavedTime = it.ProjectSavedTime;

            return pd;
        }

    }
}
