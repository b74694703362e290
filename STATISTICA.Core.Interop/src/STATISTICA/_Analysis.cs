namespace STATISTICA
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Default interface of AnalysisClass: the members that the coclass declares. The Guid is not
    /// confirmed.
    /// </summary>
    [ComImport]
    [Guid("313F87C2-25FE-51B4-8286-7B25BB29596E")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    // Dual, as its type library says (the default).
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface _Analysis
    {
        [DispId(1610743814)]
        int Run();

        [DispId(1610743815)]
        void GoBack();

        [DispId(1610743824)]
        void Activate();

        [DispId(1610743833)]
        void Close();

        [DispId(1610743844)]
        void ClearSavedOutputs();

        // Called by ProductTraceabilityLib; DispIds not confirmed.
        [DispId(1610743808)]
        Application Application { [MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.Interface)][DispId(1610743808)] get; }

        [DispId(1610743810)]
        object Dialog { [MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.IDispatch)][DispId(1610743810)] get; }

        [DispId(1610743830)]
        bool Minimize { [MethodImpl(MethodImplOptions.InternalCall)][DispId(1610743830)] get; [MethodImpl(MethodImplOptions.InternalCall)][param: In][DispId(1610743830)] set; }

        [DispId(1610743840)]
        AnalysisOption AnalysisOption { [MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.Interface)][DispId(1610743840)] get; }

        // Called by the Stepwise Model Builder; DispIds not confirmed.
        [DispId(1610743850)]
        object DataFile { [MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.IDispatch)][DispId(1610743850)] get; }

        [DispId(1610743851)]
        bool Visible { [MethodImpl(MethodImplOptions.InternalCall)][DispId(1610743851)] get; [MethodImpl(MethodImplOptions.InternalCall)][param: In][DispId(1610743851)] set; }

        [DispId(1610743852)]
        bool WarnOnDataChange { [MethodImpl(MethodImplOptions.InternalCall)][DispId(1610743852)] get; [MethodImpl(MethodImplOptions.InternalCall)][param: In][DispId(1610743852)] set; }

        /// <summary>
        /// The id of the module the analysis was created for.
        /// </summary>
        [DispId(1610743853)]
        AnalysisIdentifier StatisticaModule { [MethodImpl(MethodImplOptions.InternalCall)][DispId(1610743853)] get; }

        /// <summary>
        /// Run without recording the step in the analysis macro; returns what Run returns.
        /// </summary>
        [DispId(1610743854)]
        int ExecuteNoRecording();

        // Called by the Weight of Evidence solution; DispIds not confirmed.
        [DispId(1610743860)]
        OutputOption OutputOption { [MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.Interface)][DispId(1610743860)] get; }

        [DispId(1610743861)]
        CaseWeight CaseWeight { [MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.Interface)][DispId(1610743861)] get; }

        [DispId(1610743862)]
        CaseWeightSource CaseWeightSource { [MethodImpl(MethodImplOptions.InternalCall)][DispId(1610743862)] get; [MethodImpl(MethodImplOptions.InternalCall)][param: In][DispId(1610743862)] set; }

        // Called by the Reporting Table; DispIds not confirmed.
        [DispId(1610743870)]
        string Name { [MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.BStr)][DispId(1610743870)] get; }

        /// <summary>The id of the analysis document, by which the host finds it again.</summary>
        [DispId(1610743871)]
        string DocumentId { [MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.BStr)][DispId(1610743871)] get; }

        [DispId(1610743872)]
        SelectionConditionSource SelectionConditionSource { [MethodImpl(MethodImplOptions.InternalCall)][DispId(1610743872)] get; [MethodImpl(MethodImplOptions.InternalCall)][param: In][DispId(1610743872)] set; }

        [DispId(1610743874)]
        SelectionCondition SelectionCondition { [MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.Interface)][DispId(1610743874)] get; }

        /// <summary>Places docs in the analysis' output (its workbook or the application's output).</summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispId(1610743875)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ApplicationOutput get_RouteOutput([In][MarshalAs(UnmanagedType.Struct)] object docs);
    }
}
