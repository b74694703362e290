using RBMD;
using PropertyGridHelper;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Windows;

using System.ComponentModel.DataAnnotations;
using AlreRen.STATISTICA.Solution.Resources;
using AlreRen.STATISTICA.Solution.Resources.RBMD;
using WorkspaceResources = AlreRen.STATISTICA.Solution.Resources.WorkspacePub.Resources;
using GCNResources = AlreRen.STATISTICA.Solution.Resources.GenericCodeNode.GCNResources;

namespace WorkspacePub
{
    partial class WorkspaceSupport
    {
        /// <summary>
        /// category attribute specific mask variables for GCNField workspace node
        /// </summary>
        /// <param name="thisObj"></param>
        /// <param name="dictProps"></param>
        /// <param name="dpdObj"></param>
        /// <returns></returns>
        private static AmorphicObject CreateMaskObjectForGCNField(object thisObj, Dictionary<string, object> dictProps, DynamicPropertyDescriptor dpdObj)
        {
            AmorphicObject obj = new AmorphicObject();

            // Each cast throws KeyNotFoundException if the key is absent from dictProps, and
            // InvalidCastException if the stored value has a different type. The trailing numbers
            // 1 to 6 continue at 7 in the branches below.
            obj.AddField("propVisible", (bool)dictProps["propVisible"], typeof(bool), WorkspaceResources.MetaDataVisibleToken, WorkspaceResources.MaskDescriptionForVisibility, null, false, true, false, 1);
            obj.AddField("propDisplayName", (string)dictProps["propDisplayName"], typeof(string), WorkspaceResources.MetaDataDisplayNameToken, WorkspaceResources.MaskDescriptionForDisplayName, null, false, true, false, 2);
            obj.AddField("propDescription", (string)dictProps["propDescription"], typeof(string), WorkspaceResources.MetaDataDescriptionToken, WorkspaceResources.MaskDescriptionForDescription, null, false, true, false, 3);
            obj.AddField("propReadOnly", (bool)dictProps["propReadOnly"], typeof(bool), WorkspaceResources.MetaDataReadOnlyToken, WorkspaceResources.MaskDescriptionForReadOnly, null, false, true, false, 4);
            obj.AddField("propStructure", (string)dictProps["propStructure"], typeof(string), WorkspaceResources.MetaDataStructureToken, WorkspaceResources.MaskDescriptionForStructure, null, false, true, false, 5);
            obj.AddField("propOrder", (int)dictProps["propOrder"], typeof(int), WorkspaceResources.MetaDataOrderToken, WorkspaceResources.MaskDescriptionForOrder, null, false, true, false, 6);

            bool bEditorIsVariable = false;
            bool bEditorIsLongText = false;
            bool bEditorIsPassword = false;
            bool bEditorFound;

            // EditorTypeName is a type-name string, so matching uses Contains on the full type
            // name. The variable editor is tested first and wins if more than one name would
            // match.
            EditorAttribute dpdEditor = dpdObj.GetAttribute<EditorAttribute>(out bEditorFound);
            if (bEditorFound)
            {
                if (dpdEditor.EditorTypeName.Contains(typeof(VariableSelectionEditor).FullName))
                {
                    // handle variable selection form
                    bEditorIsVariable = true;
                }
                else if (dpdEditor.EditorTypeName.Contains(typeof(MultiLineTextEditor).FullName))
                {
                    bEditorIsLongText = true;
                }
                else if (dpdEditor.EditorTypeName.Contains(typeof(PasswordEditor).FullName))
                {
                    bEditorIsPassword = true;
                }
            }

            // remaining editors are the default editors (for exceptions lack of attribute)
            bool bEditorIsDefault = !(bEditorIsVariable || bEditorIsLongText || bEditorIsPassword);
            string strEditorType = string.Empty;
            // The default check comes first because bEditorIsDefault is true exactly when none of
            // the other three flags is set.
            if (bEditorIsDefault) {
                strEditorType = "String";
            }
            else if (bEditorIsLongText) {
                strEditorType = "Long text";
            }
            else if (bEditorIsPassword)
            {
                strEditorType = "Password";
            }
            else if (bEditorIsVariable)
            {
                strEditorType = "Variable";
            }

            // override editor type if one of the .Net defined enums types
            if (dpdObj.PropertyType.IsEnum)
            {
                strEditorType = "Enum";
            }
            if (dpdObj.PropertyType == typeof(bool?))
            {
                strEditorType = "Boolean";
            }

            // hard coded, but string and string types are mapped
            // int, int? mapped 
            // double, double? mapped
            // variable mapped

            Type tDpdType = dpdObj.PropertyType;
            // The type is checked before the editor kind. An int? or double? property with a
            // variable editor therefore goes to the numeric branches, while a variable-editor
            // string property falls through to the variable branch.
            if (tDpdType == typeof(string) && (!bEditorIsVariable))
            {
                bool bEditorRequired = false;
                int? minLength = null;
                int? maxLength = null;
                string regexMatch = string.Empty;

                RequiredAttribute atrbRequired = dpdObj.GetAttribute<RequiredAttribute>(out bEditorFound);
                if (bEditorFound)
                {
                    bEditorRequired = true;
                }
                MinLengthAttribute atrbMinLength = dpdObj.GetAttribute<MinLengthAttribute>(out bEditorFound);
                if (bEditorFound)
                {
                    minLength = atrbMinLength.Length;
                }
                MaxLengthAttribute atrbMaxLength = dpdObj.GetAttribute<MaxLengthAttribute>(out bEditorFound);
                if (bEditorFound)
                {
                    maxLength = atrbMaxLength.Length;
                }
                RegularExpressionAttribute atrbRegex = dpdObj.GetAttribute<RegularExpressionAttribute>(out bEditorFound);
                if (bEditorFound)
                {
                    regexMatch = atrbRegex.Pattern;
                }
                obj.AddField("propRequired", bEditorRequired, typeof(bool), "Required", WorkspaceResources.MaskDescriptionForRequiredString, null, false, true, false, 7);
                obj.AddField("propMinLength", minLength, typeof(int?), "Min.Length", WorkspaceResources.MaskDescriptionForMinLenString, null, false, true, false, 8);
                obj.AddField("propMaxLength", maxLength, typeof(int?), "Max.Length", WorkspaceResources.MaskDescriptionForMaxLenString, null, false, true, false, 9);

                if (bEditorIsDefault)
                {
                    List<Attribute> listValidationAttributes = new List<Attribute>();
                    listValidationAttributes.Add(new RegularExpressionValidatorAttribute() { ErrorMessage = GCNResources.InvalidRegularExpressionMessage });
                    obj.AddField("propRegexMatch", regexMatch, typeof(string), "Regex.Match", WorkspaceResources.MaskDescriptionForRegexString, null, false, true, false, 10, null, null, listValidationAttributes);
                }
                else if (bEditorIsLongText)
                {
                    obj.AddField("propIsLongText", true, typeof(bool), string.Empty, string.Empty, null, false, false, false, -1); // supress visibility, save values
                }
                // This is a plain if rather than else-if. The flags come from an else-if chain, so
                // at most one of long text and password is set, and propRegexMatch is added at
                // most once.
                if (bEditorIsPassword)
                {
                    obj.AddField("propIsPassword", true, typeof(bool), string.Empty, string.Empty, null, false, false, false, -1);
                    // for password behavior also expose regex
                    List<Attribute> listValidationAttributes = new List<Attribute>();
                    listValidationAttributes.Add(new RegularExpressionValidatorAttribute() { ErrorMessage = GCNResources.InvalidRegularExpressionMessage });
                    obj.AddField("propRegexMatch", regexMatch, typeof(string), "Regex.Match", WorkspaceResources.MaskDescriptionForRegexString, null, false, true, false, 10, null, null, listValidationAttributes);
                }
            }
            else if (tDpdType == typeof(int?))
            {
                bool bRequired = false;
                int? minValue = null;
                int? maxValue = null;

                RequiredAttribute atrbRequired = dpdObj.GetAttribute<RequiredAttribute>(out bEditorFound);
                if (bEditorFound)
                {
                    bRequired = true;
                }
                RangeAttribute atrbRange = dpdObj.GetAttribute<RangeAttribute>(out bEditorFound);
                if (bEditorFound)
                {
                    // as int? yields null when the range bounds are boxed as something other than
                    // int, for example a RangeAttribute built from doubles. In that case no limit
                    // is carried over.
                    minValue = atrbRange.Minimum as int?; // note however, there is something wrong with PropertyGrid because the filed for number does not accept negative numbers.
                    maxValue = atrbRange.Maximum as int?;
                    // The int.MinValue and int.MaxValue sentinels mean unbounded and are turned
                    // into null. For example, Range(int.MinValue, 100) gives min null and max 100.
                    if (minValue == int.MinValue)
                    {
                        minValue = null; // set to null if to avoid the PropertyGrid problem. Will use the default constraints
                    }
                    if (maxValue == int.MaxValue)
                    {
                        maxValue = null;
                    }
                }
                obj.AddField("propRequired", bRequired, typeof(bool), "Required", WorkspaceResources.MaskDescriptionForRequiredInt, null, false, true, false, 7);
                obj.AddField("propMinValue", minValue, typeof(int?), "Min.Value", WorkspaceResources.MaskDescriptionForMinValueInt, null, false, true, false, 8);
                obj.AddField("propMaxValue", maxValue, typeof(int?), "Max.Value", WorkspaceResources.MaskDescriptionForMaxValueInt, null, false, true, false, 9);
                // This overrides any editor type chosen earlier, including "Enum" or "Boolean".
                strEditorType = "Integer";
            }
            else if (tDpdType == typeof(double?))
            {
                bool bRequired = false;
                double? minValue = null;
                double? maxValue = null;

                RequiredAttribute atrbRequired = dpdObj.GetAttribute<RequiredAttribute>(out bEditorFound);
                if (bEditorFound)
                {
                    bRequired = true;
                }
                RangeAttribute atrbRange = dpdObj.GetAttribute<RangeAttribute>(out bEditorFound);
                if (bEditorFound)
                {
                    minValue = atrbRange.Minimum is int ? (int)atrbRange.Minimum : atrbRange.Minimum as double?;
                    maxValue = atrbRange.Maximum is int ? (int)atrbRange.Maximum : atrbRange.Maximum as double?;
                    // The double sentinels are handled the same way: double.MinValue and
                    // double.MaxValue become null.
                    if (minValue == double.MinValue)
                    {
                        minValue = null; // set to null if to avoid the PropertyGrid problem. Will use the default constraints
                    }
                    if (maxValue == double.MaxValue)
                    {
                        maxValue = null;
                    }
                }
                obj.AddField("propRequired", bRequired, typeof(bool), "Required", WorkspaceResources.MaskDescriptionForRequiredDbl, null, false, true, false, 7);
                obj.AddField("propMinValue", minValue, typeof(double?), "Min.Value", WorkspaceResources.MaskDescriptionForMinValueDbl, null, false, true, false, 8);
                obj.AddField("propMaxValue", maxValue, typeof(double?), "Max.Value", WorkspaceResources.MaskDescriptionForMaxValueDbl, null, false, true, false, 9);

                strEditorType = "Floating-point";

            }
            else if (bEditorIsVariable)
            {
                // some static fields are the same regardless of the property. For example, required must always be false, and listcount must be 1.
                bool bTrue = true;
                bool bFalse = false;
                obj.AddField("propRequired", bFalse, typeof(bool), "Required", WorkspaceResources.MaskDescriptionForRequiredVariable, null, false, true, false, 7);
                string strVarSelTitleDefaultValue = "Select variables";

                CustomMetaDataAttribute atrbCustomMD = dpdObj.GetAttribute<CustomMetaDataAttribute>(out bEditorFound);
                // The dialog title comes from the custom metadata when it has a
                // "VariableSelectionTitle" entry. Otherwise it is "Select variables".
                if (bEditorFound && atrbCustomMD.Dictionary.ContainsKey("VariableSelectionTitle"))
                {
                    strVarSelTitleDefaultValue = atrbCustomMD.Dictionary["VariableSelectionTitle"];
                }

                // these are editor depedent settings: 
                int iVarSelCountDefaultValue = 1; // (below, we allow the user to change this)

                List<Attribute> listValidationAttributes = new List<Attribute>();
                obj.AddField("propVarSelListCount", iVarSelCountDefaultValue, typeof(int), "Number of Variable Lists", WorkspaceResources.MaskDescriptionForListCountVariable, null, bTrue, true, false, 8, null, null, listValidationAttributes);
                obj.AddField("propVarSelDialogTitle", strVarSelTitleDefaultValue, typeof(string), "Dialog Title", WorkspaceResources.MaskDescriptionForDialogTitleVariable, null, false, true, false, 9);
                bool bAllowOverlapDefaultValue = false;
                obj.AddField("propVarSelAllowOverlap", bAllowOverlapDefaultValue, typeof(bool), "Allow Overlap", WorkspaceResources.MaskDescriptionForAllowOverlapVariable, null, bTrue, true, false, 10);
                string strVarSelIncludeListDefaultValue = string.Empty;
                obj.AddField("propVarSelInclusionList", strVarSelIncludeListDefaultValue, typeof(string), "Vars. to Include", WorkspaceResources.MaskDescriptionForIncludeVarsVariable, null, bTrue, true, false, 11);
                int iDatasetCountDefaultValue = 1;
                // adding custom attribute constraints for masking purposes
                listValidationAttributes = new List<Attribute>();
                // The dataset index must be at least 1.
                listValidationAttributes.Add(new RangeAttribute(1, int.MaxValue));
                obj.AddField("propVarSelDSIndex", iDatasetCountDefaultValue, typeof(int), "Dataset Index", WorkspaceResources.MaskDescriptionForDSIndexVariable, null, false, true, false, 12, null, null, listValidationAttributes);


                // start the dynamic fields based on editor attributes.
                int dynamicFieldInitialIndex = 13;

                // The count is fixed at 1, so this loop runs exactly once. It adds the four
                // per-list fields at indices 13, 14, 15 and 16.
                for (int i = 1; i <= iVarSelCountDefaultValue; i++)
                {

                    string strVarSelCaptionDefaultValue = "Variables:";
                    VariableFilterTypes varSelType = VariableFilterTypes.AllTypes;
                    int? varSelMinVarDefaultValue = null;
                    int? varSelMaxVarDefaultValue = null;

                    // bEditorFound still holds the result of the CustomMetaDataAttribute lookup
                    // above, so no other GetAttribute call may run between that lookup and here.
                    if (bEditorFound)
                    {
                        // attempt to extract values based on the custom attributes dictionary
                        if (atrbCustomMD.Dictionary.ContainsKey("MinVars"))
                        {
                            // int.Parse throws FormatException if the metadata text is not an
                            // integer. The same holds for MaxVars and VariableType.
                            varSelMinVarDefaultValue = int.Parse(atrbCustomMD.Dictionary["MinVars"]);
                        }
                        if (atrbCustomMD.Dictionary.ContainsKey("MaxVars"))
                        {
                            varSelMaxVarDefaultValue = int.Parse(atrbCustomMD.Dictionary["MaxVars"]);
                        }
                        if (atrbCustomMD.Dictionary.ContainsKey("VariableType"))
                        {
                            // 1 selects categorical only and 2 selects continuous only. Any other
                            // number keeps AllTypes.
                            int vartype = int.Parse(atrbCustomMD.Dictionary["VariableType"]);
                            if (vartype == 1)
                            {
                                varSelType = VariableFilterTypes.CategoricalOnly;
                            }
                            else if (vartype == 2)
                            {
                                varSelType = VariableFilterTypes.ContinuousOnly;
                            }
                        }
                        if (atrbCustomMD.Dictionary.ContainsKey("VariableSelectionCaption"))
                        {
                            strVarSelCaptionDefaultValue = atrbCustomMD.Dictionary["VariableSelectionCaption"];
                        }
                    }

                    // user inputs, again with restrictions based in editor metadata.
                    string strToken = string.Format("VARSELLIST{0}CAPTION", i);
                    string minToken = string.Format("VARSELLIST{0}MIN", i);
                    string maxToken = string.Format("VARSELLIST{0}MAX", i);
                    string measureToken = string.Format("VARSELLIST{0}MEASURETYPE", i);
                    string strCaption = String.Format("Caption {0}:", i);
                    string strMinVar = String.Format("Min.Vars {0}:", i);
                    string strMaxVar = String.Format("Max.Vars {0}:", i);
                    string strMeasure = String.Format("Measure Type {0}:", i);

                    obj.AddField(MakeVariableName(strCaption, false), strVarSelCaptionDefaultValue, typeof(string), strCaption, String.Format(WorkspaceResources.MaskDescriptionForCaptionVariable, i), null, false, true, false, dynamicFieldInitialIndex++);

                    listValidationAttributes = new List<Attribute>();
                    // The min and max variable counts must not be negative. Null leaves them
                    // unset.
                    listValidationAttributes.Add(new RangeAttribute(0, int.MaxValue));
                    obj.AddField(MakeVariableName(strMinVar, false), varSelMinVarDefaultValue, typeof(int?), strMinVar, String.Format(WorkspaceResources.MaskDescriptionForMinVarVariable, i), null, false, true, false, dynamicFieldInitialIndex++, null, null, listValidationAttributes);

                    listValidationAttributes = new List<Attribute>();
                    listValidationAttributes.Add(new RangeAttribute(0, int.MaxValue));
                    obj.AddField(MakeVariableName(strMaxVar, false), varSelMaxVarDefaultValue, typeof(int?), strMaxVar, String.Format(WorkspaceResources.MaskDescriptionForMaxVarVariable, i), null, false, true, false, dynamicFieldInitialIndex++, null, null, listValidationAttributes);

                    obj.AddField(MakeVariableName(strMeasure, false), varSelType, varSelType.GetType(), strMeasure, String.Format(WorkspaceResources.MaskDescriptionForTypeVariable, i), null, false, true, false, dynamicFieldInitialIndex++);

                }

                // This field is not visible; but is tagged specifically for the DE/UI, if we recognize this field then we understand the set group to form a "variable selection" object.
                obj.AddField("propIsVariableSelection", true, typeof(bool), string.Empty, string.Empty, null, false, false, false, -1); // supress visibility, save values
            }

            // for enums, set the override to the correct overriden string representation
            obj.SetOverridenStringRepresentation(strEditorType);

            return obj;
        }

