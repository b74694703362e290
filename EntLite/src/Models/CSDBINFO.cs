using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace EntLite.Models
{
    [Table("CSDBINFO")]
    public class CSDBINFO
    {
        /// <summary>
        /// With several [Key] properties, Entity Framework needs Column Order to build the
        /// composite key. Here the key runs CAPTION, COMPNAME, MAJVER, MINVER, DBNAME, with orders
        /// 0 to 4.
        /// </summary>
        [Key]
        [Column(Order = 0)]
        [StringLength(254)]
        public string CAPTION { get; set; }
        [Key]
        [Column(Order = 1)]
        [StringLength(254)]
        public string COMPNAME { get; set; }
        /// <summary>
        /// DATELC sits between key columns in the source but is not part of the key. Only Column
        /// Order sets the key sequence, not where a property appears.
        /// </summary>
        public Nullable<System.DateTime> DATELC { get; set; }
        [Key]
        [Column(Order = 2)]
        [StringLength(16)]
        public string MAJVER { get; set; }
        [Key]
        [Column(Order = 3)]
        [StringLength(16)]
        public string MINVER { get; set; }
        [Key]
        [Column(Order = 4)]
        [StringLength(254)]
        public string DBNAME { get; set; }
        /// <summary>
        /// Each StringLength sets the maximum checked by Entity Framework validation on
        /// SaveChanges.
        /// </summary>
        [StringLength(50)]
        public string SERNO { get; set; }
        [StringLength(100)]
        public string OPTION1 { get; set; }
        [StringLength(100)]
        public string OPTION2 { get; set; }
        [StringLength(100)]
        public string OPTION3 { get; set; }
        [StringLength(100)]
        public string OPTION4 { get; set; }
        [StringLength(100)]
        public string OPTION5 { get; set; }
        [StringLength(100)]
        public string OPTION6 { get; set; }
        [StringLength(100)]
        public string OPTION7 { get; set; }
        [StringLength(100)]
        public string OPTION8 { get; set; }
        /// <summary>
        /// OPTION9 to OPTION16 are capped at 20 characters, against 100 for OPTION1 to OPTION8. A
        /// 21-character value here fails validation.
        /// </summary>
        [StringLength(20)]
        public string OPTION9 { get; set; }
        [StringLength(20)]
        public string OPTION10 { get; set; }
        [StringLength(20)]
        public string OPTION11 { get; set; }
        [StringLength(20)]
        public string OPTION12 { get; set; }
        [StringLength(20)]
        public string OPTION13 { get; set; }
        [StringLength(20)]
        public string OPTION14 { get; set; }
        [StringLength(20)]
        public string OPTION15 { get; set; }
        [StringLength(20)]
        public string OPTION16 { get; set; }
    }
}
