/*
 * Declares COM dispatch interfaces for a survival analysis dialog, with StaAnalysisDialog as the
 * base and SurKSamples as a derived dialog. StaAnalysisDialog here carries the same IID as the
 * interface of that name in STASimulationAndRisk, so both managed types describe one COM
 * interface, yet .NET treats them as unrelated types; a cast on the wrapper queries the COM object
 * for that IID. SurKSamples redeclares every base member with `new` in base order and then adds
 * four get_/set_ method pairs. A ComImport dual interface takes its vtable slots only from its own
 * declarations, so this order must not change.
 */
namespace STASurvival {
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// Dispatch interface StaAnalysisDialog 
    /// </summary>
    [System.Runtime.InteropServices.ComImport]
    [System.Reflection.DefaultMemberAttribute("Name")]
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    [System.Runtime.InteropServices.GuidAttribute("C9E2A04E-3D45-11D4-9FF4-00C04FA0D540")]
    public interface StaAnalysisDialog {
        
        /// <summary>
        /// Name at DispId 0 is the dispatch default value and is also named by DefaultMember, so
        /// VB-style default-property access resolves to it.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(0)]
        string Name {
            [System.Runtime.InteropServices.DispIdAttribute(0)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
        }

        /// <summary>
        /// Application and Parent return IDispatch pointers, typed as object here, so callers must
        /// cast the wrapper or bind late before calling into it.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        object Application {
            [System.Runtime.InteropServices.DispIdAttribute(1)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
            get;
        }

        [System.Runtime.InteropServices.DispIdAttribute(2)]
        object Parent {
            [System.Runtime.InteropServices.DispIdAttribute(2)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
            get;
        }

        /// <summary>
        /// OK and Cancel do not use PreserveSig, so a failing HRESULT from either shows up in .NET
        /// as an exception rather than a return code; the int that OK gives back is the COM
        /// method's retval.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(3)]
        int OK();

        [System.Runtime.InteropServices.DispIdAttribute(4)]
        void Cancel();

        /// <summary>
        /// ResultsSelection is marshalled as a VARIANT, so any object the marshaller can turn into
        /// a VARIANT can be passed; with no getter, a written value cannot be read back through
        /// this interface.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(5)]
        object ResultsSelection {
            [System.Runtime.InteropServices.DispIdAttribute(5)]
            [param: System.Runtime.InteropServices.In()]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
            set;
        }

        /// <summary>
        /// ResultsSelectionOption keeps DispId 6; late-bound callers look the name up and then
        /// invoke through that id, so the number here must match the type library.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(6)]
        object ResultsSelectionOption {
            [System.Runtime.InteropServices.DispIdAttribute(6)]
            [param: System.Runtime.InteropServices.In()]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
            set;
        }

        [System.Runtime.InteropServices.DispIdAttribute(7)]
        object ResultsVariables {
            [System.Runtime.InteropServices.DispIdAttribute(7)]
            [param: System.Runtime.InteropServices.In()]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
            set;
        }

        /// <summary>
        /// ResultsOption is the one write-only result setting typed int rather than object, so it
        /// crosses as a 32-bit integer instead of a VARIANT.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(8)]
        int ResultsOption {
            [System.Runtime.InteropServices.DispIdAttribute(8)]
            [param: System.Runtime.InteropServices.In()]
            set;
        }

        [System.Runtime.InteropServices.DispIdAttribute(9)]
        object ResultsCodes {
            [System.Runtime.InteropServices.DispIdAttribute(9)]
            [param: System.Runtime.InteropServices.In()]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
            set;
        }

        /// <summary>
        /// The file name is sent as a BSTR, and a null managed string reaches COM as a null BSTR.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(10)]
        string ResultsSaveFileName {
            [System.Runtime.InteropServices.DispIdAttribute(10)]
            [param: System.Runtime.InteropServices.In()]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }

        [System.Runtime.InteropServices.DispIdAttribute(11)]
        object ResultsValues {
            [System.Runtime.InteropServices.DispIdAttribute(11)]
            [param: System.Runtime.InteropServices.In()]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
            set;
        }

        [System.Runtime.InteropServices.DispIdAttribute(12)]
        object ResultsOutputFields {
            [System.Runtime.InteropServices.DispIdAttribute(12)]
            [param: System.Runtime.InteropServices.In()]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
            set;
        }
    }

    
    /// <summary>
    /// Dispatch interface SurKSamples 
    /// </summary>
    [System.Runtime.InteropServices.ComImport]
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    [System.Reflection.DefaultMemberAttribute("Name")]
    [System.Runtime.InteropServices.GuidAttribute("C9E2C159-3D45-11D4-9FF4-00C04FA0D540")]
    public interface SurKSamples : StaAnalysisDialog {
        
        /// <summary>
        /// From here through ResultsOutputFields, each base member is repeated with the same DispId
        /// and type, so the vtable of SurKSamples begins with the same slots as StaAnalysisDialog;
        /// dropping one would shift every later slot, including the get_/set_ methods.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(0)]
        new string Name {
            [System.Runtime.InteropServices.DispIdAttribute(0)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
        }

        [System.Runtime.InteropServices.DispIdAttribute(1)]
        new object Application {
            [System.Runtime.InteropServices.DispIdAttribute(1)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
            get;
        }

        [System.Runtime.InteropServices.DispIdAttribute(2)]
        new object Parent {
            [System.Runtime.InteropServices.DispIdAttribute(2)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
            get;
        }

        [System.Runtime.InteropServices.DispIdAttribute(3)]
        new int OK();

        [System.Runtime.InteropServices.DispIdAttribute(4)]
        new void Cancel();

        [System.Runtime.InteropServices.DispIdAttribute(5)]
        new object ResultsSelection {
            [System.Runtime.InteropServices.DispIdAttribute(5)]
            [param: System.Runtime.InteropServices.In()]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
            set;
        }

        [System.Runtime.InteropServices.DispIdAttribute(6)]
        new object ResultsSelectionOption {
            [System.Runtime.InteropServices.DispIdAttribute(6)]
            [param: System.Runtime.InteropServices.In()]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
            set;
        }

        [System.Runtime.InteropServices.DispIdAttribute(7)]
        new object ResultsVariables {
            [System.Runtime.InteropServices.DispIdAttribute(7)]
            [param: System.Runtime.InteropServices.In()]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
            set;
        }

        [System.Runtime.InteropServices.DispIdAttribute(8)]
        new int ResultsOption {
            [System.Runtime.InteropServices.DispIdAttribute(8)]
            [param: System.Runtime.InteropServices.In()]
            set;
        }

        [System.Runtime.InteropServices.DispIdAttribute(9)]
        new object ResultsCodes {
            [System.Runtime.InteropServices.DispIdAttribute(9)]
            [param: System.Runtime.InteropServices.In()]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
            set;
        }

        [System.Runtime.InteropServices.DispIdAttribute(10)]
        new string ResultsSaveFileName {
            [System.Runtime.InteropServices.DispIdAttribute(10)]
            [param: System.Runtime.InteropServices.In()]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }

        [System.Runtime.InteropServices.DispIdAttribute(11)]
        new object ResultsValues {
            [System.Runtime.InteropServices.DispIdAttribute(11)]
            [param: System.Runtime.InteropServices.In()]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
            set;
        }

        [System.Runtime.InteropServices.DispIdAttribute(12)]
        new object ResultsOutputFields {
            [System.Runtime.InteropServices.DispIdAttribute(12)]
            [param: System.Runtime.InteropServices.In()]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
            set;
        }
        
        /// <summary>
        /// Variables is exposed as a get_/set_ method pair instead of a property, so callers write
        /// get_Variables() and set_Variables(v); sharing one DispId makes the two the get and put
        /// halves of a single dispatch property.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809344)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string get_Variables();

        /// <summary>
        /// The setter accepts any object marshalled as a VARIANT, while the getter returns a BSTR
        /// string, so what is written and what is read back have different managed types: a caller
        /// can pass a number or an array but receives a string.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809344)]
        void set_Variables([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object pVal);

        /// <summary>
        /// CodeForCompleteResponses follows the same pattern, a string getter and a VARIANT setter
        /// sharing DispId 1610809346, declared getter first so the slots alternate get, then set.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809346)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string get_CodeForCompleteResponses();

        [System.Runtime.InteropServices.DispIdAttribute(1610809346)]
        void set_CodeForCompleteResponses([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object pVal);
        
        /// <summary>
        /// CodeForCensoredResponses keeps the get-then-set order; swapping the two declarations
        /// would swap which native function each call reaches.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809348)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string get_CodeForCensoredResponses();

        [System.Runtime.InteropServices.DispIdAttribute(1610809348)]
        void set_CodeForCensoredResponses([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object pVal);
        
        /// <summary>
        /// Codes is the last pair, so set_Codes holds the final vtable slot of this interface.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809350)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string get_Codes();

        [System.Runtime.InteropServices.DispIdAttribute(1610809350)]
        void set_Codes([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object pVal);
    }
}
