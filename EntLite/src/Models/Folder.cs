/*
 * Node of a folder tree. ParentID and Parent point up, and Children points down. NextID,
 * PreviousID, Next and Previous link folders into an ordered sequence. Three collections hold the
 * analyses, data templates and files inside the folder.
 */
using System.Collections.Generic;

namespace EntLite.Models
{
    public class Folder
    {
        /// <summary>
        /// All four collections start empty rather than null, so callers can add to a new Folder at
        /// once.
        /// </summary>
        public Folder()
        {
            Children = new HashSet<Folder>();
            DataTemplates = new HashSet<DataTemplate>();
            Analyses = new HashSet<Analysis>();
            Files = new HashSet<File>();
            
        }
        public int FolderID { get; set; }
        public string Name { get; set; }
        public int? ParentID { get; set; }
        public int? NextID { get; set; }
        public int? PreviousID { get; set; }

        public virtual ICollection<Folder> Children { get; set; }
        public virtual Folder Parent { get; set; }
        public virtual Folder Previous { get; set; }
        public virtual Folder Next { get; set; }

        public virtual ICollection<Analysis> Analyses { get; set; }
        public virtual ICollection<DataTemplate> DataTemplates { get; set; }
        public virtual ICollection<File> Files { get; set; }
    }
}
