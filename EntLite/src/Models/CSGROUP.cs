/*
 * Entity Framework maps this entity to the old_CSGROUP table, keyed by a caller-assigned GROUPID,
 * with four collection navigations to related records, including users whose own CSGROUPs
 * collection points back at the group.
 */
namespace EntLite.Models
{
	using System.Collections.Generic;
	using System.ComponentModel.DataAnnotations;
	using System.ComponentModel.DataAnnotations.Schema;

    [Table("old_CSGROUP")]
	public class CSGROUP
	{
		/// <summary>
		/// Each collection starts empty, so related items can be added to a new group without null
		/// checks.
		/// </summary>
		public CSGROUP()
		{
			this.CSGINMs = new HashSet<CSGINM>();
			this.CSGINPs = new HashSet<CSGINP>();
			this.CSPERMs = new HashSet<CSPERM>();
			this.CSUSERs = new HashSet<CSUSER>();
		}

		[Key]
		[DatabaseGenerated(DatabaseGeneratedOption.None)]
		public int GROUPID { get; set; }

		[Required]
		[StringLength(254)]
		public string NAME { get; set; }

		[StringLength(254)]
		public string DESCR { get; set; }

		[StringLength(1)]
		public string VFLG { get; set; }

		public virtual ICollection<CSGINM> CSGINMs { get; set; }
		public virtual ICollection<CSGINP> CSGINPs { get; set; }
		public virtual ICollection<CSPERM> CSPERMs { get; set; }
		public virtual ICollection<CSUSER> CSUSERs { get; set; }
	}
}
