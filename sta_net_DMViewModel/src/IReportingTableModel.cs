/*
 * Non-COM contract that builds a parameter object from a node passed in as object, and saves.
 */
using System.Runtime.InteropServices;

namespace AlreRen.DataMinerNodes.ViewModel
{
    [ComVisible(false)]
    public interface IReportingTableModel
    {
        #region public Methods

        object ReportingTableMacroParameter( object dataminernode );

        void Save();
        #endregion
    }
}
