/*
 * Declares a COM-imported dual interface through which managed code works a native analysis dialog
 * object: it reads the dialog's name, application and parent, sets result-output options, reads
 * and writes its syntax text, and confirms or cancels it. No member has a managed body; each call
 * is forwarded by the runtime's COM interop layer to the native object, which holds all state.
 */
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace STAVGDA
{
    /// <summary>
    /// ComImport with this GUID binds the interface to an existing COM type; the GUID must match
    /// the registered interface or the cast to it fails. The dual flags allow calls through the
    /// vtable or late-bound through IDispatch using the DispIds below.
    /// </summary>
    [ComImportAttribute()]
    [GuidAttribute("C9E2C1A7-3D45-11D4-9FF4-00C04FA0D540")]
    [TypeLibTypeAttribute(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    [DefaultMemberAttribute("Name")]
    public interface GDACustomModelSpecifications : StaAnalysisDialog
    {
        #region Members
        /// <summary>
        /// DispId 0 is the COM default-value member, which matches the DefaultMemberAttribute
        /// naming Name.
        /// </summary>
        [DispId(0)]
        string Name
        {
            [DispId(0)]
            [return: MarshalAs(UnmanagedType.BStr)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        [DispId(1)]
        object Application
        {
            // Marshaled as IDispatch, so callers receive a late-bound COM object.
            [DispId(1)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        [DispId(2)]
        object Parent
        {
            [DispId(2)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// The native object's integer return is passed back unchanged.
        /// </summary>
        [DispId(3)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int OK();

        [DispId(4)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Cancel();

        /// <summary>
        /// Write-only: the value is marshaled as a VARIANT, so numbers, strings or arrays can be
        /// passed, but nothing can be read back.
        /// </summary>
        [DispId(5)]
        object ResultsSelection
        {
            [DispId(5)]
            [param: In]
            [param: MarshalAs(UnmanagedType.Struct)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            set;
        }

        [DispId(6)]
        object ResultsSelectionOption
        {
            [DispId(6)]
            [param: In]
            [param: MarshalAs(UnmanagedType.Struct)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            set;
        }

        [DispId(7)]
        object ResultsVariables
        {
            [DispId(7)]
            [param: In]
            [param: MarshalAs(UnmanagedType.Struct)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            set;
        }

        /// <summary>
        /// Unlike its siblings, this takes a plain integer, not a VARIANT.
        /// </summary>
        [DispId(8)]
        int ResultsOption
        {
            [DispId(8)]
            [param: In]
            [MethodImpl(MethodImplOptions.InternalCall)]
            set;
        }

        [DispId(9)]
        object ResultsCodes
        {
            [DispId(9)]
            [param: In]
            [param: MarshalAs(UnmanagedType.Struct)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            set;
        }

        [DispId(10)]
        string ResultsSaveFileName
        {
            [DispId(10)]
            [param: In]
            [param: MarshalAs(UnmanagedType.BStr)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            set;
        }

        [DispId(11)]
        object ResultsValues
        {
            [DispId(11)]
            [param: In]
            [param: MarshalAs(UnmanagedType.Struct)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            set;
        }

        [DispId(12)]
        object ResultsOutputFields
        {
            [DispId(12)]
            [param: In]
            [param: MarshalAs(UnmanagedType.Struct)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            set;
        }

        /// <summary>
        /// This is the only member here that is both readable and writable, each direction
        /// marshaled as a BSTR.
        /// </summary>
        [DispId(1610809344)]
        string AnalysisSyntax
        {
            [DispId(1610809344)]
            [return: MarshalAs(UnmanagedType.BStr)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [DispId(1610809344)]
            [param: In]
            [param: MarshalAs(UnmanagedType.BStr)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            set;
        }
        #endregion

    }
}
