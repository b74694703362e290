using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace EntLite.Models
{
    /// <summary>
    /// Represents a simple person class with some standard properties.
    /// </summary>
    public class Person
    {
        /// <summary>
        /// Gets or sets the list of friends.
        /// Friends are also people.
        /// </summary>
        public virtual ICollection<Person> Friends { get; set; }

        /// <summary>
        /// With no key attribute, Entity Framework picks this as the key by its name.
        /// </summary>
        public int PersonId { get; set; }
        public string UserName { get; set; }

        [Required]
        public string FirstName { get; set; }

        /// <summary>
        /// LastName may be null, but if set must hold 1 to 26 characters.
        /// </summary>
        [MaxLength(26)]
        [MinLength(1)]
        public string LastName { get; set; }

        public long Concurrency { get; set; }

        /// <summary>
        /// Stored as a date column, so any time of day is not kept.
        /// </summary>
        [Column("BirthDate", TypeName = "Date")]
        public DateTime BirthDate { get; set; }

        /// <summary>
        /// Entity Framework does not map a collection of strings as a column.
        /// </summary>
        public virtual ICollection<string> Emails { get; set; }
    }
}
