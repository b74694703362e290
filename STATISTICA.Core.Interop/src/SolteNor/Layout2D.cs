/*
 * Declares the managed face of a native COM object for a two-dimensional graph layout, so .NET
 * code can read and change its settings and reach its child objects. No member has a C# body:
 * every accessor and method is an InternalCall with Runtime code type, so the CLR builds the stub
 * that forwards each call across the COM boundary. The members fall into three DispId blocks
 * (0x6002…, 0x6006…, 0x6007…), declared in that order. The declaration order fixes the vtable slot
 * each early-bound call uses, so it has to match the native type library exactly. Interface
 * results come back as runtime callable wrappers, strings travel as BSTRs and bool values as
 * VARIANT_BOOL.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using STATISTICA;

namespace SolteNor
{
    /// <summary>
    /// ComImport means instances are never created in managed code; they come from COM, and casting
    /// such an object to this interface runs QueryInterface with the Guid below. The FDual and
    /// FDispatchable flags say the native type has both a vtable and IDispatch, so late-bound
    /// callers match members by DispId and early-bound callers by slot order. A ComImport interface
    /// does not get slots from its .NET base, so members are declared here in slot order. Adding,
    /// removing or reordering a member shifts every later slot and sends calls to the wrong native
    /// function.
    /// </summary>
    [ComImport()]
    [Guid("C9E2B053-3D45-11D4-9FF4-00C04FA0D540")]
    [TypeLibType((System.Int16)((System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable
                | System.Runtime.InteropServices.TypeLibTypeFlags.FDual)))]
    public interface Layout2D : Layout
    {
        
        /// <summary>
        /// Returns the application object as a wrapped interface pointer; MarshalAs Interface asks
        /// for the typed vtable interface rather than IDispatch.
        /// </summary>
        [DispId(0x60020000)]
        STATISTICA._Application Application
        {
            [return: MarshalAs(UnmanagedType.Interface)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(0x60020000)]
			get;
		}
        
        /// <summary>
        /// Typed as object and marshaled as IDispatch, so callers get a late-bound wrapper and must
        /// cast it or use dynamic dispatch to reach its members.
        /// </summary>
        [DispId(0x60020001)]
        object Parent
        {
            [return: MarshalAs(UnmanagedType.IDispatch)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(0x60020001)]
			get;
		}
        
        /// <summary>
        /// The marshaler copies the returned BSTR into a managed string and frees the native one,
        /// so callers own only the managed copy.
        /// </summary>
        [DispId(0x60020002)]
        string Name
        {
            [return: MarshalAs(UnmanagedType.BStr)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(0x60020002)]
			get;
		}
        
        /// <summary>
        /// Read-only; the graph document comes back as a wrapped interface, and this interface has
        /// no setter for it.
        /// </summary>
        [DispId(0x60020003)]
        Graph GraphDocument
        {
            [return: MarshalAs(UnmanagedType.Interface)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(0x60020003)]
			get;
		}
        
        /// <summary>
        /// The native VARIANT_BOOL result is turned into a C# bool; as with every member here, a
        /// failing HRESULT is raised as an exception rather than returned, because PreserveSig is
        /// not set.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(0x60020004)]
        bool IsCustomized();
        
        /// <summary>
        /// Takes no arguments and returns nothing; its only visible effect to managed code is an
        /// exception if the native call fails.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(0x60020005)]
        void ActivateStyle();
        
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(0x60020006)]
        void DefaultStyle();
        
        /// <summary>
        /// The argument is marshaled as a VARIANT (UnmanagedType.Struct). C# early-bound callers
        /// must still pass a value; passing Type.Missing sends the standard 'parameter not found'
        /// VARIANT, which is how the optional slot is left empty.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(0x60020007)]
        void CopyToStyle([In, Optional, MarshalAs(UnmanagedType.Struct)] object inStyle);
        
        /// <summary>
        /// Typed GraphObject, unlike GraphDocument above, so the two properties return different
        /// interfaces.
        /// </summary>
        [DispId(0x60020008)]
        GraphObject ParentGraph
        {
            [return: MarshalAs(UnmanagedType.Interface)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(0x60020008)]
			get;
		}
        // Category (INDEXED)
        
        [IndexerName("Category")]
        [DispId(0x60060000)]
        Category this[[In] int no]
        {
            // IndexerName makes this C# indexer a property named Category, so the accessor is
            // get_Category in metadata while C# code writes layout[n]. This code does not check
            // the index; the native side decides which values are valid and reports bad ones as a
            // failing HRESULT.
            [return: MarshalAs(UnmanagedType.Interface)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(0x60060000)]
			get;
		}

        /// <summary>
        /// Has no MarshalAs, so the value uses the default interop marshaling for its declared
        /// type. Both accessors share DispId 0x60060001, as each get/set pair in this interface
        /// shares one DispId.
        /// </summary>
        [DispId(0x60060001)]
        CategoriesLayout CategoriesLayout
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(0x60060001)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(0x60060001)]
            [param: In]
            set;
        }
        
        /// <summary>
        /// Returns the Plots interface under DispId 0x60060003; Plots_2 further down is a separate
        /// member with its own DispId and slot that returns Plots2D.
        /// </summary>
        [DispId(0x60060003)]
        Plots Plots
        {
            [return: MarshalAs(UnmanagedType.Interface)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(0x60060003)]
			get;
		}
        
        /// <summary>
        /// Pairs with get_DataLink just below: read the count, then fetch links one position at a
        /// time. get_DataLink is declared as a SpecialName method because C# allows only one
        /// indexer per interface, so this indexed property is called as a method. The index base is
        /// not fixed by this interface.
        /// </summary>
        [DispId(0x60060004)]
        int DataLinksCount
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(0x60060004)]
            get;
		}
        // DataLink (INDEXED)
        
        [SpecialName]
        [DispId(0x60060005)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        DataLink get_DataLink([In] int pos);
        
        /// <summary>
        /// Typed by the DataUpdateType enum; the enum travels as its integer value with no range
        /// check on the managed side.
        /// </summary>
        [DispId(0x60060006)]
        DataUpdateType DataUpdate
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(0x60060006)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(0x60060006)]
            [param: In]
            set;
        }
        
        /// <summary>
        /// A plain bool read/write flag; it is only stored and read through COM here and has no
        /// link to UpdateNow in this interface.
        /// </summary>
        [DispId(0x60060008)]
        bool DontAskBeforePerformingAutomaticUpdatesOnModifiedGraph
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(0x60060008)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(0x60060008)]
            [param: In]
            set;
        }
        
        /// <summary>
        /// Takes no input and returns nothing, so callers learn of a failure only through the
        /// exception raised from the HRESULT.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(0x6006000A)]
        void UpdateNow();
        
        /// <summary>
        /// Despite the Width name, the value is a LegendSymbolType enum, not a number of units.
        /// </summary>
        [DispId(0x6006000B)]
        LegendSymbolType LegendSymbolWidth
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(0x6006000B)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(0x6006000B)]
            [param: In]
            set;
        }
        
        /// <summary>
        /// The file name goes over as a BSTR that the marshaler allocates for the call and frees
        /// afterwards. A null string becomes a null BSTR, and the native side decides how to treat
        /// it. The new link comes back as a wrapped DataLink interface.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(0x6006000D)]
        DataLink CreateDataLink([In, MarshalAs(UnmanagedType.BStr)] string FileName);
        
        /// <summary>
        /// Read/write ReconnectType enum value passed by its integer value.
        /// </summary>
        [DispId(0x6006000E)]
        ReconnectType ReconnectOnLoad
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(0x6006000E)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(0x6006000E)]
            [param: In]
            set;
        }
        
        /// <summary>
        /// bool flag marshaled as VARIANT_BOOL; UpdateSpreadsheetNow below is a separate call with
        /// no arguments.
        /// </summary>
        [DispId(0x60060010)]
        bool UpdateSpreadsheetCaseStates
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(0x60060010)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(0x60060010)]
            [param: In]
            set;
        }
        
        /// <summary>
        /// Parameterless action; any error surfaces as an exception like the other calls.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(0x60060012)]
        void UpdateSpreadsheetNow();
        
        /// <summary>
        /// PointsReductionType enum value, get and set through the same DispId.
        /// </summary>
        [DispId(0x60060013)]
        PointsReductionType PointsReduction
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(0x60060013)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(0x60060013)]
            [param: In]
            set;
        }

        /// <summary>
        /// Read-only access to the background object as a wrapped interface.
        /// </summary>
        [DispId(0x60060015)]
        Background Background
        {
            [return: MarshalAs(UnmanagedType.Interface)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(0x60060015)]
			get;
		}
        
        /// <summary>
        /// A separate count with its own DispId; nothing in this interface ties it to
        /// DataLinksCount or lets it index get_DataLink.
        /// </summary>
        [DispId(0x60060016)]
        int ConnectedLinksCount
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(0x60060016)]
            get;
		}
        // CategoryNamesFormat (INDEXED)
        
        [SpecialName]
        [DispId(0x60060017)]
        [return: MarshalAs(UnmanagedType.BStr)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        string get_CategoryNamesFormat([In] int no);
        /// <summary>
        /// Setter half of the indexed CategoryNamesFormat property: it shares DispId 0x60060017
        /// with get_CategoryNamesFormat above. The index comes first and the new BSTR value second,
        /// matching the COM convention for propput with parameters.
        /// </summary>
        [SpecialName()]
        [DispId(0x60060017)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void set_CategoryNamesFormat([In] int no, [In, MarshalAs(UnmanagedType.BStr)] string Style);
        
        /// <summary>
        /// A double passed through unchanged; no range is enforced on the managed side.
        /// </summary>
        [DispId(0x60060019)]
        double MarkersOpacity
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(0x60060019)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(0x60060019)]
            [param: In]
            set;
        }
        
        /// <summary>
        /// Same shape as MarkersOpacity: a double read and written with no managed-side check.
        /// </summary>
        [DispId(0x6006001B)]
        double PlotAreasOpacity
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(0x6006001B)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(0x6006001B)]
            [param: In]
            set;
        }
        
        /// <summary>
        /// PlotGradientType enum value, passed as its integer value.
        /// </summary>
        [DispId(0x6006001D)]
        PlotGradientType PlotAreasGradient
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(0x6006001D)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(0x6006001D)]
            [param: In]
            set;
        }

        /// <summary>
        /// Read-only; callers change font settings through the returned GraphicsFont2 object rather
        /// than by assigning a new one.
        /// </summary>
        [DispId(0x6006001F)]
        GraphicsFont2 Font
        {
            [return: MarshalAs(UnmanagedType.Interface)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(0x6006001F)]
			get;
		}
        
        /// <summary>
        /// double read/write setting forwarded without conversion.
        /// </summary>
        [DispId(0x60060020)]
        double MaxObjZoomFontSize
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(0x60060020)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(0x60060020)]
            [param: In]
            set;
        }
        
        /// <summary>
        /// bool read/write flag marshaled as VARIANT_BOOL.
        /// </summary>
        [DispId(0x60060022)]
        bool UseVariableLongNames
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(0x60060022)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(0x60060022)]
            [param: In]
            set;
        }

        /// <summary>
        /// First member of the 0x6007 block and the only read/write interface-typed property here.
        /// The setter marshals the given object as an interface pointer. If the object is managed
        /// rather than a COM wrapper, the runtime exposes it through a COM callable wrapper.
        /// </summary>
        [DispId(0x60070000)]
        LayoutStyle Style
        {
            [return: MarshalAs(UnmanagedType.Interface)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(0x60070000)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(0x60070000)]
            [param: In]
            [param: MarshalAs(UnmanagedType.Interface)]
			set;
		}

        /// <summary>
        /// Returns the Layout2DAttributes object, a different type from the Layout2D interface
        /// itself.
        /// </summary>
        [DispId(0x60070002)]
        Layout2DAttributes Attribute
        {
            [return: MarshalAs(UnmanagedType.Interface)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(0x60070002)]
			get;
		}

        /// <summary>
        /// Returns the two-dimensional axes collection as a wrapped Axes2D interface.
        /// </summary>
        [DispId(0x60070003)]
        Axes2D Axes
        {
            [return: MarshalAs(UnmanagedType.Interface)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(0x60070003)]
			get;
		}

        /// <summary>
        /// Returns Plots2D under DispId 0x60070004 and sits in its own slot, so it is not an alias
        /// of Plots at 0x60060003.
        /// </summary>
        [DispId(0x60070004)]
        Plots2D Plots_2
        {
            [return: MarshalAs(UnmanagedType.Interface)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(0x60070004)]
			get;
		}
        
        /// <summary>
        /// Read-only Functions2D object; it has no setter.
        /// </summary>
        [DispId(0x60070005)]
        Functions2D Functions
        {
            [return: MarshalAs(UnmanagedType.Interface)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(0x60070005)]
			get;
		}
        
        /// <summary>
        /// Enum-typed AxisPositions value with getter and setter on DispId 0x60070006.
        /// </summary>
        [DispId(0x60070006)]
        AxisPositions AxisPositions
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(0x60070006)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(0x60070006)]
            [param: In]
            set;
        }
        
        /// <summary>
        /// CoordinateSystem value; like the other enum properties, it crosses COM as an integer.
        /// </summary>
        [DispId(0x60070008)]
        CoordinateSystem CoordinateSystem
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(0x60070008)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(0x60070008)]
            [param: In]
            set;
        }
        
        /// <summary>
        /// Together with AxisProportionX and AxisProportionY below, these are three separate
        /// properties; this interface does not compute one from the others.
        /// </summary>
        [DispId(0x6007000A)]
        AxisProportion AxisProportion
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(0x6007000A)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(0x6007000A)]
            [param: In]
            set;
        }
        
        /// <summary>
        /// double forwarded as is; no validation on the managed side.
        /// </summary>
        [DispId(0x6007000C)]
        double AxisProportionX
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(0x6007000C)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(0x6007000C)]
            [param: In]
            set;
        }
        
        /// <summary>
        /// Counterpart of AxisProportionX for the Y direction, with its own DispId.
        /// </summary>
        [DispId(0x6007000E)]
        double AxisProportionY
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(0x6007000E)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(0x6007000E)]
            [param: In]
            set;
        }
        
        /// <summary>
        /// bool flag; the four ZoomArea limits and the four ZoomArea*Defined flags below are
        /// independent properties with no coupling in this interface.
        /// </summary>
        [DispId(0x60070010)]
        bool ZoomAreaEnable
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(0x60070010)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(0x60070010)]
            [param: In]
            set;
        }
        
        /// <summary>
        /// double limit; nothing here checks it against ZoomAreaXMaximum.
        /// </summary>
        [DispId(0x60070012)]
        double ZoomAreaXMinimum
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(0x60070012)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(0x60070012)]
            [param: In]
            set;
        }
        
        /// <summary>
        /// double limit, written and read independently of the minimum.
        /// </summary>
        [DispId(0x60070014)]
        double ZoomAreaXMaximum
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(0x60070014)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(0x60070014)]
            [param: In]
            set;
        }
        
        /// <summary>
        /// double limit for Y, independent of ZoomAreaYMaximum.
        /// </summary>
        [DispId(0x60070016)]
        double ZoomAreaYMinimum
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(0x60070016)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(0x60070016)]
            [param: In]
            set;
        }
        
        /// <summary>
        /// Last of the four ZoomArea limit values; each has its own DispId pair.
        /// </summary>
        [DispId(0x60070018)]
        double ZoomAreaYMaximum
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(0x60070018)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(0x60070018)]
            [param: In]
            set;
        }
        
        /// <summary>
        /// bool flag marshaled as VARIANT_BOOL.
        /// </summary>
        [DispId(0x6007001A)]
        bool MultiplePiesCommonCenter
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(0x6007001A)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(0x6007001A)]
            [param: In]
            set;
        }
        
        /// <summary>
        /// The four MultiplePies radius bounds are plain ints; nothing on the managed side checks
        /// that a minimum is not above its maximum.
        /// </summary>
        [DispId(0x6007001C)]
        int MultiplePiesXRadiusMin
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(0x6007001C)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(0x6007001C)]
            [param: In]
            set;
        }
        
        /// <summary>
        /// int bound, set and read independently of MultiplePiesXRadiusMin.
        /// </summary>
        [DispId(0x6007001E)]
        int MultiplePiesXRadiusMax
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(0x6007001E)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(0x6007001E)]
            [param: In]
            set;
        }
        
        /// <summary>
        /// int bound for Y, set independently of its maximum.
        /// </summary>
        [DispId(0x60070020)]
        int MultiplePiesYRadiusMin
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(0x60070020)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(0x60070020)]
            [param: In]
            set;
        }
        
        /// <summary>
        /// Final radius bound; same int get/set shape as the three before it.
        /// </summary>
        [DispId(0x60070022)]
        int MultiplePiesYRadiusMax
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(0x60070022)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(0x60070022)]
            [param: In]
            set;
        }
        
        /// <summary>
        /// int value; it and the Vert counterpart below are separate properties with their own
        /// DispIds.
        /// </summary>
        [DispId(0x60070024)]
        int ScatterplotHistogramProportionHorz
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(0x60070024)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(0x60070024)]
            [param: In]
            set;
        }
        
        /// <summary>
        /// int value forwarded without range checks.
        /// </summary>
        [DispId(0x60070026)]
        int ScatterplotHistogramProportionVert
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(0x60070026)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(0x60070026)]
            [param: In]
            set;
        }
        
        /// <summary>
        /// bool flag marshaled as VARIANT_BOOL.
        /// </summary>
        [DispId(0x60070028)]
        bool UseMoveableLabels
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(0x60070028)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(0x60070028)]
            [param: In]
            set;
        }
        
        /// <summary>
        /// Enum-typed ConnectLabelsType; ConnectLabelsDistance below is a separate int setting.
        /// </summary>
        [DispId(0x6007002A)]
        ConnectLabelsType ConnectLabels
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(0x6007002A)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(0x6007002A)]
            [param: In]
            set;
        }
        
        /// <summary>
        /// int passed through as is; no unit or range is enforced here.
        /// </summary>
        [DispId(0x6007002C)]
        int ConnectLabelsDistance
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(0x6007002C)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(0x6007002C)]
            [param: In]
            set;
        }
        
        /// <summary>
        /// bool flag with its own getter and setter.
        /// </summary>
        [DispId(0x6007002E)]
        bool DrawFrameWhenConnectingPointAndLabel
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(0x6007002E)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(0x6007002E)]
            [param: In]
            set;
        }
        
        /// <summary>
        /// bool form of this setting; ShowCategoryClassNamesEx further down has its own DispId and
        /// takes a CategoryNamesType enum instead.
        /// </summary>
        [DispId(0x60070030)]
        bool ShowCategoryClassNames
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(0x60070030)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(0x60070030)]
            [param: In]
            set;
        }
        
        /// <summary>
        /// bool flag; the four Defined flags are stored and read separately from the ZoomArea limit
        /// values.
        /// </summary>
        [DispId(0x60070032)]
        bool ZoomAreaXMinDefined
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(0x60070032)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(0x60070032)]
            [param: In]
            set;
        }
        
        /// <summary>
        /// bool flag paired by name only with ZoomAreaXMaximum; no link is enforced here.
        /// </summary>
        [DispId(0x60070034)]
        bool ZoomAreaXMaxDefined
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(0x60070034)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(0x60070034)]
            [param: In]
            set;
        }
        
        /// <summary>
        /// Same bool get/set shape as the other Defined flags.
        /// </summary>
        [DispId(0x60070036)]
        bool ZoomAreaYMinDefined
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(0x60070036)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(0x60070036)]
            [param: In]
            set;
        }
        
        /// <summary>
        /// Last Defined flag; each of the four has its own DispId.
        /// </summary>
        [DispId(0x60070038)]
        bool ZoomAreaYMaxDefined
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(0x60070038)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(0x60070038)]
            [param: In]
            set;
        }
        
        /// <summary>
        /// int width passed as is to the native side.
        /// </summary>
        [DispId(0x6007003A)]
        int ScaleBreakWidth
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(0x6007003A)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(0x6007003A)]
            [param: In]
            set;
        }
        
        /// <summary>
        /// Read-only access to the GraphTable object as a wrapped interface.
        /// </summary>
        [DispId(0x6007003C)]
        GraphTable Table
        {
            [return: MarshalAs(UnmanagedType.Interface)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(0x6007003C)]
			get;
		}
        
        /// <summary>
        /// FHidden on both accessors hides the member from type-library browsers, but it still
        /// holds its slot and can be called like any other member.
        /// </summary>
        [DispId(0x6007003D)]
        bool MoveableRefLines
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(0x6007003D)]
            [TypeLibFunc(TypeLibFuncFlags.FHidden)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [TypeLibFunc(TypeLibFuncFlags.FHidden)]
            [DispId(0x6007003D)]
            [param: In]
            set;
        }
        
        /// <summary>
        /// Enum-valued variant of ShowCategoryClassNames under a separate DispId; setting one is
        /// not mirrored into the other by this interface.
        /// </summary>
        [DispId(0x6007003F)]
        CategoryNamesType ShowCategoryClassNamesEx
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(0x6007003F)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(0x6007003F)]
            [param: In]
            set;
        }
        
        /// <summary>
        /// Last declared member, so it occupies the final vtable slot. New members can only go
        /// after it, in the order the native type library lists them, or existing calls land on the
        /// wrong function.
        /// </summary>
        [DispId(0x60070041)]
        bool AutoDistributeLabels
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(0x60070041)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(0x60070041)]
            [param: In]
            set;
        }
    }
}
