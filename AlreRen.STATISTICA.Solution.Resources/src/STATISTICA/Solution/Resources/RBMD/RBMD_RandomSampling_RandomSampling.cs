namespace AlreRen.STATISTICA.Solution.Resources.RBMD {
    /// <summary>
    ///   Klasa zasobów o silnie określonym typie, służąca do wyszukiwania zlokalizowanych ciągów itp.
    /// </summary>
    // Ta klasa została automatycznie wygenerowana za pomocą klasy StronglyTypedResourceBuilder
    // klasa została wygenerowana za pośrednictwem narzędzia takiego jak ResGen lub Visual Studio.
    // Aby dodać lub usunąć element członkowski, edytuj plik .ResX, a następnie ponownie uruchom narzędzie ResGen
    // z opcją /str lub ponownie utwórz projekt programu VS.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class RBMD_RandomSampling_RandomSampling {
        
        /// <summary>
        /// This is shared by all properties and assigned only in the ResourceManager getter.
        /// </summary>
        private static global::System.Resources.ResourceManager resourceMan;
        
        /// <summary>
        /// This stays null until Culture is set. GetString treats a null culture as the current
        /// thread's CurrentUICulture, so lookups follow each calling thread's UI language by
        /// default.
        /// </summary>
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        /// <summary>
        /// The constructor is internal and empty because every member is static. It exists only so
        /// the class cannot be created from outside the assembly.
        /// </summary>
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal RBMD_RandomSampling_RandomSampling() {
        }
        
        /// <summary>
        ///   Zwraca buforowane wystąpienie ResourceManager używane przez tę klasę.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                // The ResourceManager is created lazily on first access and then cached for the
                // rest of the process. Two threads arriving here together may each build one; the
                // later assignment wins, and both read the same assembly resources.
                if (object.ReferenceEquals(resourceMan, null)) {
                    // The base name has to equal the namespace plus class name of the embedded
                    // .resources file. If the class or namespace is renamed without renaming the
                    // resource, every lookup fails with MissingManifestResourceException on first
                    // use, not at compile time.
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("AlreRen.STATISTICA.Solution.Resources.RBMD.RBMD_RandomSampling_RandomSampling", typeof(RBMD_RandomSampling_RandomSampling).Assembly);
                    resourceMan = temp;
                }
                // All the string properties below go through this getter, so none of them can
                // touch a null manager.
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Zastępuje właściwość CurrentUICulture bieżącego wątku dla wszystkich
        ///   przypadków przeszukania za pomocą tej silnie typizowanej klasy zasobu..
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture {
            get {
                // This returns only what was assigned, never the effective culture. Null means the
                // thread's UI culture is in use.
                return resourceCulture;
            }
            set {
                // The field is static, so setting it changes the language for every caller of this
                // class in the AppDomain, not just the current thread. Setting it back to null
                // restores per-thread CurrentUICulture lookup.
                resourceCulture = value;
            }
        }
        
        /// <summary>
        ///   Odwołuje się do zlokalizowanego ciągu IsCalculateBasedOnApproximateN_DISPLAYNAME.
        /// </summary>
        public static string IsCalculateBasedOnApproximateN_DISPLAYNAME {
            get {
                // GetString returns null when the key is absent from both the requested culture
                // and the neutral resources. Callers should expect null, not an exception, when a
                // key is missing.
                return ResourceManager.GetString("IsCalculateBasedOnApproximateN_DISPLAYNAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Odwołuje się do zlokalizowanego ciągu IsCalculateBasedOnApproximateN_ORDER.
        /// </summary>
        public static string IsCalculateBasedOnApproximateN_ORDER {
            get {
                // The _ORDER values come back as strings, not numbers. Whoever sorts the dialog
                // options must parse them, and that parse decides whether "10" sorts after "9" or
                // before it.
                return ResourceManager.GetString("IsCalculateBasedOnApproximateN_ORDER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Odwołuje się do zlokalizowanego ciągu IsCalculateBasedOnApproximateN_RADIOGROUPNAME.
        /// </summary>
        public static string IsCalculateBasedOnApproximateN_RADIOGROUPNAME {
            get {
                // Options that return the same RADIOGROUPNAME string are presumably meant to share
                // one radio group. The key suffix alone does not link them, so matching depends on
                // the resource values being identical text.
                return ResourceManager.GetString("IsCalculateBasedOnApproximateN_RADIOGROUPNAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Odwołuje się do zlokalizowanego ciągu IsCalculateBasedOnApproximateN_STRUCTURE.
        /// </summary>
        public static string IsCalculateBasedOnApproximateN_STRUCTURE {
            get {
                // STRUCTURE is read as a raw string, and its meaning is left to the caller.
                return ResourceManager.GetString("IsCalculateBasedOnApproximateN_STRUCTURE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Odwołuje się do zlokalizowanego ciągu IsCalculateBasedOnApproximatePercentage_DISPLAYNAME.
        /// </summary>
        public static string IsCalculateBasedOnApproximatePercentage_DISPLAYNAME {
            get {
                return ResourceManager.GetString("IsCalculateBasedOnApproximatePercentage_DISPLAYNAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Odwołuje się do zlokalizowanego ciągu IsCalculateBasedOnApproximatePercentage_ORDER.
        /// </summary>
        public static string IsCalculateBasedOnApproximatePercentage_ORDER {
            get {
                return ResourceManager.GetString("IsCalculateBasedOnApproximatePercentage_ORDER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Odwołuje się do zlokalizowanego ciągu IsCalculateBasedOnApproximatePercentage_RADIOGROUPNAME.
        /// </summary>
        public static string IsCalculateBasedOnApproximatePercentage_RADIOGROUPNAME {
            get {
                return ResourceManager.GetString("IsCalculateBasedOnApproximatePercentage_RADIOGROUPNAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Odwołuje się do zlokalizowanego ciągu IsCalculateBasedOnApproximatePercentage_STRUCTURE.
        /// </summary>
        public static string IsCalculateBasedOnApproximatePercentage_STRUCTURE {
            get {
                return ResourceManager.GetString("IsCalculateBasedOnApproximatePercentage_STRUCTURE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Odwołuje się do zlokalizowanego ciągu IsSimpleRandomSamplingChecked_DISPLAYNAME.
        /// </summary>
        public static string IsSimpleRandomSamplingChecked_DISPLAYNAME {
            get {
                return ResourceManager.GetString("IsSimpleRandomSamplingChecked_DISPLAYNAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Odwołuje się do zlokalizowanego ciągu IsSimpleRandomSamplingChecked_ORDER.
        /// </summary>
        public static string IsSimpleRandomSamplingChecked_ORDER {
            get {
                return ResourceManager.GetString("IsSimpleRandomSamplingChecked_ORDER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Odwołuje się do zlokalizowanego ciągu IsSimpleRandomSamplingChecked_RADIOGROUPNAME.
        /// </summary>
        public static string IsSimpleRandomSamplingChecked_RADIOGROUPNAME {
            get {
                return ResourceManager.GetString("IsSimpleRandomSamplingChecked_RADIOGROUPNAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Odwołuje się do zlokalizowanego ciągu IsSimpleRandomSamplingChecked_STRUCTURE.
        /// </summary>
        public static string IsSimpleRandomSamplingChecked_STRUCTURE {
            get {
                return ResourceManager.GetString("IsSimpleRandomSamplingChecked_STRUCTURE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Odwołuje się do zlokalizowanego ciągu IsSimpleSamplingExact_DISPLAYNAME.
        /// </summary>
        public static string IsSimpleSamplingExact_DISPLAYNAME {
            get {
                return ResourceManager.GetString("IsSimpleSamplingExact_DISPLAYNAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Odwołuje się do zlokalizowanego ciągu IsSimpleSamplingExact_ORDER.
        /// </summary>
        public static string IsSimpleSamplingExact_ORDER {
            get {
                return ResourceManager.GetString("IsSimpleSamplingExact_ORDER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Odwołuje się do zlokalizowanego ciągu IsSimpleSamplingExact_STRUCTURE.
        /// </summary>
        public static string IsSimpleSamplingExact_STRUCTURE {
            get {
                return ResourceManager.GetString("IsSimpleSamplingExact_STRUCTURE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Odwołuje się do zlokalizowanego ciągu IsSimpleSamplingWithReplacement_DISPLAYNAME.
        /// </summary>
        public static string IsSimpleSamplingWithReplacement_DISPLAYNAME {
            get {
                return ResourceManager.GetString("IsSimpleSamplingWithReplacement_DISPLAYNAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Odwołuje się do zlokalizowanego ciągu IsSimpleSamplingWithReplacement_ORDER.
        /// </summary>
        public static string IsSimpleSamplingWithReplacement_ORDER {
            get {
                return ResourceManager.GetString("IsSimpleSamplingWithReplacement_ORDER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Odwołuje się do zlokalizowanego ciągu IsSimpleSamplingWithReplacement_STRUCTURE.
        /// </summary>
        public static string IsSimpleSamplingWithReplacement_STRUCTURE {
            get {
                return ResourceManager.GetString("IsSimpleSamplingWithReplacement_STRUCTURE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Odwołuje się do zlokalizowanego ciągu IsStratifiedSamplingExact_DISPLAYNAME.
        /// </summary>
        public static string IsStratifiedSamplingExact_DISPLAYNAME {
            get {
                return ResourceManager.GetString("IsStratifiedSamplingExact_DISPLAYNAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Odwołuje się do zlokalizowanego ciągu IsStratifiedSamplingExact_ORDER.
        /// </summary>
        public static string IsStratifiedSamplingExact_ORDER {
            get {
                return ResourceManager.GetString("IsStratifiedSamplingExact_ORDER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Odwołuje się do zlokalizowanego ciągu IsStratifiedSamplingExact_STRUCTURE.
        /// </summary>
        public static string IsStratifiedSamplingExact_STRUCTURE {
            get {
                return ResourceManager.GetString("IsStratifiedSamplingExact_STRUCTURE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Odwołuje się do zlokalizowanego ciągu IsStratifiedSamplingUniformProbability_DISPLAYNAME.
        /// </summary>
        public static string IsStratifiedSamplingUniformProbability_DISPLAYNAME {
            get {
                return ResourceManager.GetString("IsStratifiedSamplingUniformProbability_DISPLAYNAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Odwołuje się do zlokalizowanego ciągu IsStratifiedSamplingUniformProbability_ORDER.
        /// </summary>
        public static string IsStratifiedSamplingUniformProbability_ORDER {
            get {
                return ResourceManager.GetString("IsStratifiedSamplingUniformProbability_ORDER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Odwołuje się do zlokalizowanego ciągu IsStratifiedSamplingUniformProbability_STRUCTURE.
        /// </summary>
        public static string IsStratifiedSamplingUniformProbability_STRUCTURE {
            get {
                return ResourceManager.GetString("IsStratifiedSamplingUniformProbability_STRUCTURE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Odwołuje się do zlokalizowanego ciągu IsSystematicRandomSamplingChecked_DISPLAYNAME.
        /// </summary>
        public static string IsSystematicRandomSamplingChecked_DISPLAYNAME {
            get {
                return ResourceManager.GetString("IsSystematicRandomSamplingChecked_DISPLAYNAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Odwołuje się do zlokalizowanego ciągu IsSystematicRandomSamplingChecked_ORDER.
        /// </summary>
        public static string IsSystematicRandomSamplingChecked_ORDER {
            get {
                return ResourceManager.GetString("IsSystematicRandomSamplingChecked_ORDER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Odwołuje się do zlokalizowanego ciągu IsSystematicRandomSamplingChecked_RADIOGROUPNAME.
        /// </summary>
        public static string IsSystematicRandomSamplingChecked_RADIOGROUPNAME {
            get {
                return ResourceManager.GetString("IsSystematicRandomSamplingChecked_RADIOGROUPNAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Odwołuje się do zlokalizowanego ciągu IsSystematicRandomSamplingChecked_STRUCTURE.
        /// </summary>
        public static string IsSystematicRandomSamplingChecked_STRUCTURE {
            get {
                return ResourceManager.GetString("IsSystematicRandomSamplingChecked_STRUCTURE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Odwołuje się do zlokalizowanego ciągu ListView1100_DISPLAYNAME.
        /// </summary>
        public static string ListView1100_DISPLAYNAME {
            get {
                // The key text must match the .resx entry exactly, including case.
                // ResourceManager's default lookup is case-sensitive.
                return ResourceManager.GetString("ListView1100_DISPLAYNAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Odwołuje się do zlokalizowanego ciągu ListView1100_ORDER.
        /// </summary>
        public static string ListView1100_ORDER {
            get {
                return ResourceManager.GetString("ListView1100_ORDER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Odwołuje się do zlokalizowanego ciągu ListView1100_STRUCTURE.
        /// </summary>
        public static string ListView1100_STRUCTURE {
            get {
                return ResourceManager.GetString("ListView1100_STRUCTURE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Odwołuje się do zlokalizowanego ciągu RandomSamplingK_DISPLAYNAME.
        /// </summary>
        public static string RandomSamplingK_DISPLAYNAME {
            get {
                return ResourceManager.GetString("RandomSamplingK_DISPLAYNAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Odwołuje się do zlokalizowanego ciągu RandomSamplingK_MAX.
        /// </summary>
        public static string RandomSamplingK_MAX {
            get {
                // MIN and MAX are stored as text. A caller that parses them should use a fixed
                // culture, because a localized resource or thread culture can change the decimal
                // separator.
                return ResourceManager.GetString("RandomSamplingK_MAX", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Odwołuje się do zlokalizowanego ciągu RandomSamplingK_MIN.
        /// </summary>
        public static string RandomSamplingK_MIN {
            get {
                // If this key is missing, GetString returns null, and a parse of that null fails.
                // The range check then has no lower bound to fall back on.
                return ResourceManager.GetString("RandomSamplingK_MIN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Odwołuje się do zlokalizowanego ciągu RandomSamplingK_ORDER.
        /// </summary>
        public static string RandomSamplingK_ORDER {
            get {
                return ResourceManager.GetString("RandomSamplingK_ORDER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Odwołuje się do zlokalizowanego ciągu RandomSamplingK_STRUCTURE.
        /// </summary>
        public static string RandomSamplingK_STRUCTURE {
            get {
                return ResourceManager.GetString("RandomSamplingK_STRUCTURE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Odwołuje się do zlokalizowanego ciągu SimpleSamplingDisplayValue_DISPLAYNAME.
        /// </summary>
        public static string SimpleSamplingDisplayValue_DISPLAYNAME {
            get {
                return ResourceManager.GetString("SimpleSamplingDisplayValue_DISPLAYNAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Odwołuje się do zlokalizowanego ciągu SimpleSamplingDisplayValue_MAX.
        /// </summary>
        public static string SimpleSamplingDisplayValue_MAX {
            get {
                // The same value field may hold either a count or a percentage. The limits here
                // are whatever the resource file holds and are not adjusted in code for either
                // mode.
                return ResourceManager.GetString("SimpleSamplingDisplayValue_MAX", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Odwołuje się do zlokalizowanego ciągu SimpleSamplingDisplayValue_MIN.
        /// </summary>
        public static string SimpleSamplingDisplayValue_MIN {
            get {
                return ResourceManager.GetString("SimpleSamplingDisplayValue_MIN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Odwołuje się do zlokalizowanego ciągu SimpleSamplingDisplayValue_ORDER.
        /// </summary>
        public static string SimpleSamplingDisplayValue_ORDER {
            get {
                return ResourceManager.GetString("SimpleSamplingDisplayValue_ORDER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Odwołuje się do zlokalizowanego ciągu SimpleSamplingDisplayValue_STRUCTURE.
        /// </summary>
        public static string SimpleSamplingDisplayValue_STRUCTURE {
            get {
                return ResourceManager.GetString("SimpleSamplingDisplayValue_STRUCTURE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Odwołuje się do zlokalizowanego ciągu Specifications_ORDERKEY.
        /// </summary>
        public static string Specifications_ORDERKEY {
            get {
                // ORDERKEY and ORDERVALUE have no DISPLAYNAME of their own. They are looked up by
                // key string like every other entry, so renaming either key in the .resx breaks
                // this lookup silently, returning null.
                return ResourceManager.GetString("Specifications_ORDERKEY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Odwołuje się do zlokalizowanego ciągu Specifications_ORDERVALUE.
        /// </summary>
        public static string Specifications_ORDERVALUE {
            get {
                return ResourceManager.GetString("Specifications_ORDERVALUE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Odwołuje się do zlokalizowanego ciągu StrataGroupPercentageCollection_DISPLAYNAME.
        /// </summary>
        public static string StrataGroupPercentageCollection_DISPLAYNAME {
            get {
                return ResourceManager.GetString("StrataGroupPercentageCollection_DISPLAYNAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Odwołuje się do zlokalizowanego ciągu StrataGroupPercentageCollection_ORDER.
        /// </summary>
        public static string StrataGroupPercentageCollection_ORDER {
            get {
                return ResourceManager.GetString("StrataGroupPercentageCollection_ORDER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Odwołuje się do zlokalizowanego ciągu StrataGroupPercentageCollection_STRUCTURE.
        /// </summary>
        public static string StrataGroupPercentageCollection_STRUCTURE {
            get {
                return ResourceManager.GetString("StrataGroupPercentageCollection_STRUCTURE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Odwołuje się do zlokalizowanego ciągu StratifiedSamplingValueDisplay_DISPLAYNAME.
        /// </summary>
        public static string StratifiedSamplingValueDisplay_DISPLAYNAME {
            get {
                return ResourceManager.GetString("StratifiedSamplingValueDisplay_DISPLAYNAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Odwołuje się do zlokalizowanego ciągu StratifiedSamplingValueDisplay_MAX.
        /// </summary>
        public static string StratifiedSamplingValueDisplay_MAX {
            get {
                // These are limits for the stratified value and are independent of the
                // simple-sampling limits above. Changing one pair does not affect the other.
                return ResourceManager.GetString("StratifiedSamplingValueDisplay_MAX", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Odwołuje się do zlokalizowanego ciągu StratifiedSamplingValueDisplay_MIN.
        /// </summary>
        public static string StratifiedSamplingValueDisplay_MIN {
            get {
                return ResourceManager.GetString("StratifiedSamplingValueDisplay_MIN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Odwołuje się do zlokalizowanego ciągu StratifiedSamplingValueDisplay_ORDER.
        /// </summary>
        public static string StratifiedSamplingValueDisplay_ORDER {
            get {
                return ResourceManager.GetString("StratifiedSamplingValueDisplay_ORDER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Odwołuje się do zlokalizowanego ciągu StratifiedSamplingValueDisplay_STRUCTURE.
        /// </summary>
        public static string StratifiedSamplingValueDisplay_STRUCTURE {
            get {
                return ResourceManager.GetString("StratifiedSamplingValueDisplay_STRUCTURE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Odwołuje się do zlokalizowanego ciągu UseDiehardcertifiedRandomNumber_DISPLAYNAME.
        /// </summary>
        public static string UseDiehardcertifiedRandomNumber_DISPLAYNAME {
            get {
                // This label is localized like the others. It has no MIN or MAX keys, so it
                // carries no range.
                return ResourceManager.GetString("UseDiehardcertifiedRandomNumber_DISPLAYNAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Odwołuje się do zlokalizowanego ciągu UseDiehardcertifiedRandomNumber_ORDER.
        /// </summary>
        public static string UseDiehardcertifiedRandomNumber_ORDER {
            get {
                return ResourceManager.GetString("UseDiehardcertifiedRandomNumber_ORDER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Odwołuje się do zlokalizowanego ciągu UseDiehardcertifiedRandomNumber_STRUCTURE.
        /// </summary>
        public static string UseDiehardcertifiedRandomNumber_STRUCTURE {
            get {
                return ResourceManager.GetString("UseDiehardcertifiedRandomNumber_STRUCTURE", resourceCulture);
            }
        }
    }
}
