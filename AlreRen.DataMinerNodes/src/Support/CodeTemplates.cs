/*
 * Builds NEST create-index requests for text-mining documents: a mapping for the content field,
 * plus analysis settings that define one analyzer per request for the chosen language.
 * GetAnalyzerTemplate is the entry point. It calls GetMappingTemplate first, then adds settings on
 * the same descriptor: directly for the standard, ICU and built-in language paths, or through
 * SetAnalyzerTemplate when a custom filter chain is needed, with GetLanguage mapping names to the
 * built-in enum. The mapping and every analysis path share the analyzer name ID_TM_ANALYZER, so
 * the two halves only work together when built on one descriptor. GetStemmerBasedOnCurrentLocale
 * separately picks a default entry of ID_ANALYZERS from the current culture.
 */
using System;
using System.Linq.Expressions;
using Nest;
using WC = AlreRen.STATISTICA.Solution.Resources.ElasticSearchEngine.Resource;
using System.Globalization;
using System.Collections.Generic;
using AlreRen.DataMinerNodes.Model;

namespace AlreRen.DataMinerNodes.Support
{
    /// <summary>
    /// Holds no mutable state: the fields are readonly and each builder call creates and returns a
    /// new CreateIndexDescriptor.
    /// </summary>
    public static class CodeTemplates
    {
        /// <summary>
        /// The order of this array matters: GetStemmerBasedOnCurrentLocale returns an index into it
        /// and uses 10 as the fallback for "english".
        /// </summary>
        public static readonly string[] ID_ANALYZERS = new[] { "standard", "arabic", "basque", "brazilian", "bulgarian", "catalan", "chinese", "czech", "danish", 
                                                                  "dutch", "english", "finnish", "french", "galician", "german", "greek", "hungarian", "indonesian",
                                                                  "irish", "italian", "japanese", "korean", "latvian", "lithuanian", "norwegian", "persian", "polish",
                                                                  "portuguese", "romanian", "russian", "sorani", "spanish", "swedish", "thai", "turkish", "ukrainian"}; 
        /// <summary>
        /// The %user%, %computer% and %mode% tokens are meant to be replaced before the name is
        /// used as an index name.
        /// </summary>
        internal static readonly string ID_DEFAULT_INDEX = "statistica_%user%_%computer%_%mode%";
        /// <summary>
        /// Name of a document type, kept as a constant; the shown builders map TextMinerDoc by its
        /// generic type and do not read this value.
        /// </summary>
        internal static readonly string ID_DEFAULT_TYPE = "textminerdoc";
        public static readonly string ID_STD_ATTACHMENT = "statattach";
        /// <summary>
        /// The one analyzer name shared by the Content mapping and every analysis branch. Changing
        /// it in one place only is not possible, because all of them read this field, and the
        /// mapping would fail to resolve if a branch defined a different name.
        /// </summary>
        internal static readonly string ID_TM_ANALYZER    = "tmanalyzer";
        internal static readonly string ID_STD_SETTINGS_TEMPLATE = @"{""settings"":{""index"":{""number_of_shards"":1,""number_of_replicas"":0},@ReplaceAnalysis},@ReplaceMappings}";
        /// <summary>
        /// Returns an index into ID_ANALYZERS that is always valid, because FindIndex gives either
        /// a real position or -1, and -1 becomes 10. Example: "French (France)" has its first space
        /// at 6, which gives "french" and index 12; "Invariant Language (Invariant Country)" gives
        /// "invariant", which no analyzer contains, so the result is 10.
        /// </summary>
        internal static int GetStemmerBasedOnCurrentLocale()
        {
            string s = CultureInfo.CurrentCulture.EnglishName;
            // Searches the same EnglishName string as s, so i is a position within s.
            int i = CultureInfo.CurrentCulture.EnglishName.IndexOf(' ');
            // A culture name with no space (or starting with one) gives IndexOf -1 or 0; the whole
            // name is then used, so Substring never gets a negative length.
            if (i < 1) i = s.Length;
            // ToLower follows the current culture's casing rules, which for these English language
            // names only turns the first capital into lowercase.
            string sCulture = s.Substring(0, i).ToLower();
            // Matches by substring, so the first analyzer name that contains the lower-cased
            // English language word wins; "English (United States)" gives "english", index 10.
            int retVal = Array.FindIndex(ID_ANALYZERS, v => v.Contains(sCulture));
            // Index 10 is "english" in ID_ANALYZERS, so any culture with no matching analyzer
            // falls back to English. Keep this number in step if the array order changes.
            if (retVal < 0) retVal = 10;
            // The result is a position, not a name; callers look the name up in ID_ANALYZERS, so
            // the array order and this method stay coupled.
            return(retVal);
        }

