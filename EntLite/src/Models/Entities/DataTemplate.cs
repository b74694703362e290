/*
 * Holds a data template's row, which EntModel maps to CSPROF with ID in PROFID. Groups and Users
 * load through CSGINP and CSUINP, and those entities have no collection pointing back here.
 */
using System;
using System.Collections.Generic;
using System.Security.Cryptography;

namespace EntLite.Models
{
    public partial class DataTemplate
    {

        public int ID { get; set; }
        public int ObjectID { get => ID; }
        public int? OwnerID { get; set; }
        public string Name { get; set; }
        public string CubeName { get; set; }
        public string Description { get; set; }
        public System.DateTime CreatedDate { get; set; }
        public System.DateTime ModifiedDate { get; set; }

        public virtual ICollection<Group> Groups { get; set; }
        public virtual ICollection<User> Users { get; set; }



    }
}
