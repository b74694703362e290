/*
 * Binds a COM repository service into .NET as a coclass of extern InternalCall stubs. It moves
 * files and objects between local paths and repository URIs, lists the namespace, and deletes or
 * manages entries. Local-side arguments are VARIANTs (object) and repository-side arguments are
 * BSTR strings. Every call is forwarded to the COM server registered under the class GUID.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using WSClientLib;

namespace WSClientLib
{
   /// <summary>
   /// Instantiating this class asks COM for the object registered under this GUID.
   /// </summary>
   [ComImport]
   [Guid("75275657-5DF1-4FF5-899D-B30B6DE434DA")]
   [ClassInterface(ClassInterfaceType.None)]
   public class WSRepositoryClientClass : IWSRepositoryClient, WSRepositoryClient
   {
      /// <summary>
      /// The local source is a VARIANT rather than a string. RMode defaults to rmFail, unlike
      /// PutObject.
      /// </summary>
      [MethodImpl(MethodImplOptions.InternalCall)]
      [DispId(1)]
      [return: MarshalAs(UnmanagedType.BStr)]
      public virtual extern string PutFile([In] [MarshalAs(UnmanagedType.Struct)] object WhereFromLocalFilePath, [In] [MarshalAs(UnmanagedType.BStr)] string WhereToRepositoryDirOrFileURI, [In] [ComAliasName("WSClientLib.ReplaceMode")] ReplaceMode RMode = ReplaceMode.rmFail);

      /// <summary>
      /// bOverwriteLocalFile defaults to false. The local destination is passed as a VARIANT.
      /// </summary>
      [MethodImpl(MethodImplOptions.InternalCall)]
      [DispId(2)]
      [return: MarshalAs(UnmanagedType.BStr)]
      public virtual extern string GetFile([In] [MarshalAs(UnmanagedType.BStr)] string WhereFromRepositoryFilePath, [In] [MarshalAs(UnmanagedType.Struct)] object WhereToLocalFileOrDirPath, [In] bool bOverwriteLocalFile = false);

      /// <summary>
      /// RMode defaults to rmGenerateUnique here, not rmFail as in PutFile.
      /// </summary>
      [MethodImpl(MethodImplOptions.InternalCall)]
      [DispId(3)]
      [return: MarshalAs(UnmanagedType.BStr)]
      public virtual extern string PutObject([In] [MarshalAs(UnmanagedType.Struct)] object StaObject, [In] [MarshalAs(UnmanagedType.BStr)] string WhereToRepositoryDirOrFileURI, [In] [ComAliasName("WSClientLib.ReplaceMode")] ReplaceMode RMode = ReplaceMode.rmGenerateUnique);

      /// <summary>
      /// pCaltelixApplication is marshaled as IDispatch, so any late-bound COM object reference can
      /// be passed. bVisible defaults to false.
      /// </summary>
      [MethodImpl(MethodImplOptions.InternalCall)]
      [DispId(4)]
      [return: MarshalAs(UnmanagedType.Struct)]
      public virtual extern object GetObject([In] [MarshalAs(UnmanagedType.BStr)] string WhereFromRepositoryObjectPath, [In] [MarshalAs(UnmanagedType.IDispatch)] object pCaltelixApplication, [In] bool bVisible = false);

      [MethodImpl(MethodImplOptions.InternalCall)]
      [DispId(5)]
      public virtual extern void Delete([In] [MarshalAs(UnmanagedType.BStr)] string RepositoryPath);

      [MethodImpl(MethodImplOptions.InternalCall)]
      [DispId(6)]
      [return: MarshalAs(UnmanagedType.BStr)]
      public virtual extern string QueryNamespace([In] [MarshalAs(UnmanagedType.BStr)] string sURIFilter = "/*.*", [In] [ComAliasName("WSClientLib.QueryNamespaceFlags")] int lQueryFlags = 0);

      /// <summary>
      /// ManageAction defines no zero member, so passing default(ManageAction) sends a value
      /// outside the three actions.
      /// </summary>
      [MethodImpl(MethodImplOptions.InternalCall)]
      [DispId(7)]
      public virtual extern void Manage([In] [ComAliasName("WSClientLib.ManageAction")] ManageAction action, [In] [MarshalAs(UnmanagedType.BStr)] string uri_FileOrDir, [In] [MarshalAs(UnmanagedType.BStr)] string destinationName_IfApplicable = "0");
   }
}
