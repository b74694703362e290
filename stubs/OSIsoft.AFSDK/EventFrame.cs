// Stand-in for the OSIsoft AF SDK (OSIsoft.AFSDK.dll), not served by any registry: event frames.
// A frame made with new AFEventFrame(database, name) is a root frame of that database; children
// come from frame.EventFrames.Add. A frame without an end time is in progress (EndTime MaxValue).
// Paths read \\Server\Database\EventFrames[Root]\Child; a lookup by path also takes EventFrames[...]
// around the child names. Everything is in memory, so loading does nothing.
using System;
using System.Collections.Generic;
using System.Linq;
using OSIsoft.AF.Asset;
using OSIsoft.AF.Time;

namespace OSIsoft.AF.EventFrame
{
    public enum AFEventFrameSeverity { None, Information, Warning, Minor, Major, Critical }

    public class AFEventFrame : AFBaseElement
    {
        public AFEventFrame(AFDatabase database, string name) : this(database, null, name)
        {
            database.EventFrames.Append(this);
        }

        internal AFEventFrame(AFDatabase database, AFEventFrame parent, string name) : base(database, name)
        {
            Parent = parent;
            EventFrames = new AFEventFrames(database, this);
        }

        public AFEventFrame Parent { get; }

        public AFEventFrames EventFrames { get; }

        public AFTime StartTime { get; set; }

        public AFTime EndTime { get; set; } = AFTime.MaxValue;

        public void SetStartTime(AFTime time) => StartTime = time;

        public void SetEndTime(AFTime time) => EndTime = time;

        public AFElementTemplate Template { get; set; }

        public AFAttribute DefaultAttribute { get; set; }

        public AFElement PrimaryReferencedElement { get; set; }

        public IList<AFElement> ReferencedElements { get; } = new List<AFElement>();

        public AFEventFrameSeverity Severity { get; set; }

        public string CategoriesString { get; set; } = "";

        public override string GetPath() => Parent != null ? Parent.GetPath() + @"\" + Name : Database.Path + @"\EventFrames[" + Name + "]";

        // The frames of the system with these IDs, in the order asked; unknown IDs are left out.
        public static IList<AFEventFrame> FindEventFrames(PISystem system, IList<Guid> ids, AFDatabase database)
        {
            var all = (database != null ? new[] { database } : system.Databases.AsEnumerable())
                .SelectMany(d => d.EventFrames.Descendants()).ToDictionary(f => f.ID);
            return ids.Where(all.ContainsKey).Select(id => all[id]).ToList();
        }

        public static void LoadEventFrames(IList<AFEventFrame> eventFrames)
        {
        }

        public static AFKeyedResults<string, AFEventFrame> FindEventFramesByPath(IList<string> paths, AFDatabase database)
        {
            var results = new AFKeyedResults<string, AFEventFrame>();
            foreach (string path in paths)
            {
                AFEventFrame found = Resolve(path, database);
                if (found != null)
                    results.Add(path, found);
            }
            return results;
        }

        private static AFEventFrame Resolve(string path, AFDatabase database)
        {
            string rest = path;
            if (rest.StartsWith(@"\\"))
            {
                if (!rest.StartsWith(database.Path + @"\", StringComparison.OrdinalIgnoreCase))
                    return null;
                rest = rest.Substring(database.Path.Length + 1);
            }
            AFEventFrames level = database.EventFrames;
            AFEventFrame frame = null;
            foreach (string segment in rest.Split('\\'))
            {
                string name = segment.StartsWith("EventFrames[") && segment.EndsWith("]") ? segment.Substring(12, segment.Length - 13) : segment;
                frame = level.FirstOrDefault(f => string.Equals(f.Name, name, StringComparison.OrdinalIgnoreCase));
                if (frame == null)
                    return null;
                level = frame.EventFrames;
            }
            return frame;
        }
    }

    public class AFEventFrames : IEnumerable<AFEventFrame>
    {
        private readonly AFDatabase database;
        private readonly AFEventFrame parent;
        private readonly List<AFEventFrame> list = new List<AFEventFrame>();

        internal AFEventFrames(AFDatabase database, AFEventFrame parent)
        {
            this.database = database;
            this.parent = parent;
        }

        // Adds a child frame of the frame that owns this collection.
        public AFEventFrame Add(string name)
        {
            var frame = new AFEventFrame(database, parent, name);
            list.Add(frame);
            return frame;
        }

        internal void Append(AFEventFrame frame) => list.Add(frame);

        internal IEnumerable<AFEventFrame> Descendants() => list.SelectMany(f => new[] { f }.Concat(f.EventFrames.Descendants()));

        public int Count => list.Count;

        public IEnumerator<AFEventFrame> GetEnumerator() => list.GetEnumerator();

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() => list.GetEnumerator();
    }
}
