/*
 * Exposes plant tree building, batch search, genealogy tracing, enterprise deployment and loading
 * through the proxy interface by forwarding each call to a single BatchGenealogyService built once
 * in the constructor. Every callback method hands the service result straight to its callback,
 * while one FindBatches overload returns the batches directly.
 */
using System;
using System.Collections.Generic;

using TalreRix;
using BatchGenealogy.Web;
using Batch = BatchGenealogy.Web.Batch;

namespace ProcessDataExplorer.Model
{
    /// <summary>
    /// Synchronous adapter over the callback-style interface. Every callback runs on the caller's
    /// thread and always receives a null error; exceptions from the service propagate to the caller
    /// rather than to the callback.
    /// </summary>
    public class BatchGenealogyServiceProxy : IBatchGenealogyServiceProxy
    {
        private BatchGenealogyService m_BatchGenealogyService;

        /// <summary>
        /// The service constructor reads the SPC permissions once, so any failure there surfaces
        /// when the proxy is built, and later permission changes are not seen by the tree filter.
        /// </summary>
        public BatchGenealogyServiceProxy(STATISTICA.Application app, ObjectManager om)
        {
            m_BatchGenealogyService = new BatchGenealogyService(app, om);
        }

        public void GetSysViewItems(Action<IEnumerable<SysViewItem>, Exception> callback)
        {
            callback(m_BatchGenealogyService.GetSysViewItems(), null);
        }

        public void GetRelatedUnitOps(int nUnitOpFolderId, List<Batch> batches, Action<IEnumerable<int>, Exception> callback)
        {
            // The ids come from a HashSet, so their order is unspecified.
            callback(m_BatchGenealogyService.GetRelatedUnitOps(nUnitOpFolderId, batches), null);
        }

        public void FindBatches(int nUnitOpFolderId, DateTime? from, DateTime? to, Action<IEnumerable<Batch>, Exception> callback)
        {
            callback(m_BatchGenealogyService.FindBatches(nUnitOpFolderId, from, to), null);
        }

        /// <summary>
        /// Same date rules as the callback overload: with neither bound set, it throws instead of
        /// returning.
        /// </summary>
        public IEnumerable<Batch> FindBatches(int nUnitOpFolderId, DateTime? from, DateTime? to)
        {
            return m_BatchGenealogyService.FindBatches(nUnitOpFolderId, from, to);
        }

        public void DeployAnalysisConfig(IntPtr hwndParent, string xml, Action<int, Exception> callback)
        {
            callback(m_BatchGenealogyService.DeployAnalysisConfig(hwndParent, xml), null);
        }

        public void DeployDataConfig(IntPtr hwndParent, string xml, Action<int, Exception> callback)
        {
            callback(m_BatchGenealogyService.DeployDataConfig(hwndParent, xml), null);
        }

        public void LoadFromEnterprise(IntPtr hwndParent, Action<bool, int, string, Exception> callback)
        {
            int id;
            string pde_xml;
            // id and pde_xml are forwarded even when ret is false, so id may be nonzero after
            // another object type was picked.
            bool ret = m_BatchGenealogyService.LoadFromEnterprise(hwndParent, out id, out pde_xml);
            callback(ret, id, pde_xml, null);
        }
    }
}
