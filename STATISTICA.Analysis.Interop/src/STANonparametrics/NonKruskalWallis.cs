/*
 * Declares the COM dual interface for a nonparametric group-comparison dialog. It extends the
 * shared dialog members with a Codes selection, a highlighting threshold, four result objects
 * returned as IDispatch, and two result tables returned as arrays. Every member is an InternalCall
 * stub that forwards to the COM object. A caller sets Variables, Codes and any Results options,
 * calls OK or Cancel, and then reads the plots, Summary, MultipleComparisons or the result arrays.
 * The order in which these calls are valid is decided by the COM object, not by this declaration.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.Reflection;

namespace STANonparametrics
{
    /// <summary>
    /// This GUID differs from the sibling dialog interfaces only in its first group. Each GUID must
    /// match its own registration in the server.
    /// </summary>
    [ComImport]
    [Guid("C9E2C108-3D45-11D4-9FF4-00C04FA0D540")]
    [TypeLibType( TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable )]
    [DefaultMember("Name")]
    public interface NonKruskalWallis : StaAnalysisDialog
    {
        /// <summary>
        /// DispIds 0 through 12 keep the same order and numbers as the other dialog interfaces.
        /// Declaration order is the vtable slot order, so inserting or moving a member shifts every
        /// later slot.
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
        /// These setters take VARIANTs via UnmanagedType.Struct and have no getters, so values
        /// written through them cannot be read back through this interface.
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
        /// Variables uses a method pair on one DispId because reading yields a BSTR while writing
        /// takes a VARIANT, which a single C# property cannot express.
        /// </summary>
        [DispId( 0x60070000 )]
        [return: MarshalAs( UnmanagedType.BStr )]
        [MethodImpl(MethodImplOptions.InternalCall)]
        string get_Variables();
        [DispId( 0x60070000 )]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void set_Variables( [MarshalAs( UnmanagedType.Struct ), In] object pVal );
        /// <summary>
        /// Codes follows the same split as Variables: it is read as a BSTR, written as a VARIANT,
        /// and both methods share 0x60070002.
        /// </summary>
        [DispId( 0x60070002 )]
        [return: MarshalAs( UnmanagedType.BStr )]
        [MethodImpl(MethodImplOptions.InternalCall)]
        string get_Codes();
        [DispId( 0x60070002 )]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void set_Codes( [MarshalAs( UnmanagedType.Struct ), In] object pVal );
        /// <summary>
        /// This is the only read-write property here. A double maps directly to a COM double and
        /// needs no MarshalAs.
        /// </summary>
        [DispId( 0x60070004 )]
        double PLevelForHighlighting { [DispId( 0x60070004 )] [MethodImpl(MethodImplOptions.InternalCall)] get; [DispId( 0x60070004 )] [param : In]  [MethodImpl(MethodImplOptions.InternalCall)] set; }

        /// <summary>
        /// The plot and report objects come back as IDispatch typed as object, so callers use late
        /// binding or cast to an interface the object supports.
        /// </summary>
        [DispId( 0x60070006 )]
        object BoxWhiskerPlot { [DispId( 0x60070006 )] [return: MarshalAs( UnmanagedType.IDispatch )] [MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId( 0x60070007 )]
        object CategorizedHistogram { [DispId( 0x60070007 )] [return: MarshalAs( UnmanagedType.IDispatch )] [MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId( 0x60070008 )]
        object Summary { [DispId( 0x60070008 )] [return: MarshalAs( UnmanagedType.IDispatch )] [MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId( 0x60070009 )]
        object MultipleComparisons { [DispId( 0x60070009 )] [return: MarshalAs( UnmanagedType.IDispatch )] [MethodImpl(MethodImplOptions.InternalCall)] get; }
        /// <summary>
        /// KruskalWallisResults and MedianTestResults return System.Array, which is marshaled from
        /// a SAFEARRAY. The COM object sets its rank and bounds, so read Rank and GetLowerBound
        /// instead of assuming zero-based indexing.
        /// </summary>
        [DispId( 0x6007000A )]
        Array KruskalWallisResults { [DispId( 0x6007000A )] [MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId( 0x6007000B )]
        Array MedianTestResults { [DispId( 0x6007000B )] [MethodImpl(MethodImplOptions.InternalCall)] get; }
    }
}
