using System;
using System.Collections.Generic;
using System.Security.Cryptography;

namespace EntLite.Models
{
    ///<summary>
    /// The File entity is a file without the binary data
    ///</summary>    
    public partial class File
    {
        public int ID { get; set; }
        public string Name { get; set; }
        public string Type { get; set; }
        public string Description { get; set; }
        public Nullable<int> OwnerID { get; set; }
        /// <summary>
        /// Not mapped to a column, so it cannot be queried against.
        /// </summary>
        public int ObjectID { get => ID; }
        /// <summary>
        /// Stored in MTIME, separate from ModifiedDate.
        /// </summary>
        public Nullable<DateTime> Modified { get; set; }
        public string Text { get; set; }
        public string CaseName { get; set; }


        public Nullable<DateTime> ModifiedDate { get; set; }
        public Nullable<int> Modifier { get; set; }
        public Nullable<DateTime> CreatedDate { get; set; }
        public Nullable<int> Creator { get; set; }
        public Nullable<int> DataID { get; set; }


        //foreign key navigation to the data bits
        public virtual FileData Data { get; set; }
        /// <summary>
        /// Filled from CSDOCINN, shared with Folder.Files.
        /// </summary>
        public virtual ICollection<Folder> Folders { get; set; }
        /// <summary>
        /// Groups and Users have no collection back to File.
        /// </summary>
        public virtual ICollection<Group> Groups { get; set; }
        public virtual ICollection<User> Users { get; set; }

    }

    ///<summary>
    /// The FileData entity is a file with the binary data.
    ///</summary>  
    public partial class FileData
    {

        //primary key that is also a foreign key.
        public int FileID { get; set; }

        //the binary data
        public byte[] Data { get; set; }

    }
}
