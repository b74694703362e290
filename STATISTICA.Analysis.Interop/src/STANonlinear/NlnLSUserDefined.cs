/*
 * Declares another imported COM dual interface, with its own GUID. It repeats the DispId 0 to 12
 * shape also found in NlnLSResults and NlnLogistic, then adds a string-valued function setting and
 * two int settings. Calls go straight to the unmanaged object, through vtable slots in declaration
 * order or by DispId when late-bound, so the order and ids here must follow the component.
 */
using System;

namespace STANonlinear
{
    /// <summary>
    /// Each COM interface needs its own IID. A copied declaration must therefore carry the GUID of
    /// the type it binds to, not the one of the interface it was copied from.
    /// </summary>
    [System.Runtime.InteropServices.ComImport]
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    [System.Runtime.InteropServices.Guid("C9E2C0F7-3D45-11D4-9FF4-00C04FA0D540")]
    [System.Reflection.DefaultMember("Name")]
    public interface NlnLSUserDefined : StaAnalysisDialog
    {
        #region Property Definitions

        #region Property: Name - readonly
        [System.Runtime.InteropServices.DispId(0)]
        string Name { [System.Runtime.InteropServices.DispId(0)][return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]get; }
        #endregion
        #region Property: Application - readonly
        [System.Runtime.InteropServices.DispId(1)]
        object Application { [System.Runtime.InteropServices.DispId(1)][return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]get; }
        #endregion
        #region Property: Parent - readonly
        [System.Runtime.InteropServices.DispId(2)]
        object Parent { [System.Runtime.InteropServices.DispId(2)][return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]get; }
        #endregion
        #region Method: OK
        [System.Runtime.InteropServices.DispId(3)]
        int OK();
        #endregion
        #region Method: Cancel
        [System.Runtime.InteropServices.DispId(4)]
        void Cancel();
        #endregion
        #region Property: ResultsSelection - writeOnly
        [System.Runtime.InteropServices.DispId(5)]
        object ResultsSelection { [System.Runtime.InteropServices.DispId(5)]set; }
        #endregion
        #region Property: ResultsSelectionOption - writeOnly
        [System.Runtime.InteropServices.DispId(6)]
        object ResultsSelectionOption { [System.Runtime.InteropServices.DispId(6)]set; }
        #endregion
        #region Property: ResultsVariables - writeOnly
        [System.Runtime.InteropServices.DispId(7)]
        object ResultsVariables { [System.Runtime.InteropServices.DispId(7)]set; }
        #endregion
        #region Property: ResultsOption - writeOnly
        [System.Runtime.InteropServices.DispId(8)]
        int ResultsOption { [System.Runtime.InteropServices.DispId(8)]set; }
        #endregion
        #region Property: ResultsCodes - writeOnly
        [System.Runtime.InteropServices.DispId(9)]
        object ResultsCodes { [System.Runtime.InteropServices.DispId(9)]set; }
        #endregion
        #region Property: ResultsSaveFileName - writeOnly
        [System.Runtime.InteropServices.DispId(10)]
        string ResultsSaveFileName { [System.Runtime.InteropServices.DispId(10)][param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]set; }
        #endregion
        #region Property: ResultsValues - writeOnly
        [System.Runtime.InteropServices.DispId(11)]
        object ResultsValues { [System.Runtime.InteropServices.DispId(11)]set; }
        #endregion
        #region Property: ResultsOutputFields - writeOnly
        [System.Runtime.InteropServices.DispId(12)]
        object ResultsOutputFields { [System.Runtime.InteropServices.DispId(12)]set; }
        #endregion
        #region Property: UserFunction readWrite
        /// <summary>
        /// Declared as a method pair rather than a property because the getter returns a BSTR
        /// string while the setter takes a VARIANT, and one C# property type cannot express both.
        /// Both methods use one DispId, so late-bound callers still see a single property.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610809344)][return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string get_UserFunction();
        /// <summary>
        /// The parameter travels as a VARIANT, so passing a string sends a VARIANT holding a BSTR.
        /// Which other VARIANT types the component accepts is not fixed here.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610809344)]
        void set_UserFunction([System.Runtime.InteropServices.In][System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object pVal);
        #endregion
        #region Property: CasewiseDeletionOfMD
        /// <summary>
        /// An int flag read and written under one DispId. The next member's id is two higher, and
        /// both must match the component's own numbering.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610809346)]
        int CasewiseDeletionOfMD { [System.Runtime.InteropServices.DispId(1610809346)]get; [System.Runtime.InteropServices.DispId(1610809346)][param: System.Runtime.InteropServices.In] set; }
        #endregion
        #region Property: MeanSubstitutionOfMD
        /// <summary>
        /// Set independently of CasewiseDeletionOfMD through its own id. Nothing in this
        /// declaration keeps the two consistent, so any rule between them lives in the component.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610809348)]
        int MeanSubstitutionOfMD { [System.Runtime.InteropServices.DispId(1610809348)]get; [System.Runtime.InteropServices.DispId(1610809348)][param: System.Runtime.InteropServices.In] set; }
        #endregion

        #endregion
    }
}
