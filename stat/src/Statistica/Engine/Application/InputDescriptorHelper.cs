// An input descriptor of the YAML parameters (RunOptions, Sta.GetInputDescriptors), as a
// parameter gives it, under "InputDescriptors":
//   InputDescriptors:
//     - DataSource: 1c2f...        (the document id of an input spreadsheet)
//     - DataSource: data/in.csv    (or a file or enterprise path)
using System;
using System.Collections.Generic;
using STATISTICA;
using YamlDotNet.Serialization;

namespace Statistica.Engine.Application
{
    public class InputDescriptorHelper
    {
        public string DataSource { get; set; }

        /// <summary>
        /// A data source given by document id comes from sources; a path is opened.
        /// </summary>
        public InputDescriptor CreateInputDescriptor(Dictionary<string, InputSpreadsheet> sources)
        {
            InputDescriptor descriptor = (InputDescriptor)Sta.CreateComObject(typeof(InputDescriptorClass));
            InputSpreadsheet source;
            if (!sources.TryGetValue(StaHelpers.TrimGuid(DataSource), out source))
            {
                source = (InputSpreadsheet)(Sta.IsExternalFormat(DataSource) ? Sta.OpenExternalFormat(DataSource) : Sta.Library.Open(Sta.FixupFilePath(DataSource), false, false));
            }
            descriptor.DataSource = source;
            return descriptor;
        }
    }

    /// <summary>
    /// Makes the sequence that follows the scalar "InputDescriptors" deserialize as a list of
    /// InputDescriptorHelper. Like DictionaryNodeTypeResolver it remembers the previous event.
    /// </summary>
    public class InputDescriptorNodeTypeResolver : INodeTypeResolver
    {
        protected static string _prev_value;

        bool INodeTypeResolver.Resolve(YamlDotNet.Core.Events.NodeEvent nodeEvent, ref Type currentType)
        {
            bool result_found = false;

            if (_prev_value == "InputDescriptors" && nodeEvent is YamlDotNet.Core.Events.SequenceStart)
            {
                currentType = typeof(List<InputDescriptorHelper>);
                result_found = true;
            }

            _prev_value = nodeEvent is YamlDotNet.Core.Events.Scalar ? (nodeEvent as YamlDotNet.Core.Events.Scalar).Value : null;

            return result_found;
        }
    }
}
