/*
 * Declares .NET views of COM types for icon plots, axis labels, images and histogram styles, plus
 * four enums whose values cross the COM boundary as plain integers. Every interface is ComImport,
 * so no managed code implements it; each call goes through a runtime-made stub to the COM object
 * behind the reference. IconPlotType and LabelsParameters each expose a Style property that
 * returns their paired style interface. Each style's CopyFrom accepts only that same style type,
 * so settings move between style objects of one kind. Warnings 108 and 114, which the compiler
 * raises when a member hides an inherited one, are switched off for the whole namespace.
 */
namespace SolteNor
{
    #pragma warning disable 108
    #pragma warning disable 114

    /// <summary>
    /// Image ImagePlacement
    /// </summary>
    public enum ImagePlacement
    {
        /// <summary>
        /// The image will be stretched to the available area. 
        /// </summary>
        scgImgStretch = 0,
        /// <summary>
        /// The image will be tiled.
        /// </summary>
        scgImgTiles = 1,
    }

    /// <summary>
    /// Image ImageSize
    /// </summary>
    public enum ImageSize
    {
        /// <summary>
        /// Common image size
        /// </summary>
        scgCommonSize = 0,
        /// <summary>
        /// Native image size
        /// </summary>
        scgNativeSize = 1,
        /// <summary>
        /// Image size
        /// </summary>
        scgImageSize = 2,
    }

    /// <summary>
    /// Image ImageUpdate
    /// </summary>
    public enum ImageUpdate
    {
        /// <summary>
        /// Never update picture.
        /// </summary>
        scgNever = 0,
        /// <summary>
        /// Update picture on loading.
        /// </summary>
        scgOnLoading = 1,
        /// <summary>
        /// Update picture on drawing.
        /// </summary>
        scgOnDrawing = 2,
        // named by the graph node view models; values not confirmed
        Automatic,
        /// <summary>
        /// Members without an initializer count on from the one before, so Automatic is 3,
        /// following scgOnDrawing = 2, then Manual is 4, NoUpdate 5, All 6 and NotAll 7; these are
        /// the integers the UpdateImage property sends.
        /// </summary>
        Manual,
        NoUpdate,
        All,
        NotAll,
        /// <summary>
        /// SelectedMarker works out to 8, one below the explicit 9 that follows. A member inserted
        /// anywhere from Automatic onward would push it to 9, and C# accepts two members with one
        /// value without a warning, so it would then compare equal to iu_WhenPointChanges.
        /// </summary>
        SelectedMarker,
        // names used by sta_net_DMModel; values not confirmed by the type library
        iu_WhenPointChanges = 9,
        iu_WhenPointIsSelectedOnly = 10,
        iu_WhenPointIsHoveredOver = 11,
    }

    /// <summary>
    /// LastFactorsIdentifyType
    /// </summary>
    public enum LastFactorsIdentifyType
    {
        /// <summary>
        /// LastFactorsIdentify off.
        /// </summary>
        scgLastFactorsOff = 0,
        /// <summary>
        /// Color and marker for last factors
        /// </summary>
        scgLastFactorColorAndMarker = 1,
        /// <summary>
        /// Color and marker for two last factor
        /// </summary>
        scgTwoLastFactorsColorAndMarker = 2,
        /// <summary>
        /// Marker and color for two last factor
        /// </summary>
        scgTwoLastFactorsMarkerAndColor = 3,
    }

    /// <summary>
    /// Dual and dispatchable means the object can be reached by vtable slot or, late-bound, through
    /// IDispatch by DispId. For a ComImport interface the runtime lays out slots after the seven
    /// IUnknown and IDispatch entries, strictly in the order members are declared here. Members of
    /// the base interface add no slots, which is why Application through GraphDocument are declared
    /// again first. Moving, adding or removing any member shifts every later slot.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    [System.Runtime.InteropServices.Guid("C9E2B102-3D45-11D4-9FF4-00C04FA0D540")]
    [System.Runtime.InteropServices.ComImport()]
    public interface IconPlotType : _IObjectProp
    {
        #region Properties

