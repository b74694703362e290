using YamlDotNet.Core.Events;
using YamlDotNet.Serialization;
using YamlDotNet.Serialization.EventEmitters;

namespace Statistica.Engine
{
	/// <summary>
	/// Writes mappings and sequences in flow style, such as "{a: 1, b: 2}", so that a whole
	/// dictionary fits on one command line.
	/// </summary>
	public class YamlFlowEmitter : ChainedEventEmitter
	{
		public YamlFlowEmitter(IEventEmitter nextEmitter) : base(nextEmitter)
		{
		}

		public override void Emit(MappingStartEventInfo eventInfo, YamlDotNet.Core.IEmitter emitter)
		{
			eventInfo.Style = MappingStyle.Flow;
			base.Emit(eventInfo, emitter);
		}

		public override void Emit(SequenceStartEventInfo eventInfo, YamlDotNet.Core.IEmitter emitter)
		{
			eventInfo.Style = SequenceStyle.Flow;
			base.Emit(eventInfo, emitter);
		}
	}
}
