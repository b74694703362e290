namespace AlreRen.STATISTICA.Solution.Resources.RBMD {
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class RBMD_CNTK_CNTKClassification {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal RBMD_CNTK_CNTKClassification() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("AlreRen.STATISTICA.Solution.Resources.RBMD.RBMD_CNTK_CNTKClassification", typeof(RBMD_CNTK_CNTKClassification).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }

        public static string dropoutRate_DISPLAYNAME {
            get {
                return ResourceManager.GetString("dropoutRate_DISPLAYNAME", resourceCulture);
            }
        }

        public static string dropoutRate_ORDER {
            get {
                return ResourceManager.GetString("dropoutRate_ORDER", resourceCulture);
            }
        }

        public static string dropoutRate_STRUCTURE {
            get {
                return ResourceManager.GetString("dropoutRate_STRUCTURE", resourceCulture);
            }
        }

        public static string hiddenlayerSizes_DISPLAYNAME {
            get {
                return ResourceManager.GetString("hiddenlayerSizes_DISPLAYNAME", resourceCulture);
            }
        }

        public static string hiddenlayerSizes_ORDER {
            get {
                return ResourceManager.GetString("hiddenlayerSizes_ORDER", resourceCulture);
            }
        }

        public static string hiddenlayerSizes_STRUCTURE {
            get {
                return ResourceManager.GetString("hiddenlayerSizes_STRUCTURE", resourceCulture);
            }
        }

        public static string L1RegWeight_DISPLAYNAME {
            get {
                return ResourceManager.GetString("L1RegWeight_DISPLAYNAME", resourceCulture);
            }
        }

        public static string L1RegWeight_MAX {
            get {
                return ResourceManager.GetString("L1RegWeight_MAX", resourceCulture);
            }
        }

        public static string L1RegWeight_MIN {
            get {
                return ResourceManager.GetString("L1RegWeight_MIN", resourceCulture);
            }
        }

        public static string L1RegWeight_ORDER {
            get {
                return ResourceManager.GetString("L1RegWeight_ORDER", resourceCulture);
            }
        }

        public static string L1RegWeight_STRUCTURE {
            get {
                return ResourceManager.GetString("L1RegWeight_STRUCTURE", resourceCulture);
            }
        }

        public static string L2RegWeight_DISPLAYNAME {
            get {
                return ResourceManager.GetString("L2RegWeight_DISPLAYNAME", resourceCulture);
            }
        }

        public static string L2RegWeight_MAX {
            get {
                return ResourceManager.GetString("L2RegWeight_MAX", resourceCulture);
            }
        }

        public static string L2RegWeight_MIN {
            get {
                return ResourceManager.GetString("L2RegWeight_MIN", resourceCulture);
            }
        }

        public static string L2RegWeight_ORDER {
            get {
                return ResourceManager.GetString("L2RegWeight_ORDER", resourceCulture);
            }
        }

        public static string L2RegWeight_STRUCTURE {
            get {
                return ResourceManager.GetString("L2RegWeight_STRUCTURE", resourceCulture);
            }
        }

        public static string layerTypes_DISPLAYNAME {
            get {
                return ResourceManager.GetString("layerTypes_DISPLAYNAME", resourceCulture);
            }
        }

        public static string layerTypes_ORDER {
            get {
                return ResourceManager.GetString("layerTypes_ORDER", resourceCulture);
            }
        }

        public static string layerTypes_STRUCTURE {
            get {
                return ResourceManager.GetString("layerTypes_STRUCTURE", resourceCulture);
            }
        }

        public static string learningRatesPerMB_DISPLAYNAME {
            get {
                return ResourceManager.GetString("learningRatesPerMB_DISPLAYNAME", resourceCulture);
            }
        }

        public static string learningRatesPerMB_ORDER {
            get {
                return ResourceManager.GetString("learningRatesPerMB_ORDER", resourceCulture);
            }
        }

        public static string learningRatesPerMB_STRUCTURE {
            get {
                return ResourceManager.GetString("learningRatesPerMB_STRUCTURE", resourceCulture);
            }
        }

        public static string learningRatesPerSample_DISPLAYNAME {
            get {
                return ResourceManager.GetString("learningRatesPerSample_DISPLAYNAME", resourceCulture);
            }
        }

        public static string learningRatesPerSample_ORDER {
            get {
                return ResourceManager.GetString("learningRatesPerSample_ORDER", resourceCulture);
            }
        }

        public static string learningRatesPerSample_STRUCTURE {
            get {
                return ResourceManager.GetString("learningRatesPerSample_STRUCTURE", resourceCulture);
            }
        }

        public static string maxEpochs_DISPLAYNAME {
            get {
                return ResourceManager.GetString("maxEpochs_DISPLAYNAME", resourceCulture);
            }
        }

        public static string maxEpochs_MAX {
            get {
                return ResourceManager.GetString("maxEpochs_MAX", resourceCulture);
            }
        }

        public static string maxEpochs_MIN {
            get {
                return ResourceManager.GetString("maxEpochs_MIN", resourceCulture);
            }
        }

        public static string maxEpochs_ORDER {
            get {
                return ResourceManager.GetString("maxEpochs_ORDER", resourceCulture);
            }
        }

        public static string maxEpochs_STRUCTURE {
            get {
                return ResourceManager.GetString("maxEpochs_STRUCTURE", resourceCulture);
            }
        }

        public static string minibatchSize_DISPLAYNAME {
            get {
                return ResourceManager.GetString("minibatchSize_DISPLAYNAME", resourceCulture);
            }
        }

        public static string minibatchSize_ORDER {
            get {
                return ResourceManager.GetString("minibatchSize_ORDER", resourceCulture);
            }
        }

        public static string minibatchSize_STRUCTURE {
            get {
                return ResourceManager.GetString("minibatchSize_STRUCTURE", resourceCulture);
            }
        }

        public static string momentumPerMB_DISPLAYNAME {
            get {
                return ResourceManager.GetString("momentumPerMB_DISPLAYNAME", resourceCulture);
            }
        }

        public static string momentumPerMB_ORDER {
            get {
                return ResourceManager.GetString("momentumPerMB_ORDER", resourceCulture);
            }
        }

        public static string momentumPerMB_STRUCTURE {
            get {
                return ResourceManager.GetString("momentumPerMB_STRUCTURE", resourceCulture);
            }
        }

        public static string momentumPerSample_DISPLAYNAME {
            get {
                return ResourceManager.GetString("momentumPerSample_DISPLAYNAME", resourceCulture);
            }
        }

        public static string momentumPerSample_ORDER {
            get {
                return ResourceManager.GetString("momentumPerSample_ORDER", resourceCulture);
            }
        }

        public static string momentumPerSample_STRUCTURE {
            get {
                return ResourceManager.GetString("momentumPerSample_STRUCTURE", resourceCulture);
            }
        }

        public static string PredictorCode_CODESELDIALOGTITLE {
            get {
                return ResourceManager.GetString("PredictorCode_CODESELDIALOGTITLE", resourceCulture);
            }
        }

        public static string PredictorCode_CODESELDSINDEX {
            get {
                return ResourceManager.GetString("PredictorCode_CODESELDSINDEX", resourceCulture);
            }
        }

        public static string PredictorCode_CODESELMAXCOUNT {
            get {
                return ResourceManager.GetString("PredictorCode_CODESELMAXCOUNT", resourceCulture);
            }
        }

        public static string PredictorCode_CODESELMAXVALUE {
            get {
                return ResourceManager.GetString("PredictorCode_CODESELMAXVALUE", resourceCulture);
            }
        }

        public static string PredictorCode_CODESELMINCOUNT {
            get {
                return ResourceManager.GetString("PredictorCode_CODESELMINCOUNT", resourceCulture);
            }
        }

        public static string PredictorCode_CODESELMINVALUE {
            get {
                return ResourceManager.GetString("PredictorCode_CODESELMINVALUE", resourceCulture);
            }
        }

        public static string PredictorCode_CODESELVARINDEX {
            get {
                return ResourceManager.GetString("PredictorCode_CODESELVARINDEX", resourceCulture);
            }
        }

        public static string PredictorCode_CODESELVARTOUSE {
            get {
                return ResourceManager.GetString("PredictorCode_CODESELVARTOUSE", resourceCulture);
            }
        }

        public static string PredictorCode_ISCODESELECTION {
            get {
                return ResourceManager.GetString("PredictorCode_ISCODESELECTION", resourceCulture);
            }
        }

        public static string randomize_DISPLAYNAME {
            get {
                return ResourceManager.GetString("randomize_DISPLAYNAME", resourceCulture);
            }
        }

        public static string randomize_ORDER {
            get {
                return ResourceManager.GetString("randomize_ORDER", resourceCulture);
            }
        }

        public static string randomize_STRUCTURE {
            get {
                return ResourceManager.GetString("randomize_STRUCTURE", resourceCulture);
            }
        }

        public static string Specifications_Advanced_ORDERKEY {
            get {
                return ResourceManager.GetString("Specifications_Advanced_ORDERKEY", resourceCulture);
            }
        }

        public static string Specifications_Advanced_ORDERVALUE {
            get {
                return ResourceManager.GetString("Specifications_Advanced_ORDERVALUE", resourceCulture);
            }
        }

        public static string Specifications_ORDERKEY {
            get {
                return ResourceManager.GetString("Specifications_ORDERKEY", resourceCulture);
            }
        }

        public static string Specifications_ORDERVALUE {
            get {
                return ResourceManager.GetString("Specifications_ORDERVALUE", resourceCulture);
            }
        }

        public static string Specifications_Quick_ORDERKEY {
            get {
                return ResourceManager.GetString("Specifications_Quick_ORDERKEY", resourceCulture);
            }
        }

        public static string Specifications_Quick_ORDERVALUE {
            get {
                return ResourceManager.GetString("Specifications_Quick_ORDERVALUE", resourceCulture);
            }
        }

        public static string Specifications_SGD_ORDERKEY {
            get {
                return ResourceManager.GetString("Specifications_SGD_ORDERKEY", resourceCulture);
            }
        }

        public static string Specifications_SGD_ORDERVALUE {
            get {
                return ResourceManager.GetString("Specifications_SGD_ORDERVALUE", resourceCulture);
            }
        }

        public static string UsePreviousVariableSelection_DISPLAYNAME {
            get {
                return ResourceManager.GetString("UsePreviousVariableSelection_DISPLAYNAME", resourceCulture);
            }
        }

        public static string UsePreviousVariableSelection_ORDER {
            get {
                return ResourceManager.GetString("UsePreviousVariableSelection_ORDER", resourceCulture);
            }
        }

        public static string UsePreviousVariableSelection_STRUCTURE {
            get {
                return ResourceManager.GetString("UsePreviousVariableSelection_STRUCTURE", resourceCulture);
            }
        }

        public static string Variables_ISVARSELECTION {
            get {
                return ResourceManager.GetString("Variables_ISVARSELECTION", resourceCulture);
            }
        }

        public static string Variables_VARSELALLOWOVERLAP {
            get {
                return ResourceManager.GetString("Variables_VARSELALLOWOVERLAP", resourceCulture);
            }
        }

        public static string Variables_VARSELDIALOGTITLE {
            get {
                return ResourceManager.GetString("Variables_VARSELDIALOGTITLE", resourceCulture);
            }
        }

        public static string Variables_VARSELDSINDEX {
            get {
                return ResourceManager.GetString("Variables_VARSELDSINDEX", resourceCulture);
            }
        }

        public static string Variables_VARSELINCLUSIONLIST {
            get {
                return ResourceManager.GetString("Variables_VARSELINCLUSIONLIST", resourceCulture);
            }
        }

        public static string Variables_VARSELLIST1CAPTION {
            get {
                return ResourceManager.GetString("Variables_VARSELLIST1CAPTION", resourceCulture);
            }
        }

        public static string Variables_VARSELLIST1MAX {
            get {
                return ResourceManager.GetString("Variables_VARSELLIST1MAX", resourceCulture);
            }
        }

        public static string Variables_VARSELLIST1MEASURETYPE {
            get {
                return ResourceManager.GetString("Variables_VARSELLIST1MEASURETYPE", resourceCulture);
            }
        }

        public static string Variables_VARSELLIST1MIN {
            get {
                return ResourceManager.GetString("Variables_VARSELLIST1MIN", resourceCulture);
            }
        }

        public static string Variables_VARSELLIST2CAPTION {
            get {
                return ResourceManager.GetString("Variables_VARSELLIST2CAPTION", resourceCulture);
            }
        }

        public static string Variables_VARSELLIST2MAX {
            get {
                return ResourceManager.GetString("Variables_VARSELLIST2MAX", resourceCulture);
            }
        }

        public static string Variables_VARSELLIST2MEASURETYPE {
            get {
                return ResourceManager.GetString("Variables_VARSELLIST2MEASURETYPE", resourceCulture);
            }
        }

        public static string Variables_VARSELLIST2MIN {
            get {
                return ResourceManager.GetString("Variables_VARSELLIST2MIN", resourceCulture);
            }
        }

        public static string Variables_VARSELLISTCOUNT {
            get {
                return ResourceManager.GetString("Variables_VARSELLISTCOUNT", resourceCulture);
            }
        }
        

    }
}
