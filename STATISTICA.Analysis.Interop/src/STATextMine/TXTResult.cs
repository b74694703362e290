/*
 * Declares the managed view of a native COM dual interface, so .NET code can reach one dialog-like
 * object either by vtable slot or through IDispatch. Every member is an extern InternalCall stub
 * whose body the runtime's COM bridge supplies. Each stub forwards its call to the native object,
 * marshaling strings as BSTR, object arguments as VARIANT and object results as IDispatch
 * pointers. The interface holds no managed state, so every property read or write is a separate
 * native call. Many settings are set-only, and a few string settings are split into explicit
 * get_/set_ methods because their getter and setter marshal different types.
 */
using System;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace STATextMine
{
    /// <summary>
    /// ComImport with this Guid ties the interface to the native interface ID, so casting a runtime
    /// callable wrapper to TXTResult asks the COM object for that ID. FDual plus FDispatchable
    /// makes every member callable both by vtable slot and by its DispId. A [ComImport] interface
    /// does not inherit its base interface's vtable slots, so every slot is declared here in native
    /// order. Moving, inserting or removing a member shifts every later slot and breaks early-bound
    /// calls.
    /// </summary>
    [ComImport]
    [Guid("C9E2C325-3D45-11D4-9FF4-00C04FA0D540")]
    [DefaultMember("Name")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface TXTResult : StaAnalysisDialog
    {
        /// <summary>
        /// DispId 0 is the COM default-value member, matching DefaultMember("Name"). Late-bound
        /// callers that invoke the object without naming a member get this string. There is no
        /// setter.
        /// </summary>
        [DispId(0)]
        string Name { [DispId(0)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; }
        /// <summary>
        /// Application and Parent come back as raw IDispatch pointers typed as object. To reach
        /// their members, callers must cast them to an interop interface or use late binding.
        /// </summary>
        [DispId(1)]
        object Application { [DispId(1)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }
        [DispId(2)]
        object Parent { [DispId(2)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }
        /// <summary>
        /// OK hands back the native int result unchanged. Because PreserveSig is not set, a failing
        /// HRESULT from OK or Cancel reaches the caller as a COMException rather than as a return
        /// value.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(3)]
        int OK();
        [DispId(4)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Cancel();
        /// <summary>
        /// This and the following Results* members are set-only, so any attempt to read them from
        /// C# fails to compile. The assigned object is marshaled as a VARIANT
        /// (UnmanagedType.Struct): a string becomes a string VARIANT, an array becomes a SAFEARRAY,
        /// and null becomes an empty VARIANT.
        /// </summary>
        [DispId(5)]
        object ResultsSelection
        {
            [DispId(5)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            [param: MarshalAs(UnmanagedType.Struct)]
            set;
        }
        [DispId(6)]
        object ResultsSelectionOption
        {
            [DispId(6)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            [param: MarshalAs(UnmanagedType.Struct)]
            set;
        }
        [DispId(7)]
        object ResultsVariables
        {
            [DispId(7)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            [param: MarshalAs(UnmanagedType.Struct)]
            set;
        }
        /// <summary>
        /// Unlike the VARIANT-typed Results* setters, ResultsOption takes a plain 32-bit int, so
        /// only integer values can be assigned to it.
        /// </summary>
        [DispId(8)]
        int ResultsOption
        {
            [DispId(8)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }
        [DispId(9)]
        object ResultsCodes
        {
            [DispId(9)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            [param: MarshalAs(UnmanagedType.Struct)]
            set;
        }
        /// <summary>
        /// The assigned string is marshaled as a BSTR, and a null string is passed as a null BSTR.
        /// </summary>
        [DispId(10)]
        string ResultsSaveFileName
        {
            [DispId(10)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }
        [DispId(11)]
        object ResultsValues
        {
            [DispId(11)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            [param: MarshalAs(UnmanagedType.Struct)]
            set;
        }
        [DispId(12)]
        object ResultsOutputFields
        {
            [DispId(12)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            [param: MarshalAs(UnmanagedType.Struct)]
            set;
        }
        /// <summary>
        /// A getter and setter that share one DispId is how IDispatch models a read-write property.
        /// The two are told apart by the property-get and property-put invoke flags, not by number.
        /// </summary>
        [DispId(1610809344)]
        string SelectedWordItems
        {
            [DispId(1610809344)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [DispId(1610809344)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }
        /// <summary>
        /// ChosenWord is exposed as two methods because its getter returns a BSTR while its setter
        /// takes a VARIANT, and a C# property must use one type for both. SpecialName keeps the
        /// native property-accessor identity, but C# calls them as ordinary methods, e.g.
        /// r.set_ChosenWord("term") followed by r.get_ChosenWord().
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [return: MarshalAs(UnmanagedType.BStr)]
        [DispId(1610809346)]
        string get_ChosenWord();
        /// <summary>
        /// Because the parameter is object, a C# string arrives natively as a string VARIANT and
        /// null arrives as an empty VARIANT. The getter always returns a plain string.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispId(1610809346)]
        void set_ChosenWord([In] [MarshalAs(UnmanagedType.Struct)] object pVal);
        /// <summary>
        /// Like every other method here, these return void, so the only sign of failure is the
        /// exception raised from a failing HRESULT.
        /// </summary>
        [DispId(1610809348)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void ChangeStatus();
        [DispId(1610809349)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void CombineSelectedItemsWithChosenWord();
        /// <summary>
        /// Both getters return report or spreadsheet objects wrapped as IDispatch. Each read calls
        /// into the native object again, so a caller that needs the same result twice should keep
        /// the returned reference.
        /// </summary>
        [DispId(1610809350)]
        object DocumentsIncludingChosenWordInReport
        {
            [DispId(1610809350)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            get;
        }
        [DispId(1610809351)]
        object DocumentsIncludingChosenWordInSpreadsheet
        {
            [DispId(1610809351)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            get;
        }
        /// <summary>
        /// Integer settings such as this one are read-write and marshaled as 32-bit ints with no
        /// managed range check. Any bounds on them are applied, if at all, by the native component,
        /// and a rejected value arrives as an exception from the setter.
        /// </summary>
        [DispId(1610809352)]
        int PercentForSelectingTheMostFrequentWords
        {
            [DispId(1610809352)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [DispId(1610809352)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }
        [DispId(1610809354)]
        int NumberOfVariablesToAddToInputSpreadsheet
        {
            [DispId(1610809354)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [DispId(1610809354)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }
        [DispId(1610809356)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void AddVariablesToInputSpreadsheet();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809357)]
        void SelectTheMostFrequentWords();
        /// <summary>
        /// Optional parameters are filled in at each C# call site, so r.SaveForDeployment() sends
        /// the declared path and overwrite values rather than omitting the arguments. The result
        /// comes back as a BSTR converted to string.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809358)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string SaveForDeployment([In][MarshalAs(UnmanagedType.BStr)] string sPath = "", [In] bool bOverwrite = false);
        /// <summary>
        /// Frequency, BinaryFrequency, LogFrequency and InverseDocumentFrequency are four
        /// independent int properties, each with its own DispId. Setting one does nothing to the
        /// others on the managed side.
        /// </summary>
        [DispId(1610809359)]
        int Frequency
        {
            [DispId(1610809359)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [DispId(1610809359)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }
        [DispId(1610809361)]
        int BinaryFrequency
        {
            [DispId(1610809361)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [DispId(1610809361)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }
        [DispId(1610809363)]
        int LogFrequency
        {
            [DispId(1610809363)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [DispId(1610809363)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }
        [DispId(1610809365)]
        int InverseDocumentFrequency
        {
            [DispId(1610809365)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [DispId(1610809365)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }
        /// <summary>
        /// The output getters from here through WordImportance are read-only and return
        /// IDispatch-based objects as object. Nothing here caches them, so each read is a fresh
        /// native call.
        /// </summary>
        [DispId(1610809367)]
        object SummaryOfFrequency
        {
            [DispId(1610809367)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            get;
        }
        [DispId(1610809368)]
        object SaveFrequencies
        {
            [DispId(1610809368)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            get;
        }
        [DispId(1610809369)]
        object SummaryOfDocuments
        {
            [DispId(1610809369)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            get;
        }
        [DispId(1610809370)]
        object SummaryOfDocumentsInReport
        {
            [DispId(1610809370)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            get;
        }
        [DispId(1610809371)]
        int ColumnForAllWords
        {
            [DispId(1610809371)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [DispId(1610809371)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }
        [DispId(1610809373)]
        int ColumnForEachWord
        {
            [DispId(1610809373)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [DispId(1610809373)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }
        [DispId(1610809375)]
        object SummaryOfWords
        {
            [DispId(1610809375)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            get;
        }
        /// <summary>
        /// Takes no arguments and returns nothing. Whatever it produces is read back only through
        /// the getters that follow.
        /// </summary>
        [DispId(1610809376)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void PerformSingularValueDecomposition();
        /// <summary>
        /// Read-write int, marshaled both ways as a 32-bit integer.
        /// </summary>
        [DispId(1610809377)]
        int NumberOfSingularValues
        {
            [DispId(1610809377)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [DispId(1610809377)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }
        [DispId(1610809379)]
        object ScreePlot
        {
            [DispId(1610809379)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            get;
        }
        [DispId(1610809380)]
        object SingularValues
        {
            [DispId(1610809380)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            get;
        }
        [DispId(1610809381)]
        object WordCoefficients
        {
            [DispId(1610809381)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            get;
        }
        [DispId(1610809382)]
        object DocumentScores
        {
            [DispId(1610809382)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            get;
        }
        [DispId(1610809383)]
        object SumOfSquaresOfWordResiduals
        {
            [DispId(1610809383)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            get;
        }
        [DispId(1610809384)]
        object WordImportance
        {
            [DispId(1610809384)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            get;
        }
        /// <summary>
        /// Another void call whose only failure signal is the exception raised by a failing
        /// HRESULT.
        /// </summary>
        [DispId(1610809385)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void SaveSVDResultsForDeployment();
        /// <summary>
        /// The six search terms (three And, three Or) follow the ChosenWord pattern: a string
        /// getter and a VARIANT setter sharing one DispId. They are fixed slots, not a list, so a
        /// fourth term has no member to go in.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispId(1610809386)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_SearchWordAnd1();
        /// <summary>
        /// Assigning null sends an empty VARIANT, and assigning a string sends a string VARIANT.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispId(1610809386)]
        void set_SearchWordAnd1([In] [MarshalAs(UnmanagedType.Struct)] object pVal);
        [DispId(1610809388)]
        [return: MarshalAs(UnmanagedType.BStr)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        string get_SearchWordAnd2();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispId(1610809388)]
        void set_SearchWordAnd2([In] [MarshalAs(UnmanagedType.Struct)] object pVal);
        [DispId(1610809390)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_SearchWordAnd3();
        [DispId(1610809390)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        void set_SearchWordAnd3([In] [MarshalAs(UnmanagedType.Struct)] object pVal);
        [DispId(1610809392)]
        [return: MarshalAs(UnmanagedType.BStr)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        string get_SearchWordOr1();
        [DispId(1610809392)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        void set_SearchWordOr1([In] [MarshalAs(UnmanagedType.Struct)] object pVal);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispId(1610809394)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_SearchWordOr2();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispId(1610809394)]
        void set_SearchWordOr2([In] [MarshalAs(UnmanagedType.Struct)] object pVal);
        [DispId(1610809396)]
        [return: MarshalAs(UnmanagedType.BStr)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        string get_SearchWordOr3();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispId(1610809396)]
        void set_SearchWordOr3([In] [MarshalAs(UnmanagedType.Struct)] object pVal);
        /// <summary>
        /// Search results are offered in spreadsheet and report forms through two separate
        /// read-only IDispatch getters.
        /// </summary>
        [DispId(1610809398)]
        object SearchOutputInSpreadsheet
        {
            [DispId(1610809398)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            get;
        }
        [DispId(1610809399)]
        object SearchOutputInReport
        {
            [DispId(1610809399)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            get;
        }
        /// <summary>
        /// Read-write string marshaled as BSTR in both directions.
        /// </summary>
        [DispId(1610809400)]
        string DataInputFileNameToWriteBack
        {
            [DispId(1610809400)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [DispId(1610809400)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }
        /// <summary>
        /// Returns nothing, so a failure surfaces only as a COMException from the HRESULT.
        /// </summary>
        [DispId(1610809402)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void SaveStatisticValuesToInputData();
        /// <summary>
        /// PrefixVariableName repeats the split pattern: BSTR getter, VARIANT setter, one shared
        /// DispId. As the last declared pair, it occupies the final slot of the interface's vtable.
        /// </summary>
        [DispId(1610809403)]
        [return: MarshalAs(UnmanagedType.BStr)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        string get_PrefixVariableName();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispId(1610809403)]
        void set_PrefixVariableName([In] [MarshalAs(UnmanagedType.Struct)] object pVal);
    }
}
