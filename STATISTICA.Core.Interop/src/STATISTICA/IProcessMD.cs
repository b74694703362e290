/*
 * Declares the COM dual interface of a "ProcessMD" automation object so .NET code can call it
 * through interop. Write-only properties take the input spreadsheet, the variable lists, the
 * recode settings and the missing-data flags. Reset and Run act on the object. The dynamic members
 * near the end have no DispId or marshaling attributes.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace STATISTICA
{
    /// <summary>
    /// Defines the IDL method definitions for the automation object "ProcessMD".
    /// </summary>
    [ComImport]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    [Guid("C9E2A086-3D45-11D4-9FF4-00C04FA0D540")]
    [SuppressMessage("ReSharper", "InconsistentNaming")]
    public interface IProcessMD
    {

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743808)]
        void Reset();
        /// <summary>
        /// Only Run and Reset are declared here; Run returns the resulting spreadsheet as an
        /// interface pointer.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743842)]
        [return: MarshalAs(UnmanagedType.Interface)]
        _Spreadsheet Run([In] bool InPlace, [In] bool RemoveFlaggedVariables);
        // Called by the Data Miner Recipe; its DispId is not confirmed.
        [DispId(1610747100)]
        InputSpreadsheet Spreadsheet { [MethodImpl(MethodImplOptions.InternalCall)][param: In, MarshalAs(UnmanagedType.Interface)][DispId(1610747100)] set; }

        /// <summary>
        /// Marshaled as a VARIANT, so the value passed must be something COM can wrap in one, such
        /// as a string, a number or an array. No getter is declared, so the value cannot be read
        /// back through this interface.
        /// </summary>
        [DispId(1610747101)]
        object InputVariables { [MethodImpl(MethodImplOptions.InternalCall)][param: In, MarshalAs(UnmanagedType.Struct)][DispId(1610747101)] set; }

        [DispId(1610747102)]
        object OutputVariables { [MethodImpl(MethodImplOptions.InternalCall)][param: In, MarshalAs(UnmanagedType.Struct)][DispId(1610747102)] set; }

        /// <summary>
        /// RecodeActions and RecodeValues are passed the same way, each as a write-only VARIANT.
        /// </summary>
        [DispId(1610747103)]
        object RecodeActions { [MethodImpl(MethodImplOptions.InternalCall)][param: In, MarshalAs(UnmanagedType.Struct)][DispId(1610747103)] set; }

        [DispId(1610747104)]
        object RecodeValues { [MethodImpl(MethodImplOptions.InternalCall)][param: In, MarshalAs(UnmanagedType.Struct)][DispId(1610747104)] set; }

        /// <summary>
        /// These bool setters declare no MarshalAs, so on a COM interface they travel as
        /// VARIANT_BOOL.
        /// </summary>
        [DispId(1610747105)]
        bool NonNumericAsMD { [MethodImpl(MethodImplOptions.InternalCall)][param: In][DispId(1610747105)] set; }

        [DispId(1610747106)]
        bool WhiteSpaceAsMD { [MethodImpl(MethodImplOptions.InternalCall)][param: In][DispId(1610747106)] set; }

        // Used by sta_net_DMModel; DispIds and types not confirmed.
        dynamic useSelectionConditions { get; set; }
        /// <summary>
        /// Each selection-condition setter takes one optional argument that defaults to null. Their
        /// dynamic results are resolved only at run time.
        /// </summary>
        dynamic set_SelectionConditionIncludeExpression(object p1 = null);
        dynamic set_SelectionConditionIncludeList(object p1 = null);
        dynamic set_SelectionConditionExcludeExpression(object p1 = null);
        dynamic set_SelectionConditionExcludeList(object p1 = null);
        dynamic UseWeights { get; set; }
        dynamic CopyFormatting { get; set; }
        dynamic Frequencies { get; set; }
        /// <summary>
        /// Both arguments are optional and default to null.
        /// </summary>
        dynamic set_MDValues(object p1 = null, object p2 = null);
    }
}
