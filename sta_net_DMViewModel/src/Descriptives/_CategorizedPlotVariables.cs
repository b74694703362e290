/*
 * Holds up to three categorization variable lists and a string of codes for categorized plots,
 * each behind a property that only reads or assigns its public field. It carries no XmlRoot
 * attribute of its own and serves as the base of _CategorizedScatterPlotVariables.
 */
namespace AlreRen.DataMinerNodes.ViewModel.Descriptives
{
    public class _CategorizedPlotVariables
    {
        public string[] m_FirstCategorizationVariable;
        public string[] m_SecondCategorizationVariable;
        public string[] m_ThirdCategorizationVariable;

        /// <summary>
        /// Kept as a single unparsed string, unlike the three name arrays.
        /// </summary>
        public string m_CodesForCategorizationVariables;

        public string[] FirstCategorizationVariable
        {
            get
            {
                return m_FirstCategorizationVariable;
            }
            set
            {
                // The setter stores the given array reference, not a copy, and accepts null, so
                // later changes to the caller's array show up here.
                m_FirstCategorizationVariable = value;
            }
        }

        public string[] SecondCategorizationVariable
        {
            get
            {
                return m_SecondCategorizationVariable;
            }
            set
            {
                m_SecondCategorizationVariable = value;
            }
        }

        public string[] ThirdCategorizationVariable
        {
            get
            {
                return m_ThirdCategorizationVariable;
            }
            set
            {
                m_ThirdCategorizationVariable = value;
            }
        }

        public string CodesForCategorizationVariables
        {
            get
            {
                return m_CodesForCategorizationVariables;
            }
            set
            {
                m_CodesForCategorizationVariables = value;
            }
        }
    }
}
