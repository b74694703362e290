using STATISTICA;

namespace AlreRen.STATISTICA.NET.Include.Support
{
    /// <summary>
    /// Turns off a spreadsheet's change logging while results are written into it, under the
    /// given reason; ResumeLogging turns it back to what it was.
    /// </summary>
    public class SuspendLogging
    {
        private readonly _Spreadsheet m_Spreadsheet;
        private readonly bool m_bWasEnabled;

        public SuspendLogging(object spreadsheet, string reason)
        {
            m_Spreadsheet = spreadsheet as _Spreadsheet;
            if (m_Spreadsheet != null)
            {
                m_bWasEnabled = m_Spreadsheet.LoggingEnabled;
                if (reason != null)
                    m_Spreadsheet.LoggingReason = reason;
                m_Spreadsheet.LoggingEnabled = false;
            }
        }

        public void ResumeLogging()
        {
            if (m_Spreadsheet != null)
            {
                m_Spreadsheet.LoggingEnabled = m_bWasEnabled;
                m_Spreadsheet.LoggingReason = "";
            }
        }
    }
}
