/*
 * Declares the managed view of a spreadsheet COM object, so callers can read and rename it and
 * read its size. It also covers reading and writing variable names, long names, types and
 * measurement types, missing-data flags and cell text, resizing the sheet, inserting cases,
 * writing a block of data and fetching its ranges. No member has a body: the InternalCall
 * attribute hands each call to the runtime, which forwards it to the COM object behind the
 * reference. Members are bound by their position in this declaration, so reordering them would
 * send calls to the wrong vtable slot. Get/set pairs that share a DispId form one COM property,
 * and strings cross the boundary as BSTRs.
 */
namespace STATISTICA {
    /// <summary>
    /// TypeIdentifier together with the Guid lets the runtime treat this interface as the same type
    /// as any equivalent declaration carrying that GUID, so spreadsheet objects obtained elsewhere
    /// cast to it.
    /// </summary>
    [System.Runtime.InteropServices.ComImport]
    [System.Runtime.InteropServices.Guid("C9E2A006-3D45-11D4-9FF4-00C04FA0D540")]
    [System.Runtime.InteropServices.TypeIdentifier()]
    public interface _Spreadsheet {
        /// <summary>
        /// DispId 0 is the COM default member, so a late-bound read of the spreadsheet's value
        /// returns this name.
        /// </summary>
        [System.Runtime.InteropServices.DispId(0)]
        string Name {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(0)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            // The In attribute makes the new name input only: it is converted to a BSTR for the
            // call and nothing is copied back.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(0)]
            [param: System.Runtime.InteropServices.In()]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }

        /// <summary>
        /// The variable count is read-only here; within this interface the size changes through
        /// SetSize, and the case count also through AddCases.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610743812)]
        int NumberOfVariables {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1610743812)]
            get;
        }

        [System.Runtime.InteropServices.DispId(1610743813)]
        int NumberOfCases {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1610743813)]
            get;
        }

        /// <summary>
        /// The indexer reads or writes a variable's name by its number; IndexerName exposes it as
        /// VariableName to reflection and other languages, while C# callers write sheet[varNo].
        /// </summary>
        [System.Runtime.CompilerServices.IndexerName("VariableName")]
        [System.Runtime.InteropServices.DispId(1610743815)]
        string this[[System.Runtime.InteropServices.In()] int VarNo] {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1610743815)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1610743815)]
            [param: System.Runtime.InteropServices.In()]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }

        /// <summary>
        /// Parameterised properties other than the indexer are declared as plain get_/set_ methods,
        /// so callers invoke them by these names; this one shares its DispId with
        /// set_VariableLongName below, which makes the two one COM property.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialName]
        [System.Runtime.InteropServices.DispId(1610743816)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string get_VariableLongName([System.Runtime.InteropServices.In()] int VarNo);

        /// <summary>
        /// Returns the variable's type as a VariableType value; set_VariableType below writes it
        /// under the same DispId.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialName]
        [System.Runtime.InteropServices.DispId(1610743817)]
        STATISTICADataMiner.VariableType get_VariableType([System.Runtime.InteropServices.In()] int VarNo);

        /// <summary>
        /// Addresses one cell by case first and variable second, the reverse of the order a reader
        /// might expect from the variable-only getters, and returns true when that cell holds
        /// missing data.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialName]
        [System.Runtime.InteropServices.DispId(1610743822)]
        bool get_MissingData([System.Runtime.InteropServices.In()] int CaseNo, [System.Runtime.InteropServices.In()] int VarNo);

        /// <summary>
        /// Returns the count of text labels for the given variable number.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialName]
        [System.Runtime.InteropServices.DispId(1610743824)]
        int get_NumberOfTextLabels([System.Runtime.InteropServices.In()] int VarNo);

        /// <summary>
        /// Returns a cell's text as a managed string, again addressed case first and then variable.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialName]
        [System.Runtime.InteropServices.DispId(1610743833)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string get_Text([System.Runtime.InteropServices.In()] int CaseNo, [System.Runtime.InteropServices.In()] int VarNo);

        /// <summary>
        /// AutoDetect is optional and defaults to false, so a caller may pass only the variable
        /// number.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialName]
        [System.Runtime.InteropServices.DispId(1610743858)]
        STATISTICADataMiner.MeasurementType get_VariableMeasurementType([System.Runtime.InteropServices.In()] int VarNumber, [System.Runtime.InteropServices.In()][System.Runtime.InteropServices.Optional()][System.Runtime.InteropServices.DefaultParameterValue(false)] bool AutoDetect);

        /// <summary>
        /// The setter repeats the getter's arguments and takes the new MeasurementType last,
        /// following the COM rule that a property's value comes after its index arguments.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialName]
        [System.Runtime.InteropServices.DispId(1610743858)]
        void set_VariableMeasurementType([System.Runtime.InteropServices.In()] int VarNumber, [System.Runtime.InteropServices.In()][System.Runtime.InteropServices.Optional()][System.Runtime.InteropServices.DefaultParameterValue(false)] bool AutoDetect, [System.Runtime.InteropServices.In()] STATISTICADataMiner.MeasurementType Type);

        /// <summary>
        /// EntireRange, InfoBox and Header each return a COM interface pointer that the runtime
        /// wraps as a Range object for the caller.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610743920)]
        STATISTICA.Range EntireRange {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1610743920)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }

        [System.Runtime.InteropServices.DispId(1610743929)]
        STATISTICA.Range InfoBox {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1610743929)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }

        [System.Runtime.InteropServices.DispId(1610743930)]
        STATISTICA.Range Header {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1610743930)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }

        /// <summary>
        /// The new long name is the last argument, after the variable number, and is passed in as a
        /// BSTR.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialName]
        [System.Runtime.InteropServices.DispId(1610743816)]
        void set_VariableLongName([System.Runtime.InteropServices.In()] int VarNo, [System.Runtime.InteropServices.In()][System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Name);

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialName]
        [System.Runtime.InteropServices.DispId(1610743817)]
        void set_VariableType([System.Runtime.InteropServices.In()] int VarNo, [System.Runtime.InteropServices.In()] STATISTICADataMiner.VariableType Type);

        /// <summary>
        /// Inserts HowMany cases after the case numbered After; nothing on this side checks the
        /// values, so a bad number surfaces as an exception from the COM call.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610743964)]
        void AddCases([System.Runtime.InteropServices.In()] int After, [System.Runtime.InteropServices.In()] int HowMany);

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610743985)]
        void AutoFitCase();

        /// <summary>
        /// Resizes the sheet in one call, with the case count first and the variable count second.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610743990)]
        void SetSize([System.Runtime.InteropServices.In()] int CaseAmount, [System.Runtime.InteropServices.In()] int VariableAmount);

        /// <summary>
        /// Height and Width default to true and ExpandOnly to false, so AutoFitVariables() with no
        /// arguments fits both height and width.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610744037)]
        void AutoFitVariables([System.Runtime.InteropServices.In()] bool Height = true, [System.Runtime.InteropServices.In()] bool Width = true, [System.Runtime.InteropServices.In()] bool ExpandOnly = false);

        /// <summary>
        /// Data is marshaled as a VARIANT, so a managed array passed here crosses as a SAFEARRAY;
        /// StartCase and StartVar give the cell at which the block is written.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610744068)]
        void SetData([System.Runtime.InteropServices.In()] int StartCase, [System.Runtime.InteropServices.In()] int StartVar, [System.Runtime.InteropServices.In()][System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object Data);
    }
}