        /// <summary>
        /// Builds the create-index request with the content field analyzed by ID_TM_ANALYZER. The
        /// analyzer itself has to be added to the returned descriptor by the caller, as
        /// GetAnalyzerTemplate does, or index creation refers to an undefined analyzer.
        /// </summary>
        internal static CreateIndexDescriptor GetMappingTemplate(bool bAttach, string sIndexName)
        {
            // Each branch assigns this, so the method never returns null.
            CreateIndexDescriptor descriptor = null;
            // With attachments, Content is mapped under the Attachment object instead of at the
            // top level.
            if (bAttach)
            {                       
                // AllField(false) turns off the _all catch-all field, so only the mapped Content
                // text carries the analyzer. TermVector(Yes) stores the terms of each document's
                // Content in the index, so per-document term data can be read back later.
                descriptor = new CreateIndexDescriptor(sIndexName)
                    .Mappings(m =>
                              m.Map<TextMinerDoc>(mm =>
                                                  mm.AllField(al => al.Enabled(false))
                                                    .Properties(p =>
                                                                p.Object<Attachment>(o =>
                                                                                         o.Name(n => n.Attachment)
                                                                                         .Properties(ps =>
                                                                                                     ps.Text(s =>
                                                                                                             s.Name(nm => nm.Content)
                                                                                                              .TermVector(TermVectorOption.Yes)
                                                                                                              .Analyzer(ID_TM_ANALYZER)
                                                                                                            )

                                                                                                    )
                                                                                     )
                                                               )
                                                  )
                            );
            }
            else
            {                       
                // The same Content settings as the attachment branch, placed as a top-level text
                // property of TextMinerDoc.
                descriptor = new CreateIndexDescriptor(sIndexName)
                    .Mappings(m =>
                              m.Map<TextMinerDoc>(mm =>
                                                  mm.AllField(al => al.Enabled(false))
                                                    .Properties(p =>
                                                                p.Text(s =>
                                                                       s.Name(nm => nm.Content)
                                                                        .TermVector(TermVectorOption.Yes)
                                                                        .Analyzer(ID_TM_ANALYZER)
                                                                      )
                                                               )
                                                  )
                            );
            }
            // The descriptor has mappings but no analysis yet; it refers to ID_TM_ANALYZER, which
            // GetAnalyzerTemplate adds next.
            return descriptor;

        }

