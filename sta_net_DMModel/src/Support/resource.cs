/*
 * Serves localized text to the rest of the assembly as read-only static properties. Each getter
 * passes one fixed key, together with this class's resourceCulture member, to the class's
 * ResourceManager and returns whatever string comes back. Nothing is stored in these properties,
 * so every read is a new lookup, and the text follows the culture in effect at the moment of the
 * read. In every getter here the key literal is spelled exactly like the property name. The order
 * of the members has no effect on which entry a key finds.
 */
namespace AlreRen.DataMinerNodes.Model.Support {
    internal partial class Resource {
        
        /// <summary>
        /// The key literal, not the property name, decides which resource entry is read. Renaming
        /// this property alone leaves the lookup unchanged. Editing only the literal makes the
        /// getter look for a different entry. Because the two match in every getter here, keeping
        /// them matched lets a maintainer find the resource entry by searching for the property
        /// name.
        /// </summary>
        internal static string ID_SNN_SAVEDVARSELECTIONDLG_TITLE {
            get {
                // When resourceCulture is null, GetString uses the calling thread's
                // CurrentUICulture. Otherwise it uses the given culture and falls back through its
                // parents to the neutral resources. For example, with fr-CA it tries fr-CA, then
                // fr, then the neutral entry. If none of them holds the key, the result is null
                // and this getter returns that null unchanged.
                return ResourceManager.GetString("ID_SNN_SAVEDVARSELECTIONDLG_TITLE", resourceCulture);
            }
        }
        
        /// <summary>
        /// Apart from returning null for an absent key, GetString can throw. It throws
        /// MissingManifestResourceException when no usable resource set exists even for the neutral
        /// culture, and InvalidOperationException when the entry under this key is not a string.
        /// Neither exception is caught here, so each one reaches whoever read the property.
        /// </summary>
        internal static string ID_SNN_VARIABLESELECTION_WARNING {
            get {
                return ResourceManager.GetString("ID_SNN_VARIABLESELECTION_WARNING", resourceCulture);
            }
        }
        
        /// <summary>
        /// The result is not cached. Suppose resourceCulture is null and the UI culture changes
        /// between two reads: the second read can return text in the new language. A caller that
        /// copies the result into a static readonly field freezes it at the culture of the first
        /// read.
        /// </summary>
        internal static string ID_STEP {
            get {
                return ResourceManager.GetString("ID_STEP", resourceCulture);
            }
        }
        
        /// <summary>
        /// The property is internal, so only code in this assembly can read it. Other assemblies
        /// that need the same text must look it up through their own resources or be handed the
        /// string.
        /// </summary>
        internal static string ID_STUB_BANNER_VARSEL_TITLE {
            get {
                return ResourceManager.GetString("ID_STUB_BANNER_VARSEL_TITLE", resourceCulture);
            }
        }
        
        /// <summary>
        /// The getter returns the raw stored text. If an entry is meant to be used with
        /// string.Format or similar, the substitution happens at the call site, and this getter
        /// applies none.
        /// </summary>
        internal static string ID_SUMMARYFOR {
            get {
                return ResourceManager.GetString("ID_SUMMARYFOR", resourceCulture);
            }
        }
        
        internal static string ID_SURFACEPLOTTITLE {
            get {
                return ResourceManager.GetString("ID_SURFACEPLOTTITLE", resourceCulture);
            }
        }
        
        /// <summary>
        /// Keys are matched whole, not by prefix. This entry and ID_TEXTMINING_INCLUSIONWORDEDITOR
        /// below share a leading part of their names, but each is a separate resource entry.
        /// Removing one leaves the other untouched.
        /// </summary>
        internal static string ID_TEXTMINING_INCLUSION {
            get {
                return ResourceManager.GetString("ID_TEXTMINING_INCLUSION", resourceCulture);
            }
        }
        
        internal static string ID_TEXTMINING_INCLUSIONWORDEDITOR {
            get {
                return ResourceManager.GetString("ID_TEXTMINING_INCLUSIONWORDEDITOR", resourceCulture);
            }
        }
        
        /// <summary>
        /// Each culture falls back on its own per key. A culture can supply this entry while
        /// lacking ID_TEXTMINING_OPENPHRASEFILEDIALOGTITLE. In that case the two dialog-title
        /// properties can return text from different cultures within the same session.
        /// </summary>
        internal static string ID_TEXTMINING_OPENINCLUSIONWORDDIALOGTITLE {
            get {
                return ResourceManager.GetString("ID_TEXTMINING_OPENINCLUSIONWORDDIALOGTITLE", resourceCulture);
            }
        }
        
        internal static string ID_TEXTMINING_OPENPHRASEFILEDIALOGTITLE {
            get {
                return ResourceManager.GetString("ID_TEXTMINING_OPENPHRASEFILEDIALOGTITLE", resourceCulture);
            }
        }
        
        internal static string ID_TEXTMINING_OPENSTOPWORDDIALOGTITLE {
            get {
                return ResourceManager.GetString("ID_TEXTMINING_OPENSTOPWORDDIALOGTITLE", resourceCulture);
            }
        }
        
        internal static string ID_TEXTMINING_OPENSYNONYMDIALOGTITLE {
            get {
                return ResourceManager.GetString("ID_TEXTMINING_OPENSYNONYMDIALOGTITLE", resourceCulture);
            }
        }
        
        internal static string ID_TEXTMINING_PHRASEEDITORTITLE {
            get {
                return ResourceManager.GetString("ID_TEXTMINING_PHRASEEDITORTITLE", resourceCulture);
            }
        }
        
