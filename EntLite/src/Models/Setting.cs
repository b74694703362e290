/*
 * Maps CSINI rows to settings and renames the columns: QUAL becomes Group, SECT becomes Section,
 * KYWORD becomes Name, OPTVAL becomes Value. Because the key has four parts, one Group, Section
 * and Name can appear more than once, each with a different SEQNO.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace EntLite.Models
{
    [Table("CSINI")]
    public class Setting
    {
        public Setting() { }

        [Key]
        [Column("QUAL", Order = 1)]
        [Required]
        [StringLength(32)]
        public string Group { get; set; }

        [Key]
        [Column("SECT", Order = 2)]
        [Required]
        [StringLength(32)]
        public string Section { get; set; }

        [Key]
        [Column("KYWORD", Order = 3)]
        [Required]
        [StringLength(32)]
        public string Name { get; set; }

        [Key]
        [Column("SEQNO", Order = 4)]
        [Required]
        public int SEQNO { get; set; }

        /// <summary>
        /// Value is required and is capped at 254 characters by validation.
        /// </summary>
        [Required]
        [StringLength(254)]
        [Column("OPTVAL")]
        public string Value { get; set; }
    }
}
