/*
 * Maps a record to the old_CSUSER table with a caller-assigned USERID, length-limited text columns
 * and five collection navigations, one of them CSGROUPs, which mirrors CSGROUP.CSUSERs.
 */
namespace EntLite.Models
{
	using System.Collections.Generic;
	using System.ComponentModel.DataAnnotations;
	using System.ComponentModel.DataAnnotations.Schema;

    [Table("old_CSUSER")]
	public class CSUSER
	{
		/// <summary>
		/// Each collection is created empty here, so a new user can gain related rows before it is
		/// saved.
		/// </summary>
		public CSUSER()
		{
			this.CSAUSRs = new HashSet<CSAUSR>();
			this.CSUINMs = new HashSet<CSUINM>();
			this.CSUINPs = new HashSet<CSUINP>();
			this.CSPERMs = new HashSet<CSPERM>();
			this.CSGROUPs = new HashSet<CSGROUP>();
		}

		[Key]
		[DatabaseGenerated(DatabaseGeneratedOption.None)]
		public int USERID { get; set; }

		[Required]
		[StringLength(254)]
		public string NAME { get; set; }

		[StringLength(254)]
		public string FULLNAME { get; set; }

		/// <summary>
		/// Optional, unlike NAME, and limited to 254 characters like the other text columns.
		/// </summary>
		[StringLength(254)]
		public string PASSWORD { get; set; }

		[StringLength(1)]
		public string VFLG { get; set; }

		public virtual ICollection<CSAUSR> CSAUSRs { get; set; }
		public virtual ICollection<CSUINM> CSUINMs { get; set; }
		public virtual ICollection<CSUINP> CSUINPs { get; set; }
		public virtual ICollection<CSPERM> CSPERMs { get; set; }
		public virtual ICollection<CSGROUP> CSGROUPs { get; set; }
	}
}
