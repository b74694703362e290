/*
 * Declares the COM dual interface for an observed-versus-expected nonparametric dialog. Besides
 * the shared dialog members, it exposes only a Variables selection and a Summary result object.
 * Every member is an InternalCall stub that forwards to the COM object through its vtable or
 * IDispatch. A caller sets Variables and any Results options, then calls OK or Cancel, and reads
 * Summary.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.Reflection;

namespace STANonparametrics
{
    /// <summary>
    /// The GUID must match the COM server's registration for this interface, or casting a COM
    /// object to it fails.
    /// </summary>
    [ComImport]
    [Guid("C9E2C109-3D45-11D4-9FF4-00C04FA0D540")]
    [TypeLibType( TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable )]
    [DefaultMember("Name")]
    public interface NonObservedVsExpected : StaAnalysisDialog
    {
        /// <summary>
        /// Declaration order sets the vtable slots, and a ComImport interface's layout does not
        /// include its base members, so these are listed in full and must keep this order.
        /// </summary>
        [DispId(0)]
        string Name { [DispId(0)] [return: MarshalAs(UnmanagedType.BStr)] [MethodImpl(MethodImplOptions.InternalCall)] get;  }        
        [DispId(1)]
        object Application { [DispId(1)] [return: MarshalAs(UnmanagedType.IDispatch)] [MethodImpl(MethodImplOptions.InternalCall)] get;  }        
        [DispId(2)]
        object Parent { [DispId(2)] [return: MarshalAs(UnmanagedType.IDispatch)] [MethodImpl(MethodImplOptions.InternalCall)] get;  }        
        /// <summary>
        /// The int is the method's retval. Because PreserveSig is not set, a failing HRESULT is
        /// thrown as a COMException rather than returned.
        /// </summary>
        [DispId(3)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int OK();
        
        [DispId(4)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Cancel();
        [DispId( 5 )]
        object ResultsSelection { [DispId( 5 )] [param: MarshalAs( UnmanagedType.Struct ), In]  [MethodImpl(MethodImplOptions.InternalCall)] set; }

        [DispId( 6 )]
        object ResultsSelectionOption { [DispId( 6 )] [param: MarshalAs( UnmanagedType.Struct ), In]  [MethodImpl(MethodImplOptions.InternalCall)] set; }

        [DispId( 7 )]
        object ResultsVariables { [DispId( 7 )] [param: MarshalAs( UnmanagedType.Struct ), In]  [MethodImpl(MethodImplOptions.InternalCall)] set; }

        [DispId( 8 )]
        int ResultsOption { [DispId( 8 )] [param: In]  [MethodImpl(MethodImplOptions.InternalCall)] set; }

        [DispId( 9 )]
        object ResultsCodes { [DispId( 9 )] [param: MarshalAs( UnmanagedType.Struct ), In]  [MethodImpl(MethodImplOptions.InternalCall)] set; }

        /// <summary>
        /// This is the only Results setter marshaled as a BSTR; the other object-typed setters pass
        /// VARIANTs.
        /// </summary>
        [DispId( 10 )]
        string ResultsSaveFileName { [DispId( 10 )] [param: MarshalAs( UnmanagedType.BStr ), In] [MethodImpl(MethodImplOptions.InternalCall)] set; }

        [DispId( 11 )]
        object ResultsValues { [DispId( 11 )] [param: MarshalAs( UnmanagedType.Struct ), In]  [MethodImpl(MethodImplOptions.InternalCall)] set; }

        [DispId( 12 )]
        object ResultsOutputFields { [DispId( 12 )] [param: MarshalAs( UnmanagedType.Struct ), In] [MethodImpl(MethodImplOptions.InternalCall)] set; }
        /// <summary>
        /// Variables is split into get_ and set_ methods on one DispId because it is read as a BSTR
        /// but written as a VARIANT.
        /// </summary>
        [DispId( 0x60070000 )]
        [return: MarshalAs( UnmanagedType.BStr )]
        [MethodImpl(MethodImplOptions.InternalCall)]
        string get_Variables();
        [DispId( 0x60070000 )]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void set_Variables( [MarshalAs( UnmanagedType.Struct ), In] object pVal );
        /// <summary>
        /// Summary is returned as IDispatch typed as object, so callers use late binding or cast it
        /// to a supported interface.
        /// </summary>
        [DispId( 0x60070002 )]
        object Summary { [DispId( 0x60070002 )] [return: MarshalAs( UnmanagedType.IDispatch )] [MethodImpl(MethodImplOptions.InternalCall)] get; }
    }
}
