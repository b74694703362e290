/*
 * Declares the operation-mode enum and the interface of the batch genealogy service proxy. Most
 * methods return nothing and deliver either a result or an Exception through the supplied
 * callback. A second FindBatches overload returns the batches directly. The deploy and load
 * methods take a parent window handle, and the two deploy methods also take an XML string.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using ProcessDataExplorer;
using BatchGenealogy.Web;
using TalreRix;
using System.Windows.Threading;
using System.Windows.Controls;
using DICTIONARYLib;
using ProcessDataExplorer.Helpers;
using System.Xml.Serialization;
using ProcessDataExplorer.ViewModel;
using System.ServiceModel;

namespace ProcessDataExplorer.Model
{
    public enum OperationModeEnum { Aggregated, Weighted };

    public interface IBatchGenealogyServiceProxy
    {
        void GetSysViewItems(Action<IEnumerable<BatchGenealogy.Web.SysViewItem>, Exception> callback);

        void GetRelatedUnitOps(int nUnitOpFolderId, List<BatchGenealogy.Web.Batch> batches, Action<IEnumerable<int>, Exception> callback);

        void FindBatches(int unitOpId, DateTime? from, DateTime? to, Action<IEnumerable<BatchGenealogy.Web.Batch>, Exception> callback);
        IEnumerable<BatchGenealogy.Web.Batch> FindBatches(int unitOpId, DateTime? from, DateTime? to);
        void DeployAnalysisConfig(IntPtr hwndParent, String xml, Action<Int32, Exception> callback);
        void DeployDataConfig(IntPtr hwndParent, String xml, Action<Int32, Exception> callback);
        void LoadFromEnterprise(IntPtr hwndParent, Action<bool, int, string, Exception> callback);
    }
}
