/*
 * Maps a record to the CSOPT table: OPTID is set by the caller, NAME and OTYPE are required, and
 * VFLG holds at most one character.
 */
namespace EntLite.Models
{
	using System.ComponentModel.DataAnnotations;
	using System.ComponentModel.DataAnnotations.Schema;

    [Table("CSOPT")]
	public class CSOPT
	{
		[Key]
		[DatabaseGenerated(DatabaseGeneratedOption.None)]
		public int OPTID { get; set; }

		[Required]
		[StringLength(254)]
		public string NAME { get; set; }

		[Required]
		[StringLength(16)]
		public string OTYPE { get; set; }

        [StringLength(1)]
        public string VFLG { get; set; }
    }
}
