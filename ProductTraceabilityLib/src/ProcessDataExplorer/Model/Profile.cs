/*
 * Describes profiles, queries and columns as XML-serializable objects, each with an integer Id and
 * a fixed SysViewItemType. FindSysViewItem uses these two values to find the matching
 * SysViewItemVM node. Standard and SVB profiles keep their column items in a private list. An
 * external profile holds queries, each holding external columns, and ColumnItems flattens them
 * into one list. Lookups for queries and external columns go through their owning profile and, for
 * columns, also their query, because those objects are found only under their parents.
 */
using System.Collections.Generic;
using BatchGenealogy.Web;
using System.Xml.Serialization;
using ProcessDataExplorer.ViewModel;
namespace ProcessDataExplorer.Model
{
    /// <summary>
    /// XmlSerializer needs every derived type listed here to handle an object held through an
    /// EntObjectDescriptor reference. A new subclass left off this list cannot be serialized that
    /// way.
    /// </summary>
    [XmlInclude(typeof(ColumnItem))]
    [XmlInclude(typeof(Characteristic))]
    [XmlInclude(typeof(Label))]
    [XmlInclude(typeof(ExternalColumn))]
    [XmlInclude(typeof(Profile))]
    [XmlInclude(typeof(ExternalProfile))]
    [XmlInclude(typeof(StandardProfile))]
    [XmlInclude(typeof(SVBProfile))]
    [XmlInclude(typeof(SVBProfileColumn))]
    [XmlInclude(typeof(Query))]
    abstract public class EntObjectDescriptor
    {
        /// <summary>
        /// Each subclass returns a constant, so the value is derived from the concrete type rather
        /// than stored in the XML.
        /// </summary>
        [XmlIgnore]
        abstract public SysViewItemType SysViewItemType { get; }
        /// <summary>
        /// XmlSerializer requires this public parameterless constructor. Id starts at -1 until it
        /// is set.
        /// </summary>
        public EntObjectDescriptor()
        {
            Id = -1;
        }
        public EntObjectDescriptor(int id)
        {
            Id = id;
        }
        public int Id { get; set; }

        /// <summary>
        /// First searches the descendants of search_under for a node with this type and Id, then
        /// falls back to the whole all_items list. It returns null if neither search matches. Both
        /// type and Id must match, so a Label 5 never matches a Characteristic 5.
        /// </summary>
        public virtual SysViewItemVM FindSysViewItem(List<SysViewItemVM> all_items, SysViewItemVM search_under)
        {
            SysViewItemVM item = null;
            if(search_under != null)
            {
                item = search_under.FindDescendantSysViewItem(this.SysViewItemType, Id);
            }
            if (item == null)
            {
                item = SysViewItemVM.FindSysViewItem(all_items, SysViewItemType, Id);
            }
            return item;
        }
    }
    [XmlInclude(typeof(Characteristic))]
    [XmlInclude(typeof(Label))]
    [XmlInclude(typeof(ExternalColumn))]
    abstract public class ColumnItem:EntObjectDescriptor
    {
        /// <summary>
        /// A new column starts with role None and an empty aggregation list. The other constructor
        /// stores the caller's list reference as given, with no copy, so a null argument stays
        /// null.
        /// </summary>
        public ColumnItem()
        {
            TraceabilityRole = TraceabilityRole.None;
            AggregationTypes = new List<AggregationType>();
        }
        public ColumnItem(int id, TraceabilityRole role, List<AggregationType> aggTypes):base(id)
        {
            TraceabilityRole = role;
            AggregationTypes = aggTypes;
        }
        public TraceabilityRole TraceabilityRole { get; set; }
        public List<AggregationType> AggregationTypes { get; set; }
    }
    public class ExternalColumn : ColumnItem
    {
        public ExternalColumn():base()
        {
            
        }
        /// <summary>
        /// A column is identified by its own Id together with the Id of its query and the Id of its
        /// profile.
        /// </summary>
        public ExternalColumn(int id, int queryId, int profId, TraceabilityRole role, List<AggregationType> aggTypes)
            : base(id, role, aggTypes)
        {
            QueryId = queryId;
            ProfileId = profId;
        }
        public int QueryId { get; set; }
        public int ProfileId { get; set; }
        [XmlIgnore]
        public override SysViewItemType SysViewItemType
	    {
            get
            {
                return SysViewItemType.ExternalColumn;
            }
        }

