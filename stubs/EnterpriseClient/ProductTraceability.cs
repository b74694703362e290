// Stand-in for the enterprise client's product traceability and sample data (TalreRix
// ProductTraceabilityHelper, Batch, BatchItem, DataEntry samples), as ProductTraceabilityLib reads
// them. A batch is a node "Batch" of the database with its unit operation (a folder reference), its items
// (part "Items": BatchItem parts with SampleID, UserDefinedBatchId, StartTime and StopTime as OLE dates) and
// its previous and next batches (parts "PreviousBatches" / "NextBatches" holding batch references). A sample
// is a node "Sample" with its Profile and its Data (part: SampleLabelData items with Label and Value, Pieces).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;

namespace EnterpriseClient
{
    public partial class EnterpriseObject
    {
        private bool ProductTraceabilityCall(MethodInfo m, string name, object[] args, out object result)
        {
            result = null;
            switch (N.Type + "." + name)
            {
                case "ProductTraceabilityHelper.FindBatches":
                    result = BatchItems(i => string.Equals(i.Str("UserDefinedBatchId"), Convert.ToString(args[0], CultureInfo.InvariantCulture), StringComparison.Ordinal)).ToArray();
                    return true;
                case "ProductTraceabilityHelper.FindBatchById":
                    result = Wrap(S, S.Db.OfKind("Batch").FirstOrDefault(b => b.Id == Convert.ToInt32(args[0], CultureInfo.InvariantCulture)), typeof(TalreRix.Batch));
                    return true;
                case "ProductTraceabilityHelper.FindUnitOpBatchesByDate":
                    {
                        int unitOp = Convert.ToInt32(args[0], CultureInfo.InvariantCulture);
                        double at = OADate(args[1]);
                        result = BatchItems(i => UnitOpOf(i) == unitOp && Time(i, "StartTime", double.MinValue) <= at && at <= Time(i, "StopTime", double.MaxValue)).ToArray();
                        return true;
                    }
                case "ProductTraceabilityHelper.FindUnitOpBatchesByDateRange":
                    {
                        int unitOp = Convert.ToInt32(args[0], CultureInfo.InvariantCulture);
                        double from = OADate(args[1]), to = OADate(args[2]);
                        bool partial = Convert.ToBoolean(args[3], CultureInfo.InvariantCulture);
                        result = BatchItems(i =>
                        {
                            double start = Time(i, "StartTime", double.MinValue), stop = Time(i, "StopTime", double.MaxValue);
                            return UnitOpOf(i) == unitOp && (partial ? start <= to && stop >= from : start >= from && stop <= to);
                        }).ToArray();
                        return true;
                    }
                case "Batch.get_ID":
                case "Sample.get_ID":
                    result = N.Id;
                    return true;
                case "Batch.get_PreviousBatches":
                    result = Get("PreviousBatches", typeof(TalreRix.Batches));
                    return true;
                case "BatchItem.get_Parent":
                    result = Wrap(S, BatchOf(N), typeof(TalreRix.Batch));
                    return true;
                case "DataEntry.get_SampleData":
                    {
                        Node sample = S.Db.OfKind("Sample").FirstOrDefault(s => s.Id == Convert.ToInt32(args[0], CultureInfo.InvariantCulture));
                        result = sample == null ? null : Wrap(S, sample, typeof(TalreRix.Sample)) is TalreRix.Sample p ? p.Data : null;
                        return true;
                    }
                case "SampleData.get_Parent":
                    result = Wrap(S, N.Owner, typeof(TalreRix.Sample));
                    return true;
                case "SampleLabelDataList.get_Item":
                    {
                        // by label, or by 1-based position
                        Node label = NodeOf(args[0]);
                        if (label == null)
                            return false;
                        result = N.Items.OfType<Node>().Where(i => i.Get("Label") is Ref r && r.Id == label.Id).Select(i => Wrap(S, i, typeof(TalreRix.SampleLabelDataItem))).FirstOrDefault();
                        return true;
                    }
            }
            return false;
        }

        /// <summary>The items of all batches that match, as BatchItem proxies.</summary>
        private IEnumerable<object> BatchItems(Func<Node, bool> match)
        {
            foreach (Node batch in S.Db.OfKind("Batch"))
            {
                Node items = batch.Get("Items") as Node;
                if (items == null)
                    continue;
                foreach (Node item in items.Items.OfType<Node>().Where(match))
                    yield return Wrap(S, item, typeof(TalreRix.BatchItem));
            }
        }

        private static Node BatchOf(Node item)
        {
            Node n = item.Owner;
            while (n != null && n.Type != "Batch")
                n = n.Owner;
            return n;
        }

        private int UnitOpOf(Node item)
        {
            Node batch = BatchOf(item);
            return batch != null && batch.Get("UnitOperation") is Ref r ? r.Id : 0;
        }

        private static double Time(Node item, string key, double none)
        {
            object v = item.Get(key);
            return v == null ? none : OADate(v);
        }

        private static double OADate(object v)
        {
            return v is DateTime d ? d.ToOADate() : Convert.ToDouble(v, CultureInfo.InvariantCulture);
        }
    }
}