        /// <summary>
        /// Builds a custom analyzer named ID_TM_ANALYZER that mirrors the built-in language
        /// analyzer of the same name, with a synonym filter added last. The filter order inside
        /// each Filters call is the order in which tokens pass through the filters. Every filter
        /// name used there must be defined here or be built in.
        /// </summary>
        private static void SetAnalyzerTemplate(CreateIndexDescriptor iDesc, ESDescriptor descriptor)
        {
            // Filter names are derived from the analyzer name, for example "german_stemmer" and
            // "german_stop". They are local to this index, so the same names can be reused across
            // indexes.
            string sStem = $"{descriptor.AnalyzerName}_stemmer";
            string sStop = $"{descriptor.AnalyzerName}_stop";
            // The built-in lowercase, standard token filter and standard tokenizer names are
            // referenced by name and need no definition in TokenFilters.
            string sLower = "lowercase";
            // One synonym filter name serves every language branch; each branch defines it within
            // its own Settings call.
            string sSyn = "synonym";
            string sToken = "standard";
            // "_none_" turns stop-word removal off. Otherwise "_<language>_" selects the built-in
            // list for that language, for example "_french_". An explicit StopList on the
            // descriptor overrides both.
            string sStopName = descriptor.NoStopList ? "_none_" : $"_{descriptor.AnalyzerName}_";
            // A placeholder rule in Solr format, used only when the descriptor has no SynonymList,
            // so that the synonym filter always has at least one rule.
            string sSynName = "i-pod,i pod=>ipod";
            // Each case replaces the whole analysis block for the index. Only the filters defined
            // in that case, plus built-in ones such as "arabic_normalization" or "apostrophe", can
            // appear in its Filters list.
            switch(descriptor.AnalyzerName)
            {
                // Arabic runs the built-in arabic_normalization after stop-word removal and before
                // stemming, so the stemmer sees normalized letter forms.
                case "arabic":
            // Stop words are removed after lowercasing, and before stemming and synonyms, so the
            // stop lists match lowercase surface forms.
            iDesc.Settings(s => s.NumberOfShards(1)
                 .NumberOfReplicas(0)
                 .Analysis(a => a
                            .TokenFilters(tf => tf.Stemmer(sStem, st => st.Language(descriptor.AnalyzerName))
                                                  .Stop(sStop, sw => sw.StopWords(descriptor.StopList ?? new StopWords(sStopName)))
                                                  .Synonym(sSyn, sy => sy.Format(SynonymFormat.Solr).Synonyms(descriptor.SynonymList ?? new List<string>() { sSynName })))
                            .Analyzers(an => an.Custom(ID_TM_ANALYZER,
                                                       tm => tm.Tokenizer(sToken).Filters(sLower, sStop, "arabic_normalization", sStem, sSyn))
                                                       )
                          )
                 );
                    break;
                // Catalan elision runs first, before lowercasing, and strips the listed articles
                // joined by an apostrophe from the front of a token, so that "l'home" becomes
                // "home". Stop and stem then see the bare word.
                case "catalan":
            iDesc.Settings(s => s.NumberOfShards(1)
                 .NumberOfReplicas(0)
                 .Analysis(a => a
                            .TokenFilters(tf => tf.Elision("catalan_elision", el => el.Articles("d", "l", "m", "n", "s", "t"))
                                                  .Stemmer(sStem, st => st.Language(descriptor.AnalyzerName))
                                                  .Stop(sStop, sw => sw.StopWords(descriptor.StopList ?? new StopWords(sStopName)))
                                                  .Synonym(sSyn, sy => sy.Format(SynonymFormat.Solr).Synonyms(descriptor.SynonymList ?? new List<string>() { sSynName })))
                            .Analyzers(an => an.Custom(ID_TM_ANALYZER,
                                                       tm => tm.Tokenizer(sToken).Filters("catalan_elision", sLower, sStop, sStem, sSyn))
                                                       )
                          )
                 );
                    break;
                // The stemmer override comes before the stemmer and marks the listed words with
                // fixed outputs. Later stemmers skip marked tokens, so "ei" becomes "eier" and
                // "fiets" stays "fiets" instead of being stemmed by the Dutch rules.
                case "dutch":
            iDesc.Settings(s => s.NumberOfShards(1)
                 .NumberOfReplicas(0)
                 .Analysis(a => a
                            .TokenFilters(tf => tf.Stemmer(sStem, st => st.Language(descriptor.AnalyzerName))
                                                  .StemmerOverride("dutch_override", so => so.Rules(new[]{ "fiets=>fiets",
                                                                                                           "bromfiets=>bromfiets",
                                                                                                           "ei=>eier",
                                                                                                           "kind=>kinder"})
                                                                  )
                                                  .Stop(sStop, sw => sw.StopWords(descriptor.StopList ?? new StopWords(sStopName)))
                                                  .Synonym(sSyn, sy => sy.Format(SynonymFormat.Solr).Synonyms(descriptor.SynonymList ?? new List<string>() { sSynName })))
                            .Analyzers(an => an.Custom(ID_TM_ANALYZER,
                                                       tm => tm.Tokenizer(sToken).Filters(sLower, sStop, "dutch_override", sStem, sSyn))
                                                       )
                          )
                 );
                    break;
                // The possessive stemmer runs first and removes a trailing 's from tokens, so
                // "John's" reaches lowercase as "John". The main English stemmer runs after
                // stop-word removal.
                case "english":
            iDesc.Settings(s => s.NumberOfShards(1)
                 .NumberOfReplicas(0)
                 .Analysis(a => a
                            .TokenFilters(tf => tf.Stemmer(sStem, st => st.Language(descriptor.AnalyzerName))
                                                  .Stemmer("english_possessive_stemmer", st => st.Language("possessive_english"))
                                                  .Stop(sStop, sw => sw.StopWords(descriptor.StopList ?? new StopWords(sStopName)))
                                                  .Synonym(sSyn, sy => sy.Format(SynonymFormat.Solr).Synonyms(descriptor.SynonymList ?? new List<string>() { sSynName })))
                            .Analyzers(an => an.Custom(ID_TM_ANALYZER,
                                                       tm => tm.Tokenizer(sToken).Filters("english_possessive_stemmer", sLower, sStop, sStem, sSyn))
                                                       )
                          )
                 );
                    break;
                // French uses the light_french stemmer instead of the name-derived language.
                // Elision strips the listed articles and contractions joined by an apostrophe,
                // such as "l'" and "qu'", before lowercasing.
                case "french":
            iDesc.Settings(s => s.NumberOfShards(1)
                 .NumberOfReplicas(0)
                 .Analysis(a => a
                            .TokenFilters(tf => tf.Elision("french_elision", el => el.Articles("l", "m", "t", "qu", "n", "s", "j", "d", "c", "jusqu", "quoiqu", "lorsqu", "puisqu"))
                                                  .Stemmer(sStem, st => st.Language("light_french"))
                                                  .Stop(sStop, sw => sw.StopWords(descriptor.StopList ?? new StopWords(sStopName)))
                                                  .Synonym(sSyn, sy => sy.Format(SynonymFormat.Solr).Synonyms(descriptor.SynonymList ?? new List<string>() { sSynName })))
                            .Analyzers(an => an.Custom(ID_TM_ANALYZER,
                                                       tm => tm.Tokenizer(sToken).Filters("french_elision", sLower, sStop, sStem, sSyn))
                                                       )
                          )
                 );
                    break;
                // German pairs the light_german stemmer with the built-in german_normalization,
                // which runs after the stop filter, so stop words are matched before umlauts and ß
                // are normalized.
                case "german":
            iDesc.Settings(s => s.NumberOfShards(1)
                 .NumberOfReplicas(0)
                 .Analysis(a => a
                            .TokenFilters(tf => tf.Stemmer(sStem, st => st.Language("light_german"))
                                                  .Stop(sStop, sw => sw.StopWords(descriptor.StopList ?? new StopWords(sStopName)))
                                                  .Synonym(sSyn, sy => sy.Format(SynonymFormat.Solr).Synonyms(descriptor.SynonymList ?? new List<string>() { sSynName })))
                            .Analyzers(an => an.Custom(ID_TM_ANALYZER,
                                                       tm => tm.Tokenizer(sToken).Filters(sLower, sStop, "german_normalization", sStem, sSyn))
                                                       )
                          )
                 );
                    break;
                // Greek replaces the plain lowercase filter with a Greek-specific lowercase
                // filter, so sLower does not appear in this chain and the stop filter sees
                // Greek-lowercased tokens.
                case "greek":
            iDesc.Settings(s => s.NumberOfShards(1)
                 .NumberOfReplicas(0)
                 .Analysis(a => a
                            .TokenFilters(tf => tf.Lowercase("greek_lowercase", lo => lo.Language(descriptor.AnalyzerName))
                                                  .Stemmer(sStem, st => st.Language(descriptor.AnalyzerName))
                                                  .Stop(sStop, sw => sw.StopWords(descriptor.StopList ?? new StopWords(sStopName)))
                                                  .Synonym(sSyn, sy => sy.Format(SynonymFormat.Solr).Synonyms(descriptor.SynonymList ?? new List<string>() { sSynName })))
                            .Analyzers(an => an.Custom(ID_TM_ANALYZER,
                                                       tm => tm.Tokenizer(sToken).Filters("greek_lowercase", sStop, sStem, sSyn))
                                                       )
                          )
                 );
                    break;
                // In the Irish chain the stop filter runs first, on tokens that are not yet
                // lowercased or stripped of elisions, and only then come elision, Irish
                // lowercasing and stemming.
                case "irish":
            iDesc.Settings(s => s.NumberOfShards(1)
                 .NumberOfReplicas(0)
                 .Analysis(a => a
                            .TokenFilters(tf => tf.Elision("irish_elision", el => el.Articles("h", "n", "t"))
                                                  .Lowercase("irish_lowercase", lo => lo.Language(descriptor.AnalyzerName))
                                                  .Stemmer(sStem, st => st.Language(descriptor.AnalyzerName))
                                                  .Stop(sStop, sw => sw.StopWords(descriptor.StopList ?? new StopWords(sStopName)))
                                                  .Synonym(sSyn, sy => sy.Format(SynonymFormat.Solr).Synonyms(descriptor.SynonymList ?? new List<string>() { sSynName })))
                            .Analyzers(an => an.Custom(ID_TM_ANALYZER,
                                                       tm => tm.Tokenizer(sToken).Filters(sStop, "irish_elision", "irish_lowercase", sStem, sSyn))
                                                       )
                          )
                 );
                    break;
                // Italian elision lists articles and articulated prepositions joined by an
                // apostrophe, such as "dell" in "dell'arte", and strips them before lowercasing;
                // the light_italian stemmer follows stop-word removal.
                case "italian":
            iDesc.Settings(s => s.NumberOfShards(1)
                 .NumberOfReplicas(0)
                 .Analysis(a => a
                            .TokenFilters(tf => tf.Elision("italian_elision", el => el.Articles("c", "l", "all", "dall", "dell", "nell", "sull", "coll", "pell", "gl", "agl", "dagl", "degl", "negl", "sugl", "un", "m", "t", "s", "v", "d"))
                                                  .Stemmer(sStem, st => st.Language("light_italian"))
                                                  .Stop(sStop, sw => sw.StopWords(descriptor.StopList ?? new StopWords(sStopName)))
                                                  .Synonym(sSyn, sy => sy.Format(SynonymFormat.Solr).Synonyms(descriptor.SynonymList ?? new List<string>() { sSynName })))
                            .Analyzers(an => an.Custom(ID_TM_ANALYZER,
                                                       tm => tm.Tokenizer(sToken).Filters("italian_elision", sLower, sStop, sStem, sSyn))
                                                       )
                          )
                 );
                    break;
                // Persian has no stemmer here. The mapping char filter runs before the tokenizer
                // and turns each zero-width non-joiner into a space, so joined word parts become
                // separate tokens; Arabic and Persian normalization then run before the stop
                // filter.
                case "persian":
            iDesc.Settings(s => s.NumberOfShards(1)
                                 .NumberOfReplicas(0)
                                 .Analysis(a => a
                                            .CharFilters(cf => cf.Mapping("zero_width_spaces", z => z.Mappings("\\u200C=> "))) 
                                            .TokenFilters(tf => tf.Stop(sStop, sw => sw.StopWords(descriptor.StopList ?? new StopWords(sStopName)))
                                                                  .Synonym(sSyn, sy => sy.Format(SynonymFormat.Solr).Synonyms(descriptor.SynonymList ?? new List<string>() { sSynName })))
                                            .Analyzers(an => an.Custom(ID_TM_ANALYZER,
                                                                       tm => tm.Tokenizer(sToken).CharFilters("zero_width_spaces").Filters(sLower, "arabic_normalization", "persian_normalization", sStop, sSyn))
                                                                       )
                                          )
                                 );
                    break;
                // Portuguese uses the light_portuguese stemmer and the plain lowercase, stop, stem
                // and synonym order.
                case "portuguese":
            iDesc.Settings(s => s.NumberOfShards(1)
                 .NumberOfReplicas(0)
                 .Analysis(a => a
                            .TokenFilters(tf => tf.Stemmer(sStem, st => st.Language("light_portuguese"))
                                                  .Stop(sStop, sw => sw.StopWords(descriptor.StopList ?? new StopWords(sStopName)))
                                                  .Synonym(sSyn, sy => sy.Format(SynonymFormat.Solr).Synonyms(descriptor.SynonymList ?? new List<string>() { sSynName })))
                            .Analyzers(an => an.Custom(ID_TM_ANALYZER,
                                                       tm => tm.Tokenizer(sToken).Filters(sLower, sStop, sStem, sSyn))
                                                       )
                          )
                 );
                    break;
                // Sorani normalization runs before lowercasing, unlike most chains here, where
                // language normalization comes later.
                case "sorani":
            iDesc.Settings(s => s.NumberOfShards(1)
                 .NumberOfReplicas(0)
                 .Analysis(a => a
                            .TokenFilters(tf => tf.Stemmer(sStem, st => st.Language(descriptor.AnalyzerName))
                                                  .Stop(sStop, sw => sw.StopWords(descriptor.StopList ?? new StopWords(sStopName)))
                                                  .Synonym(sSyn, sy => sy.Format(SynonymFormat.Solr).Synonyms(descriptor.SynonymList ?? new List<string>() { sSynName })))
                            .Analyzers(an => an.Custom(ID_TM_ANALYZER,
                                                       tm => tm.Tokenizer(sToken).Filters("sorani_normalization", sLower, sStop, sStem, sSyn))
                                                       )
                          )
                 );
                    break;
                // Spanish uses the light_spanish stemmer with the same lowercase, stop, stem and
                // synonym order as Portuguese.
                case "spanish":
            iDesc.Settings(s => s.NumberOfShards(1)
                 .NumberOfReplicas(0)
                 .Analysis(a => a
                            .TokenFilters(tf => tf.Stemmer(sStem, st => st.Language("light_spanish"))
                                                  .Stop(sStop, sw => sw.StopWords(descriptor.StopList ?? new StopWords(sStopName)))
                                                  .Synonym(sSyn, sy => sy.Format(SynonymFormat.Solr).Synonyms(descriptor.SynonymList ?? new List<string>() { sSynName })))
                            .Analyzers(an => an.Custom(ID_TM_ANALYZER,
                                                       tm => tm.Tokenizer(sToken).Filters(sLower, sStop, sStem, sSyn))
                                                       )
                          )
                 );
                    break;
                // Thai uses the thai tokenizer to split words, since Thai text has no spaces
                // between words. There is no stemmer, so the chain is lowercase, stop and
                // synonyms.
                case "thai":
            iDesc.Settings(s => s.NumberOfShards(1)
                                 .NumberOfReplicas(0)
                                 .Analysis(a => a
                                            .TokenFilters(tf => tf.Stop(sStop, sw => sw.StopWords(descriptor.StopList ?? new StopWords(sStopName)))
                                                                  .Synonym(sSyn, sy => sy.Format(SynonymFormat.Solr).Synonyms(descriptor.SynonymList ?? new List<string>() { sSynName })))
                                            .Analyzers(an => an.Custom(ID_TM_ANALYZER,
                                                                       tm => tm.Tokenizer("thai").Filters(sLower, sStop, sSyn))
                                                                       )
                                          )
                                 );
                    break;
                case "turkish":
            iDesc.Settings(s => s.NumberOfShards(1)
                                 .NumberOfReplicas(0)
                                 .Analysis(a => a
                                            .TokenFilters(tf => tf.Lowercase("turkish_lowercase", lo => lo.Language(descriptor.AnalyzerName))
                                                                  .Stemmer(sStem, st => st.Language(descriptor.AnalyzerName))
                                                                  .Stop(sStop, sw => sw.StopWords(descriptor.StopList ?? new StopWords(sStopName)))
                                                                  .Synonym(sSyn, sy => sy.Format(SynonymFormat.Solr).Synonyms(descriptor.SynonymList ?? new List<string>() { sSynName })))
                                            .Analyzers(an => an.Custom(ID_TM_ANALYZER,
                                                                       tm => tm.Tokenizer(sToken).Filters("apostrophe", "turkish_lowercase", sStop, sStem, sSyn))
                                                                       )
                                          )
                                 );
                    break;
                default:
                    // Languages without a case of their own get lowercase, stop, a stemmer named
                    // after the analyzer, and synonyms. This holds only if the stemmer accepts
                    // that language name.
                    iDesc.Settings(s => s.NumberOfShards(1)
                 .NumberOfReplicas(0)
                 .Analysis(a => a
                            .TokenFilters(tf => tf.Stemmer(sStem, st => st.Language(descriptor.AnalyzerName))
                                                  .Stop(sStop, sw => sw.StopWords(descriptor.StopList ?? new StopWords(sStopName)))
                                                  .Synonym(sSyn, sy => sy.Format(SynonymFormat.Solr).Synonyms(descriptor.SynonymList ?? new List<string>() { sSynName })))
                            .Analyzers(an => an.Custom(ID_TM_ANALYZER,
                                                       tm => tm.Tokenizer(sToken).Filters(sLower, sStop, sStem, sSyn))
                                                       )
                          )
                 );
                    break;
            }
        }

