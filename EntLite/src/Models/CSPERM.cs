/*
 * Maps the class to the table old_CSPERM, whose name differs from the class name. It has a PERMID
 * key the caller must assign, a required NAME of up to 32 characters, and collections of related
 * groups and users.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace EntLite.Models
{
    [Table("old_CSPERM")]
    public class CSPERM
    {
        /// <summary>
        /// Both collections start as empty HashSets, so related items can be added to a new
        /// instance without null checks.
        /// </summary>
        public CSPERM()
        {
            this.CSGROUPs = new HashSet<CSGROUP>();
            this.CSUSERs = new HashSet<CSUSER>();
        }

        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int PERMID { get; set; }

        [Required]
        [StringLength(32)]
        public string NAME { get; set; }

        public virtual ICollection<CSGROUP> CSGROUPs { get; set; }
        public virtual ICollection<CSUSER> CSUSERs { get; set; }
    }
}
