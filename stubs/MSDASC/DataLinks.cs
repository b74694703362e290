// Stand-in for MSDASC (the OLE DB Service Component "Data Links" interop; Windows COM, not served): only
// the members AlreRen.Workspaces calls. The Data Link Properties dialog has nobody in front of it here:
// both prompts answer as cancelled.
namespace MSDASC
{
	public class DataLinks
	{
		/// <summary>A new connection, or null when the prompt is cancelled.</summary>
		public object PromptNew()
		{
			return null;
		}

		/// <summary>True when the connection was edited, false when the prompt is cancelled.</summary>
		public bool PromptEdit(ref object ppADOConnection)
		{
			return false;
		}
	}
}
