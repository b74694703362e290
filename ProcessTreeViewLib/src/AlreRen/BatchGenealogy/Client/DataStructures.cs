/*
 * Data contracts for a batch genealogy document. BatchDocument holds a flat list of batches plus
 * icon images. Batches refer to parents and children by string Id rather than by object reference,
 * so walking the tree means resolving Ids through BatchDocument.Find. Each Batch owns its
 * BatchItems, and each item owns name/value Annotations. GetTaggedAnnotations flattens an item's
 * annotations into read-only records that carry the item's user id. The collection types derive
 * from ObservableCollection, so views bound to them are told of adds and removals.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;

namespace AlreRen.BatchGenealogy.Client
{
    [DataContract]
    public class Batch
    {
        /// <summary>
        /// Batches built in code get a fresh unique Id, while the Id data member carries the value
        /// through serialization.
        /// </summary>
        protected string _Id = Guid.NewGuid().ToString();
        protected BatchType _BatchType;
        /// <summary>
        /// Holds child Ids, not Batch objects, and HasChild and BatchDocument.Find match against
        /// these strings.
        /// </summary>
        protected List<string> _ChildBatches = new List<string>();
        private List<string> _ParentBatches = new List<string>();
        protected string _UnitOperation = String.Empty;
        protected int _Level;
        protected int _IconId = -1;
        protected BatchItemCollection _BatchItems = new BatchItemCollection();

        [DataMember]
        public string Id { get { return _Id; } set { _Id = value; } }
        [DataMember]
        public List<string> ChildBatches { get { return _ChildBatches; } set { _ChildBatches = value; } }
        [DataMember]
        public string UnitOperation { get { return _UnitOperation; } set { _UnitOperation = value; } }
        [DataMember]
        public int IconId { get { return _IconId; } set { _IconId = value; } }
        [DataMember]
        public BatchItemCollection BatchItems { get { return _BatchItems; } set { _BatchItems = value; } }
        [DataMember]
        public int Level { get { return _Level; } set { _Level = value; } }
        [DataMember]
        public List<string> ParentBatches { get { return _ParentBatches; } set { _ParentBatches = value; } }

        public Batch()
        {
        }

        /// <summary>
        /// Does an ordinal, case-sensitive linear scan of direct children only, so grandchildren
        /// are not found.
        /// </summary>
        public bool HasChild(String Id)
        {
            return ChildBatches.Contains(Id);
        }
    }

    public class BatchCollection : ObservableCollection<Batch>
    {
        public BatchCollection()
            : base()
        {
        } 
    }

    /// <summary>
    /// Holds one image in its raw file bytes, tagged with its format and an integer Id.
    /// </summary>
    [DataContract]
    public class IconEntry
    {
        // Currently supported: ICO BMP JPG PNG
        public enum IconType
        {
            swcICO = 0x0,  // .ico
            swcBMP = 0x1,  // .bmp
            swcJPG = 0x2,  // .jpg (MIME JPEG)
            swcPNG = 0x3,  // .png

        };

        public IconEntry()
        {
            Id = 0;
            // Bytes is left null, so a new entry has no image until it is filled.
            Type = IconType.swcICO;
        }

        /// <summary>
        /// The Order values make Id, Type and Bytes serialize in that order.
        /// </summary>
        [DataMember(Order = 1)]
        public int Id { get; set; }
        [DataMember(Order = 2)]
        public IconType Type { get; set; }
        [DataMember(Order = 3)]
        public byte[] Bytes { get; set; }
    }

    [DataContract]
    public class BatchDocument
    {
        protected BatchCollection _Batches;
        [DataMember]
        public string RootBatch;
        [DataMember]
        public string DocTitle;
        /// <summary>
        /// Data members without an Order serialize first in alphabetical order, so this list is
        /// written after Batches, DocTitle and RootBatch.
        /// </summary>
        [DataMember(Order=1)]
        public List<IconEntry> IconEntries { get; set; }

        [DataMember]
        public BatchCollection Batches { get { return _Batches; } set { _Batches = value; } }

        public BatchDocument()
        {
            _Batches = new BatchCollection();
            IconEntries = new List<IconEntry>();
            RootBatch = string.Empty;
        }

        /// <summary>
        /// Returns the first batch whose Id matches exactly, or null when there is none, scanning
        /// the whole list each time.
        /// </summary>
        public Batch Find(String Id)
        {
            foreach (Batch batch in Batches)
            {
                if (Id == batch.Id)
                    return batch;
            }
            return null;
        }
    }

    [DataContract]
    public class Annotation
    {
        [DataMember]
        public string Name { get; set; }
        [DataMember]
        public string Value { get; set; }

        public Annotation()
        {
        }
    }

    [DataContract]
    public class BatchItem
    {
        [DataMember]
        public int SampleId { get; set; }
        [DataMember]
        public DateTime? StartTime { get; set; }
        [DataMember]
        public DateTime? StopTime { get; set; }
        [DataMember]
        public string UserDefinedBatchId { get; set; }


        private List<Annotation> _Annotations = new List<Annotation>();
        [DataMember]
        public List<Annotation> Annotations { get { return _Annotations; } set { _Annotations = value; } }

        public BatchItem()
        {
        }

        /// <summary>
        /// Lets an item display as its user id in lists, and returns null if that id was never set.
        /// </summary>
        public override String ToString()
        {
            return UserDefinedBatchId;
        }

        /// <summary>
        /// Builds one record per annotation in list order, and returns an empty list when there are
        /// none.
        /// </summary>
        public List<BatchItemAnnotationRecord> GetTaggedAnnotations()
        {
            List<BatchItemAnnotationRecord> baaList = new List<BatchItemAnnotationRecord>();
            foreach (Annotation ann in Annotations)
            {
                baaList.Add(new BatchItemAnnotationRecord(this, ann));
            }
            return baaList;
        }
    }

    /// <summary>
    /// Copies the item id and the annotation's name and value when it is built, so later
    /// reassignments on the item or annotation are not reflected.
    /// </summary>
    public class BatchItemAnnotationRecord
    {
        string _UserDefinedBatchId;
        string _Name;
        string _Value;


        public BatchItemAnnotationRecord(BatchItem item, Annotation ann)
        {
            _UserDefinedBatchId = item.UserDefinedBatchId;
            _Name = ann.Name;
            _Value = ann.Value;
        }

        public string UserDefinedBatchId { get { return _UserDefinedBatchId; } }
        public string Name { get { return _Name; } }
        public string Value { get { return _Value; } }
    }

    public class BatchItemCollection : ObservableCollection<BatchItem>
    {
        public BatchItemCollection()
            : base()
        {
        }
    }
}