        /// <summary>
        /// Maps an analyzer name to the built-in language enum. It has no case for standard,
        /// chinese, japanese, korean, lithuanian, polish or ukrainian.
        /// </summary>
        private static Language GetLanguage(string sAnalyzer)
        {
            switch(sAnalyzer)
            {
                case "arabic": return Language.Arabic;
                case "basque": return Language.Basque;
                case "brazilian": return Language.Brazilian;
                case "bulgarian": return Language.Bulgarian;
                case "catalan": return Language.Catalan;
                case "czech": return Language.Czech;
                case "danish": return Language.Danish;
                case "dutch": return Language.Dutch;
                case "english": return Language.English;
                case "finnish": return Language.Finnish;
                case "french": return Language.French;
                case "galician": return Language.Galician;
                case "german": return Language.German;
                case "greek": return Language.Greek;
                case "hungarian": return Language.Hungarian;
                case "indonesian": return Language.Indonesian;
                case "irish": return Language.Irish;
                case "italian": return Language.Italian;
                case "latvian": return Language.Latvian;
                case "norwegian": return Language.Norwegian;
                case "persian": return Language.Persian;
                case "portuguese": return Language.Portuguese;
                case "romanian": return Language.Romanian;
                case "russian": return Language.Russian;
                case "sorani": return Language.Sorani;
                case "spanish": return Language.Spanish;
                case "swedish": return Language.Swedish;
                case "thai": return Language.Thai;
                case "turkish": return Language.Turkish;
                // A bare Exception with no message; the only shown caller catches it and replaces
                // it.
                default: throw new Exception();
            }
        }
        /// <summary>
        /// Entry point: builds the mappings, then the analysis settings for
        /// descriptor.AnalyzerName. Each branch sets one shard and no replicas.
        /// </summary>
        public static CreateIndexDescriptor GetAnalyzerTemplate(ESDescriptor descriptor)
        {
            CreateIndexDescriptor retVal = null;
            // A null descriptor fails here, outside the try, so it surfaces as a
            // NullReferenceException and not as the resource error message.
            string sStop = $"{descriptor.AnalyzerName}_stop";
            // These locals serve only the standard, ICU and built-in branches. SetAnalyzerTemplate
            // derives its own copies from the same descriptor, so both produce the same names, for
            // example "english_stop".
            string sStopName = descriptor.NoStopList ? "_none_" : $"_{descriptor.AnalyzerName}_";
            string sSyn = "synonym";
            string sSynName = "i-pod,i pod=>ipod";
            try {
                // Mappings come first and refer to ID_TM_ANALYZER; every branch below then defines
                // that analyzer on the same retVal.
                retVal = GetMappingTemplate(descriptor.Attachment, descriptor.IndexName);
                switch(descriptor.AnalyzerName)
                {
                    // Unlike the other branches, "standard" defaults to no stop words at all, even
                    // when NoStopList is false, because "_standard_" would not name a list.
                    case "standard":
                        // The standard chain runs the standard tokenizer, then the standard and
                        // lowercase filters, then the "standard_stop" filter and synonyms, with no
                        // stemming.
                        retVal.Settings(s => s.NumberOfShards(1)
                                             .NumberOfReplicas(0)
                                             .Analysis(a => a
                                                        .TokenFilters(tf => tf.Stop(sStop, sw => sw.StopWords(descriptor.StopList ?? new StopWords("_none_")))
                                                                              .Synonym(sSyn, sy => sy.Format(SynonymFormat.Solr).Synonyms(descriptor.SynonymList ?? new List<string>() { sSynName })))
                                                        .Analyzers(an => an.Custom(ID_TM_ANALYZER,
                                                                                   tm => tm.Tokenizer("standard").Filters("standard", "lowercase", sStop, sSyn))
                                                                                   )
                                                      )
                                             );
                        break;
                    // These languages share an ICU chain. The synonym filter parses its rules with
                    // the same icu_tokenizer, so rule terms split the same way the documents do.
                    // This needs the ICU analysis plugin on the cluster.
                    case "chinese":
                    case "japanese":
                    case "korean":
                    case "polish":
                    case "ukrainian":
                       // icu_folding folds case and removes diacritics, so this chain has no
                       // separate lowercase filter. The stop list name still follows the language,
                       // for example "_polish_", unless NoStopList or StopList overrides it.
                       retVal.Settings(s => s.NumberOfShards(1)
                                             .NumberOfReplicas(0)
                                             .Analysis(a => a
                                                        .TokenFilters(tf => tf.Stop(sStop, sw => sw.StopWords(descriptor.StopList ?? new StopWords(sStopName)))
                                                                              .Synonym(sSyn, sy => sy.Tokenizer("icu_tokenizer").Format(SynonymFormat.Solr).Synonyms(descriptor.SynonymList ?? new List<string>() { sSynName })))
                                                        .Analyzers(an => an.Custom(ID_TM_ANALYZER,
                                                                                   tm => tm.Tokenizer("icu_tokenizer").Filters("icu_folding", sStop, sSyn))
                                                                                   )
                                                      )
                                             );
                        break;
                    default:
                        // With no synonym list, the built-in language analyzer is used as is, except
                        // for lithuanian, which GetLanguage cannot map. A synonym list needs a custom
                        // chain, because a synonym filter cannot be added to the built-in analyzer,
                        // so SetAnalyzerTemplate builds that chain instead.
                        if (descriptor.SynonymList == null && descriptor.AnalyzerName != "lithuanian")
                            retVal.Settings(s => s
                                                .NumberOfShards(1)
                                                .NumberOfReplicas(0)
                                                .Analysis(a => a
                                                            .Analyzers(an => an
                                                                    .Language(ID_TM_ANALYZER,l => l.Language(GetLanguage(descriptor.AnalyzerName)).StopWords(descriptor.StopList ?? new StopWords(sStopName)))
                                                                    )
                                                         )
                                            );
                        else
                            SetAnalyzerTemplate(retVal, descriptor);
                        break;
                }
            }
            catch
            {
                // Any failure in building the descriptor is reported as an unknown analyzer,
                // including GetLanguage throwing for names it has no case for (for example
                // "japanese" reaching the default path) and any null descriptor field. The
                // original exception is dropped.
                throw new Exception(WC.ID_ERR_NOSUCH_ANALYZER);
            }
            // The descriptor is returned unsent; creating the index is left to the caller.
            return(retVal);
        }
    }
}