        /// <summary>
        /// Looks up the column only along its chain of parents. It finds ExternalProfile ProfileId,
        /// preferring search_under over all_items, then ExternalQuery QueryId below it, then
        /// ExternalColumn Id below that. For example, ProfileId 3, QueryId 7 and Id 12 walks
        /// profile 3, then query 7, then column 12. A miss at any step returns null, with no global
        /// search for the column itself.
        /// </summary>
        public override SysViewItemVM FindSysViewItem(List<SysViewItemVM> all_items, SysViewItemVM search_under)
        {
            SysViewItemVM item = null;
            if (search_under != null)
            {
                item = search_under.FindDescendantSysViewItem(SysViewItemType.ExternalProfile, ProfileId);
            }
            if (item == null)
            {
                item = SysViewItemVM.FindSysViewItem(all_items, SysViewItemType.ExternalProfile, ProfileId);
            }
            if (item != null)
            {
                var query_item = item.FindDescendantSysViewItem(SysViewItemType.ExternalQuery, this.QueryId);
                if (query_item != null)
                {
                    return query_item.FindDescendantSysViewItem(SysViewItemType.ExternalColumn, Id);
                }
            }
            return null;
	    }
	}

    public class Query : EntObjectDescriptor
    {
        /// <summary>
        /// ProfileId defaults to -1 and ExternalColumns to an empty list, so the columns loop in
        /// ExternalProfile.ColumnItems can iterate it.
        /// </summary>
        public Query():base()
        {
            ProfileId = -1;
            ExternalColumns = new List<ExternalColumn>();
        }
        public Query(int id, int profileId):base(id)
        {
            ProfileId = profileId;
            ExternalColumns = new List<ExternalColumn>();
        }
        public List<ExternalColumn> ExternalColumns { get; set; }
        public int ProfileId { get; set; }
        [XmlIgnore]
        public override SysViewItemType SysViewItemType
        {
            get
            {
                return SysViewItemType.ExternalQuery;
            }
        }

