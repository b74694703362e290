/*
 * Turns a stored identifier and item kind into the matching object held by an ObjectManager,
 * choosing the lookup by kind.
 */
using Microsoft.VisualBasic.CompilerServices;
using TalreRix;
using System.Runtime.CompilerServices;

namespace SYRANIX
{
	class CSourceItem
	{
		public enum eITEM_TYPE
		{
			TYPE_CONNECTION = 0,
			TYPE_LABEL = 1,
			TYPE_PROFILE = 2,
			TYPE_MONITOR = 3,
			TYPE_OUTPUTMONITOR = 4,
		}

		public object ItemId;
		public eITEM_TYPE itemType;

		public object Extract(ObjectManager OM)
		{
			switch (itemType)
			{
				case eITEM_TYPE.TYPE_CONNECTION:
					// Connections are found by string ID; the other kinds convert ItemId to an
					// integer.
					return modConnection.FindConnection(OM, Conversions.ToString(ItemId));
				case eITEM_TYPE.TYPE_LABEL:
					return OM.Labels.get_ItemByID(Conversions.ToInteger(ItemId));
				case eITEM_TYPE.TYPE_PROFILE:
					return RuntimeHelpers.GetObjectValue(OM.Profiles.get_ItemByID(Conversions.ToInteger(ItemId)));
				case eITEM_TYPE.TYPE_MONITOR:
				// Both monitor kinds resolve through the same Monitors collection.
				case eITEM_TYPE.TYPE_OUTPUTMONITOR:
					return RuntimeHelpers.GetObjectValue(OM.Monitors.get_ItemByID(Conversions.ToInteger(ItemId)));
			}
			// A kind with no case falls through to null.
			return null;
		}
	}
}
