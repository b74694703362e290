/*
 * Declares four dual COM interfaces that let managed code drive native plot option objects through
 * runtime-callable wrappers; no member has a managed body, so every call crosses into the native
 * object either by vtable slot or through IDispatch using the DispId shown. ParallelCoordPlotType
 * hands out and accepts its style through the Style property typed as ParallelCoordPlotTypeStyle,
 * and that style's CopyFrom takes another instance of the same interface. ParallelCoordLimits and
 * PerFactorParameters are not referenced by the other interfaces here. Because a ComImport
 * interface maps members to vtable slots in declaration order, reordering, inserting or removing a
 * member shifts every later slot and makes calls land on the wrong native method.
 */
namespace SolteNor {
    using System;
    using System.Runtime.InteropServices;


    /// <summary>
    ///Wrapper class for COM Interface ParallelCoordLimits
    ///
    ///GUID: {C9E2B134-3D45-11D4-9FF4-00C04FA0D540}
    /// </summary>
    [

System.Runtime.InteropServices.ComImportAttribute()]
    [

System.Runtime.InteropServices.GuidAttribute("C9E2B134-3D45-11D4-9FF4-00C04FA0D540")]
    [

System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    public interface ParallelCoordLimits : _IObjectPropBase {
        
        /// <summary>
        /// Read-only, so only a getter is declared; the native interface pointer is wrapped in a
        /// runtime-callable wrapper and arrives already typed as STATISTICA._Application, with no
        /// cast needed.
        /// </summary>
        [

System.Runtime.InteropServices.DispIdAttribute(1610743808)]
        STATISTICA._Application Application {
            // The getter repeats the property's DispId; a late-bound caller selects it with that
            // id plus the property-get flag, while early-bound calls use the vtable slot.
            [

System.Runtime.InteropServices.DispIdAttribute(1610743808)]
            [return: 

System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// Marshaled as an IDispatch pointer and typed object, so callers must cast it or use late
        /// binding to reach the parent's members.
        /// </summary>
        [

System.Runtime.InteropServices.DispIdAttribute(1610743809)]
        object Parent {
            // A failed HRESULT from this getter surfaces as an exception, since no member in these
            // interfaces asks to preserve the signature.
            [

System.Runtime.InteropServices.DispIdAttribute(1610743809)]
            [return: 

System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// Read-only in this interface; the returned BSTR is converted into a managed string by the
        /// marshaler.
        /// </summary>
        [

System.Runtime.InteropServices.DispIdAttribute(1610743810)]
        string Name {
            [

System.Runtime.InteropServices.DispIdAttribute(1610743810)]
            [return: 

System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// Returns the owning graph as a Graph interface wrapper; like Application, it is marshaled
        /// as an interface pointer rather than IDispatch.
        /// </summary>
        [

System.Runtime.InteropServices.DispIdAttribute(1610743811)]
        Graph GraphDocument {
            [

System.Runtime.InteropServices.DispIdAttribute(1610743811)]
            [return: 

System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// C# allows only one indexer per interface, so the LSLVariable parameterized property is
        /// the indexer, and IndexerName keeps its metadata name. The other indexed properties below
        /// are declared as explicit get_/set_ method pairs instead.
        /// </summary>
        [

System.Runtime.CompilerServices.IndexerNameAttribute("LSLVariable")]
        [

System.Runtime.InteropServices.DispIdAttribute(1610809344)]
        int this[[System.Runtime.InteropServices.InAttribute()] int indx] {
            // Getter and setter share DispId 1610809344; the next DispId in use is 1610809346,
            // since this read-write pair takes two ids.
            [

System.Runtime.InteropServices.DispIdAttribute(1610809344)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;

            // The assigned int travels only from caller to native object, as InAttribute marks it.
            [

System.Runtime.InteropServices.DispIdAttribute(1610809344)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: 

System.Runtime.InteropServices.InAttribute()]
            set;
        }
        
        /// <summary>
        /// Getter half of an explicit accessor pair: get_LSLValue and set_LSLValue carry the same
        /// DispId, so IDispatch callers tell them apart only by the get or put flag. The index
        /// comes first in both methods.
        /// </summary>
        [

System.Runtime.InteropServices.DispIdAttribute(1610809346)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        double get_LSLValue([

System.Runtime.InteropServices.InAttribute()] int indx);

        
        /// <summary>
        /// The index comes first and the value last, matching the COM property-put layout. Keep
        /// this pair adjacent to its getter, because slot order follows declaration order.
        /// </summary>
        [

System.Runtime.InteropServices.DispIdAttribute(1610809346)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void set_LSLValue([System.Runtime.InteropServices.InAttribute()] int indx, [

System.Runtime.InteropServices.InAttribute()] double value);

        
        /// <summary>
        /// Same get/set pattern as LSLValue, but the element is an int, as with the LSLVariable
        /// indexer; get_USLVariable and set_USLVariable share DispId 1610809348.
        /// </summary>
        [

System.Runtime.InteropServices.DispIdAttribute(1610809348)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int get_USLVariable([

System.Runtime.InteropServices.InAttribute()] int indx);

        
        /// <summary>
        /// Setter for the USLVariable element; its parameter is named Variable rather than value,
        /// but it still sits last, after the index.
        /// </summary>
        [

System.Runtime.InteropServices.DispIdAttribute(1610809348)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void set_USLVariable([System.Runtime.InteropServices.InAttribute()] int indx, [

System.Runtime.InteropServices.InAttribute()] int Variable);

        
        /// <summary>
        /// Double-valued counterpart of USLVariable, mirroring how get_LSLValue pairs with the
        /// LSLVariable indexer.
        /// </summary>
        [

System.Runtime.InteropServices.DispIdAttribute(1610809350)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        double get_USLValue([

System.Runtime.InteropServices.InAttribute()] int indx);

        
        /// <summary>
        /// Shares DispId 1610809350 with get_USLValue; both arguments are in-only.
        /// </summary>
        [

System.Runtime.InteropServices.DispIdAttribute(1610809350)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void set_USLValue([System.Runtime.InteropServices.InAttribute()] int indx, [

System.Runtime.InteropServices.InAttribute()] double value);

        
        /// <summary>
        /// Begins the LT group, which repeats the int Variable / double Value layout of the LSL and
        /// USL groups, with DispIds continuing in steps of two.
        /// </summary>
        [

System.Runtime.InteropServices.DispIdAttribute(1610809352)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int get_LTVariable([

System.Runtime.InteropServices.InAttribute()] int indx);

        
        /// <summary>
        /// Setter for LTVariable at the given index.
        /// </summary>
        [

System.Runtime.InteropServices.DispIdAttribute(1610809352)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void set_LTVariable([System.Runtime.InteropServices.InAttribute()] int indx, [

System.Runtime.InteropServices.InAttribute()] int Variable);

        
        /// <summary>
        /// Double getter for the LT group; shares DispId 1610809354 with set_LTValue.
        /// </summary>
        [

System.Runtime.InteropServices.DispIdAttribute(1610809354)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        double get_LTValue([

System.Runtime.InteropServices.InAttribute()] int indx);

        
        /// <summary>
        /// Setter for LTValue; a failed HRESULT for the given index surfaces as an exception.
        /// </summary>
        [

System.Runtime.InteropServices.DispIdAttribute(1610809354)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void set_LTValue([System.Runtime.InteropServices.InAttribute()] int indx, [

System.Runtime.InteropServices.InAttribute()] double value);

        
        /// <summary>
        /// Begins the UT group, the last of the four int/double groups; DispIds 1610809356 and
        /// 1610809358 finish the stepped sequence.
        /// </summary>
        [

System.Runtime.InteropServices.DispIdAttribute(1610809356)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int get_UTVariable([

System.Runtime.InteropServices.InAttribute()] int indx);

        
        /// <summary>
        /// Setter for UTVariable at the given index.
        /// </summary>
        [

System.Runtime.InteropServices.DispIdAttribute(1610809356)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void set_UTVariable([System.Runtime.InteropServices.InAttribute()] int indx, [

System.Runtime.InteropServices.InAttribute()] int Variable);

        
        /// <summary>
        /// Double getter for the UT group.
        /// </summary>
        [

System.Runtime.InteropServices.DispIdAttribute(1610809358)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        double get_UTValue([

System.Runtime.InteropServices.InAttribute()] int indx);

        
        /// <summary>
        /// Last read-write pair in this interface; the members that follow take consecutive DispIds
        /// because each is a single method.
        /// </summary>
        [

System.Runtime.InteropServices.DispIdAttribute(1610809358)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void set_UTValue([System.Runtime.InteropServices.InAttribute()] int indx, [

System.Runtime.InteropServices.InAttribute()] double value);

        
        /// <summary>
        /// bool is marshaled as VARIANT_BOOL by default in COM interfaces. This read-only query
        /// takes DispId 1610809360, and its matching SetLSLValueUndefined takes the next id. The
        /// index parameter is named no here rather than indx.
        /// </summary>
        [

System.Runtime.InteropServices.DispIdAttribute(1610809360)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        bool get_LSLValueDefined([

System.Runtime.InteropServices.InAttribute()] int no);

        
        /// <summary>
        /// An ordinary method, not a property setter, so no matching get exists under its DispId;
        /// it takes only the index and returns nothing.
        /// </summary>
        [

System.Runtime.InteropServices.DispIdAttribute(1610809361)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void SetLSLValueUndefined([

System.Runtime.InteropServices.InAttribute()] int no);

        
        /// <summary>
        /// Query for the USL group, following the same bool, VARIANT_BOOL pattern as
        /// get_LSLValueDefined.
        /// </summary>
        [

System.Runtime.InteropServices.DispIdAttribute(1610809362)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        bool get_USLValueDefined([

System.Runtime.InteropServices.InAttribute()] int no);

        
        /// <summary>
        /// Method counterpart for the USL group, taking only the index.
        /// </summary>
        [

System.Runtime.InteropServices.DispIdAttribute(1610809363)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void SetUSLValueUndefined([

System.Runtime.InteropServices.InAttribute()] int no);

        
        /// <summary>
        /// Query for the LT group.
        /// </summary>
        [

System.Runtime.InteropServices.DispIdAttribute(1610809364)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        bool get_LTValueDefined([

System.Runtime.InteropServices.InAttribute()] int no);

        
        /// <summary>
        /// Method counterpart for the LT group.
        /// </summary>
        [

System.Runtime.InteropServices.DispIdAttribute(1610809365)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void SetLTValueUndefined([

System.Runtime.InteropServices.InAttribute()] int no);

        
        /// <summary>
        /// Query for the UT group.
        /// </summary>
        [

System.Runtime.InteropServices.DispIdAttribute(1610809366)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        bool get_UTValueDefined([

System.Runtime.InteropServices.InAttribute()] int no);

        
        /// <summary>
        /// Method counterpart for the UT group; it is the final vtable slot of ParallelCoordLimits.
        /// </summary>
        [

System.Runtime.InteropServices.DispIdAttribute(1610809367)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void SetUTValueUndefined([

System.Runtime.InteropServices.InAttribute()] int no);
    }

    /// <summary>
    ///Wrapper class for COM Interface ParallelCoordPlotType
    ///
    ///GUID: {C9E2B132-3D45-11D4-9FF4-00C04FA0D540}
    /// </summary>
    [

System.Runtime.InteropServices.ComImportAttribute()]
    [

System.Runtime.InteropServices.GuidAttribute("C9E2B132-3D45-11D4-9FF4-00C04FA0D540")]
    [

System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    public interface ParallelCoordPlotType : _IObjectProp {
        
        /// <summary>
        /// Begins the same four leading members as ParallelCoordLimits, with identical DispIds,
        /// declared again here because this interface's vtable is laid out from its own
        /// declarations.
        /// </summary>
        [

System.Runtime.InteropServices.DispIdAttribute(1610743808)]
        STATISTICA._Application Application {
            // The interface pointer is wrapped and typed on return, exactly as in
            // ParallelCoordLimits.
            [

System.Runtime.InteropServices.DispIdAttribute(1610743808)]
            [return: 

System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// Returned through IDispatch as object; casting is left to the caller.
        /// </summary>
        [

System.Runtime.InteropServices.DispIdAttribute(1610743809)]
        object Parent {
            [

System.Runtime.InteropServices.DispIdAttribute(1610743809)]
            [return: 

System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// Read-only here; only a getter is declared.
        /// </summary>
        [

System.Runtime.InteropServices.DispIdAttribute(1610743810)]
        string Name {
            [

System.Runtime.InteropServices.DispIdAttribute(1610743810)]
            [return: 

System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// Marshaled as an interface pointer and typed as Graph.
        /// </summary>
        [

System.Runtime.InteropServices.DispIdAttribute(1610743811)]
        Graph GraphDocument {
            [

System.Runtime.InteropServices.DispIdAttribute(1610743811)]
            [return: 

System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// A parameterless query whose bool result is marshaled as VARIANT_BOOL; the DispIds from
        /// here on move to the 1610809344 range.
        /// </summary>
        [

System.Runtime.InteropServices.DispIdAttribute(1610809344)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        bool IsCustomized();
        
        /// <summary>
        /// No arguments and no result; any failure reaches the caller only as an exception from the
        /// failed HRESULT.
        /// </summary>
        [

System.Runtime.InteropServices.DispIdAttribute(1610809345)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void ActivateStyle();
        
        /// <summary>
        /// Parameterless like ActivateStyle; its effect happens entirely in the native object.
        /// </summary>
        [

System.Runtime.InteropServices.DispIdAttribute(1610809346)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void DefaultStyle();
        
        /// <summary>
        /// The argument is marshaled as a VARIANT because of UnmanagedType.Struct on object, and
        /// the Optional attribute lets callers leave it out.
        /// </summary>
        [

System.Runtime.InteropServices.DispIdAttribute(1610809347)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void CopyToStyle([

System.Runtime.InteropServices.InAttribute()] [

System.Runtime.InteropServices.Optional()] [

System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object inStyle);
        
        /// <summary>
        /// Read-write, typed as ParallelCoordPlotTypeStyle, which links this interface to the style
        /// interface below. The DispIds move to the 1610874880 range and then step by two for each
        /// read-write property.
        /// </summary>
        [

System.Runtime.InteropServices.DispIdAttribute(1610874880)]
        ParallelCoordPlotTypeStyle Style {
            // The native style pointer is wrapped and returned as ParallelCoordPlotTypeStyle.
            [

System.Runtime.InteropServices.DispIdAttribute(1610874880)]
            [return: 

System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;

            // The assigned style is passed in as an interface pointer, so any object implementing
            // ParallelCoordPlotTypeStyle marshals through its COM interface.
            [

System.Runtime.InteropServices.DispIdAttribute(1610874880)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: 

System.Runtime.InteropServices.InAttribute()] [param: 

System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            set;
        }
        
        /// <summary>
        /// An enum property; its value crosses the boundary as the enum's underlying integer.
        /// </summary>
        [

System.Runtime.InteropServices.DispIdAttribute(1610874882)]
        TypePCNormalizeData Normalize {
            // Getter and setter share DispId 1610874882.
            [

System.Runtime.InteropServices.DispIdAttribute(1610874882)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;

            // Only the enum value is sent to the native object.
            [

System.Runtime.InteropServices.DispIdAttribute(1610874882)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: 

System.Runtime.InteropServices.InAttribute()]
            set;
        }
        
        /// <summary>
        /// An enum property of type TypePCDefinition; TargetValuesDefinition below uses the same
        /// type.
        /// </summary>
        [

System.Runtime.InteropServices.DispIdAttribute(1610874884)]
        TypePCDefinition SpecLimitDefinition {
            // Getter and setter share DispId 1610874884.
            [

System.Runtime.InteropServices.DispIdAttribute(1610874884)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;

            // Sends the new TypePCDefinition value.
            [

System.Runtime.InteropServices.DispIdAttribute(1610874884)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: 

System.Runtime.InteropServices.InAttribute()]
            set;
        }
        
        /// <summary>
        /// A bool property marshaled as VARIANT_BOOL in both directions.
        /// </summary>
        [

System.Runtime.InteropServices.DispIdAttribute(1610874886)]
        bool DisplayTargetValues {
            // Getter and setter share DispId 1610874886.
            [

System.Runtime.InteropServices.DispIdAttribute(1610874886)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;

            // The value is sent in only; reading back requires the getter.
            [

System.Runtime.InteropServices.DispIdAttribute(1610874886)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: 

System.Runtime.InteropServices.InAttribute()]
            set;
        }
        
        /// <summary>
        /// Same enum type as SpecLimitDefinition, but a separate property with its own DispId
        /// 1610874888.
        /// </summary>
        [

System.Runtime.InteropServices.DispIdAttribute(1610874888)]
        TypePCDefinition TargetValuesDefinition {
            // Getter for TargetValuesDefinition.
            [

System.Runtime.InteropServices.DispIdAttribute(1610874888)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;

            // Setter for TargetValuesDefinition.
            [

System.Runtime.InteropServices.DispIdAttribute(1610874888)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: 

System.Runtime.InteropServices.InAttribute()]
            set;
        }
        
        /// <summary>
        /// A bool property with DispId 1610874890.
        /// </summary>
        [

System.Runtime.InteropServices.DispIdAttribute(1610874890)]
        bool DisplayCaseLabels {
            // Getter for DisplayCaseLabels.
            [

System.Runtime.InteropServices.DispIdAttribute(1610874890)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;

            // Setter for DisplayCaseLabels.
            [

System.Runtime.InteropServices.DispIdAttribute(1610874890)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: 

System.Runtime.InteropServices.InAttribute()]
            set;
        }
        
        /// <summary>
        /// A bool property with DispId 1610874892.
        /// </summary>
        [

System.Runtime.InteropServices.DispIdAttribute(1610874892)]
        bool DisplayLines {
            // Getter for DisplayLines.
            [

System.Runtime.InteropServices.DispIdAttribute(1610874892)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;

            // Setter for DisplayLines.
            [

System.Runtime.InteropServices.DispIdAttribute(1610874892)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: 

System.Runtime.InteropServices.InAttribute()]
            set;
        }
        
        /// <summary>
        /// An enum property of type TypePCGrouping, DispId 1610874894.
        /// </summary>
        [

System.Runtime.InteropServices.DispIdAttribute(1610874894)]
        TypePCGrouping Grouping {
            // Getter for Grouping.
            [

System.Runtime.InteropServices.DispIdAttribute(1610874894)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;

            // Setter for Grouping.
            [

System.Runtime.InteropServices.DispIdAttribute(1610874894)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: 

System.Runtime.InteropServices.InAttribute()]
            set;
        }
        
        /// <summary>
        /// A bool property and the last member of ParallelCoordPlotType, so its get and set are the
        /// final two vtable slots.
        /// </summary>
        [

System.Runtime.InteropServices.DispIdAttribute(1610874896)]
        bool GroupAxesTogether {
            // Getter for GroupAxesTogether.
            [

System.Runtime.InteropServices.DispIdAttribute(1610874896)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;

            // Setter for GroupAxesTogether.
            [

System.Runtime.InteropServices.DispIdAttribute(1610874896)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: 

System.Runtime.InteropServices.InAttribute()]
            set;
        }
    }

    /// <summary>
    ///Wrapper class for COM Interface ParallelCoordPlotTypeStyle
    ///
    ///GUID: {C9E2B133-3D45-11D4-9FF4-00C04FA0D540}
    /// </summary>
    [

System.Runtime.InteropServices.ComImportAttribute()]
    [

System.Runtime.InteropServices.GuidAttribute("C9E2B133-3D45-11D4-9FF4-00C04FA0D540")]
    [

System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    public interface ParallelCoordPlotTypeStyle : _IGStyle {
        
        /// <summary>
        /// The leading members repeat the DispIds of the other interfaces, but here Name also has a
        /// setter. As a result, GraphicsStyles takes 1610743812, skipping 1610743811.
        /// </summary>
        [

System.Runtime.InteropServices.DispIdAttribute(1610743808)]
        STATISTICA._Application Application {
            // Returns the application wrapper, as in the other interfaces.
            [

System.Runtime.InteropServices.DispIdAttribute(1610743808)]
            [return: 

System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// Returned through IDispatch as object.
        /// </summary>
        [

System.Runtime.InteropServices.DispIdAttribute(1610743809)]
        object Parent {
            [

System.Runtime.InteropServices.DispIdAttribute(1610743809)]
            [return: 

System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// Unlike the three other interfaces, Name is read-write here, and both accessors use BSTR
        /// marshaling.
        /// </summary>
        [

System.Runtime.InteropServices.DispIdAttribute(1610743810)]
        string Name {
            // The native BSTR is converted to a managed string.
            [

System.Runtime.InteropServices.DispIdAttribute(1610743810)]
            [return: 

System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;

            // The managed string is marshaled to the native side as a BSTR, in only.
            [

System.Runtime.InteropServices.DispIdAttribute(1610743810)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: 

System.Runtime.InteropServices.InAttribute()] [param: 

System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }
        
        /// <summary>
        /// Returns the GraphicsStyles interface wrapper; this member has no counterpart in the
        /// other three interfaces.
        /// </summary>
        [

System.Runtime.InteropServices.DispIdAttribute(1610743812)]
        GraphicsStyles GraphicsStyles {
            // Marshaled as an interface pointer.
            [

System.Runtime.InteropServices.DispIdAttribute(1610743812)]
            [return: 

System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// An enum property with only a getter, so the style's type can be read but not assigned
        /// through this interface.
        /// </summary>
        [

System.Runtime.InteropServices.DispIdAttribute(1610743813)]
        GraphicsStyleType Type {
            // Returns the enum value as its underlying integer.
            [

System.Runtime.InteropServices.DispIdAttribute(1610743813)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// Returns a VARIANT_BOOL result, unlike ActivateStyle and DefaultStyle, which return
        /// nothing.
        /// </summary>
        [

System.Runtime.InteropServices.DispIdAttribute(1610743814)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        bool Clear();
        
        /// <summary>
        /// Takes another ParallelCoordPlotTypeStyle as an interface pointer, so styles obtained
        /// from the Style property of ParallelCoordPlotType can be passed straight in.
        /// </summary>
        [

System.Runtime.InteropServices.DispIdAttribute(1610809344)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void CopyFrom([

System.Runtime.InteropServices.InAttribute()] [

System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] ParallelCoordPlotTypeStyle Style);
    }

    /// <summary>
    ///Wrapper class for COM Interface PerFactorParameters
    ///
    ///GUID: {C9E2B124-3D45-11D4-9FF4-00C04FA0D540}
    /// </summary>
    [

System.Runtime.InteropServices.ComImportAttribute()]
    [

System.Runtime.InteropServices.GuidAttribute("C9E2B124-3D45-11D4-9FF4-00C04FA0D540")]
    [

System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    public interface PerFactorParameters : _IObjectPropBase {
        
        /// <summary>
        /// Begins the same four read-only leading members and DispIds as ParallelCoordLimits; they
        /// must stay first and in this order to keep the vtable slots.
        /// </summary>
        [

System.Runtime.InteropServices.DispIdAttribute(1610743808)]
        STATISTICA._Application Application {
            // Returns the application wrapper.
            [

System.Runtime.InteropServices.DispIdAttribute(1610743808)]
            [return: 

System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// Returned through IDispatch as object.
        /// </summary>
        [

System.Runtime.InteropServices.DispIdAttribute(1610743809)]
        object Parent {
            [

System.Runtime.InteropServices.DispIdAttribute(1610743809)]
            [return: 

System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// Read-only here.
        /// </summary>
        [

System.Runtime.InteropServices.DispIdAttribute(1610743810)]
        string Name {
            [

System.Runtime.InteropServices.DispIdAttribute(1610743810)]
            [return: 

System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// Returns the owning graph.
        /// </summary>
        [

System.Runtime.InteropServices.DispIdAttribute(1610743811)]
        Graph GraphDocument {
            [

System.Runtime.InteropServices.DispIdAttribute(1610743811)]
            [return: 

System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// The first of four bool properties, each marshaled as VARIANT_BOOL; their DispIds start
        /// at 1610809344 and step by two.
        /// </summary>
        [

System.Runtime.InteropServices.DispIdAttribute(1610809344)]
        bool ConnectMeansMedians {
            // Getter for ConnectMeansMedians.
            [

System.Runtime.InteropServices.DispIdAttribute(1610809344)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;

            // Setter for ConnectMeansMedians.
            [

System.Runtime.InteropServices.DispIdAttribute(1610809344)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: 

System.Runtime.InteropServices.InAttribute()]
            set;
        }
        
        /// <summary>
        /// A bool property with DispId 1610809346.
        /// </summary>
        [

System.Runtime.InteropServices.DispIdAttribute(1610809346)]
        bool ShowGroupMeansMedians {
            // Getter for ShowGroupMeansMedians.
            [

System.Runtime.InteropServices.DispIdAttribute(1610809346)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;

            // Setter for ShowGroupMeansMedians.
            [

System.Runtime.InteropServices.DispIdAttribute(1610809346)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: 

System.Runtime.InteropServices.InAttribute()]
            set;
        }
        
        /// <summary>
        /// A bool property with DispId 1610809348.
        /// </summary>
        [

System.Runtime.InteropServices.DispIdAttribute(1610809348)]
        bool PutBoxesAroundGroup {
            // Getter for PutBoxesAroundGroup.
            [

System.Runtime.InteropServices.DispIdAttribute(1610809348)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;

            // Setter for PutBoxesAroundGroup.
            [

System.Runtime.InteropServices.DispIdAttribute(1610809348)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: 

System.Runtime.InteropServices.InAttribute()]
            set;
        }
        
        /// <summary>
        /// The last bool property, DispId 1610809350.
        /// </summary>
        [

System.Runtime.InteropServices.DispIdAttribute(1610809350)]
        bool DisplayVerticalLines {
            // Getter for DisplayVerticalLines.
            [

System.Runtime.InteropServices.DispIdAttribute(1610809350)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;

            // Setter for DisplayVerticalLines.
            [

System.Runtime.InteropServices.DispIdAttribute(1610809350)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: 

System.Runtime.InteropServices.InAttribute()]
            set;
        }
        
        /// <summary>
        /// The only enum-typed property of this interface, of type ScaleValuesDirection, DispId
        /// 1610809352; it is the final pair of vtable slots.
        /// </summary>
        [

System.Runtime.InteropServices.DispIdAttribute(1610809352)]
        ScaleValuesDirection OrientationOfLabels {
            // Returns the enum as its underlying integer.
            [

System.Runtime.InteropServices.DispIdAttribute(1610809352)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;

            // Sends the enum value to the native object.
            [

System.Runtime.InteropServices.DispIdAttribute(1610809352)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: 

System.Runtime.InteropServices.InAttribute()]
            set;
        }
    }
}
