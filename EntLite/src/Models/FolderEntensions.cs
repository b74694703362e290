using System;
using System.Linq;
using System.Linq.Expressions;
using System.Data.Entity; // Required to use Include().
using System.Web.OData;
using System.Collections; // Required for some queries.
using System.Collections.Generic;

namespace EntLite.Models
{
    /// <summary>
    /// Extension helpers for walking folder paths and parent chains.
    /// </summary>
    public static class FolderEntensions
    {
        /// <summary>
        /// Each part adds one level of child lookup by name under the previous result, so parts
        /// must be non-empty; an empty sequence runs one level with a null name and then returns.
        /// </summary>
        public static IQueryable<Folder> Traverse(this IQueryable<Folder> source, System.Data.Entity.Infrastructure.DbQuery<Folder> entities, IEnumerable<string> parts)
        {
            var result = source.Include(i => i.Files);
            // Do the outer Select and Include Files
            result = result.SelectMany(p => entities.
                        Where(c => c.ParentID == p.FolderID && c.Name == parts.FirstOrDefault()), (p, c) => c).Include(i => i.Files);

            // If there are no more parts left, just return with the folder added to the result
            if (parts.Count() <= 1)
                return result;

            // Otherwise, recurse passing the nested result
            return Traverse(result, entities, parts.Skip(1));
        }

        /// <summary>
        ///   Gets the ancestors for a class as determined by a parent property contained in the class.
        /// </summary>
        /// <typeparam name="T">The source of the subjects and ancestors.</typeparam>
        /// <param name="source">The subject for which ancestors are gathered.</param>
        /// <param name="parentOf">A lambda expression which represents how to get the parent of a <see cref="T"/>.</param>
        /// <param name="includeSelf">If true, the source itself is included in the response.</param>
        /// <returns>An <see cref="IEnumerable"/> containing the ancestors.</returns>
        public static IEnumerable<T> GetAncestors<T>(this T source, Func<T, T> parentOf, bool includeSelf = false)
        {
            if (includeSelf) yield return source; // yield the current object.

            // The source itself is never checked for null; parentOf receives it as given.
            T Parent = parentOf(source);

            // A cycle in the parent chain makes this loop forever, since no visited set is kept.
            while (Parent != null) // keep yielding until null.
            {
                yield return Parent;
                Parent = parentOf(Parent);
            }
        }
    }
}
