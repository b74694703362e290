/*
 * Declares a dual COM interface through which managed code reaches a k-nearest-neighbors analysis
 * object in a host application. It restates the members of its base dialog interface, then adds
 * the settings for data, sampling, distance, cross-validation and memory as properties and
 * accessor methods. No member has a managed body: the runtime sends each call to the COM object,
 * either by vtable slot or, through IDispatch, by the DispId shown.
 */
namespace STAMachineLearning
{
    using System;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// ComImport with FDual means calls can go early-bound through the vtable, so member order here
    /// must match the COM type's slot order. Inserting, removing or reordering a member shifts
    /// every later slot and sends calls to the wrong native method.
    /// </summary>
    [ComImport]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    [Guid("C9E2C2C1-3D45-11D4-9FF4-00C04FA0D540")]
    [DefaultMember("Name")]
    public interface MachineLearningKNN : StaAnalysisDialog
    {
        /// <summary>
        /// The `new` members restate the base interface in its slot order. A ComImport interface
        /// does not lay out inherited members in its own vtable, so without them the derived
        /// members would start at the wrong slot. DispId 0 is the standard default-value ID,
        /// matching the DefaultMember attribute above.
        /// </summary>
        [DispId(0)]
        new string Name { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(0)] [return: MarshalAs(UnmanagedType.BStr)] get; }

        /// <summary>
        /// Application and Parent are marshalled as IDispatch pointers, so callers get late-bound
        /// objects typed as object.
        /// </summary>
        [DispId(1)]
        new object Application { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }

        [DispId(2)]
        new object Parent { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(2)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }

        /// <summary>
        /// The meaning of OK's int result is set by the COM object; nothing here interprets it.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(3)]
        new int OK();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(4)]
        new void Cancel();

        /// <summary>
        /// The Results members from here through DispId 12 are write-only. Each object-typed one is
        /// marshalled as a VARIANT, so arrays, strings or numbers can be passed as the native side
        /// accepts.
        /// </summary>
        [DispId(5)]
        new object ResultsSelection { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(5)] [param: In] [param: MarshalAs(UnmanagedType.Struct)] set; }

        [DispId(6)]
        new object ResultsSelectionOption { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(6)] [param: In] [param: MarshalAs(UnmanagedType.Struct)] set; }

        [DispId(7)]
        new object ResultsVariables { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(7)] [param: In] [param: MarshalAs(UnmanagedType.Struct)] set; }

        /// <summary>
        /// ResultsOption is the only Results setter taking a plain int rather than a VARIANT or
        /// BSTR.
        /// </summary>
        [DispId(8)]
        new int ResultsOption { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(8)] [param: In] set; }

        [DispId(9)]
        new object ResultsCodes { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(9)] [param: In] [param: MarshalAs(UnmanagedType.Struct)] set; }

        [DispId(10)]
        new string ResultsSaveFileName { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(10)] [param: In] [param: MarshalAs(UnmanagedType.BStr)] set; }

        [DispId(11)]
        new object ResultsValues { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(11)] [param: In] [param: MarshalAs(UnmanagedType.Struct)] set; }

        [DispId(12)]
        new object ResultsOutputFields { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(12)] [param: In] [param: MarshalAs(UnmanagedType.Struct)] set; }

        /// <summary>
        /// The members added by this interface use a separate DispId range. Each property's getter
        /// and setter share one ID, and the next property's ID is two higher, so a new member must
        /// keep to the native type library's numbering.
        /// </summary>
        [DispId(1610809344)]
        int CasewiseDeletionOfMD { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1610809344)] get; [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1610809344)] [param: In] set; }

        [DispId(1610809346)]
        int MeanSubstitutionOfMD { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1610809346)] get; [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1610809346)] [param: In] set; }

        /// <summary>
        /// Variables is split into get_/set_ methods because its getter returns a BSTR while its
        /// setter takes a VARIANT. A C# property needs one type for both accessors, so the pair
        /// must stay adjacent and in this order to fill two slots.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809348)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_Variables();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809348)]
        void set_Variables([In] [MarshalAs(UnmanagedType.Struct)] object pVal);

        /// <summary>
        /// Same split as Variables: reading gives a string, writing accepts any VARIANT.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809350)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_ResponseCodes();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809350)]
        void set_ResponseCodes([In] [MarshalAs(UnmanagedType.Struct)] object pVal);

        /// <summary>
        /// Same split as Variables, under its own DispId shared by both methods.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809352)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_PredictorCodes();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809352)]
        void set_PredictorCodes([In] [MarshalAs(UnmanagedType.Struct)] object pVal);

        /// <summary>
        /// The int-typed properties from here on carry whatever values the native object accepts.
        /// No range is checked on the managed side, so bad values surface only as COM errors from
        /// the call.
        /// </summary>
        [DispId(1610809354)]
        int UseRandomSampling { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1610809354)] get; [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1610809354)] [param: In] set; }

        [DispId(1610809356)]
        int UseSubsetvariable { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1610809356)] get; [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1610809356)] [param: In] set; }

        [DispId(1610809358)]
        int UseFirstNCases { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1610809358)] get; [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1610809358)] [param: In] set; }

        /// <summary>
        /// SizeOfExamples is the only double-typed setting, so fractional values pass through
        /// unchanged.
        /// </summary>
        [DispId(1610809360)]
        double SizeOfExamples { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1610809360)] get; [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1610809360)] [param: In] set; }

        [DispId(1610809362)]
        int SeedForRandomSampling { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1610809362)] get; [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1610809362)] [param: In] set; }

        /// <summary>
        /// SamplingVariable and CodeForExamples are plain BSTR strings both ways, unlike the
        /// VARIANT-taking setters above.
        /// </summary>
        [DispId(1610809364)]
        string SamplingVariable { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1610809364)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1610809364)] [param: In] [param: MarshalAs(UnmanagedType.BStr)] set; }

        [DispId(1610809366)]
        string CodeForExamples { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1610809366)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1610809366)] [param: In] [param: MarshalAs(UnmanagedType.BStr)] set; }

        /// <summary>
        /// NValue and KNearestNeighbors are independent properties with separate IDs. Setting one
        /// does not change the other on the managed side.
        /// </summary>
        [DispId(1610809368)]
        int NValue { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1610809368)] get; [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1610809368)] [param: In] set; }

        [DispId(1610809370)]
        int KNearestNeighbors { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1610809370)] get; [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1610809370)] [param: In] set; }

        /// <summary>
        /// Euclidean, SquaredEuclidean, CityBlock and Chebychev are four separate int properties.
        /// Any link between them, such as only one being active, is kept by the COM object, not
        /// here.
        /// </summary>
        [DispId(1610809372)]
        int Euclidean { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1610809372)] get; [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1610809372)] [param: In] set; }

        [DispId(1610809374)]
        int SquaredEuclidean { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1610809374)] get; [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1610809374)] [param: In] set; }

        [DispId(1610809376)]
        int CityBlock { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1610809376)] get; [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1610809376)] [param: In] set; }

        [DispId(1610809378)]
        int Chebychev { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1610809378)] get; [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1610809378)] [param: In] set; }

        [DispId(1610809380)]
        int StandardizeDistances { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1610809380)] get; [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1610809380)] [param: In] set; }

        [DispId(1610809382)]
        int UseWeightedAverage { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1610809382)] get; [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1610809382)] [param: In] set; }

        /// <summary>
        /// ApplyCrossV, VValue and CrossVSeed are separate settings. Whether VValue or CrossVSeed
        /// matter when ApplyCrossV is unset is decided by the native side.
        /// </summary>
        [DispId(1610809384)]
        int ApplyCrossV { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1610809384)] get; [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1610809384)] [param: In] set; }

        [DispId(1610809386)]
        int VValue { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1610809386)] get; [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1610809386)] [param: In] set; }

        [DispId(1610809388)]
        int CrossVSeed { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1610809388)] get; [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1610809388)] [param: In] set; }

        /// <summary>
        /// MinimumK, MaximumK and DeltaK are stored independently. Nothing here requires MinimumK
        /// to be at most MaximumK or DeltaK to be positive.
        /// </summary>
        [DispId(1610809390)]
        int MinimumK { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1610809390)] get; [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1610809390)] [param: In] set; }

        [DispId(1610809392)]
        int MaximumK { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1610809392)] get; [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1610809392)] [param: In] set; }

        [DispId(1610809394)]
        int DeltaK { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1610809394)] get; [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1610809394)] [param: In] set; }

        /// <summary>
        /// RestrictMemoryUsage and MemoryUsageLimit close the vtable. New members belong after this
        /// one only if the native interface adds them there too.
        /// </summary>
        [DispId(1610809396)]
        int RestrictMemoryUsage { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1610809396)] get; [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1610809396)] [param: In] set; }

        [DispId(1610809398)]
        int MemoryUsageLimit { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1610809398)] get; [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1610809398)] [param: In] set; }
    }
}
