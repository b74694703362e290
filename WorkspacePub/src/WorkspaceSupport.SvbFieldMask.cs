/*
 * Builds a property-grid object that describes one SVB field so its settings can be edited. Six
 * common settings are copied from dictProps into fields with orders 1 to 6. The lowercased TYPE
 * entry of dictSVBMetaData then selects one branch, which adds type-specific fields from order 7
 * upward; MIN, MAX, ENUM and VARIABLE_PARAM are read where present. Some kinds also get a hidden
 * boolean marker at order -1. The object ends with a type label computed along the way and is
 * returned to the caller.
 */
using System;
using System.Collections.Generic;

using PropertyGridHelper;
using System.ComponentModel.DataAnnotations;

namespace WorkspacePub
{
    internal partial class WorkspaceSupport
    {

        /// <summary>
        /// Creates the Property Grid mask for a SVB field 
        /// </summary>
        /// <param name="thisObj">Windows Form or WPF Object</param>
        /// <param name="dictProps">Dictionary of Windows Form or WPF properties for auto synchronisation</param>
        /// <param name="dictSVBMetaData">Dictionary of SVB field meta-data</param>
        /// <returns>Property grid mask instance</returns>
        private static AmorphicObject CreateMaskObjectForSVBField(object thisObj, Dictionary<string, object> dictProps, Dictionary<string, string> dictSVBMetaData)
        {
            // Every field is added to this one object, and each AddField call gives its own order
            // value, so the calls do not need to be in display order.
            AmorphicObject amorphicObj = new AmorphicObject();

            // Each value is cast straight out of dictProps. A missing key throws
            // KeyNotFoundException, and a value of another boxed type throws InvalidCastException,
            // so the caller must supply all six keys with these exact types.
            amorphicObj.AddField("propVisible", (bool)dictProps["propVisible"], typeof(bool), AlreRen.STATISTICA.Solution.Resources.WorkspacePub.Resources.MetaDataVisibleToken, AlreRen.STATISTICA.Solution.Resources.WorkspacePub.Resources.MaskDescriptionForVisibility, order: 1);
            amorphicObj.AddField("propDisplayName", (string)dictProps["propDisplayName"], typeof(string), AlreRen.STATISTICA.Solution.Resources.WorkspacePub.Resources.MetaDataDisplayNameToken, AlreRen.STATISTICA.Solution.Resources.WorkspacePub.Resources.MaskDescriptionForDisplayName, order: 2);
            amorphicObj.AddField("propDescription", (string)dictProps["propDescription"], typeof(string), AlreRen.STATISTICA.Solution.Resources.WorkspacePub.Resources.MetaDataDescriptionToken, AlreRen.STATISTICA.Solution.Resources.WorkspacePub.Resources.MaskDescriptionForDescription, order: 3);
            amorphicObj.AddField("propReadOnly", (bool)dictProps["propReadOnly"], typeof(bool), AlreRen.STATISTICA.Solution.Resources.WorkspacePub.Resources.MetaDataReadOnlyToken, AlreRen.STATISTICA.Solution.Resources.WorkspacePub.Resources.MaskDescriptionForReadOnly, order: 4);
            amorphicObj.AddField("propStructure", (string)dictProps["propStructure"], typeof(string), AlreRen.STATISTICA.Solution.Resources.WorkspacePub.Resources.MetaDataStructureToken, AlreRen.STATISTICA.Solution.Resources.WorkspacePub.Resources.MaskDescriptionForStructure, order: 5);
            amorphicObj.AddField("propOrder", (int)dictProps["propOrder"], typeof(int), AlreRen.STATISTICA.Solution.Resources.WorkspacePub.Resources.MetaDataOrderToken, AlreRen.STATISTICA.Solution.Resources.WorkspacePub.Resources.MaskDescriptionForOrder, order: 6);
            #region Set Data Type specific properties

            // Each flag is set by comparing the lowercased TYPE text, so "LongText" and "LONGTEXT"
            // both count as "longtext". If TYPE is missing, the first read of
            // dictSVBMetaData["TYPE"] throws.
            bool isVariableSelection = false;
            bool isCodeSelection = false;
            bool isLongText = false;
            bool isPassword = false;
            isVariableSelection = (string.Compare(dictSVBMetaData["TYPE"].ToString().ToLower(), "variableselection1") == 0);
            isCodeSelection = (string.Compare(dictSVBMetaData["TYPE"].ToString().ToLower(), "codeselection") == 0);
            isLongText = (string.Compare(dictSVBMetaData["TYPE"].ToString().ToLower(), "longtext") == 0);
            isPassword = (string.Compare(dictSVBMetaData["TYPE"].ToString().ToLower(), "password") == 0);

            //check for string type with regex match on property
            bool isStringType = !(isVariableSelection | isCodeSelection | isLongText | isPassword);
            // The label starts empty, but the chain below always fills it. isStringType is true
            // for every TYPE that is not one of the four special kinds, including "boolean",
            // "long" and "double". Those first get "String", and the later checks overwrite it. A
            // TYPE that none of the later branches recognise keeps "String".
            string overrideTypeName = string.Empty;

            // At most one of the four special flags can be true, because each one compares the
            // same lowercased text against a different literal. So the order of this chain only
            // matters for the string fallback.
            if (isStringType)
                overrideTypeName = "String";
            else if (isLongText)
                overrideTypeName = "Long text";
            else if (isPassword)
                overrideTypeName = "Password";
            else if (isVariableSelection)
                overrideTypeName = "Variable";
            else if (isCodeSelection)
                overrideTypeName = "Code";

            // Boolean fields only change the label. None of the branches below match "boolean", so
            // a Boolean mask keeps just the six common fields.
            if (string.Compare(dictSVBMetaData["TYPE"].ToString().ToLower(), "boolean") == 0)
                overrideTypeName = "Boolean";

            // "text" is not one of the special kinds, so it counts as a plain string here and also
            // gets the regex field. "longtext" and "password" get the length fields but not the
            // regex field.
            if (string.Compare(dictSVBMetaData["TYPE"].ToString().ToLower(), "string") == 0
                || string.Compare(dictSVBMetaData["TYPE"].ToString().ToLower(), "text") == 0
                || string.Compare(dictSVBMetaData["TYPE"].ToString().ToLower(), "longtext") == 0
                || string.Compare(dictSVBMetaData["TYPE"].ToString().ToLower(), "password") == 0)
            {
                // Required always starts false and the regex pattern starts empty. MIN and MAX are
                // read as text and parsed with int.Parse, so a non-integer value throws
                // FormatException and an out-of-range value throws OverflowException. When a key
                // is absent, its length stays null.
                bool reqdValue = false; int? minLenValue = null; int? maxLenValue = null; string regexMatchString = string.Empty;
                if (dictSVBMetaData.ContainsKey("MIN"))
                    minLenValue = int.Parse(dictSVBMetaData["MIN"]);
                if (dictSVBMetaData.ContainsKey("MAX"))
                    maxLenValue = int.Parse(dictSVBMetaData["MAX"]);

                // The Required, Min.Length and Max.Length fields take orders 7, 8 and 9. This
                // matches the numeric and selection branches, which also put Required at 7.
                amorphicObj.AddField("propRequired", reqdValue, typeof(bool), "Required", AlreRen.STATISTICA.Solution.Resources.WorkspacePub.Resources.MaskDescriptionForRequiredString, order: 7);
                amorphicObj.AddField("propMinLength", minLenValue, typeof(int?), "Min.Length", AlreRen.STATISTICA.Solution.Resources.WorkspacePub.Resources.MaskDescriptionForMinLenString, order: 8);
                amorphicObj.AddField("propMaxLength", maxLenValue, typeof(int?), "Max.Length", AlreRen.STATISTICA.Solution.Resources.WorkspacePub.Resources.MaskDescriptionForMaxLenString, order: 9);

                // Only plain string types get the regex field, at order 10. Its
                // RegularExpressionValidatorAttribute attaches the InvalidRegularExpressionMessage
                // text to the field.
                if (isStringType)
                {
                    amorphicObj.AddField("propRegexMatch", regexMatchString, typeof(string), "Regex.Match", AlreRen.STATISTICA.Solution.Resources.WorkspacePub.Resources.MaskDescriptionForRegexString, order: 10, validationAttributes: new List<Attribute>() {
                                                new RegularExpressionValidatorAttribute(){ ErrorMessage = AlreRen.STATISTICA.Solution.Resources.GenericCodeNode.GCNResources.InvalidRegularExpressionMessage} });
                }
                else if (isLongText)
                {
                    // This marker is invisible and uncategorised and always holds true. It records
                    // on the object that the field is long text, since the visible fields here are
                    // identical to those of a password.
                    amorphicObj.AddField("propIsLongText", true, typeof(bool), "", "", isVisible: false, isReadOnly: false, isCategorised: false, order: -1);
                }
                else if(isPassword)
                {
                    // This is the same hidden marker pattern as for long text, but keyed
                    // "propIsPassword".
                    amorphicObj.AddField("propIsPassword", true, typeof(bool), "", "", isVisible: false, isReadOnly: false, isCategorised: false, order: -1);
                }
            }
            else if (string.Compare(dictSVBMetaData["TYPE"].ToString().ToLower(), "long") == 0
                || string.Compare(dictSVBMetaData["TYPE"].ToString().ToLower(), "integer") == 0)
            {
                // "long" and "integer" share one branch, and both bounds go through int.Parse. So
                // a "long" bound outside the Int32 range throws OverflowException rather than
                // being stored.
                bool reqdValue = false; int? minValue = null; int? maxValue = null;
                if (dictSVBMetaData.ContainsKey("MIN"))
                    minValue = int.Parse(dictSVBMetaData["MIN"]);
                if (dictSVBMetaData.ContainsKey("MAX"))
                    maxValue = int.Parse(dictSVBMetaData["MAX"]);

                // The extreme Int32 values are treated as "no bound". For example, MIN
                // "-2147483648" becomes null, while MAX "100" stays 100.
                if (minValue == int.MinValue) minValue = null;
                if (maxValue == int.MaxValue) maxValue = null;

                amorphicObj.AddField("propRequired", reqdValue, typeof(bool), "Required", AlreRen.STATISTICA.Solution.Resources.WorkspacePub.Resources.MaskDescriptionForRequiredInt, order: 7);
                amorphicObj.AddField("propMinValue", minValue, typeof(int?), "Min.Value", AlreRen.STATISTICA.Solution.Resources.WorkspacePub.Resources.MaskDescriptionForMinValueInt, order: 8);
                amorphicObj.AddField("propMaxValue", maxValue, typeof(int?), "Max.Value", AlreRen.STATISTICA.Solution.Resources.WorkspacePub.Resources.MaskDescriptionForMaxValueInt, order: 9);
                // The label is set to "Integer" first and replaced by "Enum" only when an ENUM key
                // exists. The ENUM value itself is not read here, so an empty ENUM entry still
                // yields "Enum".
                overrideTypeName = "Integer";
                //check for enum 
                if (dictSVBMetaData.ContainsKey("ENUM"))
                {
                    overrideTypeName = "Enum";
                }
            }
            else if (string.Compare(dictSVBMetaData["TYPE"].ToString().ToLower(), "single") == 0
                || string.Compare(dictSVBMetaData["TYPE"].ToString().ToLower(), "double") == 0)
            {
                // double.Parse uses the current culture, so the decimal separator expected in MIN
                // and MAX follows the running thread's culture.
                bool reqdValue = false; double? minValue = null; double? maxValue = null;
                if (dictSVBMetaData.ContainsKey("MIN"))
                    minValue = double.Parse(dictSVBMetaData["MIN"]);
                if (dictSVBMetaData.ContainsKey("MAX"))
                    maxValue = double.Parse(dictSVBMetaData["MAX"]);

                // double.MinValue is the most negative finite double, so MIN equal to it and MAX
                // equal to double.MaxValue both become null ("no bound"). Any other parsed bound
                // is kept as is.
                if (minValue == double.MinValue) minValue = null;
                if (maxValue == double.MaxValue) maxValue = null;

                // These are the same three field names as in the integer branch, but typed double?
                // and with the floating-point descriptions.
                amorphicObj.AddField("propRequired", reqdValue, typeof(bool), "Required", AlreRen.STATISTICA.Solution.Resources.WorkspacePub.Resources.MaskDescriptionForRequiredDbl, order: 7);
                amorphicObj.AddField("propMinValue", minValue, typeof(double?), "Min.Value", AlreRen.STATISTICA.Solution.Resources.WorkspacePub.Resources.MaskDescriptionForMinValueDbl, order: 8);
                amorphicObj.AddField("propMaxValue", maxValue, typeof(double?), "Max.Value", AlreRen.STATISTICA.Solution.Resources.WorkspacePub.Resources.MaskDescriptionForMaxValueDbl, order: 9);
                overrideTypeName = "Floating-point";
            }
            else if (isVariableSelection)
            {
                // showDetailGroup is passed as isCategorised to several fields below, so they are
                // all added with the same categorised setting. Required is fixed at order 7.
                // Number of Variable Lists is fixed at 1 and given an empty validation list.
                bool showDetailGroup = true;
                //always create prop for required
                bool reqdValue = false;
                amorphicObj.AddField("propRequired", reqdValue, typeof(bool), "Required", AlreRen.STATISTICA.Solution.Resources.WorkspacePub.Resources.MaskDescriptionForRequiredVariable, order: 7);

                //always create prop for detail count
                amorphicObj.AddField("propVarSelListCount", 1, typeof(int), "Number of Variable Lists", AlreRen.STATISTICA.Solution.Resources.WorkspacePub.Resources.MaskDescriptionForListCountVariable, isCategorised: showDetailGroup, order: 8,
                    validationAttributes: new List<Attribute>());

                // The dialog title default is a fixed literal at order 9. Fields added here are
                // editable defaults; nothing from the metadata feeds them.
                string dialogTitle = "Select variables";
                amorphicObj.AddField("propVarSelDialogTitle", dialogTitle, typeof(string), "Dialog Title", AlreRen.STATISTICA.Solution.Resources.WorkspacePub.Resources.MaskDescriptionForDialogTitleVariable, order: 9);

                bool allowOverlap = false;
                amorphicObj.AddField("propVarSelAllowOverlap", allowOverlap, typeof(bool), "Allow Overlap", AlreRen.STATISTICA.Solution.Resources.WorkspacePub.Resources.MaskDescriptionForAllowOverlapVariable, isCategorised: showDetailGroup, order: 10);

                string inclusionList = string.Empty;
                amorphicObj.AddField("propVarSelInclusionList", inclusionList, typeof(string), "Vars. to Include", AlreRen.STATISTICA.Solution.Resources.WorkspacePub.Resources.MaskDescriptionForIncludeVarsVariable,
                    isCategorised: showDetailGroup, order: 11);

                // The dataset index starts at 1. RangeAttribute(1, int.MaxValue) rejects 0 and
                // negative values.
                int dsIndexValue = 1;
                amorphicObj.AddField("propVarSelDSIndex", dsIndexValue, typeof(int), "Dataset Index", AlreRen.STATISTICA.Solution.Resources.WorkspacePub.Resources.MaskDescriptionForDSIndexVariable, order: 12,
                    validationAttributes: new List<Attribute>() { new RangeAttribute(1, int.MaxValue) });


                // order is post-incremented on each AddField call. The single loop pass (i = 1)
                // therefore places caption, min, max and measure type at orders 13, 14, 15 and 16.
                // The display names are "Caption 1:", "Min.Vars 1:", "Max.Vars 1:" and "Measure
                // Type 1:".
                int order = 13;
                for (int i = 1; i <= 1; i++)
                {
                    string emptyValue = "Variables:";
                    VariableFilterTypes allTypes = VariableFilterTypes.AllTypes;
                    int? minCount = null; int? maxCount = null;

                    // In this branch, MIN and MAX become the minimum and maximum number of
                    // variables. They are parsed with int.Parse like the other integer bounds, but
                    // no sentinel check is applied.
                    if (dictSVBMetaData.ContainsKey("MIN"))
                        minCount = int.Parse(dictSVBMetaData["MIN"]);
                    if (dictSVBMetaData.ContainsKey("MAX"))
                        maxCount = int.Parse(dictSVBMetaData["MAX"]);

                    string captionDisplayName = string.Format("Caption {0}:", i);
                    string minVarDisplayName = string.Format("Min.Vars {0}:", i);
                    string maxVarDisplayName = string.Format("Max.Vars {0}:", i);
                    string typeDisplayName = string.Format("Measure Type {0}:", i);

                    // Each field name comes from MakeVariableName applied to its display name, so
                    // changing a display-name format also changes the key under which the field is
                    // stored.
                    amorphicObj.AddField(MakeVariableName(captionDisplayName, false), emptyValue, typeof(string), captionDisplayName, string.Format(AlreRen.STATISTICA.Solution.Resources.WorkspacePub.Resources.MaskDescriptionForCaptionVariable, i),
                        order: order++);

                    // RangeAttribute(0, int.MaxValue) allows any non-negative count, including 0.
                    amorphicObj.AddField(MakeVariableName(minVarDisplayName, false), minCount, typeof(int?), minVarDisplayName, string.Format(AlreRen.STATISTICA.Solution.Resources.WorkspacePub.Resources.MaskDescriptionForMinVarVariable, i),
                        order: order++, validationAttributes: new List<Attribute>() { new RangeAttribute(0, int.MaxValue) });

                    amorphicObj.AddField(MakeVariableName(maxVarDisplayName, false), maxCount, typeof(int?), maxVarDisplayName, string.Format(AlreRen.STATISTICA.Solution.Resources.WorkspacePub.Resources.MaskDescriptionForMaxVarVariable, i),
                        order: order++, validationAttributes: new List<Attribute>() { new RangeAttribute(0, int.MaxValue) });

                    // GetType() on allTypes gives the VariableFilterTypes enum type, so this field
                    // is typed as that enum and defaults to AllTypes.
                    amorphicObj.AddField(MakeVariableName(typeDisplayName, false), allTypes, allTypes.GetType(), typeDisplayName, string.Format(AlreRen.STATISTICA.Solution.Resources.WorkspacePub.Resources.MaskDescriptionForTypeVariable, i),
                        order: order++);
                }

                // The hidden marker is added after the visible fields and always holds true.
                amorphicObj.AddField("propIsVariableSelection", true, typeof(bool), "", "", isVisible: false, isReadOnly: false, isCategorised: false, order: -1);
            }
            else if (isCodeSelection)
            {
                // The code-selection branch mirrors the variable branch: Required at order 7 and
                // categorised detail fields controlled by showDetailGroup.
                bool showDetailGroup = true;
                //always create prop for required
                bool reqdValue = false;
                amorphicObj.AddField("propRequired", reqdValue, typeof(bool), "Required", AlreRen.STATISTICA.Solution.Resources.WorkspacePub.Resources.MaskDescriptionForRequiredCode, order: 7);

                string varInfoValue = "";
                // VARIABLE_PARAM is optional. When it is absent, Variable-Info is an empty string
                // rather than null.
                if (dictSVBMetaData.ContainsKey("VARIABLE_PARAM"))
                    varInfoValue = dictSVBMetaData["VARIABLE_PARAM"];
                amorphicObj.AddField("propCodeSelVarToUse", varInfoValue, typeof(string), "Variable-Info", AlreRen.STATISTICA.Solution.Resources.WorkspacePub.Resources.MaskDescriptionForVarToUseCode, isCategorised: showDetailGroup, order: 8);

                // The variable index defaults to the literal "*", stored as a string rather than a
                // number.
                string codeIndex = "*";
                amorphicObj.AddField("propCodeSelVarIndex", codeIndex, typeof(string), "Variable Index", AlreRen.STATISTICA.Solution.Resources.WorkspacePub.Resources.MaskDescriptionForVarIndexCode, isCategorised: showDetailGroup, order: 9);

                string dialogTitle = "Select Codes";
                amorphicObj.AddField("propCodeSelDialogTitle", dialogTitle, typeof(string), "Dialog Title", AlreRen.STATISTICA.Solution.Resources.WorkspacePub.Resources.MaskDescriptionForDialogTitleCode, order: 10);

                int dsIndexValue = 1;
                amorphicObj.AddField("propCodeSelDSIndex", dsIndexValue, typeof(int), "Dataset Index", AlreRen.STATISTICA.Solution.Resources.WorkspacePub.Resources.MaskDescriptionForDSIndexCode, order: 11,
                    validationAttributes: new List<Attribute>() { new RangeAttribute(1, int.MaxValue) });

                int? minCount = null; int? maxCount = null;

                // Min.Count (order 12) and Max.Count (order 13) come from MIN and MAX with no
                // sentinel check. Both must be non-negative by their RangeAttribute.
                if (dictSVBMetaData.ContainsKey("MIN"))
                    minCount = int.Parse(dictSVBMetaData["MIN"]);
                amorphicObj.AddField("propCodeSelMinCount", minCount, typeof(int?), "Min.Count", AlreRen.STATISTICA.Solution.Resources.WorkspacePub.Resources.MaskDescriptionForMinCountCode, order: 12, validationAttributes: new List<Attribute>() { new RangeAttribute(0, int.MaxValue) });

                if (dictSVBMetaData.ContainsKey("MAX"))
                    maxCount = int.Parse(dictSVBMetaData["MAX"]);
                amorphicObj.AddField("propCodeSelMaxCount", maxCount, typeof(int?), "Max.Count", AlreRen.STATISTICA.Solution.Resources.WorkspacePub.Resources.MaskDescriptionForMaxCountCode, order: 13, validationAttributes: new List<Attribute>() { new RangeAttribute(0, int.MaxValue) });

                int? minValue = null; int? maxValue = null;
                // Min.Value and Max.Value always start null. Their RangeAttribute covers the whole
                // Int32 range, so any integer entered passes validation.
                amorphicObj.AddField("propCodeSelMinValue", minValue, typeof(int?), "Min.Value", AlreRen.STATISTICA.Solution.Resources.WorkspacePub.Resources.MaskDescriptionForMinValueCode, order: 14, validationAttributes: new List<Attribute>() { new RangeAttribute(int.MinValue, int.MaxValue) });
                amorphicObj.AddField("propCodeSelMaxValue", maxValue, typeof(int?), "Max.Value", AlreRen.STATISTICA.Solution.Resources.WorkspacePub.Resources.MaskDescriptionForMaxValueCode, order: 15, validationAttributes: new List<Attribute>() { new RangeAttribute(int.MinValue, int.MaxValue) });

                // The hidden marker for code selection follows the same invisible, order -1
                // pattern as the other kinds.
                amorphicObj.AddField("propIsCodeSelection", true, typeof(bool), "", "", isVisible: false, isReadOnly: false, isCategorised: false, order: -1);
            }


            #endregion

            //explicitly add the overridden string representation for the boolean etc
            amorphicObj.SetOverridenStringRepresentation(overrideTypeName);

            // The type label is applied to the object just before it is returned. For a TYPE no
            // branch recognises, the result holds only the six common fields with the label
            // "String".
            return amorphicObj;
        }
    }
}
