// STAEMAddInLib, the host's enterprise add-in ("STAEMAddIn.STAEMAddIn.1" in Application.AddIns), which
// ProductTraceabilityLib, the DataMiner node models and the workspace modules call; compiled here beside the
// other STA* interop. Values, Guid and DispIds of the members beyond ProductTraceabilityLib's are not confirmed.
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace STAEMAddInLib
{
	/// <summary>
	/// The values are single bits meant to be ORed together.
	/// </summary>
	public enum DeploySVBDataConfigFlags
	{
		semSVBDataBrowseUpdateExisting = 1,
		semSVBDataUpdateParam = 2,
		semSVBDataUpdateSVB = 4,
		semSVBDataUpdateExisting = 16,
		dsvbdcfAllDataConfigs = 32,
	}

	/// <summary>
	/// Single-bit values that are ORed together. The enum has no [Flags] attribute, so ToString on
	/// a combination prints a number rather than names.
	/// </summary>
	public enum DeploySVBMonitorFlags
	{
		semBrowseUpdateExisting = 1,
		semUpdateExtraData = 2,
		semUpdateSVB = 4,
		semUpdateSVBMonSubType = 8,
		semUpdateExisting = 16,
		semAllowNoDataConfig = 32,
		semDefaultNoDataConfig = 64,
		dsvbfAllProfiles = 128,
		dsvbfSaveProfileInCac = 256,
		dsvbfGivenMonitor = 512,
		dsvbfUseAllAsPrimary = 1024,
	}

	/// <summary>
	/// The low bits pick monitor kinds, the middle bits are dialog behaviour, bits 16 to 24 are
	/// subtypes and the top bits pick profile kinds.
	/// </summary>
	public enum SelectObjectFlags
	{
		semIQCMonitorFlag = 1,
		semSVBMonitorFlag = 2,
		semOutputMonitorFlag = 4,
		semOtherMonitorFlag = 8,
		semDataMonitorFlag = 16, // 0x00000010
		semRMonitorFlag = 32, // 0x00000020
		semAllMonTypes = 63, // 0x0000003F
		semAllowCreateFolder = 512, // 0x00000200
		semCantSelectRootFolder = 1024, // 0x00000400
		semDontShowUnattachedObjects = 2048, // 0x00000800
		semAllowNoSelection = 4096, // 0x00001000
		semDefaultNoSelection = 8192, // 0x00002000
		semUinitOperationOnly = 16384, // 0x00004000
		semSVBMonitorSubType_None = 65536, // 0x00010000
		semADEMonitor = 131072, // 0x00020000
		semRapidDeployment = 262144, // 0x00040000
		semMSPC = 524288, // 0x00080000
		semDataMinerRecipe = 1048576, // 0x00100000
		semDataMinerWorkspace = 2097152, // 0x00200000
		semRules = 4194304, // 0x00400000
		semReportingTable = 8388608, // 0x00800000
		semProcessDataExplorer = 16777216, // 0x01000000
		semAllSVBTypes = 33488896, // 0x01FF0000
		semSVBProfFlag = 268435456, // 0x10000000
		semShowVersionControl = 536870912, // 0x20000000
		semExtProfFlag = 1073741824, // 0x40000000
		semStdProfFlag = -2147483648, // 0x80000000
		semAllProfTypes = -805306368, // 0xD0000000
		soProcessDataExplorer = semProcessDataExplorer,
		// ExportToDatabaseViewModel asks for the tree of objects and no more: no flag of its own.
		ofTree = 0,
	}

	/// <summary>
	/// semNone is 0, so default(SelectObjectType) is a named value. The other values are single
	/// bits.
	/// </summary>
	public enum SelectObjectType
	{
		semNone = 0,
		semCharacteristic = 1,
		semProfile = 2,
		semMonitor = 4,
		semFolder = 8,
		semDashboard = 16, // 0x00000010
		semTaskset = 32, // 0x00000020
		semLabel = 64, // 0x00000040
		semBinaryDocument = 128, // 0x00000080
		semStandardProfileSequence = 256, // 0x00000100
		semTasksetTask = 1024, // 0x00000400
		semExtQuery = 2048, // 0x00000800
		semExtColumn = 4096, // 0x00001000
		semSBDAServer = 8192, // 0x00002000
		semDBConection = 16384, // 0x00004000
		soSyntheticVariableBlock = 32768, // 0x00008000
		// ExportToDatabaseViewModel picks a data sheet stored in the enterprise: a binary document.
		soDataSheet = semBinaryDocument,
		// names used by sta_net_DMModel: those set to a member above are its other names; the rest, values not confirmed
		sotBinaryDocument = semBinaryDocument,
	}

	// names used by sta_net_DMModel; values not confirmed by the type library
	public enum DeployBinaryDocumentFlags
	{
		sdtfDeclareNoVersioning = 1,
	}

	[ComImport]
	[Guid("ED19643E-7C1E-45C3-BA1D-533474FFE785")]
	[TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
	public interface EnterpriseAddIn
	{
		[DispId(1610743808), MethodImpl(MethodImplOptions.InternalCall)]
		void SelectObject([In, MarshalAs(UnmanagedType.BStr)] string Title, [In] SelectObjectType ObjectType, [In] SelectObjectFlags Flags, [In, MarshalAs(UnmanagedType.Struct)] object InitialSelection, [In] int hwndParent, [MarshalAs(UnmanagedType.Struct)] out object SelectedObject);

		[DispId(1610743809), MethodImpl(MethodImplOptions.InternalCall)]
		void DeploySVBMonitor([In] int hwndParent, [In] DeploySVBMonitorFlags Flags, [In, MarshalAs(UnmanagedType.BStr)] string MonitorName, [In, MarshalAs(UnmanagedType.BStr)] string ScriptFile, [In, MarshalAs(UnmanagedType.BStr)] string ExtraData, [In] int PrimaryFlags, [In] bool Silent, [In] int MonitorID, out int ProfileID);

		[DispId(1610743810), MethodImpl(MethodImplOptions.InternalCall)]
		void DeploySVBDataConfig([In] int hwndParent, [In] DeploySVBDataConfigFlags Flags, [In, MarshalAs(UnmanagedType.BStr)] string DataConfigName, [In, MarshalAs(UnmanagedType.BStr)] string ScriptFile, [In, MarshalAs(UnmanagedType.BStr)] string ExtraData, out int DataConfigID);

	    // Used by sta_net_DMModel; DispIds and types not confirmed.
	    dynamic DeployBinaryDocument(object p1, object p2, object p3, object p4, out int p5);
	    dynamic DeployBinaryDocument2(object p1, object p2, object p3, object p4, object p5, out int p6);
	}
}
