/*
 * Holds a user's CSUSER row, keyed by USERID, with Description stored in FULLNAME. Groups and
 * Permissions come from CSUSGP and CSUPRM. EntModel names columns only for ID, Name and
 * Description, so the other properties map to same-named columns by convention.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;
using System.Security.Cryptography;

namespace EntLite.Models
{
    ///<summary>
    /// Represents application user.
    ///</summary>
    public partial class User
    {
        public int ID { get; set; }
        public int ObjectID { get => ID; }
        public string Name { get; set; }
        public string Description { get; set; }
        public Nullable<short> CSID { get; set; }
        public Nullable<DateTime> AuthDate { get; set; }

        public Nullable<DateTime> Birthday { get; set; }
        public string Gender { get; set; }
        public string Occupation { get; set; }
        public Nullable<short> SMOnly { get; set; }
        public Nullable<System.DateTime> SMDate { get; set; }

        public virtual ICollection<Group> Groups { get; set; }
        public virtual ICollection<Permission> Permissions { get; set; }


    }
}
