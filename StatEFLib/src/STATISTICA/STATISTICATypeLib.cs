/*
 * Embedded COM interop declarations for a STATISTICA type library, each interface matched to the
 * host's by its GUID through TypeIdentifier. Every member is an InternalCall stub with no body, so
 * each call goes to the underlying COM object with the marshaling given on its parameters and
 * return value. _Application is the entry point: RouteOutput hands back an ApplicationOutput whose
 * visibility can then be set, while DebugLog and Collection come back as untyped IDispatch
 * objects.
 */
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace STATISTICA {
    [ComImport]
    [TypeIdentifier]
    [DefaultMember("Name")]
    [Guid("C9E2A000-3D45-11D4-9FF4-00C04FA0D540")]
    public interface _Application
    {
        /// <summary>
        /// DispId 0 marks the COM default value, matching DefaultMember, so late-bound use of the
        /// object without a member name reads Name.
        /// </summary>
        [DispId(0)]
        string Name
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }

        [DispId(1610743927)]
        object DebugLog
        {
            // Marshaled as IDispatch and typed object, so callers must use late binding or cast to
            // an interface themselves.
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610743927)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            get;
        }

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743938)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ApplicationOutput RouteOutput(
            [MarshalAs(UnmanagedType.Struct)][In] object docs, 
            [MarshalAs(UnmanagedType.BStr)][DefaultParameterValue("STATISTICA Application")][In][Optional] string topFolderName, 
            [DefaultParameterValue(false)][In][Optional] bool makeNewTopFolder, 
            [MarshalAs(UnmanagedType.BStr)][Optional][DefaultParameterValue("")][In] string subFolderName, 
            [DefaultParameterValue(false)][In][Optional] bool newMultipleWorkbook, 
            [MarshalAs(UnmanagedType.Struct)][In][Optional] object Location, 
            [MarshalAs(UnmanagedType.Struct)][In][Optional] object itemTitle);
        
        [DispId(1610743955)]
        object Collection
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610743955)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            get;
        }

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743999)]
        void AddAnalysisWarning(
            [MarshalAs(UnmanagedType.BStr)][In] string Message, 
            [MarshalAs(UnmanagedType.BStr)][In] string name1, 
            [MarshalAs(UnmanagedType.BStr)][In] string name2, 
            [MarshalAs(UnmanagedType.BStr)][In] string macrodetails);
    }

    [ComImport]
    [Guid("C9E2A08C-3D45-11D4-9FF4-00C04FA0D540")]
    [TypeIdentifier]
    public interface ApplicationOutput
    {
        [DispId(1610743809)]
        bool Visible
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610743809)]
            [param: In]
            set;
        }
    }

    [ComImport]
    [Guid("C9E2A006-3D45-11D4-9FF4-00C04FA0D540")]
    [TypeIdentifier]
    [DefaultMember("Name")]
    public interface _Spreadsheet
    {
        [DispId(0)]
        string Name
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0)]
            [param: In, MarshalAs(UnmanagedType.BStr)]
            set;
        }
    }
}
