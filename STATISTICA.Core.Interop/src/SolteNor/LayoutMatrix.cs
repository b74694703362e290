/*
 * Declares, for the .NET runtime, a native COM interface for a matrix-style graph layout, so
 * managed code can read and change that layout through a runtime-callable wrapper around an object
 * the native application creates. No member has a managed body. Each accessor and method is
 * InternalCall, and the runtime forwards the call to the COM object, converting strings, interface
 * pointers, booleans and VARIANTs on the way. All state lives in that native object, from styles
 * and data links to zoom limits and matrix size, and writes take effect there. The member order
 * and the DispId numbers must stay as declared, because early-bound calls use the order and
 * late-bound calls use the ids.
 */
namespace SolteNor {
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// The GUID is the interface ID the runtime passes to QueryInterface when a COM object is cast
    /// to this type. If it does not match the native interface's ID, the cast throws
    /// InvalidCastException instead of returning a usable wrapper.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("C9E2B054-3D45-11D4-9FF4-00C04FA0D540")]
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(4160)))]
    public interface LayoutMatrix : Layout2D {
        
        #region Members
        /// <summary>
        /// A ComImport interface gets no vtable slots from Layout2D, so every native member ahead
        /// of this interface's own must be declared here in slot order. Inserting, removing or
        /// moving any member shifts all later slots and sends early-bound calls to the wrong native
        /// method. The result is marshaled as an interface pointer and wrapped as a typed
        /// _Application.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743808)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        STATISTICA._Application Application {
            // InternalCall means the accessor has no IL body; the runtime's COM interop stub makes
            // the call. A failing HRESULT from the native side is turned into an exception,
            // because no member here uses PreserveSig.
            [System.Runtime.InteropServices.DispIdAttribute(1610743808)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// Marshaled as IDispatch, the parent comes back as a plain object. The declaration fixes
        /// no concrete type, so callers must cast it to a known interface or use late binding to
        /// reach its members.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743809)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
        object Parent {
            [System.Runtime.InteropServices.DispIdAttribute(1610743809)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// The native BSTR result is copied into a managed string and the native copy is released
        /// by the marshaler, so the returned string is independent of later changes in the native
        /// object.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743810)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string Name {
            [System.Runtime.InteropServices.DispIdAttribute(1610743810)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// Returns the Graph interface of the owning document as a separate wrapper. Its lifetime
        /// is governed by the runtime's reference counting, not by this layout object.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743811)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        Graph GraphDocument {
            [System.Runtime.InteropServices.DispIdAttribute(1610743811)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// With no MarshalAs, a bool in a COM interface is marshaled as VARIANT_BOOL, where nonzero
        /// native values read as true. The answer comes straight from native state at the moment of
        /// the call.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743812)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        bool IsCustomized();
        
        /// <summary>
        /// Takes no arguments and returns nothing. Its whole effect happens inside the native
        /// object, and the only feedback is an exception when the native call fails.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743813)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void ActivateStyle();
        
        /// <summary>
        /// Like ActivateStyle, this is a bare command with no managed logic. Calling it twice makes
        /// two separate native calls, and no state is kept on the managed side between them.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743814)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void DefaultStyle();
        
        /// <summary>
        /// UnmanagedType.Struct on an object parameter makes the runtime build a VARIANT from the
        /// managed value, for example a string as VT_BSTR, an int as VT_I4 and null as VT_EMPTY.
        /// The parameter is In only, so any change the native side makes to the VARIANT is not
        /// copied back.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743815)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void CopyToStyle([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.Optional()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object inStyle);
        
        /// <summary>
        /// A different interface from GraphDocument and a different DispId. The two are separate
        /// native calls, and each returns its own wrapper.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743816)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        GraphObject ParentGraph {
            [System.Runtime.InteropServices.DispIdAttribute(1610743816)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// Starts a new DispId block, 1610809344, and is the first slot after the members above.
        /// IndexerName exposes the indexer under the name Category, while C# callers write
        /// layout[no]. The index is passed unchanged with no managed range check, so the valid base
        /// and range are decided natively, and an out-of-range value fails there.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809344)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [System.Runtime.CompilerServices.IndexerName("Category")]
        Category this[[System.Runtime.InteropServices.In()] int no] {
            [System.Runtime.InteropServices.DispIdAttribute(1610809344)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// An enum property with no MarshalAs is marshaled as its underlying integer. A value cast
        /// from an int that the enum does not define still reaches the native object unchecked. In
        /// this listing, members with both accessors are followed by an unused DispId (1610809345
        /// here, then 1610809347 for Plots), so a new id cannot be found just by adding one to the
        /// previous member's id.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809345)]
        SolteNor.CategoriesLayout CategoriesLayout {
            [System.Runtime.InteropServices.DispIdAttribute(1610809345)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            // The setter shares the getter's DispId. Through IDispatch the two are told apart by
            // invoke kind (property get versus property put), and in the vtable the setter takes
            // the slot right after the getter, so the accessor order matters as much as the member
            // order.
            [System.Runtime.InteropServices.DispIdAttribute(1610809345)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }
        
        /// <summary>
        /// Returns the Plots interface. A separate member, Plots_2 with DispId 1610874884, returns
        /// Plots2D. The suffix exists only because C# cannot declare two members with the same name
        /// in one interface.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809347)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        Plots Plots {
            [System.Runtime.InteropServices.DispIdAttribute(1610809347)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// Reads a count from the native object on each access. Nothing caches it, so the value may
        /// change between calls if links are created, for example through CreateDataLink.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809348)]
        int DataLinksCount {
            [System.Runtime.InteropServices.DispIdAttribute(1610809348)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// A parameterized property getter written as a plain method, because C# cannot declare a
        /// named property that takes an argument. pos is passed as-is with no managed check against
        /// DataLinksCount, so the index base and bounds belong to the native side.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809349)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        DataLink get_DataLink([System.Runtime.InteropServices.In()] int pos);
        
        /// <summary>
        /// An enum-typed setting stored natively. Each assignment is one immediate cross-boundary
        /// call, not a deferred change.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809350)]
        SolteNor.DataUpdateType DataUpdate {
            [System.Runtime.InteropServices.DispIdAttribute(1610809350)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1610809350)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }
        
        /// <summary>
        /// Marshaled as VARIANT_BOOL like every other bool member. Reading it after setting returns
        /// whatever the native object then holds, not a managed copy.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809352)]
        bool DontAskBeforePerformingAutomaticUpdatesOnModifiedGraph {
            [System.Runtime.InteropServices.DispIdAttribute(1610809352)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1610809352)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }
        
        /// <summary>
        /// A command with no parameters or result; whatever it updates is done by the native object
        /// during the call itself.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809354)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void UpdateNow();
        
        /// <summary>
        /// Typed as the LegendSymbolType enum rather than a number, so the value set is limited to
        /// what that enum declares, plus any cast integer, which passes through unchecked.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809355)]
        SolteNor.LegendSymbolType LegendSymbolWidth {
            [System.Runtime.InteropServices.DispIdAttribute(1610809355)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1610809355)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }
        
        /// <summary>
        /// FileName is marshaled as a BSTR that the runtime allocates and frees around the call,
        /// and a null string is passed as a null BSTR. The result is a new DataLink wrapper; a
        /// native failure raises an exception instead of returning null.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809357)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        DataLink CreateDataLink([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string FileName);
        
        /// <summary>
        /// Stored natively as an enum value and read back by a separate native call on each get.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809358)]
        SolteNor.ReconnectType ReconnectOnLoad {
            [System.Runtime.InteropServices.DispIdAttribute(1610809358)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1610809358)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }
        
        /// <summary>
        /// A read-write flag on the native object; setting it does not by itself call
        /// UpdateSpreadsheetNow.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809360)]
        bool UpdateSpreadsheetCaseStates {
            [System.Runtime.InteropServices.DispIdAttribute(1610809360)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1610809360)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }
        
        /// <summary>
        /// A parameterless native command with the same shape as UpdateNow, but it has its own
        /// DispId and vtable slot, so the two are never interchangeable.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809362)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void UpdateSpreadsheetNow();
        
        /// <summary>
        /// An enum setting passed as its underlying integer.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809363)]
        SolteNor.PointsReductionType PointsReduction {
            [System.Runtime.InteropServices.DispIdAttribute(1610809363)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1610809363)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }
        
        /// <summary>
        /// Get-only: the Background object cannot be replaced through this interface, only read,
        /// and any changes are made through the returned wrapper.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809365)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        Background Background {
            [System.Runtime.InteropServices.DispIdAttribute(1610809365)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// A count separate from DataLinksCount, with its own DispId; the declaration does not
        /// relate the two numbers.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809366)]
        int ConnectedLinksCount {
            [System.Runtime.InteropServices.DispIdAttribute(1610809366)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// Together with set_CategoryNamesFormat, this forms one parameterized property sharing
        /// DispId 1610809367. The getter is declared first, which fixes its vtable slot ahead of
        /// the setter. The returned BSTR is copied into a managed string.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809367)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        string get_CategoryNamesFormat([System.Runtime.InteropServices.In()] int no);
        
        /// <summary>
        /// The index comes first and the new value last, matching the COM convention for a property
        /// put with an argument. Style is marshaled as a BSTR, and a null string arrives natively
        /// as a null BSTR.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809367)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void set_CategoryNamesFormat([System.Runtime.InteropServices.In()] int no, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Style);
        
        /// <summary>
        /// A double passed unchanged, with no managed clamping, so any range limit on opacity is
        /// enforced, or not, by the native object.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809369)]
        double MarkersOpacity {
            [System.Runtime.InteropServices.DispIdAttribute(1610809369)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1610809369)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }
        
        /// <summary>
        /// Separate from MarkersOpacity, with its own DispId; setting one does not touch the other
        /// at the managed level.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809371)]
        double PlotAreasOpacity {
            [System.Runtime.InteropServices.DispIdAttribute(1610809371)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1610809371)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }
        
        /// <summary>
        /// An enum-typed native setting.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809373)]
        SolteNor.PlotGradientType PlotAreasGradient {
            [System.Runtime.InteropServices.DispIdAttribute(1610809373)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1610809373)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }
        
        /// <summary>
        /// Get-only and marshaled as an interface. Font changes go through the returned
        /// GraphicsFont2 wrapper, not by assigning a new font here.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809375)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        SolteNor.GraphicsFont2 Font {
            [System.Runtime.InteropServices.DispIdAttribute(1610809375)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// A double passed straight through to native code on set and read back from it on get.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809376)]
        double MaxObjZoomFontSize {
            [System.Runtime.InteropServices.DispIdAttribute(1610809376)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1610809376)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }
        
        /// <summary>
        /// A native boolean flag marshaled as VARIANT_BOOL.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809378)]
        bool UseVariableLongNames {
            [System.Runtime.InteropServices.DispIdAttribute(1610809378)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1610809378)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }
        
        /// <summary>
        /// Starts the DispId block 1610874880. This is the only read-write property here whose
        /// value is an interface. The getter's return and the setter's parameter are each marked to
        /// marshal as an interface pointer, so the setter hands the native object a COM reference
        /// to the LayoutStyle wrapper's underlying object.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610874880)]
        SolteNor.LayoutStyle Style {
            [System.Runtime.InteropServices.DispIdAttribute(1610874880)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1610874880)]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }
        
        /// <summary>
        /// Get-only interface property; the Layout2DAttributes object it returns is the way to
        /// change those attributes.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610874882)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        SolteNor.Layout2DAttributes Attribute {
            [System.Runtime.InteropServices.DispIdAttribute(1610874882)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// Returns the Axes2D collection interface; each call makes a fresh native call and yields
        /// a wrapper.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610874883)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        SolteNor.Axes2D Axes {
            [System.Runtime.InteropServices.DispIdAttribute(1610874883)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// Plots_2 returns Plots2D, not the Plots interface of the member with DispId 1610809347.
        /// Through IDispatch, callers must use this id to reach this member.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610874884)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        SolteNor.Plots2D Plots_2 {
            [System.Runtime.InteropServices.DispIdAttribute(1610874884)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// Get-only, returning the Functions2D interface.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610874885)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        SolteNor.Functions2D Functions {
            [System.Runtime.InteropServices.DispIdAttribute(1610874885)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// An enum value stored natively, with no managed validation.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610874886)]
        SolteNor.AxisPositions AxisPositions {
            [System.Runtime.InteropServices.DispIdAttribute(1610874886)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1610874886)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }
        
        /// <summary>
        /// A read-write enum property; each set is a single native call.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610874888)]
        SolteNor.CoordinateSystem CoordinateSystem {
            [System.Runtime.InteropServices.DispIdAttribute(1610874888)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1610874888)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }
        
        /// <summary>
        /// An enum setting. AxisProportionX and AxisProportionY are separate properties, so
        /// changing this does not change those doubles on the managed side.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610874890)]
        SolteNor.AxisProportion AxisProportion {
            [System.Runtime.InteropServices.DispIdAttribute(1610874890)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1610874890)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }
        
        /// <summary>
        /// A double passed as-is; no relation to AxisProportion is enforced here.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610874892)]
        double AxisProportionX {
            [System.Runtime.InteropServices.DispIdAttribute(1610874892)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1610874892)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }
        
        /// <summary>
        /// The vertical counterpart of AxisProportionX, with its own DispId.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610874894)]
        double AxisProportionY {
            [System.Runtime.InteropServices.DispIdAttribute(1610874894)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1610874894)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }
        
        /// <summary>
        /// A native boolean flag, separate from the zoom limit values and their Defined flags
        /// below.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610874896)]
        bool ZoomAreaEnable {
            [System.Runtime.InteropServices.DispIdAttribute(1610874896)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1610874896)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }
        
        /// <summary>
        /// Each zoom limit is its own property, so setting a minimum and a maximum is two native
        /// calls in sequence. Nothing here checks that the minimum stays below the maximum, and the
        /// native object sees the state between the two calls.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610874898)]
        double ZoomAreaXMinimum {
            [System.Runtime.InteropServices.DispIdAttribute(1610874898)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1610874898)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }
        
        /// <summary>
        /// A double stored natively; its pairing with ZoomAreaXMaxDefined is not enforced by this
        /// declaration.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610874900)]
        double ZoomAreaXMaximum {
            [System.Runtime.InteropServices.DispIdAttribute(1610874900)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1610874900)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }
        
        /// <summary>
        /// Same pattern as the X limits: one native call per assignment, with no managed ordering
        /// check.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610874902)]
        double ZoomAreaYMinimum {
            [System.Runtime.InteropServices.DispIdAttribute(1610874902)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1610874902)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }
        
        /// <summary>
        /// The last of the four zoom limit doubles; it is independent of ZoomAreaYMaxDefined at the
        /// managed level.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610874904)]
        double ZoomAreaYMaximum {
            [System.Runtime.InteropServices.DispIdAttribute(1610874904)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1610874904)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }
        
        /// <summary>
        /// A native boolean flag marshaled as VARIANT_BOOL.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610874906)]
        bool MultiplePiesCommonCenter {
            [System.Runtime.InteropServices.DispIdAttribute(1610874906)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1610874906)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }
        
        /// <summary>
        /// An int passed unchanged. Nothing here keeps it at or below MultiplePiesXRadiusMax, and
        /// zero or negative values reach the native side unchecked.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610874908)]
        int MultiplePiesXRadiusMin {
            [System.Runtime.InteropServices.DispIdAttribute(1610874908)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1610874908)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }
        
        /// <summary>
        /// The maximum of the X radius pair; each of the pair is set by its own call.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610874910)]
        int MultiplePiesXRadiusMax {
            [System.Runtime.InteropServices.DispIdAttribute(1610874910)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1610874910)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }
        
        /// <summary>
        /// Same shape as the X radius minimum, with its own DispId.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610874912)]
        int MultiplePiesYRadiusMin {
            [System.Runtime.InteropServices.DispIdAttribute(1610874912)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1610874912)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }
        
        /// <summary>
        /// The last of the four radius ints; none has a managed range check.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610874914)]
        int MultiplePiesYRadiusMax {
            [System.Runtime.InteropServices.DispIdAttribute(1610874914)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1610874914)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }
        
        /// <summary>
        /// An int proportion with no managed range check.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610874916)]
        int ScatterplotHistogramProportionHorz {
            [System.Runtime.InteropServices.DispIdAttribute(1610874916)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1610874916)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }
        
        /// <summary>
        /// The vertical counterpart of ScatterplotHistogramProportionHorz, with its own DispId.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610874918)]
        int ScatterplotHistogramProportionVert {
            [System.Runtime.InteropServices.DispIdAttribute(1610874918)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1610874918)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }
        
        /// <summary>
        /// A native boolean flag.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610874920)]
        bool UseMoveableLabels {
            [System.Runtime.InteropServices.DispIdAttribute(1610874920)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1610874920)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }
        
        /// <summary>
        /// Typed as the ConnectLabelsType enum and passed as its underlying integer.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610874922)]
        SolteNor.ConnectLabelsType ConnectLabels {
            [System.Runtime.InteropServices.DispIdAttribute(1610874922)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1610874922)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }
        
        /// <summary>
        /// An int distance, passed through as-is; its units and limits are set by the native
        /// object.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610874924)]
        int ConnectLabelsDistance {
            [System.Runtime.InteropServices.DispIdAttribute(1610874924)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1610874924)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }
        
        /// <summary>
        /// A native boolean flag marshaled as VARIANT_BOOL.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610874926)]
        bool DrawFrameWhenConnectingPointAndLabel {
            [System.Runtime.InteropServices.DispIdAttribute(1610874926)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1610874926)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }
        
        /// <summary>
        /// A boolean with its own DispId, separate from ShowCategoryClassNamesEx, which is an enum.
        /// The declaration does not link the two, so any coupling between their values lives in the
        /// native object.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610874928)]
        bool ShowCategoryClassNames {
            [System.Runtime.InteropServices.DispIdAttribute(1610874928)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1610874928)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }
        
        /// <summary>
        /// One of four Defined flags, each with its own DispId. Reading or writing one is a single
        /// native call and does not touch the matching zoom limit double on the managed side.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610874930)]
        bool ZoomAreaXMinDefined {
            [System.Runtime.InteropServices.DispIdAttribute(1610874930)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1610874930)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }
        
        /// <summary>
        /// A native boolean flag paired by name with ZoomAreaXMaximum but declared independently.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610874932)]
        bool ZoomAreaXMaxDefined {
            [System.Runtime.InteropServices.DispIdAttribute(1610874932)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1610874932)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }
        
        /// <summary>
        /// Same pattern as the X Defined flags.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610874934)]
        bool ZoomAreaYMinDefined {
            [System.Runtime.InteropServices.DispIdAttribute(1610874934)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1610874934)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }
        
        /// <summary>
        /// The last of the four Defined flags.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610874936)]
        bool ZoomAreaYMaxDefined {
            [System.Runtime.InteropServices.DispIdAttribute(1610874936)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1610874936)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }
        
        /// <summary>
        /// An int width passed unchanged to the native object.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610874938)]
        int ScaleBreakWidth {
            [System.Runtime.InteropServices.DispIdAttribute(1610874938)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1610874938)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }
        
        /// <summary>
        /// Get-only; the returned GraphTable wrapper is the only way to reach the table through
        /// this interface.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610874940)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        SolteNor.GraphTable Table {
            [System.Runtime.InteropServices.DispIdAttribute(1610874940)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// FHidden on both accessors hides the property from type browsers and completion lists. It
        /// stays fully callable from C# and through IDispatch, and it still takes its vtable slots,
        /// so it cannot be dropped from the declaration.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610874941)]
        bool MoveableRefLines {
            [System.Runtime.InteropServices.DispIdAttribute(1610874941)]
            [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1610874941)]
            [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }
        
        /// <summary>
        /// The enum counterpart of ShowCategoryClassNames, with a separate DispId and vtable slots.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610874943)]
        SolteNor.CategoryNamesType ShowCategoryClassNamesEx {
            [System.Runtime.InteropServices.DispIdAttribute(1610874943)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1610874943)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }
        
        /// <summary>
        /// A native boolean flag and the last member of the 1610874880 DispId block.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610874945)]
        bool AutoDistributeLabels {
            [System.Runtime.InteropServices.DispIdAttribute(1610874945)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1610874945)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }
        
        /// <summary>
        /// Starts the DispId block 1610940416, after every slot declared above. The enum value is
        /// passed as its underlying integer.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610940416)]
        SolteNor.GraphMatrixLayout MatrixLayout {
            [System.Runtime.InteropServices.DispIdAttribute(1610940416)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1610940416)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }
        
        /// <summary>
        /// An enum-typed native setting; MatrixLayout and MatrixType are independent calls.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610940418)]
        SolteNor.GraphMatrixType MatrixType {
            [System.Runtime.InteropServices.DispIdAttribute(1610940418)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1610940418)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }
        
        /// <summary>
        /// A settable int with no managed check for zero or negative counts, so whatever happens
        /// with such values is decided natively. Each assignment is one native call.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610940420)]
        int RowCount {
            [System.Runtime.InteropServices.DispIdAttribute(1610940420)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1610940420)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }
        
        /// <summary>
        /// Same shape as RowCount; setting rows and columns takes two separate calls, and the
        /// native object sees the state after the first.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610940422)]
        int ColumnCount {
            [System.Runtime.InteropServices.DispIdAttribute(1610940422)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1610940422)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }
        
        /// <summary>
        /// Typed as the MatrixMDDelType enum and passed as an integer.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610940424)]
        SolteNor.MatrixMDDelType MissingDataDeletion {
            [System.Runtime.InteropServices.DispIdAttribute(1610940424)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1610940424)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }
        
        /// <summary>
        /// Together with set_VariablesOrder, this forms one parameterized property on DispId
        /// 1610940426. pos has no managed bounds check, and its valid range and base come from the
        /// native object.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610940426)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int get_VariablesOrder([System.Runtime.InteropServices.In()] int pos);
        
        /// <summary>
        /// The position comes first and the new value last, matching a COM property put with an
        /// argument. Both ints are passed unchanged.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610940426)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void set_VariablesOrder([System.Runtime.InteropServices.In()] int pos, [System.Runtime.InteropServices.In()] int value);
        
        /// <summary>
        /// The last declared vtable slot. A new member added later must match a real native slot
        /// after this one. Declaring it anywhere earlier shifts every following slot and breaks
        /// early-bound calls.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610940428)]
        SolteNor.VariableNamesType ShowVariableNames {
            [System.Runtime.InteropServices.DispIdAttribute(1610940428)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1610940428)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }
        #endregion
    }
}