        /// <summary>
        /// ID_TEXTMINING_PHRASELIST and ID_TEXTMINING_PHRASES are distinct keys with distinct
        /// entries. Neither one is derived from the other, so a translation must be supplied for
        /// each.
        /// </summary>
        internal static string ID_TEXTMINING_PHRASELIST {
            get {
                return ResourceManager.GetString("ID_TEXTMINING_PHRASELIST", resourceCulture);
            }
        }
        
        internal static string ID_TEXTMINING_PHRASES {
            get {
                return ResourceManager.GetString("ID_TEXTMINING_PHRASES", resourceCulture);
            }
        }
        
        internal static string ID_TEXTMINING_SAVEPHRASELIST {
            get {
                return ResourceManager.GetString("ID_TEXTMINING_SAVEPHRASELIST", resourceCulture);
            }
        }
        
        /// <summary>
        /// The two save-list keys, this one and ID_TEXTMINING_SAVEPHRASELIST, are independent
        /// lookups. Adding a further list kind needs both a new property and a matching resource
        /// entry under the same key.
        /// </summary>
        internal static string ID_TEXTMINING_SAVESYNONYMLIST {
            get {
                return ResourceManager.GetString("ID_TEXTMINING_SAVESYNONYMLIST", resourceCulture);
            }
        }
        
        internal static string ID_TEXTMINING_STOPWORD {
            get {
                return ResourceManager.GetString("ID_TEXTMINING_STOPWORD", resourceCulture);
            }
        }
        
        internal static string ID_TEXTMINING_STOPWORDEDITORTITLE {
            get {
                return ResourceManager.GetString("ID_TEXTMINING_STOPWORDEDITORTITLE", resourceCulture);
            }
        }
        
        internal static string ID_TEXTMINING_SYNONYMLIST {
            get {
                return ResourceManager.GetString("ID_TEXTMINING_SYNONYMLIST", resourceCulture);
            }
        }
        
        /// <summary>
        /// ID_TEXTMINING_SYNONYMS, ID_TEXTMINING_SYNONYMLIST and ID_TEXTMINING_SYNONYMSTITLE are
        /// three separate entries. The trailing S or TITLE is part of each key, and no trimming or
        /// suffix matching takes place.
        /// </summary>
        internal static string ID_TEXTMINING_SYNONYMS {
            get {
                return ResourceManager.GetString("ID_TEXTMINING_SYNONYMS", resourceCulture);
            }
        }
        
        internal static string ID_TEXTMINING_SYNONYMSTITLE {
            get {
                return ResourceManager.GetString("ID_TEXTMINING_SYNONYMSTITLE", resourceCulture);
            }
        }
        
        internal static string ID_TEXTMINING_USINGUPSTREAMPMML {
            get {
                return ResourceManager.GetString("ID_TEXTMINING_USINGUPSTREAMPMML", resourceCulture);
            }
        }
        
        internal static string ID_THIRDVARIABLE {
            get {
                return ResourceManager.GetString("ID_THIRDVARIABLE", resourceCulture);
            }
        }
        
        /// <summary>
        /// The LONGDESCRIPTION, SHORTDESCRIPTION and TITLE keys for the same prefix each hit their
        /// own entry. No shorter text is derived from a longer one, so a culture that translates
        /// only the title still falls back separately for the two descriptions.
        /// </summary>
        internal static string ID_TRANSFORMATIONNODE_LONGDESCRIPTION {
            get {
                return ResourceManager.GetString("ID_TRANSFORMATIONNODE_LONGDESCRIPTION", resourceCulture);
            }
        }
        
        internal static string ID_TRANSFORMATIONNODE_SHORTDESCRIPTION {
            get {
                return ResourceManager.GetString("ID_TRANSFORMATIONNODE_SHORTDESCRIPTION", resourceCulture);
            }
        }
        
        internal static string ID_TRANSFORMATIONNODE_TITLE {
            get {
                return ResourceManager.GetString("ID_TRANSFORMATIONNODE_TITLE", resourceCulture);
            }
        }
        
        internal static string ID_TREEMODEL_PREDICTEDVALUES_TITLE {
            get {
                return ResourceManager.GetString("ID_TREEMODEL_PREDICTEDVALUES_TITLE", resourceCulture);
            }
        }
        
        /// <summary>
        /// ID_TTEST_FIRSTVARIABLE and ID_TTEST_SECONDVARIABLE are two fixed properties. There is no
        /// parameterized lookup such as a variable index, so a caller that needs either label by
        /// number has to choose the property itself.
        /// </summary>
        internal static string ID_TTEST_FIRSTVARIABLE {
            get {
                return ResourceManager.GetString("ID_TTEST_FIRSTVARIABLE", resourceCulture);
            }
        }
        
        internal static string ID_TTEST_IND_BYGROUPS_VARSEL_TITLE {
            get {
                return ResourceManager.GetString("ID_TTEST_IND_BYGROUPS_VARSEL_TITLE", resourceCulture);
            }
        }
        
        internal static string ID_TTEST_SECONDVARIABLE {
            get {
                return ResourceManager.GetString("ID_TTEST_SECONDVARIABLE", resourceCulture);
            }
        }
        
        internal static string ID_TTEST_VARSELECTIONTITLE {
            get {
                return ResourceManager.GetString("ID_TTEST_VARSELECTIONTITLE", resourceCulture);
            }
        }
        
        internal static string ID_TWOVARIABLELISTSELECTION_TITLE {
            get {
                return ResourceManager.GetString("ID_TWOVARIABLELISTSELECTION_TITLE", resourceCulture);
            }
        }
        
