using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

namespace AlreRen.STATISTICA.Solution.ReportingTable.ViewModel
{
    /// <summary>
    /// The codes (levels) a user listed for a variable, in the user's order, and whether levels
    /// not listed are allowed. Copies are deep, so a dialog edits its own copy.
    /// </summary>
    public class CodeList
    {
        public ObservableCollection<CodesData> Codes { get; private set; }

        public bool AllowUnknownLevels { get; set; }

        /// <summary>A copy of source; an empty list when source is null.</summary>
        public CodeList(CodeList source)
            : this(source == null ? null : source.Codes, source != null && source.AllowUnknownLevels)
        {
        }

        public CodeList(IEnumerable<CodesData> codes, bool allowUnknownLevels)
        {
            Codes = new ObservableCollection<CodesData>(codes == null ? Enumerable.Empty<CodesData>() : codes.Select(c => c.ReturnACopy()));
            AllowUnknownLevels = allowUnknownLevels;
        }
    }
}
