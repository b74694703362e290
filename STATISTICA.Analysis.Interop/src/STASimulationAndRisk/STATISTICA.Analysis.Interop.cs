namespace STASimulationAndRisk {
    using System.Runtime.InteropServices;
    
    /// <summary>
    /// Design of experiments and simulation analysis dialog.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("C9E2C39C-3D45-11D4-9FF4-00C04FA0D540")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    public interface SRADesignSimulation : StaAnalysisDialog {
        
        /// <summary>
        /// The name of the analysis.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(0)]
        string Name {
            // The string is marshalled as BSTR, and the interop layer frees it after converting it
            // to a managed string.
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
        }
        
        /// <summary>
        /// The application object.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        object Application {
            // The object is returned as a late-bound IDispatch reference to the application. It is
            // a COM reference counted by the runtime callable wrapper.
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
            get;
        }
        
        /// <summary>
        /// The parent object.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        object Parent {
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
            get;
        }
        
        /// <summary>
        /// Confirms the dialog.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(3)]
        int OK();
        
        /// <summary>
        /// Cancels the dialog.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(4)]
        void Cancel();
        
        /// <summary>
        /// The results selection.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(5)]
        object ResultsSelection {
            // The results properties from here to ResultsOutputFields are set-only. Scripts cannot
            // read back what they assigned through this interface.
            [param: System.Runtime.InteropServices.InAttribute()]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
            set;
        }
        
        /// <summary>
        /// The results selection option.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(6)]
        object ResultsSelectionOption {
            [param: System.Runtime.InteropServices.InAttribute()]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
            set;
        }
        
        /// <summary>
        /// The results variables.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(7)]
        object ResultsVariables {
            [param: System.Runtime.InteropServices.InAttribute()]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
            set;
        }
        
        /// <summary>
        /// The results option.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(8)]
        int ResultsOption {
            // This property is an int passed by value, unlike the neighbouring VARIANT-typed
            // results settings.
            [param: System.Runtime.InteropServices.InAttribute()]
            set;
        }
        
        /// <summary>
        /// The results codes.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(9)]
        object ResultsCodes {
            [param: System.Runtime.InteropServices.InAttribute()]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
            set;
        }
        
        /// <summary>
        /// The output file name for the results.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(10)]
        string ResultsSaveFileName {
            // The name is passed as a BSTR. An empty or null string is handed to the dialog
            // unchanged, and the dialog decides what happens with it.
            [param: System.Runtime.InteropServices.InAttribute()]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }
        
        /// <summary>
        /// The results values.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(11)]
        object ResultsValues {
            [param: System.Runtime.InteropServices.InAttribute()]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
            set;
        }
        
        /// <summary>
        /// An array containing the flags indicating which outputs the report should include.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(12)]
        object ResultsOutputFields {
            // Each entry in the array is a flag that selects one output for the report, as stated
            // in the property description.
            [param: System.Runtime.InteropServices.InAttribute()]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
            set;
        }
        
        /// <summary>
        /// The Variable (Factor) names for the User-Defined Design Matrix.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809344)]
        object UserDefinedDesignMatrixVariableNames {
            // The user-defined design matrix properties use DispIds in steps of two, starting at
            // 1610809344, because each get and set pair counts as two entries. Inserting a member
            // between them would shift every vtable slot after it.
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
            get;
            // Values are passed as VARIANT (UnmanagedType.Struct). Arrays therefore marshal as
            // SAFEARRAY wrapped in a VARIANT, and the element types are checked by the dialog, not
            // by this declaration.
            [param: System.Runtime.InteropServices.InAttribute()]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
            set;
        }
        
        /// <summary>
        /// The values of the User-Defined Design matrix.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809346)]
        object UserDefinedDesignMatrixValues {
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
            get;
            [param: System.Runtime.InteropServices.InAttribute()]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
            set;
        }
        
        /// <summary>
        /// The Mean values for the User-Defined Design Matrix.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809348)]
        object UserDefinedDesignMatrixMean {
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
            get;
            [param: System.Runtime.InteropServices.InAttribute()]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
            set;
        }
        
        /// <summary>
        /// Specifies the St. Deviation values for the User-Defined Design Matrix.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809350)]
        object UserDefinedDesignMatrixStdDeviation {
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
            get;
            [param: System.Runtime.InteropServices.InAttribute()]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
            set;
        }
        
        /// <summary>
        /// Return custom distribution specification for a variable whose identifier is in given column.
        /// </summary>
        [System.Runtime.CompilerServices.IndexerNameAttribute("CustomDistributionSpecification")]
        [System.Runtime.InteropServices.DispIdAttribute(1610809352)]
        object this[[System.Runtime.InteropServices.InAttribute()] int iID] {
            // The indexer is exposed to COM under the name CustomDistributionSpecification through
            // IndexerNameAttribute. Late-bound clients must use that name, not "Item", and iID
            // identifies the variable by its column.
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
            get;
            // This setter and the getter above share DispId 1610809352. For a COM dual interface,
            // the members must stay in this order with these DispIds, because vtable slots follow
            // declaration order.
            [param: System.Runtime.InteropServices.InAttribute()]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
            set;
        }
        
        /// <summary>
        /// Returns simulation specification of variable that is in given column.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        [System.Runtime.InteropServices.DispIdAttribute(1610809354)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
        object get_SimulationSpecificationOfVariable([System.Runtime.InteropServices.InAttribute()] int iID);
        
        /// <summary>
        /// The get and set accessors must share DispId 1610809354 and carry SpecialName, so that
        /// COM sees them as one property put and get pair indexed by the column identifier. If the
        /// set method were renamed or given its own DispId, late-bound callers would be unable to
        /// assign the property.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        [System.Runtime.InteropServices.DispIdAttribute(1610809354)]
        void set_SimulationSpecificationOfVariable([System.Runtime.InteropServices.InAttribute()] int iID, 
		[System.Runtime.InteropServices.InAttribute(), 
		System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
		object newVal);
        
        /// <summary>
        /// Save custom distribution specification of a variable to Input variable.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809356)]
        void SaveDistributionToInput();
        
        /// <summary>
        /// The correlation matrix used in simulation.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809357)]
        object CorrelationMatrix {
            // The matrix is returned as IDispatch, not as a VARIANT array, so callers get a COM
            // object to query. They do not get a copy of the values.
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
            get;
        }
    }
}