        /// <summary>
        /// The key mixes upper and lower case. Unless the ResourceManager has IgnoreCase turned on,
        /// lookup is case-sensitive, so the resource entry must be spelled
        /// ID_Unstack_ColumnVariables exactly. An entry named ID_UNSTACK_COLUMNVARIABLES would not
        /// be found, and this getter would return null.
        /// </summary>
        internal static string ID_Unstack_ColumnVariables {
            get {
                return ResourceManager.GetString("ID_Unstack_ColumnVariables", resourceCulture);
            }
        }
        
        internal static string ID_Unstack_RowVariables {
            get {
                return ResourceManager.GetString("ID_Unstack_RowVariables", resourceCulture);
            }
        }
        
        internal static string ID_Unstack_ValueVariables {
            get {
                return ResourceManager.GetString("ID_Unstack_ValueVariables", resourceCulture);
            }
        }
        
        /// <summary>
        /// This getter reads a single entry. Any pairing with a lower counterpart exists only in
        /// how callers use the two strings; nothing here enforces it.
        /// </summary>
        internal static string ID_UPPERERROR {
            get {
                return ResourceManager.GetString("ID_UPPERERROR", resourceCulture);
            }
        }
        
        internal static string ID_VARIABLES_TO_SAVE {
            get {
                return ResourceManager.GetString("ID_VARIABLES_TO_SAVE", resourceCulture);
            }
        }
        
        internal static string ID_VARIABLES_TOBEINCLUDEDINOUTPUT {
            get {
                return ResourceManager.GetString("ID_VARIABLES_TOBEINCLUDEDINOUTPUT", resourceCulture);
            }
        }
        
        /// <summary>
        /// The _1 suffix is part of the key. If this entry is missing, the lookup does not fall
        /// back to ID_VARIABLES_TOBEINCLUDEDINOUTPUT. Fallback in GetString runs across cultures
        /// for the same key, never across keys.
        /// </summary>
        internal static string ID_VARIABLES_TOBEINCLUDEDINOUTPUT_1 {
            get {
                return ResourceManager.GetString("ID_VARIABLES_TOBEINCLUDEDINOUTPUT_1", resourceCulture);
            }
        }
        
        internal static string ID_VARIABLESELECTION_DEPVARIABLE {
            get {
                return ResourceManager.GetString("ID_VARIABLESELECTION_DEPVARIABLE", resourceCulture);
            }
        }
        
        internal static string ID_VARIABLESELECTION_FIRST_BATCHVARIABLE {
            get {
                return ResourceManager.GetString("ID_VARIABLESELECTION_FIRST_BATCHVARIABLE", resourceCulture);
            }
        }
        
        internal static string ID_VARIABLESELECTION_FIRST_BINARYDEPENDENT {
            get {
                return ResourceManager.GetString("ID_VARIABLESELECTION_FIRST_BINARYDEPENDENT", resourceCulture);
            }
        }
        
        /// <summary>
        /// The singular and plural keys, ID_VARIABLESELECTION_FIRST_CATEGORICALDEPENDENT and
        /// ID_VARIABLESELECTION_FIRST_CATEGORICALDEPENDENTS, are separate entries. The plural text
        /// is not built from the singular one, so both need their own translations.
        /// </summary>
        internal static string ID_VARIABLESELECTION_FIRST_CATEGORICALDEPENDENT {
            get {
                return ResourceManager.GetString("ID_VARIABLESELECTION_FIRST_CATEGORICALDEPENDENT", resourceCulture);
            }
        }
        
        internal static string ID_VARIABLESELECTION_FIRST_CATEGORICALDEPENDENTS {
            get {
                return ResourceManager.GetString("ID_VARIABLESELECTION_FIRST_CATEGORICALDEPENDENTS", resourceCulture);
            }
        }
        
        internal static string ID_VARIABLESELECTION_FIRST_CATEGORICALPREDICTOR {
            get {
                return ResourceManager.GetString("ID_VARIABLESELECTION_FIRST_CATEGORICALPREDICTOR", resourceCulture);
            }
        }
        
        internal static string ID_VARIABLESELECTION_FIRST_CATEGORICALPREDICTORS {
            get {
                return ResourceManager.GetString("ID_VARIABLESELECTION_FIRST_CATEGORICALPREDICTORS", resourceCulture);
            }
        }
        
        internal static string ID_VARIABLESELECTION_FIRST_CATEGORICALTARGET {
            get {
                return ResourceManager.GetString("ID_VARIABLESELECTION_FIRST_CATEGORICALTARGET", resourceCulture);
            }
        }
        
        /// <summary>
        /// Only the name separates the continuous and categorical variants of these keys. Choosing
        /// the wrong property returns the other entry's text without any error, because every key
        /// here is valid.
        /// </summary>
        internal static string ID_VARIABLESELECTION_FIRST_CONTINUOUSDEPENDENT {
            get {
                return ResourceManager.GetString("ID_VARIABLESELECTION_FIRST_CONTINUOUSDEPENDENT", resourceCulture);
            }
        }
        
        internal static string ID_VARIABLESELECTION_FIRST_CONTINUOUSPREDICTOR {
            get {
                return ResourceManager.GetString("ID_VARIABLESELECTION_FIRST_CONTINUOUSPREDICTOR", resourceCulture);
            }
        }
        
        internal static string ID_VARIABLESELECTION_FIRST_CONTINUOUSTARGET {
            get {
                return ResourceManager.GetString("ID_VARIABLESELECTION_FIRST_CONTINUOUSTARGET", resourceCulture);
            }
        }
        
