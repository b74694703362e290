/*
 * Entity Framework mapping for the CSAUSR table, one row per SESID. It holds user, permission,
 * optional station and license values, a required time, and sixteen nullable counters, CNT0
 * through CNT15. A virtual navigation to CSUSER lets Entity Framework load the related row lazily
 * through its proxies.
 */
using System;


using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace EntLite.Models
{
    [Table("CSAUSR")]
    public class CSAUSR
    {
        /// <summary>
        /// With DatabaseGeneratedOption.None, the database gives no key value, so SESID must be set
        /// before the row is inserted.
        /// </summary>
        [Key, DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int SESID { get; set; }
        public int USERID { get; set; }
        public Nullable<int> STNID { get; set; }
        public int PERMISS { get; set; }
        public Nullable<int> LICENSE { get; set; }
        public System.DateTime LTIME { get; set; }
        public Nullable<int> CNT0 { get; set; }
        public Nullable<int> CNT1 { get; set; }
        public Nullable<int> CNT2 { get; set; }
        public Nullable<int> CNT3 { get; set; }
        public Nullable<int> CNT4 { get; set; }
        public Nullable<int> CNT5 { get; set; }
        public Nullable<int> CNT6 { get; set; }
        public Nullable<int> CNT7 { get; set; }
        public Nullable<int> CNT8 { get; set; }
        public Nullable<int> CNT9 { get; set; }
        public Nullable<int> CNT10 { get; set; }
        public Nullable<int> CNT11 { get; set; }
        public Nullable<int> CNT12 { get; set; }
        public Nullable<int> CNT13 { get; set; }
        public Nullable<int> CNT14 { get; set; }
        public Nullable<int> CNT15 { get; set; }

        public virtual CSUSER CSUSER { get; set; }
    }
}
