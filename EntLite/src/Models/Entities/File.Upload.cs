using System;
using System.Collections.Generic;

namespace EntLite.Models
{
    public partial class File
    {
        /// <summary>
        /// Link collections start empty, so an uploaded file can be put in its folder and given
        /// its owner before it is saved.
        /// </summary>
        public File()
        {
            Folders = new HashSet<Folder>();
            Groups = new HashSet<Group>();
            Users = new HashSet<User>();
        }

        /// <summary>
        /// Document flags, set to 0 on upload.
        /// </summary>
        public Nullable<int> FLG1 { get; set; }
        public Nullable<int> FLG2 { get; set; }
    }
}
