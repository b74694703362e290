/*
 * Binds a COM job service into .NET as a coclass whose members are all extern InternalCall stubs,
 * so every call goes to the COM server registered under the class GUID. Job IDs travel as BSTR
 * strings. SubmitBatchJob returns a string. SubmitJob and GetJobResults return a _Dictionary plus
 * an out results page. The status, list and delete calls each take IDs.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using WSClientLib;

namespace WSClientLib
{
   /// <summary>
   /// Creating an instance with new asks COM for the object registered under this GUID; if nothing
   /// is registered there, construction throws.
   /// </summary>
   [ComImport]
   [ClassInterface(ClassInterfaceType.None)]
   [Guid("E6D35BB3-3B7F-4409-98C7-D1F486D8E5A0")]
   public class WSJobClientClass : IWSJobClient, WSJobClient
   {
      /// <summary>
      /// DispIds 1 to 7 fix each member's dispatch slot, so changing them breaks late-bound calls.
      /// UserTag defaults to an empty string.
      /// </summary>
      [MethodImpl(MethodImplOptions.InternalCall)]
      [DispId(1)]
      [return: MarshalAs(UnmanagedType.BStr)]
      public virtual extern string SubmitBatchJob([In] [MarshalAs(UnmanagedType.BStr)] string ScriptURI, [In] [Optional] [MarshalAs(UnmanagedType.Interface)] _Dictionary ScriptParameters, [In] [MarshalAs(UnmanagedType.BStr)] string UserTag = "");

      /// <summary>
      /// ResultsPage is an out VARIANT, so C# callers must still supply a variable even though the
      /// parameter is marked optional.
      /// </summary>
      [MethodImpl(MethodImplOptions.InternalCall)]
      [DispId(2)]
      [return: MarshalAs(UnmanagedType.Interface)]
      public virtual extern _Dictionary SubmitJob([In] [MarshalAs(UnmanagedType.BStr)] string ScriptURI, [In] [Optional] [MarshalAs(UnmanagedType.Interface)] _Dictionary ScriptParameters, [Optional] [MarshalAs(UnmanagedType.Struct)] out object ResultsPage);

      [MethodImpl(MethodImplOptions.InternalCall)]
      [DispId(3)]
      [return: ComAliasName("WSClientLib.JobStatus")]
      public virtual extern JobStatus CheckJobStatus([In] [MarshalAs(UnmanagedType.BStr)] string JobID);

      /// <summary>
      /// Both the ID collection and the result are VARIANTs, so they surface as untyped object and
      /// the caller must cast.
      /// </summary>
      [MethodImpl(MethodImplOptions.InternalCall)]
      [DispId(4)]
      [return: MarshalAs(UnmanagedType.Struct)]
      public virtual extern object CheckJobsStatus([In] [MarshalAs(UnmanagedType.Struct)] object JobIDs);

      /// <summary>
      /// The SAFEARRAY of JobInfo records comes back as a plain System.Array; ForAllUsers defaults
      /// to false.
      /// </summary>
      [MethodImpl(MethodImplOptions.InternalCall)]
      [DispId(5)]
      [return: MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_RECORD, SafeArrayUserDefinedSubType = typeof(JobInfo))]
      public virtual extern Array GetJobList([In] bool ForAllUsers = false);

      [MethodImpl(MethodImplOptions.InternalCall)]
      [DispId(6)]
      [return: MarshalAs(UnmanagedType.Interface)]
      public virtual extern _Dictionary GetJobResults([In] [MarshalAs(UnmanagedType.BStr)] string JobID, [Optional] [MarshalAs(UnmanagedType.Struct)] out object ResultsPage);

      /// <summary>
      /// A failing HRESULT from the server surfaces as a COMException, not a return value.
      /// </summary>
      [MethodImpl(MethodImplOptions.InternalCall)]
      [DispId(7)]
      public virtual extern void DeleteJob([In] [MarshalAs(UnmanagedType.BStr)] string JobID);
   }
}
