using System.Runtime.InteropServices;

namespace AlreRen.DataMinerRecipe.Core
{
    /// <summary>
    /// Turns off a spreadsheet's change logging while the recipe writes into it, under the given
    /// reason.
    /// </summary>
    [ComVisible(false)]
    public class SuspendLogging
    {
        private readonly STATISTICA._Spreadsheet m_Spreadsheet;

        public SuspendLogging(object spreadsheet, string reason)
        {
            m_Spreadsheet = spreadsheet as STATISTICA._Spreadsheet;
            if (m_Spreadsheet != null)
            {
                if (reason != null)
                    m_Spreadsheet.LoggingReason = reason;
                m_Spreadsheet.LoggingEnabled = false;
            }
        }
    }
}
