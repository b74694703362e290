/*
 * Declares three COM-imported dual interfaces that managed code uses to drive characteristic
 * objects owned by an external component. It also turns off the missing-XML-comment warning
 * (CS1591) for the whole file, since none of the members carry documentation. Characteristic is
 * the central type: it exposes read-write settings, read-only identity and revision data, and
 * calls that save, remove, refresh, clone or re-path the object. CharacteristicDocuments returns
 * Characteristic instances by ID and revision and handles check-out calls.
 * CharacteristicReturnCodes pairs a characteristic value with a list of selected return codes.
 * Each member is bound by its DispId for IDispatch calls and by its declaration position for
 * vtable calls, so both must match the component's type library.
 */
#pragma warning disable CS1591

namespace TalreRix
{
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("86C68C97-F2D2-11D4-9AD8-00B0D0759467")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    public partial interface Characteristic
    {
        
        /// <summary>
        /// DispId 0 is the COM default-member identifier. Late-bound callers that read or assign
        /// the object's value without naming a member therefore reach Name. Because the interface
        /// is dual, early-bound calls use vtable slots fixed by declaration order. Inserting,
        /// removing or reordering members here shifts every later slot and sends calls to the wrong
        /// native function.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(0)]
        string Name
        {
            // InternalCall means the runtime supplies the body and forwards the call through the
            // COM interface; no managed IL runs. The getter and setter share one DispId because
            // COM treats them as the get and put halves of a single property.
            [System.Runtime.InteropServices.DispIdAttribute(0)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            
            // The [In] argument is marshaled as a BSTR towards the component only; nothing is
            // copied back into the caller's string after the call.
            [System.Runtime.InteropServices.DispIdAttribute(0)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [param: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }
        
        /// <summary>
        /// Description follows the same read-write BSTR pattern as Name, but under its own DispId.
        /// Late-bound callers must name it explicitly.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743810)]
        string Description
        {
            [System.Runtime.InteropServices.DispIdAttribute(1610743810)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            
            [System.Runtime.InteropServices.DispIdAttribute(1610743810)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [param: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }
        
        /// <summary>
        /// ID has only a get accessor. Assigning it from C# is a compile-time error rather than a
        /// failure at the COM boundary.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743812)]
        int ID
        {
            [System.Runtime.InteropServices.DispIdAttribute(1610743812)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// Path is read-write here. ChangePath further down also takes a path string together with
        /// an audit-log reason.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743813)]
        string Path
        {
            [System.Runtime.InteropServices.DispIdAttribute(1610743813)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            
            [System.Runtime.InteropServices.DispIdAttribute(1610743813)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [param: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }
        
        /// <summary>
        /// FullPath is get-only, so it can be read but never assigned through this interface.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743815)]
        string FullPath
        {
            [System.Runtime.InteropServices.DispIdAttribute(1610743815)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// bool members carry no MarshalAs attribute, so the COM interop default applies. That
        /// default is VARIANT_BOOL, where true crosses as -1 and false as 0, rather than a one-byte
        /// C bool.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743816)]
        bool AutoSave
        {
            [System.Runtime.InteropServices.DispIdAttribute(1610743816)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            
            [System.Runtime.InteropServices.DispIdAttribute(1610743816)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.InAttribute()]
            set;
        }
        
        /// <summary>
        /// No member uses PreserveSig. A failing HRESULT from the component is therefore turned
        /// into a managed exception, typically COMException, instead of being returned. Callers of
        /// Remove and the other void methods should expect exceptions, not status codes.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743818)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Remove();
        
        /// <summary>
        /// Save takes no arguments. SaveEx further down is the variant that accepts a
        /// CharacteristicUpdateInfo object.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743819)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Save();
        
        /// <summary>
        /// CharacteristicType is passed without a MarshalAs attribute, so its marshaling follows
        /// that type's own declaration.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743820)]
        CharacteristicType Type
        {
            [System.Runtime.InteropServices.DispIdAttribute(1610743820)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            
            [System.Runtime.InteropServices.DispIdAttribute(1610743820)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.InAttribute()]
            set;
        }
        
        /// <summary>
        /// ChartType is both the property name and its type. In C#, the type name inside this
        /// interface still resolves for the declaration because member lookup and type lookup are
        /// distinguished by context.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743822)]
        ChartType ChartType
        {
            [System.Runtime.InteropServices.DispIdAttribute(1610743822)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            
            [System.Runtime.InteropServices.DispIdAttribute(1610743822)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.InAttribute()]
            set;
        }

        /// <summary>
        /// DefectLabel is split into explicit get_ and set_ methods because the getter returns a
        /// BSTR while the setter accepts a VARIANT. A C# property cannot have different types for
        /// its two accessors. Both methods share DispId 1610743824, so IDispatch clients still see
        /// one property.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743824)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string get_DefectLabel();

        /// <summary>
        /// The object argument is marshaled as a VARIANT (UnmanagedType.Struct). The runtime picks
        /// the VARTYPE from the boxed value's runtime type: a string becomes VT_BSTR, an int VT_I4,
        /// and null VT_EMPTY.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743824)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void set_DefectLabel([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object LabelName);
        
        /// <summary>
        /// ReasonableHigh and ReasonableLow are plain doubles passed by value. Nothing in this
        /// declaration enforces an order between them.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743826)]
        double ReasonableHigh
        {
            [System.Runtime.InteropServices.DispIdAttribute(1610743826)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            
            [System.Runtime.InteropServices.DispIdAttribute(1610743826)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.InAttribute()]
            set;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1610743828)]
        double ReasonableLow
        {
            [System.Runtime.InteropServices.DispIdAttribute(1610743828)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            
            [System.Runtime.InteropServices.DispIdAttribute(1610743828)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.InAttribute()]
            set;
        }
        
        /// <summary>
        /// EnableCheckReasonableValue and ReasonableLimitEnabled are separate members with separate
        /// DispIds. Assigning one through this interface does not by itself assign the other.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743830)]
        bool EnableCheckReasonableValue
        {
            [System.Runtime.InteropServices.DispIdAttribute(1610743830)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            
            [System.Runtime.InteropServices.DispIdAttribute(1610743830)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.InAttribute()]
            set;
        }
        
        /// <summary>
        /// Properties returns an interface pointer (UnmanagedType.Interface). The runtime wraps it
        /// in a runtime callable wrapper that callers can cast to the Properties interface.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743832)]
        Properties Properties
        {
            [System.Runtime.InteropServices.DispIdAttribute(1610743832)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// IndexerName("Param") gives the indexer's accessors the metadata name Param. Other .NET
        /// languages and reflection see Param rather than the default name Item. C# callers still
        /// write characteristic["key"], and the string key crosses as a BSTR.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743833)]
        [System.Runtime.CompilerServices.IndexerName("Param")]
        object this[[System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string Name]
        {
            // The value comes back as a VARIANT. The runtime converts it to the managed type that
            // matches its VARTYPE, so callers must inspect or cast the result.
            [System.Runtime.InteropServices.DispIdAttribute(1610743833)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            
            // Writes box the value into a VARIANT on the way in. A null reference becomes
            // VT_EMPTY.
            [System.Runtime.InteropServices.DispIdAttribute(1610743833)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [param: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)]
            set;
        }
        
        /// <summary>
        /// FHidden only hides the member from type-library browsers and IntelliSense-style
        /// listings. Calls through the interface behave exactly as for visible members.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743835)]
        double ResolutionHigh
        {
            [System.Runtime.InteropServices.DispIdAttribute(1610743835)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
            get;
            
            [System.Runtime.InteropServices.DispIdAttribute(1610743835)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
            [param: System.Runtime.InteropServices.InAttribute()]
            set;
        }
        
        /// <summary>
        /// ResolutionLow is hidden the same way as ResolutionHigh. Its attributes are listed in a
        /// different order, which has no effect on binding.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743837)]
        double ResolutionLow
        {
            [System.Runtime.InteropServices.DispIdAttribute(1610743837)]
            [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            
            [System.Runtime.InteropServices.DispIdAttribute(1610743837)]
            [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.InAttribute()]
            set;
        }
        
        /// <summary>
        /// Clone returns a new Characteristic interface pointer, wrapped by the runtime. It takes
        /// the new name as a BSTR and SamePlacement as a VARIANT_BOOL. CloneEx is the form that
        /// accepts a CloneInfo object instead.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743839)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        Characteristic Clone([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string Name, [System.Runtime.InteropServices.InAttribute()] bool SamePlacement);
        
        /// <summary>
        /// SaveEx passes the CharacteristicUpdateInfo as an interface pointer. Callers must pass an
        /// object the runtime can expose through that COM interface.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743840)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void SaveEx([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] CharacteristicUpdateInfo UpdateInfo);
        
        /// <summary>
        /// Dirty is read-only, so it can only be observed here and never reset through this
        /// interface.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743841)]
        bool Dirty
        {
            [System.Runtime.InteropServices.DispIdAttribute(1610743841)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// AuditLogReasonForAutoSave is a read-write BSTR property, like Name and Description.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743842)]
        string AuditLogReasonForAutoSave
        {
            [System.Runtime.InteropServices.DispIdAttribute(1610743842)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            
            [System.Runtime.InteropServices.DispIdAttribute(1610743842)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [param: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }
        
        /// <summary>
        /// RemoveEx passes its RemoveInfo argument as an interface pointer, matching how SaveEx and
        /// CloneEx take their info objects.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743844)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void RemoveEx([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] RemoveInfo RemoveInfo);
        
        /// <summary>
        /// Placements is a get-only VARIANT, so its managed type depends on what the component puts
        /// in it at run time. Callers must check the returned object's type before using it.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743845)]
        object Placements
        {
            [System.Runtime.InteropServices.DispIdAttribute(1610743845)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// ReadOnly is a get-only bool in VARIANT_BOOL form. This interface offers no way to change
        /// it.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743846)]
        bool ReadOnly
        {
            [System.Runtime.InteropServices.DispIdAttribute(1610743846)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// Refresh returns nothing. RefreshEx below is the form that returns a RefreshResult.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743847)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Refresh();
        
        /// <summary>
        /// RefreshResult is returned without a MarshalAs attribute, so its marshaling follows that
        /// type's own declaration.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743848)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        RefreshResult RefreshEx();
        
        /// <summary>
        /// CloneEx, like Clone, returns a runtime-wrapped Characteristic. Both clone calls hand
        /// back a separate object reference rather than the current one.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743849)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        Characteristic CloneEx([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] CloneInfo CloneInfo);
        
        /// <summary>
        /// DependentProfiles is another get-only VARIANT. The result must be type-checked before
        /// use, the same as with Placements.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743850)]
        object DependentProfiles
        {
            [System.Runtime.InteropServices.DispIdAttribute(1610743850)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1610743851)]
        bool ReasonableLimitEnabled
        {
            [System.Runtime.InteropServices.DispIdAttribute(1610743851)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            
            [System.Runtime.InteropServices.DispIdAttribute(1610743851)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.InAttribute()]
            set;
        }
        
        /// <summary>
        /// DefectLabelID is a get-only int. It is separate from the DefectLabel get_/set_ pair
        /// above and has its own DispId.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743853)]
        int DefectLabelID
        {
            [System.Runtime.InteropServices.DispIdAttribute(1610743853)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// This is a parameterized property getter, declared as a method because C# properties
        /// cannot take arguments. AllPaths crosses as VARIANT_BOOL, and the result comes back as a
        /// BSTR.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743854)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string get_PathEx([System.Runtime.InteropServices.InAttribute()] bool AllPaths);
        
        /// <summary>
        /// ProductTraceabilityRoles is hidden from browsers and returns an interface pointer. It is
        /// distinct from the singular ProductTraceabilityRole property further down.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743855)]
        ProductTraceabilityRoles ProductTraceabilityRoles
        {
            [System.Runtime.InteropServices.DispIdAttribute(1610743855)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// All four flags are positional VARIANT_BOOLs with no defaults. Callers must supply every
        /// one, and swapping two arguments silently changes the result instead of failing.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743856)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string get_PathEx2([System.Runtime.InteropServices.InAttribute()] bool AllPaths, [System.Runtime.InteropServices.InAttribute()] bool IncludeRoot, [System.Runtime.InteropServices.InAttribute()] bool IncludeName, [System.Runtime.InteropServices.InAttribute()] bool UseSlashAsSeparator);
        
        /// <summary>
        /// SampleSize is a read-write int. VariableSampleSize below is a separate bool member with
        /// its own DispId.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743857)]
        int SampleSize
        {
            [System.Runtime.InteropServices.DispIdAttribute(1610743857)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            
            [System.Runtime.InteropServices.DispIdAttribute(1610743857)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.InAttribute()]
            set;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1610743859)]
        bool VariableSampleSize
        {
            [System.Runtime.InteropServices.DispIdAttribute(1610743859)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            
            [System.Runtime.InteropServices.DispIdAttribute(1610743859)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.InAttribute()]
            set;
        }
        
        /// <summary>
        /// ProductTraceabilityRole and ProductTraceabilityAggregationType each use a type with the
        /// same name as the property. No MarshalAs is given, so marshaling follows those types'
        /// declarations.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743861)]
        ProductTraceabilityRole ProductTraceabilityRole
        {
            [System.Runtime.InteropServices.DispIdAttribute(1610743861)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            
            [System.Runtime.InteropServices.DispIdAttribute(1610743861)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.InAttribute()]
            set;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1610743863)]
        ProductTraceabilityAggregationType ProductTraceabilityAggregationType
        {
            [System.Runtime.InteropServices.DispIdAttribute(1610743863)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            
            [System.Runtime.InteropServices.DispIdAttribute(1610743863)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.InAttribute()]
            set;
        }
        
        /// <summary>
        /// ChangePath sends both arguments as [In] BSTRs. Path is the same parameter name as the
        /// Path property, but here it is a method argument rather than an assignment to that
        /// property.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743865)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void ChangePath([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string Path, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string AuditLogReason);

        /// <summary>
        /// Unlike DefectLabel, CauseLabel is a true property. Both its accessors use VARIANT, so
        /// the getter and setter share one type.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743866)]
        object CauseLabel
        {
            [System.Runtime.InteropServices.DispIdAttribute(1610743866)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            
            [System.Runtime.InteropServices.DispIdAttribute(1610743866)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [param: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)]
            set;
        }
        
        /// <summary>
        /// ActionLabel follows the same VARIANT-in, VARIANT-out pattern as CauseLabel.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743868)]
        object ActionLabel
        {
            [System.Runtime.InteropServices.DispIdAttribute(1610743868)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            
            [System.Runtime.InteropServices.DispIdAttribute(1610743868)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [param: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)]
            set;
        }
        
        /// <summary>
        /// Revision, ApprovedRevision and ApprovedLevel are all get-only ints. Revision numbers can
        /// only be read here, never assigned.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743870)]
        int Revision
        {
            [System.Runtime.InteropServices.DispIdAttribute(1610743870)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1610743871)]
        int ApprovedRevision
        {
            [System.Runtime.InteropServices.DispIdAttribute(1610743871)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1610743872)]
        int ApprovedLevel
        {
            [System.Runtime.InteropServices.DispIdAttribute(1610743872)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// RevisionHistory returns an interface pointer wrapped by the runtime, like Properties.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743873)]
        RevisionHistory RevisionHistory
        {
            [System.Runtime.InteropServices.DispIdAttribute(1610743873)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// VersionMajor and VersionMinor are separate get-only ints. Version below is a get-only
        /// BSTR, and nothing here derives one from the others.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743874)]
        int VersionMajor
        {
            [System.Runtime.InteropServices.DispIdAttribute(1610743874)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1610743875)]
        int VersionMinor
        {
            [System.Runtime.InteropServices.DispIdAttribute(1610743875)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }

        [System.Runtime.InteropServices.DispIdAttribute(1610743876)]
        string Version
        {
            [System.Runtime.InteropServices.DispIdAttribute(1610743876)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// HasApprovedRevision is a get-only VARIANT_BOOL, separate from the ApprovedRevision
        /// number above.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743877)]
        bool HasApprovedRevision
        {
            [System.Runtime.InteropServices.DispIdAttribute(1610743877)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
    }
    
    /// <summary>
    /// This GUID is the interface's IID. Casting a COM object wrapper to CharacteristicDocuments
    /// makes the runtime call QueryInterface with it, and the cast throws InvalidCastException if
    /// the component does not support that IID.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("86C68D79-F2D2-11D4-9AD8-00B0D0759467")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    public interface CharacteristicDocuments
    {
        /// <summary>
        /// IndexerName("Exist") exposes this three-argument, get-only indexer under the metadata
        /// name Exist. C# callers write docs[hwnd, id, revision] and receive a VARIANT_BOOL
        /// converted to bool.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743808)]
        [System.Runtime.CompilerServices.IndexerName("Exist")]
        bool this[[System.Runtime.InteropServices.InAttribute()] int hwnd, [System.Runtime.InteropServices.InAttribute()] int CharacteristicID, [System.Runtime.InteropServices.InAttribute()] int Revision]
        {
            [System.Runtime.InteropServices.DispIdAttribute(1610743808)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// get_ItemByRevision takes the same three int arguments as the Exist indexer and returns a
        /// Characteristic as a runtime-wrapped interface pointer.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743809)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        Characteristic get_ItemByRevision([System.Runtime.InteropServices.InAttribute()] int hwnd, [System.Runtime.InteropServices.InAttribute()] int CharacteristicID, [System.Runtime.InteropServices.InAttribute()] int Revision);
        
        /// <summary>
        /// get_CheckOut is a parameterized getter declared as a method because it takes two
        /// arguments. It returns a plain int.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743810)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int get_CheckOut([System.Runtime.InteropServices.InAttribute()] int hwnd, [System.Runtime.InteropServices.InAttribute()] int CharacteristicID);
        
        /// <summary>
        /// UndoCheckOut takes the same hwnd and CharacteristicID pair as get_CheckOut and returns
        /// nothing. A failing HRESULT surfaces as an exception.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743811)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void UndoCheckOut([System.Runtime.InteropServices.InAttribute()] int hwnd, [System.Runtime.InteropServices.InAttribute()] int CharacteristicID);
    }

    /// <summary>
    /// This GUID is the IID used when casting a COM object to CharacteristicReturnCodes; the cast
    /// fails if the component does not expose it.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("86C68CCF-F2D2-11D4-9AD8-00B0D0759467")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    public interface CharacteristicReturnCodes
    {
        
        /// <summary>
        /// This property is named Characteristic, like the interface above, but it is typed as a
        /// VARIANT (object) rather than as that interface. Callers must inspect the returned
        /// value's type.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743808)]
        object Characteristic
        {
            [System.Runtime.InteropServices.DispIdAttribute(1610743808)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            
            [System.Runtime.InteropServices.DispIdAttribute(1610743808)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [param: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)]
            set;
        }
        
        /// <summary>
        /// SelectedReturnCodes is split into get_/set_ methods because the setter takes its array
        /// by reference. The getter converts a SAFEARRAY of BSTR into a managed string[], one
        /// element per BSTR.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743810)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.SafeArray, SafeArraySubType=System.Runtime.InteropServices.VarEnum.VT_BSTR)]
        string[] get_SelectedReturnCodes();
        
        /// <summary>
        /// ReturnCodes is passed by ref, so callers must supply a string[] variable rather than an
        /// expression. Each element is converted to a BSTR inside a SAFEARRAY of VT_BSTR.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743810)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void set_SelectedReturnCodes([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.SafeArray, SafeArraySubType=System.Runtime.InteropServices.VarEnum.VT_BSTR)] ref string[] ReturnCodes);
        
        /// <summary>
        /// CharID is a get-only int. It is the only member of this interface that cannot be
        /// assigned.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743812)]
        int CharID
        {
            [System.Runtime.InteropServices.DispIdAttribute(1610743812)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
    }
}
