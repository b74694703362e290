/*
 * Maps the MAXNO column of table CSDOCRN onto a Count property.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace EntLite.Models
{
    [Table("CSDOCRN")]
    public class NumberOfFiles
    {
        [Column("MAXNO")]
        public int Count { get; set; }
    }
}
