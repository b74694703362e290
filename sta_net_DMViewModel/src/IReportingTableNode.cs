/*
 * COM-visible reporting table node whose parameters method takes and returns object, which COM
 * interop marshals as VARIANT. It also has a settable Home and a Save method.
 */
using System.Runtime.InteropServices;

namespace AlreRen.DataMinerNodes.ViewModel
{
    [Guid("c9e2a14d-3d45-11d4-9ff4-00c04fa0d540")]
    [ComVisible(true)]
    public interface IReportingTableNode
    {
        #region public properties

        Home Home { get; set; }

        #endregion

        #region public Methods

        object ReportingTableParameters( object dataminernode );

        void Save();

        #endregion
    }
}
