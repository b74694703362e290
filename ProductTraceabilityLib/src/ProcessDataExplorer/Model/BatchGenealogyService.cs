/*
 * Reads the host's folder hierarchy and batch genealogy through an ObjectManager and turns them
 * into flat data. GetSysViewItems walks the folder tree depth-first and emits SysViewItem rows for
 * folders, profiles and their columns, labels or characteristics, each linked to its parent by
 * ParentId. GetRelatedUnitOps resolves batches and follows genealogy links forward and backward to
 * collect unit-operation folder ids, and FindBatches lists a unit operation's batches by date. The
 * other methods check permission bits and pass XML configurations to the enterprise add-in, or
 * fetch one back through its selection dialog.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using TalreRix;
using BatchGenealogy.Web;
using Batch = BatchGenealogy.Web.Batch;
using PTResourceLib;
using System.IO;
using System.Diagnostics;
using ProcessDataExplorer.Helpers;

namespace ProcessDataExplorer.Model
{
    internal class BatchGenealogyService
    {
        private ObjectManager m_om;
        private STATISTICA.Application m_app;
        /// <summary>
        /// Permission bits read once in the constructor; isSysAdmin tests this cached copy, while
        /// the deploy methods query the permissions again on each call.
        /// </summary>
        private int m_perm;

        public BatchGenealogyService(STATISTICA.Application app, ObjectManager om)
        {
            m_app = app;
            m_om = om;

            // If the returned object is not an ICssSPC, the as-cast gives null and the permissions
            // call throws, so construction fails.
            var obj = app.get_Parm2Ex(2039) as SPCLib.ICssSPC;
            m_perm = obj.SPCGetPermissions();
        }

        private bool isSysAdmin()
        {
            return (m_perm & 32) != 0; // FLD_Admin
        }

        /// <summary>
        /// Appends one ExternalQuery row per query, each followed by its ExternalColumn rows.
        /// Column ids come from a 1-based counter restarted for every query, so a column is
        /// identified only together with its ParentId (the query id) and ProfileId. Query rows
        /// leave ProfileId at its default.
        /// </summary>
        private void ProcessExtProfile(TalreRix.ExternalProfile extProf, int folderId, ref List<SysViewItem> list)
        {
            foreach (ExternalQuery query in extProf.Queries)
            {
                SysViewItem queryItem = new SysViewItem();
                queryItem.Id = query.ID;
                queryItem.FolderId = folderId;
                queryItem.ItemType = SysViewItemType.ExternalQuery;
                queryItem.Name = query.Name;
                queryItem.ParentId = extProf.ID;
                queryItem.TraceabilityRole = TraceabilityRole.None;
                queryItem.AggregationType = AggregationType.None;
                list.Add(queryItem);

                int columnId = 1;
                foreach (TalreRix.ExternalColumn column in query.Columns)
                {
                    SysViewItem columnItem = new SysViewItem();
                    columnItem.Id = columnId++;
                    columnItem.FolderId = folderId;
                    columnItem.ItemType = SysViewItemType.ExternalColumn;
                    columnItem.Name = column.Name;
                    columnItem.ParentId = query.ID;
                    columnItem.ProfileId = extProf.ID;
                    columnItem.TraceabilityRole = (TraceabilityRole)column.ProductTraceabilityRole;
                    columnItem.AggregationType = (AggregationType)column.ProductTraceabilityAggregationType;
                    list.Add(columnItem);
                }
            }
        }

        private void ProcessStdProfile(TalreRix.StandardProfile stdProf, int folderId, ref List<SysViewItem> list)
        {
            var inputDesc = stdProf.InputDescription;
            // The input description is a 1-based collection, hence the loop from 1 through Count
            // inclusive.
            for (int i = 1; i <= inputDesc.Count; i++)
            {
                StandardProfileInputItem obj = inputDesc[i];
                // Entries that are neither labels nor characteristics are skipped. Both kinds use
                // the profile id as ParentId, so they sit directly under the profile row.
                if (obj.IsLabel)
                {
                    TalreRix.Label label = obj.Object as TalreRix.Label;

                    SysViewItem labelItem = new SysViewItem();
                    labelItem.Id = label.ID;
                    labelItem.FolderId = folderId;
                    labelItem.ItemType = SysViewItemType.Label;
                    labelItem.Name = label.Name;
                    labelItem.ParentId = stdProf.ID;
                    labelItem.ProfileId = stdProf.ID;
                    labelItem.TraceabilityRole = (TraceabilityRole)label.ProductTraceabilityRole;
                    labelItem.AggregationType = (AggregationType)label.ProductTraceabilityAggregationType;
                    list.Add(labelItem);
                }
                else if (obj.IsCharacteristic)
                {
                    TalreRix.Characteristic ch = obj.Object as TalreRix.Characteristic;

                    SysViewItem chItem = new SysViewItem();
                    chItem.Id = ch.ID;
                    chItem.FolderId = folderId;
                    chItem.ItemType = SysViewItemType.Characteristic;
                    chItem.Name = ch.Name;
                    chItem.ParentId = stdProf.ID;
                    chItem.ProfileId = stdProf.ID;
                    chItem.TraceabilityRole = (TraceabilityRole)ch.ProductTraceabilityRole;
                    chItem.AggregationType = (AggregationType)ch.ProductTraceabilityAggregationType;
                    list.Add(chItem);
                }
            }
        }

        private void ProcessSvbProfile(TalreRix.SVBProfile svbProf, int folderId, ref List<SysViewItem> list)
        {
            var cols = svbProf.Columns;
            for (int i = 1; i <= cols.Count; i++)
            {
                var col = cols.get_Item(i);

                SysViewItem item = new SysViewItem();
                // The row Id is the column's 1-based position, so reordering the profile's columns
                // changes these ids.
                item.Id = i;
                item.FolderId = folderId;
                item.ItemType = SysViewItemType.SVBProfileColumn;
                item.Name = col.Name;
                item.ParentId = svbProf.ID;
                item.ProfileId = svbProf.ID;
                item.TraceabilityRole = (TraceabilityRole)col.ProductTraceabilityRole;
                item.AggregationType = (AggregationType)col.ProductTraceabilityAggregationType;
                list.Add(item);
            }
        }

        /// <summary>
        /// With no id set, a folder counts when it or any ancestor is an enabled unit operation;
        /// for example, a plain folder B under unit operation A is included because the walk from B
        /// reaches A. With a set, only the folder's own id is checked and ancestors are ignored.
        /// </summary>
        private static bool IsFolderIncluded(HashSet<int> folder_ids_to_include, SPCFolder folder)
        {
            if (folder_ids_to_include == null)
            {
                // Folder is not a Unit Operation, but it can still contain Unit Operations
                for (; folder != null; folder = folder.Parent)
                {
                    if (folder.UnitOperationInfo.Enabled) return true;
                }
                return false;
            }
            else
            {
                return folder_ids_to_include.Contains(folder.ID);
            }
        }

        /// <summary>
        /// Recurses into every child first, so the list comes out in post-order: a folder's
        /// descendants, then its profile rows, then the folder's own row. Rebuild the tree from
        /// ParentId rather than expect parents before children. Returns true when this folder or
        /// anything beneath it added a row, which lets a folder that is not itself included still
        /// appear as the path to included content.
        /// </summary>
        private bool ProcessFolder(SPCFolder folder, int parentId, bool bUnitOpMode, HashSet<int> folder_ids_to_include, List<SysViewItem> list)
        {
            bool bAdded = false;

            var child = folder.FirstChild;
            while (child != null)
            {
                if (ProcessFolder(child, folder.ID, bUnitOpMode, folder_ids_to_include, list))
                {
                    bAdded = true;
                }
                child = child.Next;
            }

            bool bThis = IsFolderIncluded(folder_ids_to_include, folder);

            // Load only profiles into the tree if we have specified this unit op
            if (!bUnitOpMode & bThis)
            {
                // Each profile object is tried as each of the three profile kinds in turn; the
                // as-casts leave only the matching kind non-null.
                dynamic profList = folder.get_List(FolderObjectType.swcProfile);

                foreach (dynamic profObj in profList)
                {
                    {
                        TalreRix.ExternalProfile extProf = profObj as TalreRix.ExternalProfile;
                        {
                            // External profiles are listed only when linked to a unit operation
                            // and not denied to the current user; system administrators skip the
                            // access check.
                            if (extProf != null && Support.GetAssociatedUnitOp(m_om, extProf) != null)
                            {
                                if (isSysAdmin() || extProf.AccessControlList.CheckAccess() != (int)ObjectAccessFlags.oafDeny)
                                {
                                    SysViewItem extProfItem = new SysViewItem();

                                    extProfItem.Id = extProf.ID;
                                    // Profile rows use the folder id as both ParentId and
                                    // FolderId, and their child rows inherit that FolderId.
                                    extProfItem.ParentId = extProfItem.FolderId = folder.ID;
                                    extProfItem.ItemType = SysViewItemType.ExternalProfile;
                                    extProfItem.Name = extProf.Name;
                                    extProfItem.TraceabilityRole = TraceabilityRole.None;
                                    extProfItem.AggregationType = AggregationType.None;

                                    list.Add(extProfItem);

                                    bAdded = true;

                                    ProcessExtProfile(extProf, extProfItem.FolderId, ref list);
                                }
                            }
                        }
                    }

                    {
                        TalreRix.StandardProfile stdProf = profObj as TalreRix.StandardProfile;
                        if (stdProf != null && (isSysAdmin() || stdProf.AccessControlList.CheckAccess() != (int)ObjectAccessFlags.oafDeny)
                            && Support.GetAssociatedUnitOp(m_om, stdProf) != null)
                        {
                            SysViewItem stdProfItem = new SysViewItem();

                            stdProfItem.Id = stdProf.ID;
                            stdProfItem.ParentId = stdProfItem.FolderId = folder.ID;
                            stdProfItem.ItemType = SysViewItemType.StandardProfile;
                            stdProfItem.Name = stdProf.Name;
                            stdProfItem.TraceabilityRole = TraceabilityRole.None;
                            stdProfItem.AggregationType = AggregationType.None;

                            list.Add(stdProfItem);

                            bAdded = true;

                            ProcessStdProfile(stdProf, stdProfItem.FolderId, ref list);
                        }
                    }

                    {
                        TalreRix.SVBProfile svbProf = profObj as TalreRix.SVBProfile;
                        if (svbProf != null && (isSysAdmin() || svbProf.AccessControlList.CheckAccess() != (int)ObjectAccessFlags.oafDeny)
                            && Support.GetAssociatedUnitOp(m_om, svbProf) != null)
                        {
                            SysViewItem svbProfItem = new SysViewItem();

                            svbProfItem.Id = svbProf.ID;
                            svbProfItem.ParentId = svbProfItem.FolderId = folder.ID;
                            svbProfItem.ItemType = SysViewItemType.SVBProfile;
                            svbProfItem.Name = svbProf.Name;
                            svbProfItem.TraceabilityRole = TraceabilityRole.None;
                            svbProfItem.AggregationType = AggregationType.None;

                            list.Add(svbProfItem);

                            bAdded = true;

                            ProcessSvbProfile(svbProf, svbProfItem.FolderId, ref list);
                        }
                    }
                }
            }

            // In the default mode a folder row is written when the folder is included or any
            // descendant produced a row. Example: root R holds plain folder P, which holds unit
            // operation U with one profile. U gets rows for itself and its profile, P and R are
            // not included but get rows because bAdded came back true, and R's row has ParentId
            // -1. In unit-op mode profiles are not loaded; a folder row is written when the folder
            // is an enabled unit operation or a descendant produced a row.
            if (bAdded || (bUnitOpMode && folder.UnitOperationInfo.Enabled || !bUnitOpMode & bThis))
            {
                SysViewItem folderItem = new SysViewItem();

                folderItem.Id = folderItem.FolderId = folder.ID;
                folderItem.ItemType = SysViewItemType.Folder;
                folderItem.IsUnitOperation = folder.UnitOperationInfo.Enabled;
                folderItem.Name = folder.Name;
                folderItem.ParentId = parentId;
                folderItem.TraceabilityRole = TraceabilityRole.None;
                folderItem.AggregationType = AggregationType.None;

                list.Add(folderItem);

                bAdded = true;
            }

            return bAdded;
        }

        public IEnumerable<SysViewItem> GetSysViewItems()
        {
            List<SysViewItem> list = new List<SysViewItem>();

            // The value -1 marks the root row as having no parent; null selects the ancestor-based
            // inclusion rule, and false turns on profile loading.
            ProcessFolder(m_om.RootFolder, -1, false, null, list);

            return list;
        }

        /// <summary>
        /// Depth-first walk along NextBatches that collects the unit-operation id of each batch
        /// reached. The set removes duplicate ids, but visited batches are not tracked, so a batch
        /// reachable by several paths is walked once per path.
        /// </summary>
        private void GetNextUnitOpsFromBatch(TalreRix.Batch batch, HashSet<int> unit_op_folder_ids)
        {
            unit_op_folder_ids.Add(batch.UnitOperation.ID);

            foreach (TalreRix.Batch next_batch in batch.NextBatches)
            {
                GetNextUnitOpsFromBatch(next_batch, unit_op_folder_ids);
            }
        }

        private void GetPrevUnitOpsFromBatch(TalreRix.Batch batch, HashSet<int> unit_op_folder_ids)
        {
            unit_op_folder_ids.Add(batch.UnitOperation.ID);

            // PreviousBatches is read late-bound, and each element is cast to Batch; an element of
            // any other type makes the cast throw.
            dynamic prevBatches = batch.PreviousBatches;
            foreach (object obj in prevBatches)
            {
                TalreRix.Batch prev_batch = (TalreRix.Batch)obj;
                GetPrevUnitOpsFromBatch(prev_batch, unit_op_folder_ids);
            }
        }

        /// <summary>
        /// For each batch, resolves it in the traceability store and gathers the unit operations on
        /// its forward and backward chains. Only those direct chains are followed: if start B has
        /// previous A and A also feeds C, C's unit operation is not reached through B. Any batch
        /// that cannot be resolved aborts the whole call with an exception.
        /// </summary>
        public IEnumerable<int> GetRelatedUnitOps(int nUnitOpFolderId, List<Batch> batches)
        {
            HashSet<int> unit_op_folder_ids = new HashSet<int>();

            foreach (Batch batch in batches)
            {
                TalreRix.Batch spc_batch = null;

                // Load batch either based on its id or on its customer batch id
                if (batch.Id > 0)
                {
                    spc_batch = m_om.ProductTraceabilityHelper.FindBatchById(batch.Id);
                    if (spc_batch == null)
                    {
                        throw new Exception(string.Format(PTLib.BatchNotFound, batch.DisplayText));
                    }
                }
                else
                {
                    if (batch.CustomerBatchId.Length > 0)
                    {
                        object[] batchItemArray = m_om.ProductTraceabilityHelper.FindBatches(batch.CustomerBatchId);
                        // A customer id can match several batch items. All of them must share one
                        // unit operation, and that must be nUnitOpFolderId. Example: items under
                        // unit operations 5 and 7 raise the duplicate-id error, while items all
                        // under 5 with nUnitOpFolderId 9 raise the not-in-unit-op error.
                        if (batchItemArray.Length > 0)
                        {
                            spc_batch = (batchItemArray.First() as BatchItem).Parent;
                            int unitopid = spc_batch.UnitOperation.ID;
                            foreach (BatchItem bi in batchItemArray)
                            {
                                if (bi.Parent.UnitOperation.ID != unitopid)
                                    throw new Exception(string.Format(PTLib.DuplicateBatchIds, batch.CustomerBatchId, spc_batch.UnitOperation.Name, bi.Parent.UnitOperation.Name));
                            }
                            if (unitopid != nUnitOpFolderId)
                            {
                                string uoName = m_om.FindFolder(nUnitOpFolderId).Name;
                                throw new Exception(string.Format(PTLib.BatchNotInUnitOp, batch.CustomerBatchId, uoName));
                            }
                        }
                    }
                }
                // Reached after a failed id lookup, an empty customer id, or a customer id with no
                // matches.
                if (spc_batch == null)
                {
                    throw new Exception(string.Format(PTLib.BatchNotFound, batch.DisplayText));
                }

                unit_op_folder_ids.Add(spc_batch.UnitOperation.ID);

                // First go downstream to find all the unit ops that we want
                GetNextUnitOpsFromBatch(spc_batch, unit_op_folder_ids);

                // Now go upstream to find all the rest of the unit ops that we want
                GetPrevUnitOpsFromBatch(spc_batch, unit_op_folder_ids);
            }

            return unit_op_folder_ids.ToList();
        }

        /// <summary>
        /// The query depends on which dates are given: both give a range query, either one alone
        /// gives a single-date query with that date, and none throws. Each returned item is wrapped
        /// in a Batch.
        /// </summary>
        public IEnumerable<Batch> FindBatches(int unitOpId, DateTime? from, DateTime? to)
        {
            dynamic batchesSpc;

            if (from.HasValue && to.HasValue)
            {
                batchesSpc = m_om.ProductTraceabilityHelper.FindUnitOpBatchesByDateRange(unitOpId, from, to, true);
            }
            else if (from.HasValue)
            {
                batchesSpc = m_om.ProductTraceabilityHelper.FindUnitOpBatchesByDate(unitOpId, from);
            }
            else if (to.HasValue)
            {
                batchesSpc = m_om.ProductTraceabilityHelper.FindUnitOpBatchesByDate(unitOpId, to);
            }
            else
            {
                throw new Exception(PTLib.NoDateTimeInFindBatches);
            }

            List<Batch> list = new List<Batch>();

            foreach (BatchItem batchSpc in batchesSpc)
            {
                list.Add(new Batch(batchSpc));
            }

            return list;
        }

        public int DeployAnalysisConfig(IntPtr hwndParent, string xml)
        {
            var obj = m_app.get_Parm2Ex(2039) as SPCLib.ICssSPC;
            int permissions = obj.SPCGetPermissions();

            // Deployment is allowed when any bit of this mask is set in the freshly read
            // permissions.
            if ((permissions & 67108896) == 0)
            {
                throw new UnauthorizedAccessException(PTLib.NoPermissionToDeploy);
            }

            var obj2 = m_app.AddIns["STAEMAddIn.STAEMAddIn.1"];
            STAEMAddInLib.EnterpriseAddIn em = obj2 as STAEMAddInLib.EnterpriseAddIn;

            STAEMAddInLib.DeploySVBMonitorFlags deployFlags = 
                STAEMAddInLib.DeploySVBMonitorFlags.dsvbfAllProfiles | 
                STAEMAddInLib.DeploySVBMonitorFlags.dsvbfSaveProfileInCac | 
                STAEMAddInLib.DeploySVBMonitorFlags.dsvbfGivenMonitor;

            // Deploy the relevant service to run in the b/g
            string deployScript = String.Format("{0}\\Deployment Scripts\\ExecuteProcessDataExplorer.svb", Path.GetDirectoryName(Process.GetCurrentProcess().MainModule.FileName));

            int profileID = 0;

            // The XML configuration travels with the script from the Deployment Scripts folder
            // beside the running executable, and the add-in reports the new profile's id through
            // the out parameter, which is returned unchanged.
            em.DeploySVBMonitor((int)hwndParent, deployFlags, "", deployScript, xml, (int)STAEMAddInLib.DeploySVBMonitorFlags.dsvbfUseAllAsPrimary, false, 0, out profileID);

            return profileID;
        }

        /// <summary>
        /// Follows the same flow as DeployAnalysisConfig with a different permission mask, the
        /// data-configuration script and the data-configuration deployment call, and returns the
        /// new data configuration's id.
        /// </summary>
        public int DeployDataConfig(IntPtr hwndParent, string xml)
        {
            var obj = m_app.get_Parm2Ex(2039) as SPCLib.ICssSPC;
            int permissions = obj.SPCGetPermissions();

            if ((permissions & 100663296) == 0)
            {
                throw new UnauthorizedAccessException(PTLib.NoPermissionToDeploy);
            }

            var obj2 = m_app.AddIns["STAEMAddIn.STAEMAddIn.1"];
            STAEMAddInLib.EnterpriseAddIn em = obj2 as STAEMAddInLib.EnterpriseAddIn;

            STAEMAddInLib.DeploySVBDataConfigFlags deployFlags =
                STAEMAddInLib.DeploySVBDataConfigFlags.dsvbdcfAllDataConfigs;

            // Deploy the relevant service to run in the b/g
            string deployScript = String.Format("{0}\\Deployment Scripts\\ExecuteProcessDataExplorerDC.svb", Path.GetDirectoryName(Process.GetCurrentProcess().MainModule.FileName));

            int dataConfigId = 0;

            em.DeploySVBDataConfig((int)hwndParent, deployFlags, "", deployScript, xml, out dataConfigId);

            return dataConfigId;
        }

        /// <summary>
        /// Shows the add-in's selection dialog and reads back the chosen object. Returns false with
        /// id 0 and null XML when nothing comes back, and false with id set when the object is
        /// neither of the two kinds handled below.
        /// </summary>
        public bool LoadFromEnterprise(IntPtr hwndParent, out int id, out string pde_xml)
        {
            id = 0;
            pde_xml = null;

            var obj = m_app.AddIns["STAEMAddIn.STAEMAddIn.1"];
            STAEMAddInLib.EnterpriseAddIn em = obj as STAEMAddInLib.EnterpriseAddIn;

            object ret;
            em.SelectObject(PTLib.SelectProcessDataExplorerObject,
                STAEMAddInLib.SelectObjectType.soSyntheticVariableBlock,
                STAEMAddInLib.SelectObjectFlags.soProcessDataExplorer,
                null,
                (int)hwndParent,
                out ret);

            if (ret != null)
            {
                // The selection arrives as an object of varying type, so its Id is read by
                // late-bound reflection rather than through an interface.
                id = (int)ret.GetType().InvokeMember("Id", System.Reflection.BindingFlags.GetProperty, null, ret, null);

                if (ret is Monitor)
                {
                    // A monitor's XML is taken from ExtraData and accepted without checking its
                    // content.
                    pde_xml = (string)ret.GetType().InvokeMember("ExtraData", System.Reflection.BindingFlags.GetProperty, null, ret, null);
                    return true;
                }

                if (ret is TalreRix.SVBProfile)
                {
                    TalreRix.SVBProfile svb_prof = (TalreRix.SVBProfile)ret;
                    pde_xml = (string)svb_prof.CodeParameter;
                    // An SVB profile is accepted only when its CodeParameter contains the
                    // ProcessDataExplorerState marker; any other SVB profile throws, so callers
                    // must handle an exception as well as a false result.
                    if (pde_xml != null && pde_xml.Contains("ProcessDataExplorerState")) return true;
                    throw new Exception(PTLib.SVBDCIsNotPDE);
                }
            }

            return false;
        }
    }
}
