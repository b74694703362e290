/*
 * Holds a group's row from CSGROUP, keyed by GROUPID. Users and Permissions are this end of the
 * CSUSGP and CSGPRM links, whose other ends are User.Groups and Permission.Groups.
 */
using System;
using System.Collections.Generic;
using System.Security.Cryptography;

namespace EntLite.Models
{
    public partial class Group
    {
        public int ID { get; set; }
        public int ObjectID { get => ID; }
        public string Name { get; set; }
        public string Description { get; set; }
        public Nullable<System.DateTime> ModifiedDate { get; set; }
        public Nullable<int> Modifier { get; set; }
        public Nullable<System.DateTime> CreatedDate { get; set; }
        public Nullable<int> Creator { get; set; }

        public virtual ICollection<User> Users { get; set; }
        public virtual ICollection<Permission> Permissions { get; set; }

    }
}
