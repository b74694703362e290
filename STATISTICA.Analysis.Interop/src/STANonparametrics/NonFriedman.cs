/*
 * Declares the COM dual interface that lets .NET code drive one nonparametric analysis dialog in a
 * host application. Every member is an InternalCall stub, so calls go straight to the COM object
 * through its vtable or IDispatch and no managed code runs. A caller fills in Variables and the
 * write-only Results options, calls OK or Cancel, and reads the BoxWhiskerPlot and Summary
 * objects. The interface does not enforce any call order; the COM object does.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.Reflection;

namespace STANonparametrics
{
    /// <summary>
    /// The GUID must match the interface identifier registered by the COM server. Casting a COM
    /// object to this type succeeds only if that object answers QueryInterface for this GUID.
    /// </summary>
    [ComImport]
    [Guid("C9E2C107-3D45-11D4-9FF4-00C04FA0D540")]
    [TypeLibType( TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable )]
    [DefaultMember("Name")]
    public interface NonFriedman : StaAnalysisDialog
    {
        /// <summary>
        /// DispId 0 is the COM default member and matches DefaultMember("Name"), so a late-bound
        /// read of the object itself returns Name. Members are listed in vtable order because a
        /// ComImport interface's layout does not include its base interface's members, and
        /// reordering them would call the wrong slots.
        /// </summary>
        [DispId(0)]
        string Name { [DispId(0)] [return: MarshalAs(UnmanagedType.BStr)] [MethodImpl(MethodImplOptions.InternalCall)] get;  }        
        [DispId(1)]
        object Application { [DispId(1)] [return: MarshalAs(UnmanagedType.IDispatch)] [MethodImpl(MethodImplOptions.InternalCall)] get;  }        
        [DispId(2)]
        object Parent { [DispId(2)] [return: MarshalAs(UnmanagedType.IDispatch)] [MethodImpl(MethodImplOptions.InternalCall)] get;  }        
        [DispId(3)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int OK();
        
        [DispId(4)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Cancel();
        /// <summary>
        /// The Results properties are write-only. An object marshaled with UnmanagedType.Struct
        /// travels as a VARIANT, so one setter can take a string, a number or an array.
        /// </summary>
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

        [DispId( 10 )]
        string ResultsSaveFileName { [DispId( 10 )] [param: MarshalAs( UnmanagedType.BStr ), In] [MethodImpl(MethodImplOptions.InternalCall)] set; }

        [DispId( 11 )]
        object ResultsValues { [DispId( 11 )] [param: MarshalAs( UnmanagedType.Struct ), In]  [MethodImpl(MethodImplOptions.InternalCall)] set; }

        [DispId( 12 )]
        object ResultsOutputFields { [DispId( 12 )] [param: MarshalAs( UnmanagedType.Struct ), In] [MethodImpl(MethodImplOptions.InternalCall)] set; }
        /// <summary>
        /// Variables is split into get_ and set_ methods that share one DispId. The getter returns
        /// a BSTR but the setter takes a VARIANT, and a C# property cannot have two types.
        /// </summary>
        [DispId( 0x60070000 )]
        [return: MarshalAs( UnmanagedType.BStr )]
        [MethodImpl(MethodImplOptions.InternalCall)]
        string get_Variables();
        [DispId( 0x60070000 )]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void set_Variables( [MarshalAs( UnmanagedType.Struct ), In] object pVal );
        /// <summary>
        /// The DispIds from 0x60070000 onward skip values. Each must equal the ID in the server's
        /// type library, because late-bound callers resolve members by that number.
        /// </summary>
        [DispId( 0x60070002 )]
        object BoxWhiskerPlot { [DispId( 0x60070002 )] [return: MarshalAs( UnmanagedType.IDispatch )] [MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId( 0x60070003 )]
        object Summary { [DispId( 0x60070003 )] [return: MarshalAs( UnmanagedType.IDispatch )] [MethodImpl(MethodImplOptions.InternalCall    )] get; }
    }
}
