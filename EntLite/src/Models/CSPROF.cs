/*
 * Maps a record to the old_CSPROF table with a caller-assigned PROFID, optional MONID and REVISION
 * values, one CSMON reference and three collection navigations.
 */
namespace EntLite.Models
{
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;

    [Table("old_CSPROF")]
    public class CSPROF
    {
        /// <summary>
        /// Each collection navigation starts as an empty HashSet, so callers can add related rows
        /// at once.
        /// </summary>
        public CSPROF()
        {
            this.CSGINPs = new HashSet<CSGINP>();
            this.CSUINPs = new HashSet<CSUINP>();
            this.CSNODEs = new HashSet<CSNODE>();
        }

        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int PROFID { get; set; }

        [Required]
        [StringLength(254)]
        public string NAME { get; set; }

        [StringLength(254)]
        public string DESCR { get; set; }

        /// <summary>
        /// PROFFLG, MONID and REVISION are nullable, so unset values are stored as NULL rather than
        /// zero.
        /// </summary>
        public int? PROFFLG { get; set; }

        public int? MONID { get; set; }

        [StringLength(1)]
        public string VFLG { get; set; }

        public int? REVISION { get; set; }

        public virtual ICollection<CSGINP> CSGINPs { get; set; }
        public virtual CSMON CSMON { get; set; }
        public virtual ICollection<CSUINP> CSUINPs { get; set; }
        public virtual ICollection<CSNODE> CSNODEs { get; set; }

    }
}
