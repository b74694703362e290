namespace STAFactor {
    /// <summary>
    ///ICAResult The definition of the COM interface "Ica Results (Back)".
    ///<p>
    ///Interface: ICAResult the Component Interface to access this class from VBA.
    ///<p> 
    ///Supporting Services: 
    ///<P>* ResultsValues Output Resul..</p>
    ///
    ///</summary>
    [System.Runtime.InteropServices.ComImport()]
    [System.Runtime.InteropServices.Guid("c9e2c2df-3d45-11d4-9ff4-00c04fa0d540")]
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    [System.Reflection.DefaultMember("Name")]
    public interface ICAResult : STAFactor.StaAnalysisDialog {
        #region "ICAResult Methods"

        /// <summary>
        ///Name [Get] .
        ///<p>Property that retrieves expected Statistica variable.</p>
        ///<p>possible values :   Ica Results</p>
        ///</summary>
        [System.Runtime.InteropServices.DispId(0)]
        new string Name { [System.Runtime.InteropServices.DispId(0)] [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] get; }
        /// <summary>
        ///Application [Get] .
        ///<p>Property that retrieves the reference to current Statistica Application..</p>
        ///
        ///</summary>
        [System.Runtime.InteropServices.DispId(1)]
        new object Application { [System.Runtime.InteropServices.DispId(1)] [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] get; }
        /// <summary>
        ///Parent [Get] .
        ///<p>Property that retrieves the reference to the parent object.</p>
        ///
        ///</summary>
        [System.Runtime.InteropServices.DispId(2)]
        new object Parent { [System.Runtime.InteropServices.DispId(2)] [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] get; }
        /// <summary>
        ///OK .
        ///<p>Function that emulates the OK button of the interactive mode.</p>
        ///
        ///</summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(3)]
        new int OK();
        /// <summary>
        ///Cancel .
        ///<p>Function that emulates the Cancel button of the interactive mode.</p>
        ///
        ///</summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(4)]
        new void Cancel();
        /// <summary>
        ///ResultsSelection [Set] .
        ///<p>parameter: V0 (ResultsSelection ) Variables included in the analysis.([index1:1..1026])</p>
        ///
        /// V0 (ResultsSelection ) Variables included in the analysis.
        /// [index1:1..1026]
        ///
        ///</summary>
        [System.Runtime.InteropServices.DispId(5)]
        object ResultsSelection { [System.Runtime.InteropServices.DispId(5)] [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] [param: System.Runtime.InteropServices.In()] set; }
        /// <summary>
        ///ResultsSelectionOption [Set] .
        ///<p>parameter: L0 (ResultsSelectedCases ) Cases(Rows) included in the analysis.(index2:1..7)</p>
        ///<p>possible values : All Cases , With Prompting for All Missing Data&#44;With Prompting for Selecting Missing Data&#44;With Selection&#42;CASELIST&#42; , With Exclusion&#42;CASELIST&#42; , With Selection&#42;CODEBOOK&#42; , With Exclusion&#42;CODEBOOK&#42;</p>
        /// L0 (ResultsSelectedCases ) Cases(Rows) included in the analysis.
        /// index2:1..7
        ///
        /// All Cases  
        /// With Prompting for All Missing Data 
        /// With Prompting for Selecting Missing Data 
        /// With Selection .
        /// CASELIST 
        /// With Exclusion .
        /// CASELIST 
        /// With Selection .
        /// CODEBOOK 
        /// With Exclusion .
        /// CODEBOOK 
        ///
        ///</summary>
        [System.Runtime.InteropServices.DispId(6)]
        object ResultsSelectionOption { [System.Runtime.InteropServices.DispId(6)] [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] [param: System.Runtime.InteropServices.In()] set; }
        /// <summary>
        ///ResultsVariables [Set] .
        ///<p>parameter: V1 (ResultsVariables ) Plot following variables.([index3:1..1024])</p>
        ///
        /// V1 (ResultsVariables ) Plot following variables.
        /// [index3:1..1024]
        ///
        ///</summary>
        [System.Runtime.InteropServices.DispId(7)]
        object ResultsVariables { [System.Runtime.InteropServices.DispId(7)] [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] [param: System.Runtime.InteropServices.In()] set; }
        /// <summary>
        ///ResultsOption [Set] .
        ///<p>parameter: L1 (ResultsVariablesAll ) All Variables.(index4:1..2)</p>
        ///<p>possible values : Selected Variables&#44;All Variables</p>
        /// L1 (ResultsVariablesAll ) All Variables.
        /// index4:1..2
        ///
        /// Selected Variables .
        /// All Variables 
        ///
        ///</summary>
        [System.Runtime.InteropServices.DispId(8)]
        int ResultsOption { [System.Runtime.InteropServices.DispId(8)] [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] [param: System.Runtime.InteropServices.In()] set; }
        /// <summary>
        ///ResultsCodes [Set] .
        ///<p>parameter: V2 (ResultsCodes ) Code variables.([index5:1..1025])</p>
        ///
        /// V2 (ResultsCodes ) Code variables.
        /// [index5:1..1025]
        ///
        ///</summary>
        [System.Runtime.InteropServices.DispId(9)]
        object ResultsCodes { [System.Runtime.InteropServices.DispId(9)] [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] [param: System.Runtime.InteropServices.In()] set; }
        /// <summary>
        ///ResultsSaveFileName [Set] .
        ///<p>parameter: T999 (CompStor ) Save components&#40;scores&#41; to a new data file. File name.</p>
        ///<p> default value  : </p>
        /// T999 (CompStor ) Save components&#40;scores&#41; to a new data file. File name.
        ///  default value  : 
        ///
        ///</summary>
        [System.Runtime.InteropServices.DispId(10)]
        string ResultsSaveFileName { [System.Runtime.InteropServices.DispId(10)] [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] [param: System.Runtime.InteropServices.In()] set; }
        /// <summary>
        ///ResultsValues [Set] .
        ///<p>parameter: V101 ( ) Output Results panel: Results values.([index6:1..1024])</p>
        ///
        /// V101 ( ) Output Results panel: Results values.
        /// [index6:1..1024]
        ///
        ///</summary>
        [System.Runtime.InteropServices.DispId(11)]
        object ResultsValues { [System.Runtime.InteropServices.DispId(11)] [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] [param: System.Runtime.InteropServices.In()] set; }
        /// <summary>
        ///ResultsOutputFields [Set] .
        ///<p>parameter: V100 ( ) Output Results panel: Fields.([index7:1..5])</p>
        ///
        /// V100 ( ) Output Results panel: Fields.
        /// [index7:1..5]
        ///
        ///</summary>
        [System.Runtime.InteropServices.DispId(12)]
        object ResultsOutputFields { [System.Runtime.InteropServices.DispId(12)] [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] [param: System.Runtime.InteropServices.In()] set; }
        /// <summary>
        ///Summary [Get] .
        ///<p>Property that retrieves the output resource.</p>
        ///<p>In interactive mode: Summary.</p>
        ///<p>possible values :   Ica Results - Summary</p>
        /// In interactive mode: Summary.
        ///</summary>
        [System.Runtime.InteropServices.DispId(0x60030000)]
        object Summary { [System.Runtime.InteropServices.DispId(0x60030000)] [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] get; }
        /// <summary>
        ///UnMixingMatrix [Get] .
        ///<p>Property that retrieves the output resource.</p>
        ///<p>In interactive mode: Double-click UnMix .</p>
        ///<p>possible values :   Unmixing Matrix</p>
        /// In interactive mode: Double-click UnMix .
        ///</summary>
        [System.Runtime.InteropServices.DispId(0x60030001)]
        object UnMixingMatrix { [System.Runtime.InteropServices.DispId(0x60030001)] [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] get; }
        /// <summary>
        ///Components [Get] .
        ///<p>Property that retrieves the output resource.</p>
        ///<p>In interactive mode: Save components &#40;.</p>
        ///<p>possible values :   Components</p>
        /// In interactive mode: Save components &#40;.
        ///</summary>
        [System.Runtime.InteropServices.DispId(0x60030002)]
        object Components { [System.Runtime.InteropServices.DispId(0x60030002)] [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] get; }
        /// <summary>
        ///SaveComponents [Get] .
        ///<p>Property that retrieves the output resource.</p>
        ///<p>In interactive mode: Save components &#40;.</p>
        ///<p>possible values :   Save ICA components&#40;scores&#41;</p>
        /// In interactive mode: Save components &#40;.
        ///</summary>
        [System.Runtime.InteropServices.DispId(0x60030003)]
        object SaveComponents { [System.Runtime.InteropServices.DispId(0x60030003)] [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] get; }
        /// <summary>
        ///SelectedComponents [GetIA_IS_ARR] .
        ///<p>Property that retrieves IA_IS_ARR expected Statistica variable.</p>
        ///<p>parameter: V220 (SelectedComponents ) Components to save.([index14:1..1024])</p>
        ///
        /// V220 (SelectedComponents ) Components to save.
        /// [index14:1..1024]
        ///
        ///</summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialName]
        [System.Runtime.InteropServices.DispId(0x60030004)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string get_SelectedComponents();
        /// <summary>
        /// This setter is the write half of the SelectedComponents property, and it must keep the
        /// same DispId as get_SelectedComponents above so that COM callers see one property with a
        /// get and a put, not two members. The two halves are written as separate SpecialName
        /// methods because their types differ: the getter returns a BStr string, while this setter
        /// takes a VARIANT. A single C# property cannot declare different types for get and set, so
        /// merging them into one property would change the signature the dispatch interface
        /// expects. Because the setter takes a VARIANT and the getter returns a string, a script
        /// should not expect to read back the same value type it wrote.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialName]
        [System.Runtime.InteropServices.DispId(0x60030004)]
        void set_SelectedComponents([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object pVal);
        /// <summary>
        ///DescriptivesOfComponents [Get] .
        ///<p>Property that retrieves the output resource.</p>
        ///<p>In interactive mode: Double-click Components - Descriptives .</p>
        ///<p>possible values :   Descriptive statistics</p>
        /// In interactive mode: Double-click Components - Descriptives .
        ///</summary>
        [System.Runtime.InteropServices.DispId(0x60030006)]
        object DescriptivesOfComponents { [System.Runtime.InteropServices.DispId(0x60030006)] [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] get; }
        /// <summary>
        ///HistogramsOfComponents [Get] .
        ///<p>Property that retrieves the output resource.</p>
        ///<p>In interactive mode: Double-click Components - Histograms .</p>
        ///<p>possible values :   Histograms</p>
        /// In interactive mode: Double-click Components - Histograms .
        ///</summary>
        [System.Runtime.InteropServices.DispId(0x60030007)]
        object HistogramsOfComponents { [System.Runtime.InteropServices.DispId(0x60030007)] [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] get; }
        /// <summary>
        ///LineplotsOfComponents [Get] .
        ///<p>Property that retrieves the output resource.</p>
        ///<p>In interactive mode: Double-click Components - Lineplots .</p>
        ///<p>possible values :   Component plots &#40;IC1*,IC2*,...&#41;</p>
        /// In interactive mode: Double-click Components - Lineplots .
        ///</summary>
        [System.Runtime.InteropServices.DispId(0x60030008)]
        object LineplotsOfComponents { [System.Runtime.InteropServices.DispId(0x60030008)] [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] get; }
        /// <summary>
        ///ScatterplotsOfComponents [Get] .
        ///<p>Property that retrieves the output resource.</p>
        ///<p>In interactive mode: Double-click Components - Scatterplots .</p>
        ///<p>possible values :   Matrix plot of components</p>
        /// In interactive mode: Double-click Components - Scatterplots .
        ///</summary>
        [System.Runtime.InteropServices.DispId(0x60030009)]
        object ScatterplotsOfComponents { [System.Runtime.InteropServices.DispId(0x60030009)] [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] get; }
        /// <summary>
        ///MixingMatrix [Get] .
        ///<p>Property that retrieves the output resource.</p>
        ///<p>In interactive mode: Double-click Mixing Matrix .</p>
        ///<p>possible values :   Mixing Matrix</p>
        /// In interactive mode: Double-click Mixing Matrix .
        ///</summary>
        [System.Runtime.InteropServices.DispId(0x6003000a)]
        object MixingMatrix { [System.Runtime.InteropServices.DispId(0x6003000a)] [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] get; }
        /// <summary>
        ///PreWhiteningMatrix [Get] .
        ///<p>Property that retrieves the output resource.</p>
        ///<p>In interactive mode: Double-click Pre-Whiten Mtx .</p>
        ///<p>possible values :   Prewhitening Matrix</p>
        /// In interactive mode: Double-click Pre-Whiten Mtx .
        ///</summary>
        [System.Runtime.InteropServices.DispId(0x6003000b)]
        object PreWhiteningMatrix { [System.Runtime.InteropServices.DispId(0x6003000b)] [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] get; }
        /// <summary>
        ///NonGaussianMatrix [Get] .
        ///<p>Property that retrieves the output resource.</p>
        ///<p>In interactive mode: Double-click Non-Gaussianity .</p>
        ///<p>possible values :   Index of non-Gaussianity</p>
        /// In interactive mode: Double-click Non-Gaussianity .
        ///</summary>
        [System.Runtime.InteropServices.DispId(0x6003000c)]
        object NonGaussianMatrix { [System.Runtime.InteropServices.DispId(0x6003000c)] [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] get; }
        /// <summary>
        ///CovarianceMatrix [Get] .
        ///<p>Property that retrieves the output resource.</p>
        ///<p>In interactive mode: Double-click Covariance .</p>
        ///<p>possible values :   Covariance</p>
        /// In interactive mode: Double-click Covariance .
        ///</summary>
        [System.Runtime.InteropServices.DispId(0x6003000d)]
        object CovarianceMatrix { [System.Runtime.InteropServices.DispId(0x6003000d)] [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] get; }
        /// <summary>
        ///EigenVectors [Get] .
        ///<p>Property that retrieves the output resource.</p>
        ///<p>In interactive mode: Double-click Eigenvalues - Vectors .</p>
        ///<p>possible values :   Eigenvectors</p>
        /// In interactive mode: Double-click Eigenvalues - Vectors .
        ///</summary>
        [System.Runtime.InteropServices.DispId(0x6003000e)]
        object EigenVectors { [System.Runtime.InteropServices.DispId(0x6003000e)] [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] get; }
        /// <summary>
        ///Eigenvalues [Get] .
        ///<p>Property that retrieves the output resource.</p>
        ///<p>In interactive mode: Double-click Eigenvalues - Values .</p>
        ///<p>possible values :   Eigen Values</p>
        /// In interactive mode: Double-click Eigenvalues - Values .
        ///</summary>
        [System.Runtime.InteropServices.DispId(0x6003000f)]
        object Eigenvalues { [System.Runtime.InteropServices.DispId(0x6003000f)] [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] get; }
        /// <summary>
        ///ScreePlot [Get] .
        ///<p>Property that retrieves the output resource.</p>
        ///<p>In interactive mode: Double-click Eigenvalues - Scree plot .</p>
        ///<p>possible values :   Scree plot of eigenvalues</p>
        /// In interactive mode: Double-click Eigenvalues - Scree plot .
        ///</summary>
        [System.Runtime.InteropServices.DispId(0x60030010)]
        object ScreePlot { [System.Runtime.InteropServices.DispId(0x60030010)] [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] get; }
        /// <summary>
        ///DescriptivesOfVariables [Get] .
        ///<p>Property that retrieves the output resource.</p>
        ///<p>In interactive mode: Double-click Variables - Descriptives .</p>
        ///<p>possible values :   Descriptive Statistics</p>
        /// In interactive mode: Double-click Variables - Descriptives .
        ///</summary>
        [System.Runtime.InteropServices.DispId(0x60030011)]
        object DescriptivesOfVariables { [System.Runtime.InteropServices.DispId(0x60030011)] [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] get; }
        /// <summary>
        ///HistogramsOfVariables [Get] .
        ///<p>Property that retrieves the output resource.</p>
        ///<p>In interactive mode: Double-click Variables - Histograms .</p>
        ///<p>possible values :   Histograms</p>
        /// In interactive mode: Double-click Variables - Histograms .
        ///</summary>
        [System.Runtime.InteropServices.DispId(0x60030012)]
        object HistogramsOfVariables { [System.Runtime.InteropServices.DispId(0x60030012)] [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] get; }
        /// <summary>
        ///LineplotsOfVariables [Get] .
        ///<p>Property that retrieves the output resource.</p>
        ///<p>In interactive mode: Double-click Variables - Box plots .</p>
        ///<p>possible values :   Variable plots</p>
        /// In interactive mode: Double-click Variables - Box plots .
        ///</summary>
        [System.Runtime.InteropServices.DispId(0x60030013)]
        object LineplotsOfVariables { [System.Runtime.InteropServices.DispId(0x60030013)] [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] get; }
        /// <summary>
        ///ScatterplotsOfVariables [Get] .
        ///<p>Property that retrieves the output resource.</p>
        ///<p>In interactive mode: Double-click Variables - Scatter plots .</p>
        ///<p>possible values :   Matrix plot of Variables</p>
        /// In interactive mode: Double-click Variables - Scatter plots .
        ///</summary>
        [System.Runtime.InteropServices.DispId(0x60030014)]
        object ScatterplotsOfVariables { [System.Runtime.InteropServices.DispId(0x60030014)] [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] get; }
        /// <summary>
        ///CodeGeneratorSVB [Get] .
        ///<p>Property that retrieves the output resource.</p>
        ///<p>In interactive mode: Components to SVB&#42;SCR .</p>
        ///<p>possible values :   Code Generator - SVBasic</p>
        /// In interactive mode: Components to SVB&#42;SCR .
        ///</summary>
        [System.Runtime.InteropServices.DispId(0x60030015)]
        object CodeGeneratorSVB { [System.Runtime.InteropServices.DispId(0x60030015)] [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] get; }
        /// <summary>
        ///CodeGeneratorCLang [Get] .
        ///<p>Property that retrieves the output resource.</p>
        ///<p>In interactive mode: Components to C&#42; .</p>
        ///<p>possible values :   Code Generator - C &#40;K&amp;R-ANSI&#41;</p>
        /// In interactive mode: Components to C&#42; .
        ///</summary>
        [System.Runtime.InteropServices.DispId(0x60030016)]
        object CodeGeneratorCLang { [System.Runtime.InteropServices.DispId(0x60030016)] [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] get; }
        /// <summary>
        ///CodeGeneratorPMML [Get] .
        ///<p>Property that retrieves the output resource.</p>
        ///<p>In interactive mode: Components to PMML &#40;XML&#41; .</p>
        ///<p>possible values :   Code Generator - PMML &#40;Common&#41;</p>
        /// In interactive mode: Components to PMML &#40;XML&#41; .
        ///</summary>
        [System.Runtime.InteropServices.DispId(0x60030017)]
        object CodeGeneratorPMML { [System.Runtime.InteropServices.DispId(0x60030017)] [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] get; }
        #endregion
    }
}
