/*
 * Maps the CSMOPB table: one binary OPTVAL blob per MONID, stored as an "image" column, with a
 * navigation to CSMON.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace EntLite.Models
{
    [Table("CSMOPB")]
    public class CSMOPB
    {
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int MONID { get; set; }

        [Column(TypeName = "image")]
        public byte[] OPTVAL { get; set; }

        public virtual CSMON CSMON { get; set; }
    }
}