        internal static string ID_VARIABLESELECTION_FIRST_COUNT {
            get {
                return ResourceManager.GetString("ID_VARIABLESELECTION_FIRST_COUNT", resourceCulture);
            }
        }
        
        internal static string ID_VARIABLESELECTION_FIRST_DEPENDENT {
            get {
                return ResourceManager.GetString("ID_VARIABLESELECTION_FIRST_DEPENDENT", resourceCulture);
            }
        }
        
        internal static string ID_VARIABLESELECTION_FIRST_TIMEVARIABLE {
            get {
                return ResourceManager.GetString("ID_VARIABLESELECTION_FIRST_TIMEVARIABLE", resourceCulture);
            }
        }
        
        internal static string ID_VARIABLESELECTION_INDEPENDENT_CATEGORICALPREDICTOR {
            get {
                return ResourceManager.GetString("ID_VARIABLESELECTION_INDEPENDENT_CATEGORICALPREDICTOR", resourceCulture);
            }
        }
        
        internal static string ID_VARIABLESELECTION_INDEPENDENT_CONTINUOUSPREDICTOR {
            get {
                return ResourceManager.GetString("ID_VARIABLESELECTION_INDEPENDENT_CONTINUOUSPREDICTOR", resourceCulture);
            }
        }
        
        internal static string ID_VARIABLESELECTION_OFFSET {
            get {
                return ResourceManager.GetString("ID_VARIABLESELECTION_OFFSET", resourceCulture);
            }
        }
        
        internal static string ID_VARIABLESELECTION_RANDOMFACTOR {
            get {
                return ResourceManager.GetString("ID_VARIABLESELECTION_RANDOMFACTOR", resourceCulture);
            }
        }
        
        /// <summary>
        /// ID_VARIABLESELECTION_TITLE, ID_VARIABLESELECTION_TITLE_FACTORANALYSIS and
        /// ID_VARIABLESELECTION_TITLE2 are three keys. The 2 and the _FACTORANALYSIS suffix are
        /// literal parts of them, and the base title is not a fallback for either.
        /// </summary>
        internal static string ID_VARIABLESELECTION_TITLE {
            get {
                return ResourceManager.GetString("ID_VARIABLESELECTION_TITLE", resourceCulture);
            }
        }
        
        internal static string ID_VARIABLESELECTION_TITLE_FACTORANALYSIS {
            get {
                return ResourceManager.GetString("ID_VARIABLESELECTION_TITLE_FACTORANALYSIS", resourceCulture);
            }
        }
        
        internal static string ID_VARIABLESELECTION_TITLE2 {
            get {
                return ResourceManager.GetString("ID_VARIABLESELECTION_TITLE2", resourceCulture);
            }
        }
        
        internal static string ID_VARIABLESELECTIONNODE_LONGDESCRIPTION {
            get {
                return ResourceManager.GetString("ID_VARIABLESELECTIONNODE_LONGDESCRIPTION", resourceCulture);
            }
        }
        
        internal static string ID_VARIABLESELECTIONNODE_SHORTDESCRIPTION {
            get {
                return ResourceManager.GetString("ID_VARIABLESELECTIONNODE_SHORTDESCRIPTION", resourceCulture);
            }
        }
        
        internal static string ID_VARIABLESELECTIONNODE_TITLE {
            get {
                return ResourceManager.GetString("ID_VARIABLESELECTIONNODE_TITLE", resourceCulture);
            }
        }
        
        /// <summary>
        /// ID_VARIABLESINGULARVAR and ID_VARIABLESVAR are looked up independently. Whether a caller
        /// picks one by count is decided at the call site, not in this getter.
        /// </summary>
        internal static string ID_VARIABLESINGULARVAR {
            get {
                return ResourceManager.GetString("ID_VARIABLESINGULARVAR", resourceCulture);
            }
        }
        
        internal static string ID_VARIABLESVAR {
            get {
                return ResourceManager.GetString("ID_VARIABLESVAR", resourceCulture);
            }
        }
        
        internal static string ID_VARSEL_CENSORING {
            get {
                return ResourceManager.GetString("ID_VARSEL_CENSORING", resourceCulture);
            }
        }
        
        internal static string ID_VARSEL_COVARIATES {
            get {
                return ResourceManager.GetString("ID_VARSEL_COVARIATES", resourceCulture);
            }
        }
        
        internal static string ID_VARSEL_FACTORS {
            get {
                return ResourceManager.GetString("ID_VARSEL_FACTORS", resourceCulture);
            }
        }
        
        /// <summary>
        /// The six list keys from ID_VARSEL_LIST1 to ID_VARSEL_LIST6 are separate properties with
        /// no indexer. Code that walks list numbers in a loop has to map each number to its
        /// property by hand. A seventh list would need a new property and a new resource entry.
        /// </summary>
        internal static string ID_VARSEL_LIST1 {
            get {
                return ResourceManager.GetString("ID_VARSEL_LIST1", resourceCulture);
            }
        }
        
        internal static string ID_VARSEL_LIST2 {
            get {
                return ResourceManager.GetString("ID_VARSEL_LIST2", resourceCulture);
            }
        }
        
        internal static string ID_VARSEL_LIST3 {
            get {
                return ResourceManager.GetString("ID_VARSEL_LIST3", resourceCulture);
            }
        }
        
