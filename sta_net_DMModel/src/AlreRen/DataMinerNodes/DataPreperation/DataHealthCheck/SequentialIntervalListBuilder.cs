using System.Text;

namespace AlreRen.DataMinerNodes.DataPreperation.DataHealthCheck
{
    /// <summary>
    /// Builds a case selection list from case numbers added in ascending order; consecutive numbers
    /// are joined into ranges, e.g. 1 2 3 5 7 8 gives "1-3 5 7-8".
    /// </summary>
    internal class SequentialIntervalListBuilder
    {
        private readonly StringBuilder m_sb = new StringBuilder();
        private int m_iStart;
        private int m_iEnd;
        private bool m_bOpen;

        public void Add(int iCase)
        {
            if (m_bOpen && iCase == m_iEnd + 1)
            {
                m_iEnd = iCase;
                return;
            }

            if (m_bOpen)
            {
                AppendInterval(m_sb, m_iStart, m_iEnd);
            }

            m_iStart = iCase;
            m_iEnd = iCase;
            m_bOpen = true;
        }

        private static void AppendInterval(StringBuilder sb, int iStart, int iEnd)
        {
            if (sb.Length > 0)
            {
                sb.Append(' ');
            }

            sb.Append(iStart);
            if (iEnd != iStart)
            {
                sb.Append('-').Append(iEnd);
            }
        }

        public override string ToString()
        {
            StringBuilder sb = new StringBuilder(m_sb.ToString());
            if (m_bOpen)
            {
                AppendInterval(sb, m_iStart, m_iEnd);
            }

            return sb.ToString();
        }
    }
}
