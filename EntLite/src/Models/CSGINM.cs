using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace EntLite.Models
{
    [Table("CSGINM")]
    public class CSGINM
    {
        [Key]
        [Column(Order = 0)]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int GROUPID { get; set; }

        [Key]
        [Column(Order = 1)]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int MONID { get; set; }

        public virtual CSGROUP CSGROUP { get; set; }
        public virtual CSMON CSMON { get; set; }
    }
}