        /// <summary>
        /// Like the other numbered list keys, this getter falls back only across cultures. A
        /// missing ID_VARSEL_LIST4 entry yields null, not the text of a neighbouring list number.
        /// </summary>
        internal static string ID_VARSEL_LIST4 {
            get {
                return ResourceManager.GetString("ID_VARSEL_LIST4", resourceCulture);
            }
        }
        
        internal static string ID_VARSEL_LIST5 {
            get {
                return ResourceManager.GetString("ID_VARSEL_LIST5", resourceCulture);
            }
        }
        
        internal static string ID_VARSEL_LIST6 {
            get {
                return ResourceManager.GetString("ID_VARSEL_LIST6", resourceCulture);
            }
        }
        
        /// <summary>
        /// ID_VARSEL_START and ID_VARSEL_STOP are independent entries. Each read resolves its own
        /// culture fallback, so each can come from a different culture if only one of them has been
        /// translated.
        /// </summary>
        internal static string ID_VARSEL_START {
            get {
                return ResourceManager.GetString("ID_VARSEL_START", resourceCulture);
            }
        }
        
        internal static string ID_VARSEL_STOP {
            get {
                return ResourceManager.GetString("ID_VARSEL_STOP", resourceCulture);
            }
        }
        
        internal static string ID_VARSEL_STRATA {
            get {
                return ResourceManager.GetString("ID_VARSEL_STRATA", resourceCulture);
            }
        }
        
        internal static string ID_VARSEL_SURVIVAL {
            get {
                return ResourceManager.GetString("ID_VARSEL_SURVIVAL", resourceCulture);
            }
        }
        
        /// <summary>
        /// The key ID_VARSEL_SURVIVAL_1_2_6 is used as written. Its lookup is unrelated to
        /// ID_VARSEL_SURVIVAL above: if this entry is missing, the result is null rather than the
        /// shorter key's text.
        /// </summary>
        internal static string ID_VARSEL_SURVIVAL_1_2_6 {
            get {
                return ResourceManager.GetString("ID_VARSEL_SURVIVAL_1_2_6", resourceCulture);
            }
        }
        
        internal static string ID_VERTICAL_VARIABLELIST {
            get {
                return ResourceManager.GetString("ID_VERTICAL_VARIABLELIST", resourceCulture);
            }
        }
        
        internal static string ID_VLABEL {
            get {
                return ResourceManager.GetString("ID_VLABEL", resourceCulture);
            }
        }
        
        internal static string ID_WEIGHT_VARIABLE {
            get {
                return ResourceManager.GetString("ID_WEIGHT_VARIABLE", resourceCulture);
            }
        }
        
        /// <summary>
        /// ID_WEIGHTVARS and ID_WEIGHT_VARIABLE differ by an underscore and a suffix, and they are
        /// two keys. The underscore counts as a character in the match, so a resource entry named
        /// ID_WEIGHT_VARS would not satisfy this getter.
        /// </summary>
        internal static string ID_WEIGHTVARS {
            get {
                return ResourceManager.GetString("ID_WEIGHTVARS", resourceCulture);
            }
        }
        
        internal static string ID_WOE_LONGDESCRIPTION {
            get {
                return ResourceManager.GetString("ID_WOE_LONGDESCRIPTION", resourceCulture);
            }
        }
        
        internal static string ID_WOE_NOGROUPSTOGENERATERESULTS {
            get {
                return ResourceManager.GetString("ID_WOE_NOGROUPSTOGENERATERESULTS", resourceCulture);
            }
        }
        
        internal static string ID_WOE_RULES {
            get {
                return ResourceManager.GetString("ID_WOE_RULES", resourceCulture);
            }
        }
        
        internal static string ID_WOE_SHORTDESCRIPTION {
            get {
                return ResourceManager.GetString("ID_WOE_SHORTDESCRIPTION", resourceCulture);
            }
        }
        
        internal static string ID_WOE_TITLE {
            get {
                return ResourceManager.GetString("ID_WOE_TITLE", resourceCulture);
            }
        }
        
        /// <summary>
        /// The WoEModel keys use mixed case, while the ID_WOE_ keys above are all upper case. With
        /// case-sensitive lookup the two groups must keep their spellings in the resource file, and
        /// ID_WOEMODEL_FILE_FILTER would not find this entry.
        /// </summary>
        internal static string ID_WoEModel_File_Filter {
            get {
                return ResourceManager.GetString("ID_WoEModel_File_Filter", resourceCulture);
            }
        }
        
        internal static string ID_WoEModel_OpenFile_Title {
            get {
                return ResourceManager.GetString("ID_WoEModel_OpenFile_Title", resourceCulture);
            }
        }
        
        /// <summary>
        /// ID_XAXISLOWER and ID_XAXISUPPER are read through separate calls. If the culture changes
        /// between reading one and the other, the two strings can come from different cultures.
        /// </summary>
        internal static string ID_XAXISLOWER {
            get {
                return ResourceManager.GetString("ID_XAXISLOWER", resourceCulture);
            }
        }
        
        internal static string ID_XAXISUPPER {
            get {
                return ResourceManager.GetString("ID_XAXISUPPER", resourceCulture);
            }
        }
        
        internal static string ID_XCATEGORYVAR {
            get {
                return ResourceManager.GetString("ID_XCATEGORYVAR", resourceCulture);
            }
        }
        
        /// <summary>
        /// ID_VLABEL, ID_XLABEL, ID_YLABEL and ID_ZLABEL are four fixed keys. No axis letter is
        /// assembled into a key at run time, so supporting another axis needs its own property.
        /// </summary>
        internal static string ID_XLABEL {
            get {
                return ResourceManager.GetString("ID_XLABEL", resourceCulture);
            }
        }
        
