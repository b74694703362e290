/*
 * A named permission stored in CSPERM with key PERMID, reachable from users through CSUPRM and
 * from groups through CSGPRM.
 */
using System.Collections.Generic;
using System.Security.Cryptography;

namespace EntLite.Models
{
    public partial class Permission
    {
        public int ID { get; set; }
        public int ObjectID { get => ID; }
        public string Name { get; set; }

        public virtual ICollection<User> Users { get; set; }
        public virtual ICollection<Group> Groups { get; set; }

    }
}
