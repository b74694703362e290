/*
 * Declares a COM-imported dual interface that extends the STAVGLM analysis dialog interface with
 * two read-write string properties, AnalysisSyntax and StartValues. Every member is InternalCall
 * and runs on the COM object behind the wrapper. The thirteen shared members repeat the base's
 * DispIds 0 to 12 in the same order, and the two new properties follow them. Because the type
 * inherits StaAnalysisDialog, a reference to it can be used wherever the base interface is
 * expected.
 */
namespace STAVGLZ {
    using System;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// COM interop ignores inherited members when it lays out an imported interface's vtable. For
    /// that reason every base member is redeclared here with new, in the base order, ahead of the
    /// added properties. Dropping or reordering any redeclaration would shift the vtable slots and
    /// send early-bound calls to the wrong method.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    [Guid("c9e2c1b2-3d45-11d4-9ff4-00c04fa0d540")]
    [DefaultMember("Name")]
    [ComImport()]
    public interface GLZCustomModelSpecifications : STAVGLM.StaAnalysisDialog {
        
        [DispId(0)]
        new string Name {
            [DispId(0)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }
        
        [DispId(1)]
        new object Application {
            [DispId(1)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            get;
        }
        
        [DispId(2)]
        new object Parent {
            [DispId(2)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            get;
        }
        
        [DispId(3)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        new int OK();
        
        [DispId(4)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        new void Cancel();
        
        /// <summary>
        /// As in the base, the Results properties are set-only VARIANT or BSTR values, with
        /// ResultsOption the only int.
        /// </summary>
        [DispId(5)]
        new object ResultsSelection {
            [DispId(5)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.Struct)]
            set;
        }
        
        [DispId(6)]
        new object ResultsSelectionOption {
            [DispId(6)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.Struct)]
            set;
        }
        
        [DispId(7)]
        new object ResultsVariables {
            [DispId(7)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.Struct)]
            set;
        }
        
        [DispId(8)]
        new int ResultsOption {
            [DispId(8)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In()]
            set;
        }
        
        [DispId(9)]
        new object ResultsCodes {
            [DispId(9)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.Struct)]
            set;
        }
        
        [DispId(10)]
        new string ResultsSaveFileName {
            [DispId(10)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }
        
        [DispId(11)]
        new object ResultsValues {
            [DispId(11)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.Struct)]
            set;
        }
        
        [DispId(12)]
        new object ResultsOutputFields {
            [DispId(12)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.Struct)]
            set;
        }
        
        /// <summary>
        /// AnalysisSyntax is the first member with both a getter and a setter. Both accessors share
        /// one DispId, forming a dispatch property get and put pair, and the string travels as a
        /// BSTR in each direction.
        /// </summary>
        [DispId(0x60030000)]
        string AnalysisSyntax {
            [DispId(0x60030000)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [DispId(0x60030000)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }
        
        /// <summary>
        /// StartValues follows the same get and put pattern with its own DispId. That id does not
        /// directly follow AnalysisSyntax's, so a new member must take the id the COM object
        /// defines for it rather than the next free number.
        /// </summary>
        [DispId(0x60030002)]
        string StartValues {
            [DispId(0x60030002)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [DispId(0x60030002)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }
    }
}
