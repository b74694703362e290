/*
 * Declares, as COM interop interfaces and enums, the part of the host application's automation
 * model that this assembly calls. _Application hands out the spreadsheet collection, whose New
 * returns an IDispatch object for the caller to cast to _Spreadsheet. _Spreadsheet exposes the
 * sheet's size, per-variable metadata, case names, block data transfer through GetData2 and
 * SetData, and Range objects for the header and info box. Each member is reached through its
 * DispId and each interface through its Guid, so both must match the application's registered type
 * library exactly.
 */
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace STATISTICA 
{
    
    
    
    /// <summary>
    /// TypeIdentifier together with the Guid makes this interface type-equivalent to any other
    /// declaration carrying the same Guid. DefaultMember("Name") lets default-member access resolve
    /// to Name.
    /// </summary>
    [ComImport()]
    [Guid("C9E2A000-3D45-11D4-9FF4-00C04FA0D540")]
    [DefaultMember("Name")]
    [TypeIdentifier()]
    public interface _Application
    {
        
        /// <summary>
        /// DispId 0 is the COM default value member, so reading the object's value with no member
        /// name yields Name.
        /// </summary>
        [DispId(0)]
        string Name
        {
            // The BSTR result is marshalled into a managed string.
            [DispId(0)]
            [return: MarshalAs(UnmanagedType.BStr)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            get;
        }
        
        /// <summary>
        /// Returns the document collection that new spreadsheets are created from through
        /// StaDocuments.New.
        /// </summary>
        [DispId(1610743827)]
        STATISTICA.StaDocuments Spreadsheets
        {
            [DispId(1610743827)]
            [return: MarshalAs(UnmanagedType.Interface)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            get;
        }
    }
    
    /// <summary>
    /// Spreadsheet contract. Each getter and setter pair for a parameterized property shares one
    /// DispId, for example get_VariableLongName and set_VariableLongName both use 1610743816,
    /// because COM treats them as the get and put halves of a single property.
    /// </summary>
    [ComImport()]
    [Guid("C9E2A006-3D45-11D4-9FF4-00C04FA0D540")]
    [TypeIdentifier()]
    public interface _Spreadsheet
    {
        
        [DispId(0)]
        string Name
        {
            [DispId(0)]
            [return: MarshalAs(UnmanagedType.BStr)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            get;
            [DispId(0)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.BStr)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            set;
        }
        
        /// <summary>
        /// Read-only here. The variable count changes only through calls such as SetSize.
        /// </summary>
        [DispId(1610743812)]
        int NumberOfVariables
        {
            [DispId(1610743812)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            get;
        }
        
        /// <summary>
        /// Read-only here. The case count changes through SetSize or AddCases.
        /// </summary>
        [DispId(1610743813)]
        int NumberOfCases
        {
            [DispId(1610743813)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            get;
        }
        
        /// <summary>
        /// Both readable and writable, unlike the two size counts above.
        /// </summary>
        [DispId(1610743814)]
        int CaseNameLength
        {
            [DispId(1610743814)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            get;
            [DispId(1610743814)]
            [param: In()]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            set;
        }
        
        /// <summary>
        /// IndexerName exposes this indexer to COM and other languages as VariableName, so sheet[n]
        /// reads or writes the name of variable n.
        /// </summary>
        [DispId(1610743815)]
        [IndexerName("VariableName")]
        string this[[In()] int VarNo]
        {
            [DispId(1610743815)]
            [return: MarshalAs(UnmanagedType.BStr)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            get;
            [DispId(1610743815)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.BStr)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            set;
        }
        
        /// <summary>
        /// Declared as a plain method because C# cannot declare named parameterized properties;
        /// only the single indexer above gets property syntax.
        /// </summary>
        [DispId(1610743816)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_VariableLongName([In()] int VarNo);
        
        /// <summary>
        /// Returns one of the four VariableType values declared at the end of this file.
        /// </summary>
        [DispId(1610743817)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        STATISTICA.VariableType get_VariableType([In()] int VarNo);
        
        [DispId(1610743818)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        int get_VariableTypeLength([In()] int VarNo);
        
        [DispId(1610743819)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_VariableFormatString([In()] int VarNo);
        
        /// <summary>
        /// The missing-data code travels as a double regardless of the variable's type.
        /// </summary>
        [DispId(1610743820)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        double get_VariableMissingData([In()] int VarNo);
        
        [DispId(1610743824)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        int get_NumberOfTextLabels([In()] int VarNo);
        
        [DispId(1610743829)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_CaseName([In()] int CaseNo);
        
        /// <summary>
        /// Takes and returns a BSTR, applying no per-variable lookup.
        /// </summary>
        [DispId(1610743841)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string StripFormatting([In(), MarshalAs(UnmanagedType.BStr)] string InStr);
        
        /// <summary>
        /// Both flags are looked up by variable number through the varNb parameter.
        /// </summary>
        [DispId(1610743890)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        bool get_IsDate([In()] int varNb);
        
        [DispId(1610743891)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        bool get_IsTime([In()] int varNb);
        
        /// <summary>
        /// Read and write flag on the document.
        /// </summary>
        [DispId(1610743904)]
        bool Saved
        {
            [DispId(1610743904)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            get;
            [DispId(1610743904)]
            [param: In()]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            set;
        }
        
        /// <summary>
        /// Each of the three Range properties returns an interface pointer, marshalled as a Range
        /// whose Value and Text can then be read.
        /// </summary>
        [DispId(1610743920)]
        STATISTICA.Range EntireRange
        {
            [DispId(1610743920)]
            [return: MarshalAs(UnmanagedType.Interface)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            get;
        }
        
        [DispId(1610743929)]
        STATISTICA.Range InfoBox
        {
            [DispId(1610743929)]
            [return: MarshalAs(UnmanagedType.Interface)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            get;
        }
        
        [DispId(1610743930)]
        STATISTICA.Range Header
        {
            [DispId(1610743930)]
            [return: MarshalAs(UnmanagedType.Interface)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            get;
        }
        
        /// <summary>
        /// Put half of the property read by get_VariableLongName; the value is passed as the last
        /// argument.
        /// </summary>
        [DispId(1610743816)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void set_VariableLongName([In()] int VarNo, [In(), MarshalAs(UnmanagedType.BStr)] string Name);
        
        [DispId(1610743817)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void set_VariableType([In()] int VarNo, [In()] STATISTICA.VariableType Type);
        
        [DispId(1610743818)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void set_VariableTypeLength([In()] int VarNo, [In()] int Length);
        
        [DispId(1610743819)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void set_VariableFormatString([In()] int VarNo, [In(), MarshalAs(UnmanagedType.BStr)] string Format);
        
        [DispId(1610743820)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void set_VariableMissingData([In()] int VarNo, [In()] double Value);
        
        /// <summary>
        /// Inserts HowMany cases positioned after case After.
        /// </summary>
        [DispId(1610743964)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void AddCases([In()] int After, [In()] int HowMany);
        
        [DispId(1610743829)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void set_CaseName([In()] int CaseNo, [In(), MarshalAs(UnmanagedType.BStr)] string CaseName);
        
        /// <summary>
        /// Argument order is cases first, then variables, the reverse of the StartCase/StartVar
        /// pairing used by no other call here.
        /// </summary>
        [DispId(1610743990)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void SetSize([In()] int CaseAmount, [In()] int VariableAmount);
        
        [DispId(1610744003)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void VariableSetTextType([In()] int VarNo, [In()] int Length);
        
        /// <summary>
        /// All three parameters are optional, so a bare call fits height and width and allows
        /// shrinking.
        /// </summary>
        [DispId(1610744037)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void AutoFitVariables([In()] bool Height = true, [In()] bool Width = true, [In()] bool ExpandOnly = false);
        
        /// <summary>
        /// UnmanagedType.Struct on an object parameter marshals it as a VARIANT, so a managed array
        /// arrives as a SAFEARRAY inside that VARIANT.
        /// </summary>
        [DispId(1610744068)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void SetData([In()] int StartCase, [In()] int StartVar, [In(), MarshalAs(UnmanagedType.Struct)] object Data);
        
        /// <summary>
        /// The result is a VARIANT unwrapped into a managed object. flags defaults to
        /// scGetDataDefault (0), meaning no option bits are set.
        /// </summary>
        [DispId(1610744117)]
        [return: MarshalAs(UnmanagedType.Struct)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        object GetData2([In()] int StartCase, [In()] int nbCases, [In()] int StartVar, [In()] int nbVars, [In()] STATISTICA.GetDataOptions flags = STATISTICA.GetDataOptions.scGetDataDefault);
    }
    
    /// <summary>
    /// Enumerable so a foreach can walk the collection's documents.
    /// </summary>
    [ComImport()]
    [Guid("C9E2A01A-3D45-11D4-9FF4-00C04FA0D540")]
    [DefaultMember("Item")]
    [TypeIdentifier()]
    public interface StaDocuments : System.Collections.IEnumerable
    {
        
        /// <summary>
        /// Parameter is optional and marshalled as a VARIANT. The result comes back as a raw
        /// IDispatch object rather than a typed interface.
        /// </summary>
        [DispId(1610743815)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        object New([In(), Optional, MarshalAs(UnmanagedType.Struct)] object Parameter);
    }
    
    /// <summary>
    /// DefaultMember("Value") makes Value the member used when the range is read as a plain value.
    /// </summary>
    [ComImport()]
    [Guid("C9E2A008-3D45-11D4-9FF4-00C04FA0D540")]
    [DefaultMember("Value")]
    [TypeIdentifier()]
    public interface Range : System.Collections.IEnumerable
    {
        
        /// <summary>
        /// Like the other Struct-marshalled members, Value crosses as a VARIANT in both directions.
        /// </summary>
        [DispId(0)]
        object Value
        {
            [DispId(0)]
            [return: MarshalAs(UnmanagedType.Struct)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            get;
            [DispId(0)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.Struct)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            set;
        }
        
        /// <summary>
        /// Read-only string form of the range.
        /// </summary>
        [DispId(1610743810)]
        string Text
        {
            [DispId(1610743810)]
            [return: MarshalAs(UnmanagedType.BStr)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            get;
        }
        
        [DispId(1610743895)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void AutoFit();
    }
    
    /// <summary>
    /// Values are distinct powers of two, so options combine with bitwise OR; for example
    /// scLabelsAsText | scIncludeCaseNames gives 65, which is passed as the flags argument of
    /// GetData2.
    /// </summary>
    [TypeIdentifier("C9E29000-3D45-11D4-9FF4-00C04FA0D540", "STATISTICA.GetDataOptions")]
    public enum GetDataOptions
    {
        
        scGetDataDefault = 0,
        
        scLabelsAsText = 1,
        
        scDatesAsNumbers = 2,
        
        scAutoNbCases = 4,
        
        scDatesAsDates = 8,
        
        scMixedLabels = 16,
        
        scMDAsEmpty = 32,
        
        scIncludeCaseNames = 64,
        
        scStripFormatting = 128,
    }
    
    /// <summary>
    /// The numeric values 0 to 3 are what set_VariableType sends and get_VariableType receives.
    /// </summary>
    [TypeIdentifier("C9E29000-3D45-11D4-9FF4-00C04FA0D540", "STATISTICA.VariableType")]
    public enum VariableType
    {
        
        scDouble = 0,
        
        scText = 1,
        
        scInteger = 2,
        
        scByte = 3,
    }
}
