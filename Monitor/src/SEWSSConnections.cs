/*
 * Holds two COM object references that other code fills, and releases both in
 * CloseSEWSSConnection, which the finalizer also runs when the object is collected.
 */
using System.Windows.Forms;

namespace Monitor
{
    internal class SEWSSConnections
    {
        internal TalreRix.ObjectManagerClass m_ObjectManager;
        internal SPCLib.CssSPC m_CssSPC = null;
        internal SEWSSConnections()
        {
        }
        ~SEWSSConnections()
        {
            CloseSEWSSConnection();
        }

        internal void CloseSEWSSConnection()
        {
            CommonFunctions.ReleaseComObject(ref m_CssSPC);
            CommonFunctions.ReleaseComObject(ref m_ObjectManager);
        }

    }
}
