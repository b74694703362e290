using System;
using System.Collections.Generic;
using System.Security.Cryptography;

namespace EntLite.Models
{
    public partial class Analysis
    {
        //primary key
        public int ID { get; set; }
        /// <summary>
        /// Mirrors ID and is not mapped to a column, so LINQ to Entities queries must use ID.
        /// </summary>
        public int ObjectID { get => ID; }
        //Name
        public string Name { get; set; }
        //Description
        public string Description { get; set; }
        //ID of Creator of this analysis
        public Nullable<int> OwnerID { get; set; }
        //Creator of this analysis
        public Nullable<int> Creator { get; set; }
        //ID of Modifier of this analysis
        public Nullable<int> Modifier { get; set; }
        //date created
        public Nullable<DateTime> CreatedDate { get; set; }
        //date modified
        public Nullable<DateTime> ModifiedDate { get; set; }
        //the type of analysis
        public string Type { get; set; }
        //last view or edit time
        public Nullable<System.DateTime> LastAccessed { get; set; }
        /// <summary>
        /// Mapped by convention to columns of the same name.
        /// </summary>
        public string OlapURL { get; set; }
        public string OlapName { get; set; }
        public string ObjectString { get; set; }
        /// <summary>
        /// Holds at most one character.
        /// </summary>
        public string VFLG { get; set; }

        //foreign key to the data template for this analysis
        public Nullable<int> DataTemplateID { get; set; }
        //navigation link to the data template for this analysis
        public virtual DataTemplate DataTemplate { get; set; }

        //many-to-many source for folders.
        public virtual ICollection<Folder> Folders { get; set; }
        //many-to-many source for groups
        public virtual ICollection<Group> Groups { get; set; }
        //many-to-many source for users
        public virtual ICollection<User> Users { get; set; }

        //nav-to-optional value
        public virtual AnalysisContent Content { get; set; }
        //nav-to-optional value
        public virtual AnalysisOptions Option { get; set; }

    }
}
