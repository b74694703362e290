/*
 * Maps the CSMEXT table: one binary blob per MONID, stored as an "image" column, with a navigation
 * to CSMON.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Microsoft.OData.Edm;


namespace EntLite.Models
{
    [Table("CSMEXT")]
    public class CSMEXT
    {
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int MONID { get; set; }

        [Column(TypeName = "image")]
        public byte[] DATA { get; set; }

        public virtual CSMON CSMON { get; set; }
    }
}
