// The _OUTPUT_ID that a workspace puts in the
// dictionary of each document it outputs. Its text is the generating node id first, then the
// other numbers and the texts, joined by '_': "12_0_0_3_5028", with a tag and a title
// "12_0_0_-1_5028__Means" (title last, so it may hold '_').
using System;

namespace Statistica.Engine.Application
{
    public class OutputId
    {
        public int NodeId { get; set; }
        public int AnalysisId { get; set; }
        public int OutputIndex { get; set; }
        public int SequenceId { get; set; }
        public int DocumentKind { get; set; }
        public string Title { get; set; }
        public string Tag { get; set; }

        public OutputId(int nodeId, int analysisId, int outputIndex, int sequenceId, int documentKind, string title, string tag)
        {
            NodeId = nodeId;
            AnalysisId = analysisId;
            OutputIndex = outputIndex;
            SequenceId = sequenceId;
            DocumentKind = documentKind;
            Title = title;
            Tag = tag;
        }

        /// <summary>
        /// Null for an empty or malformed id.
        /// </summary>
        public static OutputId FromString(string s)
        {
            if (string.IsNullOrEmpty(s))
                return null;
            string[] parts = s.Split(new[] { '_' }, 7);
            int[] numbers = new int[5];
            if (parts.Length < 5)
                return null;
            for (int i = 0; i < 5; i++)
            {
                if (!int.TryParse(parts[i], out numbers[i]))
                    return null;
            }
            string tag = parts.Length > 5 && parts[5].Length > 0 ? parts[5] : null;
            string title = parts.Length > 6 ? parts[6] : null;
            return new OutputId(numbers[0], numbers[1], numbers[2], numbers[3], numbers[4], title, tag);
        }

        public OutputId Clone()
        {
            return (OutputId)MemberwiseClone();
        }

        public override string ToString()
        {
            string s = string.Format("{0}_{1}_{2}_{3}_{4}", NodeId, AnalysisId, OutputIndex, SequenceId, DocumentKind);
            if (Tag != null || Title != null)
                s += "_" + Tag;
            if (Title != null)
                s += "_" + Title;
            return s;
        }
    }
}
