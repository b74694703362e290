using System;
using OSIsoft.AF.Asset;
using OSIsoft.AF.EventFrame;
using OSIsoft.AF.Time;

namespace StatPIHelper
{
    /// <summary>
    /// The event frame fields GetEventFrameData reads from a search. AFEventFrameSearch fills each
    /// field from the frame's property of the same name.
    /// </summary>
    public class EventFrameFields
    {
        public Guid ID;
        public string Name;
        public string Description;
        public AFEventFrame Parent;
        public AFElementTemplate Template;
        public AFTime StartTime;
        public AFTime EndTime;
        public AFAttribute DefaultAttribute;
        public AFElement PrimaryReferencedElement;
        public System.Collections.Generic.IList<AFElement> ReferencedElements;
        public AFEventFrameSeverity Severity;
        public string CategoriesString;
    }
}
