/*
 * Declares a hidden COM dual interface that derives from StaAnalysisDialog and repeats each of its
 * twelve members with the same DispIds and marshalling. The repetition is needed because a .NET
 * ComImport interface does not place inherited members in its own vtable. The derived declaration
 * must therefore list them in the base order, so early-bound calls land in the right slots.
 * Callers use it like the base: read Name, Application and Parent, set the write-only Results
 * properties, and call OK or Cancel.
 */
namespace STAETL
{
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// FHidden keeps the interface out of type-library browsers. Its own Guid keeps it distinct
    /// from the base interface when the COM object is queried.
    /// </summary>
    [ComImport]
    [Guid("C9E2C3A5-3D45-11D4-9FF4-00C04FA0D540")]
    [DefaultMember("Name")]
    [TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface ETLSelectAnalysis : STACoxPH.StaAnalysisDialog
    {
        /// <summary>
        /// In C# these declarations hide the base members, yet both map to the same DispIds, so
        /// late-bound calls through either interface reach the same COM member.
        /// </summary>
        [DispId(0)]
        string Name { [MethodImpl(MethodImplOptions.InternalCall), DispId(0)] [return: MarshalAs(UnmanagedType.BStr)] get; }

        [DispId(1)]
        object Application { [MethodImpl(MethodImplOptions.InternalCall), DispId(1)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }

        [DispId(2)]
        object Parent { [MethodImpl(MethodImplOptions.InternalCall), DispId(2)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }

        [DispId(3)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int OK();

        [DispId(4)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Cancel();

        [DispId(5)]
        object ResultsSelection {
            [param: In]
            [param: MarshalAs(UnmanagedType.Struct)]
            [MethodImpl(MethodImplOptions.InternalCall), DispId(5)]
            set;
        }

        [DispId(6)]
        object ResultsSelectionOption {
            [param: In, MarshalAs(UnmanagedType.Struct)]
            [MethodImpl(MethodImplOptions.InternalCall), DispId(6)]
            set;
        }

        [DispId(7)]
        object ResultsVariables {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(7)]
            [param: In, MarshalAs(UnmanagedType.Struct)]
            set;
        }

        [DispId(8)]
        int ResultsOption {
            [param: In]
            [MethodImpl(MethodImplOptions.InternalCall), DispId(8)]
            set;
        }

        [DispId(9)]
        object ResultsCodes {
            [param: In]
            [param: MarshalAs(UnmanagedType.Struct)]
            [MethodImpl(MethodImplOptions.InternalCall), DispId(9)]
            set;
        }

        [DispId(10)]
        string ResultsSaveFileName {
            [param: In]
            [param: MarshalAs(UnmanagedType.BStr)]
            [MethodImpl(MethodImplOptions.InternalCall), DispId(10)]
            set;
        }

        [DispId(11)]
        object ResultsValues {
            // The order of attributes inside the brackets has no effect, so the value is still
            // passed In as a VARIANT.
            [param: MarshalAs(UnmanagedType.Struct), In]
            [MethodImpl(MethodImplOptions.InternalCall), DispId(11)]
            set;
        }

        [DispId(12)]
        object ResultsOutputFields {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(12)]
            [param: In, MarshalAs(UnmanagedType.Struct)]
            set;
        }
    }
}
