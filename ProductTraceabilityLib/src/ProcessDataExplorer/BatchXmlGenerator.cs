/*
 * Builds a batch genealogy XML document. It starts at the queried batch and follows batch links
 * backward to earlier batches and forward to later ones, writing one Batch element per batch with
 * its items, sample and piece annotations, neighbour IDs and relative level. Icon IDs met during
 * that walk go into a shared list. Only after the walk are the matching icon images written, once
 * each, as base64 entries. The result is returned as unformatted XML text.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using TalreRix;
using PTResourceLib;

namespace ProcessDataExplorer
{
    public class BatchXmlGenerator
    {
        XNamespace g_BatchGenealogyNamespace = "http://schemas.datacontract.org/2004/07/AlreRen.BatchGenealogy.Client";
        XNamespace g_CollectionNamespace = "http://schemas.microsoft.com/2003/10/Serialization/Arrays";

        /// <summary>
        /// Lowest and highest level reached during a walk; Generate resets both to 0 before each
        /// walk.
        /// </summary>
        int _MinLevel, _MaxLevel;
        /// <summary>
        /// Distinct icon IDs gathered by AddBatch and read by ProcessIcons. Generate does not clear
        /// this list, so a reused instance keeps IDs from earlier calls.
        /// </summary>
        List<int> _IconIds = new List<int>();
        ObjectManager _om;

        public BatchXmlGenerator(ObjectManager om)
        {
            _om = om;
        }

        /// <summary>
        /// Looks up batch items by the given ID, casts the first result to BatchItem and renders
        /// that item's parent batch.
        /// </summary>
        public string Generate(string sBatchItemId)
        {
            dynamic[] t = _om.ProductTraceabilityHelper.FindBatches(sBatchItemId);
            BatchItem b = (BatchItem)t.First();
            return Generate(b.Parent);
        }

        public string Generate(Batch batch)
        {
            _MinLevel = _MaxLevel = 0;

            XElement xRoot = new XElement(g_BatchGenealogyNamespace + "BatchDocument");

            XElement xBatches = new XElement(g_BatchGenealogyNamespace + "Batches");
            xRoot.Add(xBatches);

            // Holds each batch ID already written, so a batch reachable by several paths, or
            // through a loop of links, is emitted only once.
            Dictionary<int, bool> dictBatches = new Dictionary<int, bool>();
            ProcessBatches(xBatches, dictBatches, batch, 0);

            int nRootBatchID = batch.ID;
            BatchItem batchItem = null;
            // Only the first item of the root batch is taken; its user-defined batch ID goes into
            // the document title.
            foreach (object batchItem1 in batch.Items)
            {
                batchItem = batchItem1 as BatchItem;
                break;
            }

            xRoot.Add(new XElement(g_BatchGenealogyNamespace + "DocTitle", string.Format(ProcessTreeViewLibResources.BatchQueriedFormat, batchItem.UserDefinedBatchId)));
            xRoot.Add(new XElement(g_BatchGenealogyNamespace + "RootBatch", nRootBatchID));
            // Must run after ProcessBatches, because the icon ID list is filled while batches are
            // added.
            ProcessIcons(xRoot);

            return xRoot.ToString(SaveOptions.DisableFormatting);
        }

        /// <summary>
        /// The root has level 0, earlier batches get negative levels and later batches positive
        /// ones. A batch reached first by one path keeps that path's level. Example: root R at 0
        /// has previous batch P at -1 and next batch N at 1. P's own previous batches get -2, but
        /// P's other next batches are not walked from P, because its level is below 0.
        /// </summary>
        private void ProcessBatches(XElement xBatches, Dictionary<int, bool> dictBatches, Batch batch, int iLevel)
        {
            if (!dictBatches.ContainsKey(batch.ID))
            {
                dictBatches.Add(batch.ID, true);

                AddBatch(xBatches, batch, iLevel);

                // Level 0 and below follow PreviousBatches, and level 0 and above follow
                // NextBatches, so only the root walks in both directions.
                if (iLevel <= 0)
                {
                    foreach (Batch prevBatch in batch.PreviousBatches)
                        ProcessBatches(xBatches, dictBatches, prevBatch, iLevel - 1);
                }
                if (iLevel >= 0)
                {
                    foreach (Batch nextBatch in batch.NextBatches)
                        ProcessBatches(xBatches, dictBatches, nextBatch, iLevel + 1);
                }
            }
        }

        private void AddBatch(XElement xBatches, Batch batch, int iLevel)
        {
            if (iLevel < _MinLevel) _MinLevel = iLevel;
            if (iLevel > _MaxLevel) _MaxLevel = iLevel;

            // Child elements of Batch are appended in alphabetical order of their names, from
            // BatchItems through UnitOperation.
            XElement xBatch = new XElement(g_BatchGenealogyNamespace + "Batch");
            xBatches.Add(xBatch);

            XElement xBatchItems = new XElement(g_BatchGenealogyNamespace + "BatchItems");
            xBatch.Add(xBatchItems);

            ProcessBatchItems(xBatchItems, batch.Items);

            XElement xChildBatches = new XElement(g_BatchGenealogyNamespace + "ChildBatches");
            // Declares the prefix "a" for the arrays namespace, so each neighbour ID is written as
            // an a:string element.
            xChildBatches.Add(new XAttribute(XNamespace.Xmlns + "a", g_CollectionNamespace));

            foreach (Batch nextBatch in batch.NextBatches)
                xChildBatches.Add(new XElement(g_CollectionNamespace + "string", nextBatch.ID));

            xBatch.Add(xChildBatches);

            // A batch whose unit operation has no icon gets no IconId element.
            Icon icon = (Icon)batch.UnitOperation.UnitOperationInfo.Icon;
            if (icon != null)
            {
                xBatch.Add(new XElement(g_BatchGenealogyNamespace + "IconId", icon.ID));
                // Keeps the list distinct, so an icon shared by many batches gets only one
                // IconEntry.
                if (!_IconIds.Contains(icon.ID))
                    _IconIds.Add(icon.ID);
            }

            xBatch.Add(new XElement(g_BatchGenealogyNamespace + "Id", batch.ID.ToString()));
            // Signed distance from the root batch, as assigned by ProcessBatches.
            xBatch.Add(new XElement(g_BatchGenealogyNamespace + "Level", iLevel));

            XElement xParentBatches = new XElement(g_BatchGenealogyNamespace + "ParentBatches");
            xParentBatches.Add(new XAttribute(XNamespace.Xmlns + "a", g_CollectionNamespace));

            foreach (Batch prevBatch in batch.PreviousBatches)
                xParentBatches.Add(new XElement(g_CollectionNamespace + "string", prevBatch.ID));

            xBatch.Add(xParentBatches);

            xBatch.Add(new XElement(g_BatchGenealogyNamespace + "UnitOperation", batch.UnitOperation.Name));
        }

        private XElement CreateAnnotation(string name, string value)
        {
            XElement xAnnotation = new XElement(g_BatchGenealogyNamespace + "Annotation");

            XElement xName = new XElement(g_BatchGenealogyNamespace + "Name");
            xName.Value = name;
            xAnnotation.Add(xName);

            XElement xValue = new XElement(g_BatchGenealogyNamespace + "Value");
            xValue.Value = value;
            xAnnotation.Add(xValue);

            return xAnnotation;
        }

        /// <summary>
        /// True for any label with the annotation role, whatever its label type.
        /// </summary>
        private bool IsLabelAnnotation(Label label)
        {
            return label != null 
                && label.ProductTraceabilityRole == ProductTraceabilityRole.swcProductTraceabilityRole_Annotation;
        }

        /// <summary>
        /// Annotation-role labels of sample type; their values are read per sample.
        /// </summary>
        private bool IsSampleAnnotation(Label label)
        {
            return label != null
                && label.ProductTraceabilityRole == ProductTraceabilityRole.swcProductTraceabilityRole_Annotation
                && label.Type == LabelType.swcSample;
        }

        /// <summary>
        /// Annotation-role labels of piece type; their values are read per piece.
        /// </summary>
        private bool IsPieceAnnotation(Label label)
        {
            return label != null
                && label.ProductTraceabilityRole == ProductTraceabilityRole.swcProductTraceabilityRole_Annotation
                && label.Type == LabelType.swcPiece;
        }

        /// <summary>
        /// Only runs when the sample's profile is a sample profile. It writes sample-level
        /// annotations first, then the annotations of each piece in the order the pieces come.
        /// </summary>
        private void ProcessAnnotations(XElement xAnnotations, BatchItem batchItem)
        {
            SampleData sampleData = (SampleData)_om.DataEntry[batchItem.SampleID];
            StandardProfile sp = sampleData.Parent.Profile;
            if (sp.Type == StandardProfileType.swcStandardProfileType_Sample)
            {
                StandardProfileInputDescription inputDescr = sp.InputDescription;

                List<string> lsPieceAnnotationName = new List<string>();

                // The input description is indexed from 1 up to Count inclusive.
                for (int i = 1; i <= inputDescr.Count; i++)
                {
                    if (inputDescr[i].IsLabel)
                    {
                        Label label = inputDescr[i].Object as Label;
                        if (IsSampleAnnotation(label))
                        {
                            string sLabel = label.Name;
                            string sValue = string.Empty;
                            // If the label value cannot be read or cast to string, the annotation
                            // is still written with an empty value.
                            try
                            {
                                sValue = (string)sampleData.SampleLabelData[label].Value;
                            }
                            catch { }

                            xAnnotations.Add(CreateAnnotation(sLabel, sValue));
                        }
                        else if (IsPieceAnnotation(label))
                        {
                            lsPieceAnnotationName.Add(label.Name);
                        }
                    }
                }

                // Only the first 20 pieces are written. With 25 pieces, pieces 1 to 20 are emitted
                // and then a "..." marker. With exactly 20, no marker is added.
                int counter = 0;
                foreach (SamplePiece samplePiece in sampleData.Pieces)
                {
                    for (int i = 1; i <= samplePiece.DataCount; i++)
                    {
                        LabelData piece = samplePiece.get_DataItem(i) as LabelData;
                        if (piece != null)
                        {
                            Label label = piece.Label;
                            // Checks only the annotation role and not the label type, so any
                            // annotation-role label stored on a piece is written.
                            if (label.ProductTraceabilityRole == ProductTraceabilityRole.swcProductTraceabilityRole_Annotation)
                            {
                                string sLabel = label.Name;
                                string sValue = piece.Value;

                                // The name joins the piece number and label name, so piece 3 with
                                // label Width gives "3:Width".
                                xAnnotations.Add(CreateAnnotation(string.Format("{0}:{1}", samplePiece.PieceNo, sLabel), sValue));
                            }
                        }
                    }

                    if (++counter >= 20)
                    {
                        if (sampleData.Pieces.Count > 20)
                            xAnnotations.Add(CreateAnnotation("...", ""));

                        break;
                    }
                }
            }
        }

        private void ProcessIcons(XElement xRoot)
        {
            XElement xIcons = new XElement(g_BatchGenealogyNamespace + "IconEntries");
            xRoot.Add(xIcons);

            foreach (int id in _IconIds)
            {
                // ID 0 is skipped, so no entry is written for it.
                if (id == 0) continue;

                Icon icon = _om.Icons.get_ItemByID(id);

                XElement xIconEntry = new XElement(g_BatchGenealogyNamespace + "IconEntry");

                XElement xId = new XElement(g_BatchGenealogyNamespace + "Id");
                xId.Value = icon.ID.ToString();
                xIconEntry.Add(xId);

                XElement xType = new XElement(g_BatchGenealogyNamespace + "Type");
                xType.Value = icon.Type.ToString();
                xIconEntry.Add(xType);

                XElement xIcon = new XElement(g_BatchGenealogyNamespace + "Bytes");
                // Raw icon data is cast to a byte array and embedded as base64 text.
                xIcon.Value = Convert.ToBase64String((byte[])icon.Data);
                xIconEntry.Add(xIcon);

                xIcons.Add(xIconEntry);
            }
        }

        /// <summary>
        /// Converts an OLE Automation date to a timestamp with seconds but no fraction or time
        /// zone. The fractional part of the date is the time of day, so .5 gives 12:00:00. A value
        /// of 0 is replaced by the current local time.
        /// </summary>
        private static string ProcessTime(double dDate)
        {
            DateTime date = (dDate == 0) ? DateTime.Now : DateTime.FromOADate(dDate);
            return date.ToString("yyyy'-'MM'-'dd'T'HH':'mm':'ss");
        }

        private void ProcessBatchItems(XElement xBatchItems, BatchItems batchItems)
        {
            foreach (BatchItem batchItem in batchItems)
            {
                XElement xBatchItem = new XElement(g_BatchGenealogyNamespace + "BatchItem");
                xBatchItems.Add(xBatchItem);

                XElement xAnnotations = new XElement(g_BatchGenealogyNamespace + "Annotations");
                xBatchItem.Add(xAnnotations);

                ProcessAnnotations(xAnnotations, batchItem);

                xBatchItem.Add(new XElement(g_BatchGenealogyNamespace + "SampleId", batchItem.SampleID));

                // Start and stop times are each written only when not null, so a BatchItem may
                // lack either element.
                if (batchItem.StartTime != null)
                    xBatchItem.Add(new XElement(g_BatchGenealogyNamespace + "StartTime", ProcessTime(batchItem.StartTime)));
                if (batchItem.StopTime != null)
                    xBatchItem.Add(new XElement(g_BatchGenealogyNamespace + "StopTime", ProcessTime(batchItem.StopTime)));

                xBatchItem.Add(new XElement(g_BatchGenealogyNamespace + "UserDefinedBatchId", batchItem.UserDefinedBatchId));
            }
        }

        /// <summary>
        /// Pairs a piece number with a text value.
        /// </summary>
        internal struct PieceAndValue
        {
            internal int nPiece;
            internal string sValue;
            internal PieceAndValue(int n, string s)
            {
                nPiece = n;
                sValue = s;
            }
        }
        internal class PieceAndValues
        {
            internal int _nPiece;
            internal Dictionary<string, string> _Values;
        }
    }
}
