using System;
using System.Windows;
using System.Xml.Serialization;

namespace AlreRen.STATISTICA.Solution.ReportingTable.ViewModel
{
    /// <summary>
    /// A conditional format of a statistic: cells whose value compares with ConditionalValue by
    /// the operator (a ConditonalOperators name or its sign: &lt;, &lt;=, =, &gt;=, &gt;) get Format.
    /// </summary>
    public class ConditionalFormatting
    {
        private static int s_nextConditionID = 1;

        public ConditionalFormatting()
        {
            ConditionID = s_nextConditionID++;
        }

        public ConditionalFormatting(double conditionalValue, StatGetter selectedStatistics, string selectedOperator, string format)
            : this()
        {
            ConditionalValue = conditionalValue;
            SelectedStatistics = selectedStatistics;
            SelectedOperator = selectedOperator;
            Format = format;
        }

        /// <summary>Tells the conditions of a statistic apart while one is edited.</summary>
        [XmlIgnore]
        public int ConditionID { get; private set; }

        public double ConditionalValue { get; set; }

        public string SelectedOperator { get; set; }

        /// <summary>The serialized format.</summary>
        public string Format { get; set; }

        [XmlIgnore]
        public StatGetter SelectedStatistics { get; set; }

        [XmlIgnore]
        public string GetSelectedOperatorStringForMacro { get { return SelectedOperator; } }

        public static ConditonalOperators ParseOperator(string op)
        {
            switch ((op ?? "").Trim())
            {
                case "<": return ConditonalOperators.Less;
                case "<=": return ConditonalOperators.LessOrEqual;
                case "=": return ConditonalOperators.Equal;
                case ">=": return ConditonalOperators.GreaterOrEqual;
                case ">": return ConditonalOperators.Greater;
                default: return (ConditonalOperators)Enum.Parse(typeof(ConditonalOperators), op, true);
            }
        }

        public bool CheckCondition(double val)
        {
            switch (ParseOperator(SelectedOperator))
            {
                case ConditonalOperators.Less: return val < ConditionalValue;
                case ConditonalOperators.LessOrEqual: return val <= ConditionalValue;
                case ConditonalOperators.Equal: return val == ConditionalValue;
                case ConditonalOperators.GreaterOrEqual: return val >= ConditionalValue;
                default: return val > ConditionalValue;
            }
        }

        /// <summary>Takes over the settings of an edited copy, keeping this condition's place.</summary>
        public void Update(ConditionalFormatting source)
        {
            ConditionalValue = source.ConditionalValue;
            SelectedStatistics = source.SelectedStatistics;
            SelectedOperator = source.SelectedOperator;
            Format = source.Format;
        }
    }

    /// <summary>
    /// The new/edit conditional format window's model: a copy of the condition being edited (or a
    /// new one on the statistic selected), with the format buttons of its statistic.
    /// </summary>
    public class ConditionalFormattingViewModel : ViewModel
    {
        private readonly OutputParametersSettings m_settings;
        private double m_ConditionalValue;
        private string m_SelectedOperator = ">";
        private string m_Format;

        public ConditionalFormattingViewModel(OutputParametersSettings settings, StatGetter selectedStatistics)
        {
            m_settings = settings;
            SelectedStatistics = selectedStatistics;
        }

        public ConditionalFormattingViewModel(OutputParametersSettings settings, ConditionalFormatting condition)
            : this(settings, condition.SelectedStatistics)
        {
            m_ConditionalValue = condition.ConditionalValue;
            m_SelectedOperator = condition.SelectedOperator;
            m_Format = condition.Format;
        }

        public StatGetter SelectedStatistics { get; private set; }

        public double ConditionalValue { get { return m_ConditionalValue; } set { m_ConditionalValue = value; OnPropertyChanged("ConditionalValue"); } }

        public string SelectedOperator { get { return m_SelectedOperator; } set { m_SelectedOperator = value; OnPropertyChanged("SelectedOperator"); } }

        public string Format { get { return m_Format; } set { m_Format = value; OnPropertyChanged("Format"); } }

        public void ShowFormatEditDetails(object sender, RoutedEventArgs e, OutputParametersSettings.EditFormatType fmtType)
        {
            m_settings.ShowFormatEditDetails(sender, this, e, fmtType);
        }
    }
}
