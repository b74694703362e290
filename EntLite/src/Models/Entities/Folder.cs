using System;
using System.Collections.Generic;
using System.Security.Cryptography;

namespace EntLite.Models.Entities
{
    public partial class Folder
    {
        //primary key
        public int FolderID { get; set; }
        /// <summary>
        /// Not mapped to a column. Query on FolderID instead.
        /// </summary>
        public int ObjectID { get { return FolderID; } }
        //name
        public string Name { get; set; }
        //description
        public string Description { get; set; }
        //foreign key to the parent folder
        public Nullable<int> ParentID { get; set; }
        //foreign key to the next folder in the linked list.
        public int? NextID { get; set; }
        //foreign key to the previous folder in the linked list
        public int? PreviousID { get; set; }
        //foreign key to the login that created this folder
        public Nullable<int> Creator { get; set; }
        //foreign key to the login that modified this folder.
        public Nullable<int> Modifier { get; set; }
        //date that the folder was created.
        public Nullable<System.DateTime> CreatedDate { get; set; }
        //date that the folder was modified.
        public Nullable<System.DateTime> ModifiedDate { get; set; }

        //the analyses in this folder
        public virtual ICollection<Analysis> Analyses { get; set; }
        //the data templates in this folder
        public virtual ICollection<DataTemplate> DataTemplates { get; set; }
        //the files in this folder
        public virtual ICollection<File> Files { get; set; }

        //the parent of this folder - will be null if this folder is at the root
        public virtual Folder Parent { get; set; }
        //a collection of this folder's children - could be empty
        public virtual ICollection<Folder> Children { get; set; }

        //the next folder in the linked list - may be null.
        public virtual Folder Next { get; set; }
        //the previous folder in the linked list - may be null.
        public virtual Folder Previous { get; set; }

    }
}