        /// <summary>
        /// search and find the (derived) type which represents the view-model instance type.
        /// </summary>
        /// <param name="typeArr"></param>
        /// <returns></returns>
        private static Type GetInterfaceType(Type[] typeArr)
        {
            List<string> lstInterfaceNames = new List<string>();
            lstInterfaceNames.Add("AlreRen.DataMinerNodes.ViewModel.IViewModelBase");
            lstInterfaceNames.Add("AlreRen.DataMinerNodes.ViewModel.IViewModelMainBase");
            lstInterfaceNames.Add("AlreRen.DataMinerNodes.ViewModel.IValidateOnOK");

            foreach (Type t in typeArr)
            {
                string fullName = t.FullName;
                // This returns the first type under the view-model namespace prefix that is not
                // one of the three base interfaces, so the order of typeArr decides which type is
                // chosen. It returns null if there is none. The StartsWith test also matches
                // longer namespace names that begin with this text.
                if (fullName.StartsWith("AlreRen.DataMinerNodes.ViewModel"))
                {
                    if (!lstInterfaceNames.Contains(fullName))
                    {
                        return t;
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// extrace the RBMD Info Dictionary based on the DynamicPropertyTypeDescriptor object.
        /// Or, if queryObj contains a descriptor info. dictionary based on a previous query, then we extract it from there.
        /// </summary>
        /// <param name="queryObj"></param>
        /// <returns></returns>
        protected RBMDTypeDescriptor GetRBMDTypeDescriptor(object queryObj)
        {
            RBMDTypeDescriptor minerValue = null;
            // A null query yields null without touching the type descriptor machinery.
            if (queryObj == null) { return null; }

            Type tNativeTypeInfo = queryObj.GetType();
            object typeDescriptionProvider = TypeDescriptor.GetProvider(tNativeTypeInfo);
            // The provider's non-public instance "Provider" field is read through reflection. If
            // that field is absent, the method returns null.
            FieldInfo fi = typeDescriptionProvider.GetType().GetField("Provider", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);
            if (fi != null)
            {
                // This is the spot where we can get at our dictRBMDInfo, hence, our meta-data dictionary.
                minerValue = (RBMDTypeDescriptor)((RBMDTypeDescriptionProvider)fi.GetValue(typeDescriptionProvider)).GetTypeDescriptor(tNativeTypeInfo, queryObj);
            }
            return minerValue;
        }

        /// <summary>
        /// load the property-metadata dictionary (for commonly shared data structure).
        /// </summary>
        /// <param name="classTypeObj"></param>
        /// <returns></returns>
        protected static Dictionary<string, string> GenerateDictionaryFromRBMDResx(Type classTypeObj)
        {
            if (classTypeObj == null)
            {
                return null;
            }
            Dictionary<string, string> returnDictionary = new Dictionary<string, string>();
            try
            {
                // Iterate through the Inclusion Table (or classmap..., they have the same set of properties)
                // The names are the names of the class types. Here we rely on reflection to help us add the dictionary items.
                foreach (PropertyInfo pi in classTypeObj.GetProperties((BindingFlags.Public | BindingFlags.Static)))
                {
                    if (pi.PropertyType == typeof(string))
                    {
                        // GetValue(null) reads a static property. Only string-typed properties are
                        // taken, which skips non-string members such as the ResourceManager and
                        // Culture properties of generated resource classes.
                        string strMapsto = pi.GetValue(null) as string;
                        returnDictionary.Add(pi.Name, strMapsto);
                    }
                }
            }
            catch { }
            return returnDictionary;
        }

        /// <summary>
        /// construct the class map from the resx; underscores in the entry names become periods
        /// </summary>
        /// <returns></returns>
        protected static Dictionary<string, string> ConstructRBMDClassMap()
        {
            Dictionary<string, string> retDictionary =
                GenerateDictionaryFromRBMDResx(typeof(RBMDClassMap))
                .ToDictionary(x => x.Key.Replace("_", "."),
                                x => x.Value);
            return retDictionary;
        }

        /// <summary>
        /// construct static information dictionary from the projection / inclusion table
        /// </summary>
        /// <returns></returns>
        protected static Dictionary<string, bool> ConstructRBMDInclusionTable()
        {
            // the names of each entry on the resx class corresponds to the C# type info for which the boolean value determines whether or not it is a valid
            // RBMD type for our workspace.
            Dictionary<string, string> dictBoolString = GenerateDictionaryFromRBMDResx(typeof(AlreRen.CALTELIX.Solution.Resources.RBMD.RBMDInclusionTable));
            Dictionary<string, bool> retDictionary = new Dictionary<string, bool>();
            foreach (KeyValuePair<string, string> kvp in dictBoolString)
            {
                bool bInc;
                // bool.TryParse ignores case, so "True" and "false" both parse. Any other text
                // counts as false rather than being dropped.
                if (bool.TryParse(kvp.Value, out bInc))
                {
                    retDictionary.Add(kvp.Key, bInc);
                }
                else { retDictionary.Add(kvp.Key, false); }
            }
            return retDictionary;
        }

        /// <summary>
        /// Runs once before the first use of the class. InitializationRBMDInfo is public and may be
        /// called again; doing so replaces every dictionary and drops whatever dictRBMDAttrInfo and
        /// dictAggFieldMap had collected.
        /// </summary>
        static WorkspaceSupport()
        {
            InitializationRBMDInfo();
        }


        public static void InitializationRBMDInfo()
        {
            dictRBMDClassMap = ConstructRBMDClassMap();
            dictRBMDInclusionTable = ConstructRBMDInclusionTable();
            dictRBMDAttrInfo = new Dictionary<string, Dictionary<string, Dictionary<string, string>>>();

            // define a group of structures (that map to a C# grid or view object) with their own unique set of enumation-delegates for the meta-data list
            dictAggFieldMap = new Dictionary<string, Dictionary<string, List<Tuple<string, string, string, string, int, bool>>>>();

            // name conventions for specific spreadsheet objects that will show in the results section
            VMSpecificationsNameLookup = new Dictionary<string, string>();
            VMResultsNameLookup = new Dictionary<string, string>();
            VMSpecificationsNameLookup.Add("AlreRen.DataMinerNodes.ViewModel.Nodes.MachineLearning.SNNKNearestNeighbors", "Specs");
            VMSpecificationsNameLookup.Add("AlreRen.DataMinerNodes.ViewModel.Nodes.MachineLearning.SNNSupportVectorMachine", "Specs");
            VMSpecificationsNameLookup.Add("AlreRen.DataMinerNodes.ViewModel.Nodes.MachineLearning.SNNNaiveBayesClassifiers", "Specs");
        }

        /// <summary>
        /// strip the trailing upper-case suffix (such as "_MAPSTO") from a key, leaving the field name.
        /// </summary>
        /// <param name="x"></param>
        /// <returns></returns>
        private static string ExtractFieldName(string x)
        {
            // Only one trailing "_" followed by upper-case letters or digits is removed:
            // "My_Field_MIN" gives "My_Field" and "Name_2" gives "Name". "Name_x" is left
            // unchanged because the suffix is lower case.
            System.Text.RegularExpressions.Regex reg = new System.Text.RegularExpressions.Regex("[_][A-Z0-9]+$");
            return reg.Replace(x, "");
        }

        /// <summary>
        /// split the meta-data dictionary: the "_ORDERKEY" / "_ORDERVALUE" pairs form the tab structure info, the "_MAPSTO" entries
        /// form the mapped properties, and the remaining entries are grouped by their field name.
        /// </summary>
        /// <param name="dictRBMDInfo"></param>
        /// <returns></returns>
        private static System.Collections.Generic.Dictionary<string, System.Collections.Generic.Dictionary<string, string>> PartitionDictionaryByFieldName(Dictionary<string, string> dictRBMDInfo)
        {
            // Returns null rather than an empty result for null or empty input.
            if (dictRBMDInfo == null || dictRBMDInfo.Count == 0) { return null; }

            Dictionary<string, Dictionary<string, string>> ret = new Dictionary<string, Dictionary<string, string>>();

            Dictionary<string, string> dictOrderKey = dictRBMDInfo.Where(x => x.Key.EndsWith("_ORDERKEY")).ToDictionary(x => x.Key, x => x.Value);
            Dictionary<string, string> dictOrderValue = dictRBMDInfo.Where(x => x.Key.EndsWith("_ORDERVALUE")).ToDictionary(x => x.Key, x => x.Value);
            // Builds the tab structure by pairing each "X_ORDERKEY" with "X_ORDERVALUE": the
            // ORDERKEY value becomes the key and the ORDERVALUE value the value, so
            // "Tab1_ORDERKEY"="General" with "Tab1_ORDERVALUE"="1" gives {"General":"1"}. An
            // ORDERKEY without its ORDERVALUE throws KeyNotFoundException, and two ORDERKEY
            // entries with the same value throw ArgumentException.
            Dictionary<string, string> dictStructInfo = dictOrderKey.Select(x => x.Key.Replace("_ORDERKEY", ""))
                                                                                    .ToDictionary(x => dictOrderKey[x + "_ORDERKEY"],
                                                                                                  x => dictOrderValue[x + "_ORDERVALUE"]);

            // This removes the order entries from the caller's dictionary itself, so the caller
            // sees it changed. It has to happen before the grouping below, or every order entry
            // would also turn up as a field group.
            foreach (string ord in dictOrderKey.Keys)
            {
                dictRBMDInfo.Remove(ord);
            }
            foreach (string ord in dictOrderValue.Keys)
            {
                dictRBMDInfo.Remove(ord);
            }

            ret.Add("__TabStructureInfo", dictStructInfo);
            // The map is reversed, from mapped target to field name, so "Alpha_MAPSTO"="X" gives
            // {"X":"Alpha"}. Two fields mapping to the same target throw ArgumentException. The
            // MAPSTO entries stay in the dictionary, so they are also grouped under their field
            // below.
            Dictionary<string, string> dictFieldMap = dictRBMDInfo.Where(x => x.Key.EndsWith("_MAPSTO")).ToDictionary(x => x.Value, x => x.Key.Substring(0, x.Key.Length - "_MAPSTO".Length));
            ret.Add("__MappedProperties", dictFieldMap);

            // Entries are grouped by the key with its trailing upper-case suffix stripped, so
            // "Alpha_MIN" and "Alpha_MAPSTO" both fall under "Alpha".
            foreach (var item in dictRBMDInfo.GroupBy(x => ExtractFieldName(x.Key)))
            {
                string sFieldName = item.Key;
                // Inside a group the key loses its "Field_" prefix, so "Alpha_MIN" becomes "MIN".
                // Replace removes every occurrence of that text, not just the leading one.
                Dictionary<string, string> dictPrefix = item.ToDictionary(y => y.Key.Replace(sFieldName + "_", ""), y => y.Value);
                ret.Add(sFieldName, dictPrefix);
            }
            return ret;
        }

    }
}