        /// <summary>
        /// ID_XVariables and ID_YVariables end in mixed case, unlike ID_XCATEGORYVAR and
        /// ID_YCATEGORYVAR. Each key has to be matched exactly as written when an entry is added or
        /// renamed.
        /// </summary>
        internal static string ID_XVariables {
            get {
                return ResourceManager.GetString("ID_XVariables", resourceCulture);
            }
        }
        
        internal static string ID_YCATEGORYVAR {
            get {
                return ResourceManager.GetString("ID_YCATEGORYVAR", resourceCulture);
            }
        }
        
        internal static string ID_YLABEL {
            get {
                return ResourceManager.GetString("ID_YLABEL", resourceCulture);
            }
        }
        
        internal static string ID_YVariables {
            get {
                return ResourceManager.GetString("ID_YVariables", resourceCulture);
            }
        }
        
        internal static string ID_ZLABEL {
            get {
                return ResourceManager.GetString("ID_ZLABEL", resourceCulture);
            }
        }
        
        /// <summary>
        /// These keys begin with IDFACTORANALYSIS, with no underscore after ID. Writing
        /// ID_FACTORANALYSIS... in a resource file would create a different key, and this getter
        /// would not find it.
        /// </summary>
        internal static string IDFACTORANALYSISINPUTVARIABLESMESSAGE {
            get {
                return ResourceManager.GetString("IDFACTORANALYSISINPUTVARIABLESMESSAGE", resourceCulture);
            }
        }
        
        internal static string IDFACTORANALYSISINPUTVARIABLESTITLE {
            get {
                return ResourceManager.GetString("IDFACTORANALYSISINPUTVARIABLESTITLE", resourceCulture);
            }
        }
        
        internal static string IDFACTORANALYSISINVALIDINPUTFILESPECIFIED {
            get {
                return ResourceManager.GetString("IDFACTORANALYSISINVALIDINPUTFILESPECIFIED", resourceCulture);
            }
        }
        
        internal static string IDFACTORANALYSISINVALIDMDOPTIONSPECIFIED {
            get {
                return ResourceManager.GetString("IDFACTORANALYSISINVALIDMDOPTIONSPECIFIED", resourceCulture);
            }
        }
        
        internal static string IDFACTORANALYSISNOFACTOREXTRACTED {
            get {
                return ResourceManager.GetString("IDFACTORANALYSISNOFACTOREXTRACTED", resourceCulture);
            }
        }
        
        /// <summary>
        /// IDY_TGRA_LowSpecLim and IDY_TGRA_LSL are separate keys, as are the other long and short
        /// pairs in this group. Each pair member is stored and translated on its own, and nothing
        /// checks that the two stay consistent.
        /// </summary>
        internal static string IDY_TGRA_LowSpecLim {
            get {
                return ResourceManager.GetString("IDY_TGRA_LowSpecLim", resourceCulture);
            }
        }
        
        internal static string IDY_TGRA_LowTarget {
            get {
                return ResourceManager.GetString("IDY_TGRA_LowTarget", resourceCulture);
            }
        }
        
        internal static string IDY_TGRA_LSL {
            get {
                return ResourceManager.GetString("IDY_TGRA_LSL", resourceCulture);
            }
        }
        
        internal static string IDY_TGRA_LT {
            get {
                return ResourceManager.GetString("IDY_TGRA_LT", resourceCulture);
            }
        }
        
        internal static string IDY_TGRA_UppSpecLim {
            get {
                return ResourceManager.GetString("IDY_TGRA_UppSpecLim", resourceCulture);
            }
        }
        
        internal static string IDY_TGRA_UppTarget {
            get {
                return ResourceManager.GetString("IDY_TGRA_UppTarget", resourceCulture);
            }
        }
        
        internal static string IDY_TGRA_USL {
            get {
                return ResourceManager.GetString("IDY_TGRA_USL", resourceCulture);
            }
        }
        
        /// <summary>
        /// IDY_TGRA_UT is the last of eight IDY_TGRA_ getters. Each one issues its own GetString
        /// call, so reading all eight performs eight lookups.
        /// </summary>
        internal static string IDY_TGRA_UT {
            get {
                return ResourceManager.GetString("IDY_TGRA_UT", resourceCulture);
            }
        }
        
        /// <summary>
        /// INDBANALYSISQUERYFORDBNOTSUPPORTED and INDBANALYSISQUERYFORVERSIONNOTSUPPORTED are
        /// distinct entries. A caller reporting either condition picks the property, and this
        /// getter adds no details of its own to the text.
        /// </summary>
        internal static string INDBANALYSISQUERYFORDBNOTSUPPORTED {
            get {
                return ResourceManager.GetString("INDBANALYSISQUERYFORDBNOTSUPPORTED", resourceCulture);
            }
        }
        
        internal static string INDBANALYSISQUERYFORVERSIONNOTSUPPORTED {
            get {
                return ResourceManager.GetString("INDBANALYSISQUERYFORVERSIONNOTSUPPORTED", resourceCulture);
            }
        }
        
        internal static string INDBCORRELATIONS {
            get {
                return ResourceManager.GetString("INDBCORRELATIONS", resourceCulture);
            }
        }
        
        /// <summary>
        /// The key runs words together without separators. Its exact spelling, including the MD
        /// inside it, must match the resource entry character for character.
        /// </summary>
        internal static string INDBCORRELATIONSCASEWISEMDDELETION {
            get {
                return ResourceManager.GetString("INDBCORRELATIONSCASEWISEMDDELETION", resourceCulture);
            }
        }
        
