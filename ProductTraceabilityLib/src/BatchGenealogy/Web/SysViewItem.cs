/*
 * Declares the data-contract types for items of a system view tree. Three enums carry EnumMember
 * on each member so the members can be serialized. SysViewItem is a serializable record holding
 * ids, a name, an item type, a unit-operation flag, a traceability role and an aggregation type.
 * Enum properties default to zero, so a new SysViewItem starts with ItemType Folder,
 * TraceabilityRole None and AggregationType None.
 */
using System;
using System.Runtime.Serialization;

namespace BatchGenealogy.Web
{
    /// <summary>
    /// Members have no explicit values, so they are numbered 0 to 8 in declaration order, and
    /// inserting a member shifts the integer of every member after it.
    /// </summary>
    [DataContract]
    public enum SysViewItemType
    {
        [EnumMember]
        Folder,
        [EnumMember]
        ExternalProfile,
        [EnumMember]
        ExternalQuery,
        [EnumMember]
        ExternalColumn,
        [EnumMember]
        StandardProfile,
        [EnumMember]
        Characteristic,
        [EnumMember]
        Label,
        [EnumMember]
        SVBProfile,
        [EnumMember]
        SVBProfileColumn
    };

    /// <summary>
    /// Values are set explicitly, so integer casts keep their meaning even if the members are
    /// reordered.
    /// </summary>
    [DataContract]
    public enum AggregationType
    {
        [EnumMember]
        None = 0,
        [EnumMember]
        Mean = 1,
        [EnumMember]
        Median = 2,
        [EnumMember]
        Mode = 3,
        [EnumMember]
        StdDev = 4,
        [EnumMember]
        Sum = 5,
        [EnumMember]
        Min = 6,
        [EnumMember]
        Max = 7,
        [EnumMember]
        All = 8,
        [EnumMember]
        First = 9,
        [EnumMember]
        Last = 10
    };

    [DataContract]
    public enum TraceabilityRole
    {
        [EnumMember]
        None = 0,
        [EnumMember]
        Measurement,
        [EnumMember]
        BatchId,
        [EnumMember]
        PreviousBatchId,
        [EnumMember]
        Annotation,
        [EnumMember]
        StartTime,
        [EnumMember]
        StopTime,
        [EnumMember]
        ReferenceBatchId,
        [EnumMember]
        Weight
    };

    [DataContract]
    public class SysViewItem
    {
        [DataMember]
        public Int32 Id { get; set; }

        [DataMember]
        public Int32 ParentId { get; set; }

        [DataMember]
        public Int32 FolderId { get; set; }

        [DataMember]
        public Int32 ProfileId { get; set; }

        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public SysViewItemType ItemType { get; set; }

        [DataMember]
        public bool IsUnitOperation { get; set; }

        [DataMember]
        public TraceabilityRole TraceabilityRole { get; set; }

        [DataMember]
        public AggregationType AggregationType { get; set; }
    }
}