        /// <summary>
        /// Finds the owning ExternalProfile the same way as ExternalColumn does, then looks for
        /// ExternalQuery Id only beneath it. It returns null if the profile is not found.
        /// </summary>
        public override SysViewItemVM FindSysViewItem(List<SysViewItemVM> all_items, SysViewItemVM search_under)
        {
            SysViewItemVM item = null;
            if (search_under != null)
            {
                item = search_under.FindDescendantSysViewItem(SysViewItemType.ExternalProfile, ProfileId);
            }
            if (item == null)
            {
                item = SysViewItemVM.FindSysViewItem(all_items, SysViewItemType.ExternalProfile, ProfileId);
            }
            if (item != null)
            {
                return item.FindDescendantSysViewItem(SysViewItemType.ExternalQuery, Id);
            }
            return null;
        }
    }
    [XmlInclude(typeof(ExternalProfile))]
    [XmlInclude(typeof(StandardProfile))]
    [XmlInclude(typeof(SVBProfile))]
    abstract public class Profile:EntObjectDescriptor
    {
        public Profile(){}
        public Profile(int id):base(id){}
        /// <summary>
        /// Each subclass supplies the list, either computed or kept in a private field.
        /// </summary>
        [XmlIgnore]
        abstract public List<ColumnItem> ColumnItems { get; }
    }
    public class ExternalProfile:Profile
    {
        public ExternalProfile():base()
        {
            Queries = new List<Query>();
        }
        public ExternalProfile(int id):base(id)
        {
            Queries = new List<Query>();
        }
        /// <summary>
        /// Appends without checking for duplicates or for a ProfileId that matches this profile.
        /// </summary>
        public void AddQuery(Query q)
        {
            this.Queries.Add(q);
        }
        public List<Query> Queries { get; set; }
        [XmlIgnore]
        public override List<ColumnItem> ColumnItems
        {
	        get 
	        { 
                // Builds a new list on every call, in query order and then column order within
                // each query. Adding to or removing from the result does not change the profile,
                // and no queries gives an empty list.
                List<ColumnItem> list = new List<ColumnItem>();
                foreach(Query q in Queries)
                {
                    foreach(ColumnItem item in q.ExternalColumns)
                    {
                        list.Add(item);
                    }
                }
                return list;
	        }
	    }
        [XmlIgnore]
        public override SysViewItemType SysViewItemType
        {
            get
            {
                return SysViewItemType.ExternalProfile;
            }
        }
    }
    /// <summary>
    /// A Characteristic uses the base lookup, matching by its type and Id alone.
    /// </summary>
    public class Characteristic : ColumnItem
    {
        public Characteristic():base(){}
        public Characteristic(int id, TraceabilityRole role, List<AggregationType> aggTypes) : base(id, role, aggTypes) { }
        [XmlIgnore]
        public override SysViewItemType SysViewItemType
        {
            get
            {
                return SysViewItemType.Characteristic;
            }
        }
    }
    public class Label : ColumnItem
    {
        public Label()
            : base()
        {
        }
        public Label(int id, TraceabilityRole role, List<AggregationType> aggTypes)
            : base(id, role, aggTypes) { }
        [XmlIgnore]
        public override SysViewItemType SysViewItemType 
        {
            get
            {
                return SysViewItemType.Label;
            }
        }
    }

    /// <summary>
    /// ProfileId is stored but not used in lookup. This class keeps the base FindSysViewItem, which
    /// matches only its type and Id.
    /// </summary>
    public class SVBProfileColumn : ColumnItem
    {
        public SVBProfileColumn():base()
        { }
        public SVBProfileColumn(int id, int profId, TraceabilityRole role, List<AggregationType> aggTypes)
            : base(id, role, aggTypes) 
        {
            ProfileId = profId;
        }

        public int ProfileId { get; set; }
        [XmlIgnore]
        public override SysViewItemType SysViewItemType
        {
            get
            {
                return SysViewItemType.SVBProfileColumn;
            }
        }
    }

    public class StandardProfile:Profile
    {
        public StandardProfile():base()
        {
            _columnItems = new List<ColumnItem>();
        }
        public StandardProfile(int id):base(id)
        {
            _columnItems = new List<ColumnItem>();
        }
        /// <summary>
        /// Appends to the same list that ColumnItems returns, so changes made through either one
        /// are shared. No duplicate check is made.
        /// </summary>
        public void AddColumnItem(ColumnItem item)
        {
            _columnItems.Add(item);
        }
        private List<ColumnItem> _columnItems;
        public override List<ColumnItem> ColumnItems
        {
            get { return _columnItems; }
        }
        [System.Xml.Serialization.XmlIgnore]
        public override SysViewItemType SysViewItemType
        {
            get
            {
                return SysViewItemType.StandardProfile;
            }
        }
    }

    /// <summary>
    /// Same storage and lookup as StandardProfile but reports the SVBProfile type, so it matches
    /// different view nodes.
    /// </summary>
    public class SVBProfile : Profile
    {
        public SVBProfile():base()
        {
            _columnItems = new List<ColumnItem>();
        }
        public SVBProfile(int id) : base(id)
        {
            _columnItems = new List<ColumnItem>();
        }
        public void AddColumnItem(ColumnItem item)
        {
            _columnItems.Add(item);
        }
        private List<ColumnItem> _columnItems;
        public override List<ColumnItem> ColumnItems
        {
            get { return _columnItems; }
        }
        [System.Xml.Serialization.XmlIgnore]
        public override SysViewItemType SysViewItemType
        {
            get
            {
                return SysViewItemType.SVBProfile;
            }
        }
    }
}
