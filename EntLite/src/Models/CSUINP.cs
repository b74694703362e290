using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace EntLite.Models
{
    [Table("CSUINP")]
    public class CSUINP
    {
        [Key]
        [Column(Order = 0)]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int USERID { get; set; }

        [Key]
        [Column(Order = 1)]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int PROFID { get; set; }

        public virtual CSUSER CSUSER { get; set; }
        public virtual CSPROF CSPROF { get; set; }
    }
}