        /// <summary>
        /// The returned interface pointer is wrapped in a runtime callable wrapper typed as
        /// _Application; there is no setter, so no put entry exists for this DispId.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610743808)]
        STATISTICA._Application Application
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1610743808)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }

        /// <summary>
        /// Marshalled as IDispatch and handed back as object, so the caller must cast it or use
        /// late binding; its concrete type is decided by the COM object.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610743809)]
        object Parent
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1610743809)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
            get;
        }

        /// <summary>
        /// The marshaler copies the returned BSTR into a managed string and frees the BSTR, so the
        /// caller owns nothing unmanaged. Here Name is read-only, while the style interfaces also
        /// declare a setter.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610743810)]
        string Name
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1610743810)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
        }

        /// <summary>
        /// Returns the Graph that owns this object, wrapped like Application.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610743811)]
        SolteNor.Graph GraphDocument
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1610743811)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
        /// <summary>
        /// Getter and setter share one DispId because IDispatch tells a property get from a put by
        /// its call flags, not by id.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610874880)]
        SolteNor.IconPlotTypeStyle Style
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1610874880)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;

            // Takes an IconPlotTypeStyle as an interface pointer; a managed object that is not a
            // COM wrapper would need a COM-callable wrapper to pass here.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1610874880)]
            [param: System.Runtime.InteropServices.In()]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            set;
        }

        /// <summary>
        /// No MarshalAs is given for this enum, so it crosses as its underlying integer, and any
        /// value cast into TypeStandardize is sent unchanged.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610874882)]
        SolteNor.TypeStandardize Standardize
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1610874882)]
            get;

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1610874882)]
            [param: System.Runtime.InteropServices.In()]
            set;
        }

        /// <summary>
        /// Marshalled the same way as Standardize, as the enum's underlying integer with its own
        /// get and put entries.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610874884)]
        SolteNor.VariableMappingType VariableValuesMapping
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1610874884)]
            get;

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1610874884)]
            [param: System.Runtime.InteropServices.In()]
            set;
        }
        #endregion

        #region Methods

        /// <summary>
        /// VARIANT_BOOL uses -1 for true and 0 for false, and the marshaler turns it into a bool.
        /// The COM method really returns an HRESULT with the value as an out parameter, so a
        /// failing HRESULT becomes an exception rather than false.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610809344)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.VariantBool)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        bool IsCustomized();

        /// <summary>
        /// ActivateStyle and DefaultStyle take and return nothing, so any effect stays inside the
        /// COM object; a failing HRESULT from either reaches the caller as an exception.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610809345)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void ActivateStyle();

        [System.Runtime.InteropServices.DispId(1610809346)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void DefaultStyle();

        /// <summary>
        /// UnmanagedType.Struct sends the argument as a COM VARIANT, so any value a VARIANT can
        /// carry may be passed. Optional lets callers leave it out altogether.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610809347)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void CopyToStyle([System.Runtime.InteropServices.In(), System.Runtime.InteropServices.Optional(), System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object inStyle);
        #endregion
    }

    /// <summary>
    /// Style interface paired with IconPlotType.Style; it follows the same slot-order rule, with
    /// its base interface's members declared again ahead of CopyFrom.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    [System.Runtime.InteropServices.Guid("C9E2B105-3D45-11D4-9FF4-00C04FA0D540")]
    [System.Runtime.InteropServices.ComImport()]
    public interface IconPlotTypeStyle : _IGStyle
    {
        #region Properties

        /// <summary>
        /// Same DispId and marshaling as Application on IconPlotType, read-only.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610743808)]
        STATISTICA._Application Application
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1610743808)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }

        /// <summary>
        /// Marshalled as IDispatch and returned as object, like Parent on IconPlotType.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610743809)]
        object Parent
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1610743809)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
            get;
        }

        /// <summary>
        /// Unlike the plot interfaces, a style's Name can be written; the setter passes the string
        /// as a BSTR that the marshaler allocates for the call.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610743810)]
        string Name
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1610743810)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1610743810)]
            [param: System.Runtime.InteropServices.In()]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }

        /// <summary>
        /// Returns the GraphicsStyles object as a wrapped interface, read-only.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610743812)]
        SolteNor.GraphicsStyles GraphicsStyles
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1610743812)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }

        /// <summary>
        /// Read-only enum value marshalled as its underlying integer.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610743813)]
        SolteNor.GraphicsStyleType Type
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1610743813)]
            get;
        }
        #endregion

        #region Methods

        /// <summary>
        /// Result arrives as VARIANT_BOOL and is converted to bool; an error HRESULT throws instead
        /// of returning false.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610743814)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.VariantBool)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        bool Clear();

        /// <summary>
        /// The parameter is typed to this interface, so only another IconPlotTypeStyle compiles
        /// here, not a labels or histogram style.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610809344)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void CopyFrom([System.Runtime.InteropServices.In(), System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] SolteNor.IconPlotTypeStyle Style);
        #endregion
    }

    /// <summary>
    /// Derives from _IObjectPropBase instead of _IObjectProp and has no Style, IsCustomized or
    /// CopyToStyle members. The same slot-order rule applies: the four leading members are declared
    /// again, then FileName, UpdateImage, Placement, Display and ReadFile follow in that order.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    [System.Runtime.InteropServices.Guid("C9E2B135-3D45-11D4-9FF4-00C04FA0D540")]
    [System.Runtime.InteropServices.ComImport()]
    public interface Image : _IObjectPropBase
    {
        #region Properties

        /// <summary>
        /// Read-only, wrapped as _Application like the other interfaces.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610743808)]
        STATISTICA._Application Application
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1610743808)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }

        /// <summary>
        /// Returned as object through IDispatch marshaling.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610743809)]
        object Parent
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1610743809)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
            get;
        }

        /// <summary>
        /// Read-only BSTR copied into a managed string.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610743810)]
        string Name
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1610743810)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
        }

        /// <summary>
        /// Returns the owning Graph as a wrapped interface.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610743811)]
        SolteNor.Graph GraphDocument
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1610743811)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }

        /// <summary>
        /// Read-only here; the only member in this interface that takes a file name is ReadFile.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610809344)]
        string FileName
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1610809344)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
        }

        /// <summary>
        /// Values are the ImageUpdate integers; for example Manual goes out as 4 and
        /// iu_WhenPointIsHoveredOver as 11.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610809346)]
        SolteNor.ImageUpdate UpdateImage
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1610809346)]
            get;

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1610809346)]
            [param: System.Runtime.InteropServices.In()]
            set;
        }

        /// <summary>
        /// ImagePlacement has only 0, stretch, and 1, tiles, but C# lets any integer be cast to the
        /// enum, and such a value is sent unchanged.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610809348)]
        SolteNor.ImagePlacement Placement
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1610809348)]
            get;

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1610809348)]
            [param: System.Runtime.InteropServices.In()]
            set;
        }

        /// <summary>
        /// No MarshalAs is given, so the bool falls back to the marshaler's default for COM calls,
        /// which is VARIANT_BOOL.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610809350)]
        bool Display
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1610809350)]
            get;

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1610809350)]
            [param: System.Runtime.InteropServices.In()]
            set;
        }
        #endregion

        #region Methods

        /// <summary>
        /// The DispId matters only for late-bound calls; an early-bound call uses the slot from
        /// this member's position, last in the interface. The default of true for bLink is compiled
        /// into each caller, so changing it takes effect only where callers are rebuilt.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610809345)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void ReadFile([System.Runtime.InteropServices.In(), System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string val, [System.Runtime.InteropServices.In()] bool bLink= true);
        #endregion
    }

    /// <summary>
    /// An IUnknown-only interface with no IDispatch, so it has no DispIds and is reachable only by
    /// slot: Next is slot 3 and Reset slot 4, after QueryInterface, AddRef and Release. FHidden and
    /// FOleAutomation are type-library flags and do not change the layout.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden | System.Runtime.InteropServices.TypeLibTypeFlags.FOleAutomation)]
    [System.Runtime.InteropServices.Guid("C9E2B11F-3D45-11D4-9FF4-00C04FA0D540")]
    [System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
    [System.Runtime.InteropServices.ComImport()]
    public interface IEnumOleControls
    {
        #region Methods

        /// <summary>
        /// Both outputs are out parameters, an IUnknown pointer wrapped as object and a BSTR freed
        /// after being copied into a string. Without PreserveSig a failing HRESULT throws, while a
        /// success code such as S_FALSE does not, so the caller sees only the out values.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Next([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IUnknown)] out object elt, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] out string nam);

        /// <summary>
        /// Takes nothing; as with Next, a failing HRESULT becomes an exception.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Reset();
        #endregion
    }

    /// <summary>
    /// Same layout as IconPlotType without Standardize and VariableValuesMapping: four redeclared
    /// base members, then Style, then IsCustomized, ActivateStyle, DefaultStyle and CopyToStyle in
    /// that slot order.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    [System.Runtime.InteropServices.Guid("C9E2B02C-3D45-11D4-9FF4-00C04FA0D540")]
    [System.Runtime.InteropServices.ComImport()]
    public interface LabelsParameters : _IObjectProp
    {
        #region Properties

        /// <summary>
        /// Read-only, wrapped as _Application.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610743808)]
        STATISTICA._Application Application
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1610743808)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }

        /// <summary>
        /// Returned as object through IDispatch marshaling; the caller decides how to use it.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610743809)]
        object Parent
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1610743809)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
            get;
        }

        /// <summary>
        /// Read-only; the matching style interface adds a setter.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610743810)]
        string Name
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1610743810)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
        }

        /// <summary>
        /// Returns the owning Graph as a wrapped interface.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610743811)]
        SolteNor.Graph GraphDocument
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1610743811)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
        /// <summary>
        /// Typed to LabelsParametersStyle, so an icon-plot style cannot be assigned here at compile
        /// time.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610874880)]
        SolteNor.LabelsParametersStyle Style
        {
            // Get and put share the DispId, told apart by IDispatch call flags.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1610874880)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1610874880)]
            [param: System.Runtime.InteropServices.In()]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            set;
        }
        #endregion

        #region Methods

        /// <summary>
        /// VARIANT_BOOL result converted to bool, with errors thrown rather than returned as false.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610809344)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.VariantBool)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        bool IsCustomized();

        /// <summary>
        /// Takes and returns nothing; a failing HRESULT is thrown.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610809345)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void ActivateStyle();

        /// <summary>
        /// Takes and returns nothing, like ActivateStyle.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610809346)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void DefaultStyle();

        /// <summary>
        /// Optional VARIANT argument, marshalled as in IconPlotType.CopyToStyle.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610809347)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void CopyToStyle([System.Runtime.InteropServices.In(), System.Runtime.InteropServices.Optional(), System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object inStyle);
        #endregion
    }

    /// <summary>
    /// Style interface paired with LabelsParameters.Style, with the same member layout as
    /// IconPlotTypeStyle.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    [System.Runtime.InteropServices.Guid("C9E2B02D-3D45-11D4-9FF4-00C04FA0D540")]
    [System.Runtime.InteropServices.ComImport()]
    public interface LabelsParametersStyle : _IGStyle
    {
        #region Properties

        /// <summary>
        /// Read-only, wrapped as _Application.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610743808)]
        STATISTICA._Application Application
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1610743808)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }

        /// <summary>
        /// Returned as object through IDispatch marshaling.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610743809)]
        object Parent
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1610743809)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
            get;
        }

        /// <summary>
        /// Writable name; the setter passes a BSTR made for the call.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610743810)]
        string Name
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1610743810)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1610743810)]
            [param: System.Runtime.InteropServices.In()]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }

        /// <summary>
        /// Read-only, wrapped as GraphicsStyles.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610743812)]
        SolteNor.GraphicsStyles GraphicsStyles
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1610743812)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }

        /// <summary>
        /// Read-only enum sent as its underlying integer.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610743813)]
        SolteNor.GraphicsStyleType Type
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1610743813)]
            get;
        }
        #endregion

        #region Methods

        /// <summary>
        /// VARIANT_BOOL result converted to bool.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610743814)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.VariantBool)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        bool Clear();

        /// <summary>
        /// Accepts only a LabelsParametersStyle, keeping copies within one style kind.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610809344)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void CopyFrom([System.Runtime.InteropServices.In(), System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] SolteNor.LabelsParametersStyle Style);
        #endregion
    }

    /// <summary>
    /// Has the same member layout as the other two style interfaces and differs only in its GUID
    /// and in the type CopyFrom accepts.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    [System.Runtime.InteropServices.Guid("C9E2B084-3D45-11D4-9FF4-00C04FA0D540")]
    [System.Runtime.InteropServices.ComImport()]
    public interface HistogramTypeStyle : _IGStyle
    {
        #region Properties

        /// <summary>
        /// Read-only, wrapped as _Application.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610743808)]
        STATISTICA._Application Application
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1610743808)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }

        /// <summary>
        /// Returned as object through IDispatch marshaling.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610743809)]
        object Parent
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1610743809)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
            get;
        }

        /// <summary>
        /// Name can be read and written here, as on the other style interfaces.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610743810)]
        string Name
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1610743810)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1610743810)]
            [param: System.Runtime.InteropServices.In()]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }

        /// <summary>
        /// Read-only, wrapped as GraphicsStyles.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610743812)]
        SolteNor.GraphicsStyles GraphicsStyles
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1610743812)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }

        /// <summary>
        /// Read-only enum sent as its underlying integer.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610743813)]
        SolteNor.GraphicsStyleType Type
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1610743813)]
            get;
        }
        #endregion

        #region Methods

        /// <summary>
        /// Result arrives as VARIANT_BOOL; a failing HRESULT throws instead of yielding false.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610743814)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.VariantBool)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        bool Clear();

        /// <summary>
        /// Accepts only a HistogramTypeStyle, so icon-plot and labels styles are rejected at
        /// compile time.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610809344)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void CopyFrom([System.Runtime.InteropServices.In(), System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] SolteNor.HistogramTypeStyle Style);
        #endregion
    }
}