        internal static string INDBCORRELATIONSNCASESHEADER {
            get {
                return ResourceManager.GetString("INDBCORRELATIONSNCASESHEADER", resourceCulture);
            }
        }
        
        internal static string INDBCORRESAND {
            get {
                return ResourceManager.GetString("INDBCORRESAND", resourceCulture);
            }
        }
        
        internal static string INDBCORRESCONSTANT {
            get {
                return ResourceManager.GetString("INDBCORRESCONSTANT", resourceCulture);
            }
        }
        
        internal static string INDBCORRESCONTROLLINGFOR {
            get {
                return ResourceManager.GetString("INDBCORRESCONTROLLINGFOR", resourceCulture);
            }
        }
        
        internal static string INDBCORRESDETAILEDSUMMARYVARINFOBOX {
            get {
                return ResourceManager.GetString("INDBCORRESDETAILEDSUMMARYVARINFOBOX", resourceCulture);
            }
        }
        
        internal static string INDBCORRESFOR {
            get {
                return ResourceManager.GetString("INDBCORRESFOR", resourceCulture);
            }
        }
        
        internal static string INDBCORRESMARKEDARESIGNIFICANTATP {
            get {
                return ResourceManager.GetString("INDBCORRESMARKEDARESIGNIFICANTATP", resourceCulture);
            }
        }
        
        internal static string INDBCORRESSLOPE {
            get {
                return ResourceManager.GetString("INDBCORRESSLOPE", resourceCulture);
            }
        }
        
        internal static string INDBCOVARIANCEMATRIX {
            get {
                return ResourceManager.GetString("INDBCOVARIANCEMATRIX", resourceCulture);
            }
        }
        
        internal static string INDBCOVARIANCES {
            get {
                return ResourceManager.GetString("INDBCOVARIANCES", resourceCulture);
            }
        }
        
        /// <summary>
        /// The INDBDESCRIPTIVES_ getters from here on each map one statistic name to one entry. No
        /// list of them is exposed, so code that shows several statistics reads each property
        /// separately.
        /// </summary>
        internal static string INDBDESCRIPTIVES_CASETITLE {
            get {
                return ResourceManager.GetString("INDBDESCRIPTIVES_CASETITLE", resourceCulture);
            }
        }
        
        internal static string INDBDESCRIPTIVES_KURTOSIS {
            get {
                return ResourceManager.GetString("INDBDESCRIPTIVES_KURTOSIS", resourceCulture);
            }
        }
        
        internal static string INDBDESCRIPTIVES_LOWERQUARTILE {
            get {
                return ResourceManager.GetString("INDBDESCRIPTIVES_LOWERQUARTILE", resourceCulture);
            }
        }
        
        internal static string INDBDESCRIPTIVES_MAXIMUM {
            get {
                return ResourceManager.GetString("INDBDESCRIPTIVES_MAXIMUM", resourceCulture);
            }
        }
        
        internal static string INDBDESCRIPTIVES_MEAN {
            get {
                return ResourceManager.GetString("INDBDESCRIPTIVES_MEAN", resourceCulture);
            }
        }
        
        internal static string INDBDESCRIPTIVES_MEDIAN {
            get {
                return ResourceManager.GetString("INDBDESCRIPTIVES_MEDIAN", resourceCulture);
            }
        }
        
        internal static string INDBDESCRIPTIVES_MINIMUM {
            get {
                return ResourceManager.GetString("INDBDESCRIPTIVES_MINIMUM", resourceCulture);
            }
        }
        
        /// <summary>
        /// This getter returns a single string for ID percentile text. Anything that varies by
        /// percentile, such as a number inserted into it, is not supplied here.
        /// </summary>
        internal static string INDBDESCRIPTIVES_PERCENTILE {
            get {
                return ResourceManager.GetString("INDBDESCRIPTIVES_PERCENTILE", resourceCulture);
            }
        }
        
        internal static string INDBDESCRIPTIVES_SKEWNESS {
            get {
                return ResourceManager.GetString("INDBDESCRIPTIVES_SKEWNESS", resourceCulture);
            }
        }
        
        internal static string INDBDESCRIPTIVES_STDEV {
            get {
                return ResourceManager.GetString("INDBDESCRIPTIVES_STDEV", resourceCulture);
            }
        }
        
        internal static string INDBDESCRIPTIVES_SUM {
            get {
                return ResourceManager.GetString("INDBDESCRIPTIVES_SUM", resourceCulture);
            }
        }
        
        internal static string INDBDESCRIPTIVES_TITLE {
            get {
                return ResourceManager.GetString("INDBDESCRIPTIVES_TITLE", resourceCulture);
            }
        }
        
        internal static string INDBDESCRIPTIVES_UPPERQUARTILE {
            get {
                return ResourceManager.GetString("INDBDESCRIPTIVES_UPPERQUARTILE", resourceCulture);
            }
        }
        
        internal static string INDBDESCRIPTIVES_VALIDN {
            get {
                return ResourceManager.GetString("INDBDESCRIPTIVES_VALIDN", resourceCulture);
            }
        }
        
        internal static string INDBDESCRIPTIVES_VARIANCE {
            get {
                return ResourceManager.GetString("INDBDESCRIPTIVES_VARIANCE", resourceCulture);
            }
        }
        
        internal static string INDBLASSODATETIMEVARS {
            get {
                return ResourceManager.GetString("INDBLASSODATETIMEVARS", resourceCulture);
            }
        }
        
