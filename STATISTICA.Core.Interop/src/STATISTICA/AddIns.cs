/*
 * Declares the dual interface over the host's add-ins. Install and Remove take a ProgID, and the
 * AddIn indexer looks an add-in up by its ProgID. Count, together with Index and ProgID, reaches
 * the add-ins by position.
 */
namespace STATISTICA {
    
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    
    [ComImportAttribute()]
    [GuidAttribute("964B4EB5-AB05-4D08-9D13-ABA93DC74778")]
    [TypeLibTypeAttribute(((short)(TypeLibTypeFlags.FDual|TypeLibTypeFlags.FDispatchable)))]
    public interface AddIns {
        
        [DispId(1610743808)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        object Install([In, MarshalAs(UnmanagedType.BStr)] string ProgID);

        [DispId(1610743809)]
        void Remove([In, MarshalAs(UnmanagedType.BStr)] string ProgID);

        /// <summary>
        /// IndexerName makes the C# indexer appear to other languages and to reflection as a
        /// property named AddIn.
        /// </summary>
        [DispId(1610743810)]
        [IndexerName("AddIn")]
        object this[[In, MarshalAs(UnmanagedType.BStr)] string ProgID] { 
            [return: MarshalAs(UnmanagedType.IDispatch)]
            [DispId(1610743810)]
            get; 
        }

        [DispId(1610743811)]
        int Count { 
            [DispId(1610743811)]
            get; 
        }
        
        [DispId(1610743812)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        object Index([In] int Index);
        
        [DispId(1610743813)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string ProgID([In] int Index);
    }
}
