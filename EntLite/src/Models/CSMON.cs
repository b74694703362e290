/*
 * Maps a record to the CSMON table with a caller-assigned integer key, length-limited text
 * columns, a required PROFID and two single-valued navigations.
 */
namespace EntLite.Models
{
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;

    [Table("CSMON")]
    public class CSMON
    {
        public CSMON()
        {
        }

        /// <summary>
        /// DatabaseGeneratedOption.None means the database creates no value, so MONID must be set
        /// before insert.
        /// </summary>
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int MONID { get; set; }

        [Required]
        [StringLength(254)]
        public string NAME { get; set; }

        [StringLength(254)]
        public string DESCR { get; set; }

        public int PROFID { get; set; }

        [Required]
        [StringLength(16)]
        public string MTYPE { get; set; }

        [StringLength(254)]
        public string FLTRPROG { get; set; }

        [StringLength(254)]
        public string FLTRDATA { get; set; }

        [StringLength(1)]
        public string VFLG { get; set; }

        /// <summary>
        /// Nullable, unlike PROFID, so a row may carry no revision.
        /// </summary>
        public int? REVISION { get; set; }

        public virtual CSMEXT CSMEXT { get; set; }
        public virtual CSMOPB CSMOPB { get; set; }
    }
}
