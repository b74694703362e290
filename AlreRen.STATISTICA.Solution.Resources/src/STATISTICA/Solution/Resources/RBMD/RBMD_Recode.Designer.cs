namespace AlreRen.STATISTICA.Solution.Resources.RBMD
{
    using global::System;
    using global::System.CodeDom.Compiler;
    using global::System.ComponentModel;
    using global::System.Diagnostics;
    using global::System.Diagnostics.CodeAnalysis;
    using global::System.Globalization;
    using global::System.Resources;

    [GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0"),
     DebuggerNonUserCodeAttribute]
    public class RBMD_Recode
    {
        private static ResourceManager resourceMan;

        private static CultureInfo resourceCulture;

        internal RBMD_Recode()
        {
        }

        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public static ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                {
                    ResourceManager temp = new ResourceManager("AlreRen.STATISTICA.Solution.Resources.RBMD.RBMD_Recode", typeof(RBMD_Recode).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }

        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public static CultureInfo Culture
        {
            get
            {
                return resourceCulture;
            }

            set
            {
                resourceCulture = value;
            }
        }

        public static string Specifications_ORDERKEY
        {
            get
            {
                return ResourceManager.GetString("Specifications_ORDERKEY", resourceCulture);
            }
        }

        public static string Specifications_ORDERVALUE
        {
            get
            {
                return ResourceManager.GetString("Specifications_ORDERVALUE", resourceCulture);
            }
        }
    }
}