        /// <summary>
        /// This is the longest key here. GetString imposes no practical limit on key length, but
        /// the literal must be copied exactly, since a single dropped letter silently yields null.
        /// </summary>
        internal static string INDBLOGISTICDESIGNMATRIXSQLMAXSELECTELEMENTSREACHED {
            get {
                return ResourceManager.GetString("INDBLOGISTICDESIGNMATRIXSQLMAXSELECTELEMENTSREACHED", resourceCulture);
            }
        }
        
        internal static string INDBLOGISTICDESIGNMATRIXTABLEMAXLENREACHED {
            get {
                return ResourceManager.GetString("INDBLOGISTICDESIGNMATRIXTABLEMAXLENREACHED", resourceCulture);
            }
        }
        
        internal static string INDBLOGISTICREGRESSION_COMPLETESEPARATION {
            get {
                return ResourceManager.GetString("INDBLOGISTICREGRESSION_COMPLETESEPARATION", resourceCulture);
            }
        }
        
        internal static string INDBLOGISTICREGRESSION_QUASICOMPLETESEPARATION {
            get {
                return ResourceManager.GetString("INDBLOGISTICREGRESSION_QUASICOMPLETESEPARATION", resourceCulture);
            }
        }
        
        internal static string INDBLOGISTICREGRESSION_QUASIORCOMPLETESEPARATION {
            get {
                return ResourceManager.GetString("INDBLOGISTICREGRESSION_QUASIORCOMPLETESEPARATION", resourceCulture);
            }
        }
        
        internal static string INDBLOGISTICREGRESSIONBINOMIAL {
            get {
                return ResourceManager.GetString("INDBLOGISTICREGRESSIONBINOMIAL", resourceCulture);
            }
        }
        
        internal static string INDBLOGISTICREGRESSIONCOLUMN {
            get {
                return ResourceManager.GetString("INDBLOGISTICREGRESSIONCOLUMN", resourceCulture);
            }
        }
        
        /// <summary>
        /// INDBLOGISTICREGRESSIONDEPENDENTCODESERROR and INDBLOGISTICREGRESSIONDEPENDENTCODESERROR2
        /// are separate keys. The trailing 2 does not select a variant of the first entry; it names
        /// an entry of its own.
        /// </summary>
        internal static string INDBLOGISTICREGRESSIONDEPENDENTCODESERROR {
            get {
                return ResourceManager.GetString("INDBLOGISTICREGRESSIONDEPENDENTCODESERROR", resourceCulture);
            }
        }
        
        internal static string INDBLOGISTICREGRESSIONDEPENDENTCODESERROR2 {
            get {
                return ResourceManager.GetString("INDBLOGISTICREGRESSIONDEPENDENTCODESERROR2", resourceCulture);
            }
        }
        
        internal static string INDBLOGISTICREGRESSIONDEPENDENTLEVELSERROR {
            get {
                return ResourceManager.GetString("INDBLOGISTICREGRESSIONDEPENDENTLEVELSERROR", resourceCulture);
            }
        }
        
        internal static string INDBLOGISTICREGRESSIONDESIGNMATRIXCREATIONERROR {
            get {
                return ResourceManager.GetString("INDBLOGISTICREGRESSIONDESIGNMATRIXCREATIONERROR", resourceCulture);
            }
        }
        
        internal static string INDBLOGISTICREGRESSIONDISTRIBUTION {
            get {
                return ResourceManager.GetString("INDBLOGISTICREGRESSIONDISTRIBUTION", resourceCulture);
            }
        }
        
        internal static string INDBLOGISTICREGRESSIONEFFECT {
            get {
                return ResourceManager.GetString("INDBLOGISTICREGRESSIONEFFECT", resourceCulture);
            }
        }
        
        internal static string INDBLOGISTICREGRESSIONESTIMATE {
            get {
                return ResourceManager.GetString("INDBLOGISTICREGRESSIONESTIMATE", resourceCulture);
            }
        }
        
        internal static string INDBLOGISTICREGRESSIONINTERCEPT {
            get {
                return ResourceManager.GetString("INDBLOGISTICREGRESSIONINTERCEPT", resourceCulture);
            }
        }
        
        internal static string INDBLOGISTICREGRESSIONLEVELOFEFFECT {
            get {
                return ResourceManager.GetString("INDBLOGISTICREGRESSIONLEVELOFEFFECT", resourceCulture);
            }
        }
        
        internal static string INDBLOGISTICREGRESSIONLOGIT {
            get {
                return ResourceManager.GetString("INDBLOGISTICREGRESSIONLOGIT", resourceCulture);
            }
        }
        
        internal static string INDBLOGISTICREGRESSIONNOTENOUGHVALIDCASES {
            get {
                return ResourceManager.GetString("INDBLOGISTICREGRESSIONNOTENOUGHVALIDCASES", resourceCulture);
            }
        }
        
        internal static string INDBLOGISTICREGRESSIONPARAM {
            get {
                return ResourceManager.GetString("INDBLOGISTICREGRESSIONPARAM", resourceCulture);
            }
        }
        
        /// <summary>
        /// Like every getter above, this one takes no parameters and has no side effects beyond the
        /// lookup. Reading it repeatedly is harmless, and only the culture in effect at each read
        /// can change the result.
        /// </summary>
        internal static string INDBLOGISTICREGRESSIONPARAMETERESTIMATES {
            get {
                return ResourceManager.GetString("INDBLOGISTICREGRESSIONPARAMETERESTIMATES", resourceCulture);
            }
        }
    }
}
