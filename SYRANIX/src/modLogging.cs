using Microsoft.VisualBasic;
namespace SYRANIX
{
	/// <summary>
	/// Holds shared logging state and the names of the SPCLib log setting flags.
	/// </summary>
	static class modLogging
	{
		/// <summary>
		/// This is the base audit reason for every create and save, and it is extended per item
		/// with revision details.
		/// </summary>
		public static string g_AuditLoggingReason;
		public static bool g_DebugLogging;
		public static string g_LogPath;
		
		
		// Description: Available logging settings
		//	log.auth                Login
		//	log.characteristic      Characteristic wizard
		//	log.clsi                CLSI communication module
		//	log.extdb               External database connections
		//	log.monitor             Monitor
		//	log.node                System view
		//	log.profile             Profile wizard
		//	log.user_management     User management  (read-only via SPCLib)
		//	log.sdms_integration    SDMS Integration
		//	log.prompt_reason       Prompt for reason
		//	log.forceon             Force logging on
		//	log.dashboard           Dashboard
		//	log.taskset             Taskset
		//	log.label               Label
		//	log.station             Station

		private const string LOG_LoginLogoff = "log.auth";
		private const string LOG_CharacteristicWizard = "log.characteristic";
		private const string LOG_CLSI = "log.clsi";
		private const string LOG_ExternalConnections = "log.extdb";
		private const string LOG_Monitor = "log.monitor";
		private const string LOG_SystemView = "log.node";
		private const string LOG_ProfileWizard = "log.profile";
		private const string LOG_UserManager = "log.user_management";
		private const string LOG_SDMS = "log.sdms_integration";
		private const string LOG_PromptForReason = "log.prompt_reason";
		private const string LOG_ForceOn = "log.forceon";
		private const string LOG_Dashboard = "log.dashboard";
		private const string LOG_Taskset = "log.taskset";
		private const string LOG_Label = "log.label";
		private const string LOG_Station = "log.station";


		// Description: Available Monitor Run Monitor specific logging settings
		//	log.data_entry_operation Data entry operations

		private const string Log_DataEntryOperation = "log.data_entry_operation";

		// Binary Document
		private const string Log_BinaryDocument = "log.bindoc";

		private const short LOG_MON_FLAG_GENERAL = 1;
		private const short LOG_MON_FLAG_RUN_MONITOR = 2;
		
		
		/// <summary>
		/// Is prompt for reason required for document changes (change/save operation)
		/// There are two settings:
		///   1) log.prompt_reason - standard prompt for reason
		///   2) log.forceon - always prompt for reason
		/// </summary>
		/// <param name="oSPC"></param>
		/// <returns></returns>
		public static bool IsPromptForReasonRequired(SPCLib.CssSPC oSPC)
		{
		    // Either flag on its own is enough. `|` evaluates both lookups, with no short-circuit.
		    return oSPC.get_LogSettingFlag(LOG_PromptForReason) > 0 | oSPC.get_LogSettingFlag(LOG_ForceOn) > 0;
		}

		public static bool IsDataEntryOperationLoggingOn(SPCLib.CssSPC oSPC)
		{
		    return oSPC.get_LogSettingFlag(Log_DataEntryOperation) > 0 | oSPC.get_LogSettingFlag(LOG_ForceOn) > 0;
		}
	}
}
