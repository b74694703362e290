/*
 * Declares the dual COM dictionary interface that the job client uses for script parameters and
 * results. Most keys and items are VARIANTs passed by ref, so C# callers must pass ref object
 * variables rather than literals. Members cover keyed get and set, lookup with a fallback, access
 * by index, prefix and suffix filtering, removal, and conversion to and from a BSTR through Load,
 * Write and WriteYaml.
 */
using System;
using System.Runtime.InteropServices;

namespace WSClientLib
{
   /// <summary>
   /// FDual allows calls either through the vtable or through IDispatch by DispId. FNonExtensible
   /// means no members beyond these can be added at run time.
   /// </summary>
   [ComImport]
   [ComConversionLoss]
   [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FNonExtensible)]
   [Guid("31427C9E-91A2-4824-8876-16C12E8DB0C6")]
   public interface _Dictionary
   {
      /// <summary>
      /// set_Item and get_Item share DispId 0, the default member, so late-bound clients see them
      /// as one indexed Item property.
      /// </summary>
      [DispId(0)]
      void set_Item([In] [MarshalAs(UnmanagedType.Struct)] ref object Key, [In] [MarshalAs(UnmanagedType.Struct)] ref object Item);

      [DispId(0)]
      [return: MarshalAs(UnmanagedType.Struct)]
      object get_Item([In] [MarshalAs(UnmanagedType.Struct)] ref object Key);

      [DispId(1610743810)]
      [return: MarshalAs(UnmanagedType.Struct)]
      object Get([In] [MarshalAs(UnmanagedType.Struct)] ref object Key, [In] [MarshalAs(UnmanagedType.Struct)] ref object Default);

      [DispId(1610743811)]
      void Set([In] [MarshalAs(UnmanagedType.Struct)] ref object Key, [In] [MarshalAs(UnmanagedType.Struct)] ref object Item);

      [DispId(1610743812)]
      int Count
      { get; }

      [DispId(1610743813)]
      bool get_Exists([In] [MarshalAs(UnmanagedType.Struct)] ref object Key);

      /// <summary>
      /// Keys and Items come back as VARIANTs and need a cast.
      /// </summary>
      [DispId(1610743814)]
      object Keys
      { [return: MarshalAs(UnmanagedType.Struct)] get; }

      [DispId(1610743815)]
      object Items
      { [return: MarshalAs(UnmanagedType.Struct)] get; }

      [DispId(1610743816)]
      [return: MarshalAs(UnmanagedType.Struct)]
      object get_ItemsFromPrefix([In] [MarshalAs(UnmanagedType.Struct)] ref object KeyPrefix);

      [DispId(1610743817)]
      [return: MarshalAs(UnmanagedType.Struct)]
      object get_KeysFromPrefix([In] [MarshalAs(UnmanagedType.Struct)] ref object KeyPrefix);

      [DispId(1610743818)]
      void set_Key([In] [MarshalAs(UnmanagedType.Struct)] ref object Key, [In] [MarshalAs(UnmanagedType.Struct)] ref object A_2);

      /// <summary>
      /// Index is a plain int, unlike the VARIANT keys taken by most other members.
      /// </summary>
      [DispId(1610743819)]
      [return: MarshalAs(UnmanagedType.Struct)]
      object get_KeyAt([In] int Index);

      [DispId(1610743820)]
      [return: MarshalAs(UnmanagedType.Struct)]
      object get_ItemAt([In] int Index);

      [DispId(1610743821)]
      void Remove([In] [MarshalAs(UnmanagedType.Struct)] ref object Key);

      [DispId(1610743822)]
      void RemoveAt([In] int Index);

      [DispId(1610743823)]
      void RemoveAll();

      [DispId(1610743824)]
      void Load([In] [MarshalAs(UnmanagedType.BStr)] string bstrDictionaryInformation);

      [DispId(1610743825)]
      [return: MarshalAs(UnmanagedType.BStr)]
      string Write();

      /// <summary>
      /// KeyPrefix here is an optional VARIANT passed by value, not by ref like the other key
      /// arguments.
      /// </summary>
      [DispId(1610743826)]
      void AddFrom([In] [MarshalAs(UnmanagedType.Interface)] _Dictionary d, [Optional] [In] [MarshalAs(UnmanagedType.Struct)] object KeyPrefix);

      [DispId(1610743827)]
      [return: MarshalAs(UnmanagedType.Struct)]
      object get_ItemsFromSuffix([In] [MarshalAs(UnmanagedType.Struct)] ref object KeySuffix);

      [DispId(1610743828)]
      [return: MarshalAs(UnmanagedType.Struct)]
      object get_KeysFromSuffix([In] [MarshalAs(UnmanagedType.Struct)] ref object KeySuffix);

      [DispId(1610743829)]
      [return: MarshalAs(UnmanagedType.BStr)]
      string WriteYaml();
   }
}
