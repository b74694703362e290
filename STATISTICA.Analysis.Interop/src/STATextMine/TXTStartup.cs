/*
 * Declares a dual COM interface through which .NET code reads and sets options on an unmanaged
 * object and finishes it with OK or Cancel. No managed code implements any member: each one is
 * marked InternalCall, so the runtime forwards the call to the COM object. The members form four
 * groups: read-only identity properties, write-only Results settings, read-write int and enum
 * options, and string options exposed as separate get_/set_ methods. For early-bound calls the
 * declaration order is also the vtable order, so reordering or inserting members would send calls
 * to the wrong slots.
 */
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace STATextMine
{
    /// <summary>
    /// ComImport plus this Guid makes the runtime treat the type as the existing COM interface with
    /// that IID. Casting a COM object to it performs a QueryInterface for this exact Guid, and if
    /// the object does not answer that IID the cast throws InvalidCastException.
    /// </summary>
    [ComImport]
    [Guid("C9E2C324-3D45-11D4-9FF4-00C04FA0D540")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    [DefaultMember("Name")]
    public interface TXTStartup : StaAnalysisDialog
    {
        /// <summary>
        /// Name is read-only; the BSTR the COM object returns is copied into a managed string by
        /// the marshaler.
        /// </summary>
        [DispId(0)]
        string Name { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; }
        /// <summary>
        /// Application and Parent are marshaled as IDispatch, so managed code receives a plain
        /// object and must cast it or use late binding to call anything on it.
        /// </summary>
        [DispId(1)]
        object Application { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }
        [DispId(2)]
        object Parent { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }
        /// <summary>
        /// Without PreserveSig, a failing HRESULT from OK or from any other member here is raised
        /// as a COMException, so the int OK returns is the method's result value, not the HRESULT.
        /// </summary>
        [DispId(3)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int OK();

        /// <summary>
        /// Cancel has no result value; its only failure signal is the exception raised from a
        /// failing HRESULT.
        /// </summary>
        [DispId(4)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Cancel();

        /// <summary>
        /// Each Results property from here through ResultsOutputFields has only a setter, so a
        /// value written here cannot be read back through this interface. The object-typed ones are
        /// marshaled as VARIANT, so the runtime picks the variant type from the argument; for
        /// example, a string array becomes a SAFEARRAY of BSTR.
        /// </summary>
        [DispId(5)]
        object ResultsSelection { [MethodImpl(MethodImplOptions.InternalCall)] [param: In] [param: MarshalAs(UnmanagedType.Struct)] set; }
        [DispId(6)]
        object ResultsSelectionOption { [MethodImpl(MethodImplOptions.InternalCall)] [param: In] [param: MarshalAs(UnmanagedType.Struct)] set; }
        [DispId(7)]
        object ResultsVariables { [MethodImpl(MethodImplOptions.InternalCall)] [param: In] [param: MarshalAs(UnmanagedType.Struct)] set; }
        /// <summary>
        /// ResultsOption takes a plain int by value, with no VARIANT wrapping, unlike its
        /// object-typed neighbours.
        /// </summary>
        [DispId(8)]
        int ResultsOption { [MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }
        [DispId(9)]
        object ResultsCodes { [MethodImpl(MethodImplOptions.InternalCall)] [param: In] [param: MarshalAs(UnmanagedType.Struct)] set; }
        /// <summary>
        /// ResultsSaveFileName is sent as a BSTR, so unlike the VARIANT setters it accepts only a
        /// string.
        /// </summary>
        [DispId(10)]
        string ResultsSaveFileName { [MethodImpl(MethodImplOptions.InternalCall)] [param: In] [param: MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(11)]
        object ResultsValues { [MethodImpl(MethodImplOptions.InternalCall)] [param: In] [param: MarshalAs(UnmanagedType.Struct)] set; }
        [DispId(12)]
        object ResultsOutputFields { [MethodImpl(MethodImplOptions.InternalCall)] [param: In] [param: MarshalAs(UnmanagedType.Struct)] set; }
        /// <summary>
        /// For properties with both accessors, the getter and setter share one DispId; IDispatch
        /// callers tell them apart by the property-get or property-put invoke flag, not by the id.
        /// </summary>
        [DispId(1610809344)]
        int GetTextFromFile { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }
        [DispId(1610809346)]
        int GetTextFromVariable { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }
        [DispId(1610809348)]
        int GetDocumentsFromDisk { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }
        /// <summary>
        /// The getter of this option returns a BSTR while its setter takes a VARIANT. Because a C#
        /// property must have a single type, the pair is declared as two SpecialName methods, and
        /// callers must call get_LoadDocuments() and set_LoadDocuments(value) directly instead of
        /// using property syntax.
        /// </summary>
        [DispId(1610809350)]
        [return: MarshalAs(UnmanagedType.BStr)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        string get_LoadDocuments();
        /// <summary>
        /// The object parameter means the compiler checks no type here: the runtime wraps whatever
        /// is passed in a VARIANT of matching kind, such as VT_BSTR for a string or VT_I4 for an
        /// int.
        /// </summary>
        [DispId(1610809350)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        void set_LoadDocuments([In] [MarshalAs(UnmanagedType.Struct)] object pVal);
        [DispId(1610809352)]
        [return: MarshalAs(UnmanagedType.BStr)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        string get_VariableContainingDocumentFileName();
        [DispId(1610809352)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        void set_VariableContainingDocumentFileName([In] [MarshalAs(UnmanagedType.Struct)] object pVal);
        [DispId(1610809354)]
        [return: MarshalAs(UnmanagedType.BStr)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        string get_VariableContainingText();
        [DispId(1610809354)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        void set_VariableContainingText([In] [MarshalAs(UnmanagedType.Struct)] object pVal);
        /// <summary>
        /// ModelFileList is read-only and marshaled as IDispatch, so the managed side sees only an
        /// object and reaches its members late-bound or through a cast.
        /// </summary>
        [DispId(1610809356)]
        object ModelFileList { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }
        /// <summary>
        /// The enum crosses as its underlying integer value; ComAliasName only records the
        /// type-library alias name and does not change marshaling.
        /// </summary>
        [DispId(1610809357)]
        [ComAliasName("STATextMine.TxtStemmingLanguage")]
        TxtStemmingLanguage StemmingLanguage { [MethodImpl(MethodImplOptions.InternalCall)] [return: ComAliasName("STATextMine.TxtStemmingLanguage")] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In] [param: ComAliasName("STATextMine.TxtStemmingLanguage")] set; }
        /// <summary>
        /// The int options from here down to MaximumPercentofFilesWordOccurs are passed by value
        /// with no range check on the managed side, so any int, including zero or a negative
        /// number, reaches the COM object unchanged.
        /// </summary>
        [DispId(1610809359)]
        int MaximumNumberOfIndexedWords { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }
        [DispId(1610809361)]
        int MinimumNumberOfCharsInWord { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }
        [DispId(1610809363)]
        int MaximumNumberOfCharsInWord { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }
        [DispId(1610809365)]
        int MinimumNumberOfCharsInIndexedWord { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }
        [DispId(1610809367)]
        int MinimumNumberOfVowels { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }
        [DispId(1610809369)]
        int MaximumNumberOfConsecutiveConsonants { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }
        [DispId(1610809371)]
        int MaximumNumberOfConsecutiveVowels { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }
        [DispId(1610809373)]
        int MaximumNumberOfConsecutiveSameChars { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }
        [DispId(1610809375)]
        int MaximumNumberOfConsecutivePunctuations { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }
        /// <summary>
        /// Being typed int, the percent options accept only whole numbers; a value such as 12.5 has
        /// to be rounded by the caller before it can be passed.
        /// </summary>
        [DispId(1610809377)]
        int MinimumPercentofFilesWordOccurs { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }
        [DispId(1610809379)]
        int MaximumPercentofFilesWordOccurs { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }
        /// <summary>
        /// CharsAllowedInWord, CharsAllowedToBeginWord and CharsAllowedToEndWord follow the same
        /// split as LoadDocuments: a BSTR getter and a VARIANT setter under one DispId.
        /// </summary>
        [DispId(1610809381)]
        [return: MarshalAs(UnmanagedType.BStr)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        string get_CharsAllowedInWord();
        [DispId(1610809381)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        void set_CharsAllowedInWord([In] [MarshalAs(UnmanagedType.Struct)] object pVal);
        [DispId(1610809383)]
        [return: MarshalAs(UnmanagedType.BStr)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        string get_CharsAllowedToBeginWord();
        [DispId(1610809383)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        void set_CharsAllowedToBeginWord([In] [MarshalAs(UnmanagedType.Struct)] object pVal);
        [DispId(1610809385)]
        [return: MarshalAs(UnmanagedType.BStr)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        string get_CharsAllowedToEndWord();
        [DispId(1610809385)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        void set_CharsAllowedToEndWord([In] [MarshalAs(UnmanagedType.Struct)] object pVal);
        /// <summary>
        /// These int options use ordinary get/set properties, each pair under one DispId, and pass
        /// values through without checks, like the numeric group above.
        /// </summary>
        [DispId(1610809387)]
        int SelectOnlyInclusionWordsForAnalysis { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }
        [DispId(1610809389)]
        int ExcludeStopWords { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }
        [DispId(1610809391)]
        int CombineSynonyms { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }
        [DispId(1610809393)]
        int IncludePhrases { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }
        /// <summary>
        /// The four file options from here to PhraseFile, and DatabaseFile after them, again pair a
        /// BSTR getter with a VARIANT setter, so reading one back yields a string whatever kind of
        /// value was set.
        /// </summary>
        [DispId(1610809395)]
        [return: MarshalAs(UnmanagedType.BStr)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        string get_InclusionFile();
        [DispId(1610809395)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        void set_InclusionFile([In] [MarshalAs(UnmanagedType.Struct)] object pVal);
        [DispId(1610809397)]
        [return: MarshalAs(UnmanagedType.BStr)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        string get_StopWordFile();
        [DispId(1610809397)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        void set_StopWordFile([In] [MarshalAs(UnmanagedType.Struct)] object pVal);
        [DispId(1610809399)]
        [return: MarshalAs(UnmanagedType.BStr)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        string get_SynonymFile();
        [DispId(1610809399)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        void set_SynonymFile([In] [MarshalAs(UnmanagedType.Struct)] object pVal);
        [DispId(1610809401)]
        [return: MarshalAs(UnmanagedType.BStr)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        string get_PhraseFile();
        [DispId(1610809401)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        void set_PhraseFile([In] [MarshalAs(UnmanagedType.Struct)] object pVal);
        [DispId(1610809403)]
        [return: MarshalAs(UnmanagedType.BStr)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        string get_DatabaseFile();
        [DispId(1610809403)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        void set_DatabaseFile([In] [MarshalAs(UnmanagedType.Struct)] object pVal);
        /// <summary>
        /// CreateNewProject through IndexWordsOnlyBetweenSpecifiedPhrases are independent int
        /// properties; nothing on the managed side keeps them consistent with one another, so any
        /// combination of values is sent as given.
        /// </summary>
        [DispId(1610809405)]
        int CreateNewProject { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }
        [DispId(1610809407)]
        int UseExistingProject { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }
        [DispId(1610809409)]
        int UpdateNewDocuments { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }
        [DispId(1610809411)]
        int DeployNewDocuments { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }
        [DispId(1610809413)]
        int GoToResultsDialogWithoutAddingDocuments { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }
        [DispId(1610809415)]
        int KeepUnselectedWordsInDatabase { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }
        [DispId(1610809417)]
        int IndexWordsOnlyBetweenSpecifiedPhrases { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }
        /// <summary>
        /// PhraseToStartIndexing and PhraseToEndIndexing use the get_/set_ method pair, since their
        /// accessors marshal different types.
        /// </summary>
        [DispId(1610809419)]
        [return: MarshalAs(UnmanagedType.BStr)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        string get_PhraseToStartIndexing();
        [DispId(1610809419)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        void set_PhraseToStartIndexing([In] [MarshalAs(UnmanagedType.Struct)] object pVal);
        [DispId(1610809421)]
        [return: MarshalAs(UnmanagedType.BStr)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        string get_PhraseToEndIndexing();
        [DispId(1610809421)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        void set_PhraseToEndIndexing([In] [MarshalAs(UnmanagedType.Struct)] object pVal);
        /// <summary>
        /// SVBHandler closes the interface with the same BSTR-getter and VARIANT-setter pattern as
        /// the other string options.
        /// </summary>
        [DispId(1610809423)]
        [return: MarshalAs(UnmanagedType.BStr)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        string get_SVBHandler();
        /// <summary>
        /// Because the setter is the last member, it occupies the final vtable slot, and any member
        /// added after it extends the layout the COM object must match.
        /// </summary>
        [DispId(1610809423)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        void set_SVBHandler([In] [MarshalAs(UnmanagedType.Struct)] object pVal);
    }
}
