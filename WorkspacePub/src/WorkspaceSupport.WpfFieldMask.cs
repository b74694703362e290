/*
 * Builds the property-grid object that edits one field's mask metadata. It first copies six common
 * entries from dictProps, then adds a type-specific block chosen from the field's type and from
 * selection flags in fieldInfo, and finally records a label for the field kind.
 * CreateMaskObjectWPFField treats fieldInfo as optional string settings keyed by upper-case names,
 * and uses rbmdInfo to build a dropdown of variable names for code selections. It calls
 * IsValidVARSELMASK before offering a read/write mask. Each call builds a new AmorphicObject, and
 * nothing is kept between calls.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using AlreRen.STATISTICA.Solution.Resources.WorkspacePub;
using PropertyGridHelper;
using System.ComponentModel;
using AlreRen.STATISTICA.Solution.Resources.GenericCodeNode;
using System.ComponentModel.DataAnnotations;
using System.Globalization;

namespace WorkspacePub
{
    /// <summary>
    /// Class that has static methods that are helpful to UC Nodes
    /// </summary>
    partial class WorkspaceSupport
    {
        /// <summary>
        /// Helper function fills an instance of AmorphicObject to use in the Property Grid for GUI development
        /// </summary>
        /// <param name="dictProps">Contains the common properties of the field</param>
        /// <returns>An instance of AmorphicObject to use as SelectedObject on the Property Grid</returns>
        private static AmorphicObject CreateMaskObjectWPFField(object thisObj, Dictionary<string, object> dictProps,
            Dictionary<string, string> fieldInfo = null, Dictionary<string, Dictionary<string, string>> rbmdInfo = null)
        {
            AmorphicObject outField = new AmorphicObject();
            // dictProps must hold every key read here plus propType. A missing key throws
            // KeyNotFoundException, and these casts throw if a value has another type, including a
            // null unboxed to bool or int. The trailing numbers 1 to 6 start a sequence that the
            // type-specific blocks continue from 7, and the hidden markers use -1.
            outField.AddField("propVisible", (bool)dictProps["propVisible"], typeof(Boolean), Resources.MetaDataVisibleToken, Resources.MaskDescriptionForVisibility, null, false, true, false, 1);
            outField.AddField("propDisplayName", (string)dictProps["propDisplayName"], typeof(String), Resources.MetaDataDisplayNameToken, Resources.MaskDescriptionForDisplayName, null, false, true, false, 2);
            outField.AddField("propDescription", (string)dictProps["propDescription"], typeof(String), Resources.MetaDataDescriptionToken, Resources.MaskDescriptionForDescription, null, false, true, false, 3);
            outField.AddField("propReadOnly", (bool)dictProps["propReadOnly"], typeof(Boolean), Resources.MetaDataReadOnlyToken, Resources.MaskDescriptionForReadOnly, null, false, true, false, 4);
            outField.AddField("propStructure", (string)dictProps["propStructure"], typeof(String), Resources.MetaDataStructureToken, Resources.MaskDescriptionForStructure, null, false, true, false, 5);
            outField.AddField("propOrder", (int)dictProps["propOrder"], typeof(Int32), Resources.MetaDataOrderToken, Resources.MaskDescriptionForOrder, null, false, true, false, 6);

            // For VarSel object, override Variable, Integer, Floating-point and String to show up as Variable
            // For Code object, override integer, floating-point and String to show up as Code
            // Set a global flag to determine if string should show up as Variable / Code or stay as String

            bool bIsVarSel = false;
            bool bIsCodeSel = false;

            if (fieldInfo != null)
            {
                if (fieldInfo.ContainsKey("ISVARSELECTION"))
                {
                    // bool.TryParse accepts "true" or "false" in any case and leaves the flag
                    // false on any other text, so a malformed flag means no variable selection
                    // rather than an error.
                    bool.TryParse(fieldInfo["ISVARSELECTION"], out bIsVarSel);
                }

                if (fieldInfo.ContainsKey("ISCODESELECTION"))
                {
                    bool.TryParse(fieldInfo["ISCODESELECTION"], out bIsCodeSel);
                }
            }

            // The "as" cast yields null when the stored value is not a Type, and a null type
            // matches none of the type branches below, so only the selection flags can still add
            // entries.
            Type propType = dictProps["propType"] as Type;
            string overrideField = string.Empty;
            // A Boolean field with no selection flag reaches none of the branches below and keeps
            // this label; any type without a branch keeps the empty label.
            if (propType == typeof(System.Boolean))
            {
                overrideField = "Boolean";
            }

            Dictionary<string, string> dictVarsInCodePicker = null;
            if (bIsCodeSel && rbmdInfo != null)
            {
                // Keeps only the rbmdInfo entries whose inner dictionary has an ISVARSELECTION
                // key, and maps each outer key to its DISPLAYNAME value; this dictionary later
                // feeds the code-selection dropdown.
                dictVarsInCodePicker = rbmdInfo.Where(x => x.Value.ContainsKey("ISVARSELECTION")).ToDictionary(x => x.Key, x => x.Value["DISPLAYNAME"]);
                // With no variable-selection entry there is nothing to pick from, so the
                // code-selection block is skipped and the field falls through to its plain type.
                if (dictVarsInCodePicker.Count == 0)
                {
                    bIsCodeSel = false;
                }
            }

            // with no rbmd, we can't have dropdown here
            if (bIsCodeSel && rbmdInfo == null)
                bIsCodeSel = false;

            // Int32 and Double are tested before the selection flags, so a numeric field with
            // ISVARSELECTION or ISCODESELECTION still gets the numeric block. Only a string field
            // or a field of another type reaches the Variable or Code blocks, and a plain string
            // field lands here only when neither flag survives.
            if (propType == typeof(System.String) && !bIsVarSel && !bIsCodeSel)
            {
                bool bRequired = false;
                int? iMinLength = null;
                int? iMaxLength = null;
                string sRegex = string.Empty;

                if(fieldInfo != null)
                {
                    // REQUIRED counts by presence alone; its value is never read, so "REQUIRED"
                    // set to "false" still yields true.
                    if(fieldInfo.ContainsKey("REQUIRED"))
                    {
                        bRequired = true;
                    }

                    int parseResult;
                    // A key whose value does not parse as an int leaves the bound null, just as if
                    // the key were absent.
                    if (fieldInfo.ContainsKey("MINLENGTH") && int.TryParse(fieldInfo["MINLENGTH"], out parseResult))
                    {
                        iMinLength = parseResult;
                    }

                    if (fieldInfo.ContainsKey("MAXLENGTH") && int.TryParse(fieldInfo["MAXLENGTH"], out parseResult))
                    {
                        iMaxLength = parseResult;
                    }

                    if(fieldInfo.ContainsKey("REGEX"))
                    {
                        sRegex = fieldInfo["REGEX"];
                    }
                }

                outField.AddField("propRequired", bRequired, typeof(Boolean), "Required", Resources.MaskDescriptionForRequiredString, null, false, true, false, 7);

                outField.AddField("propMinLength", iMinLength, typeof(int?), "Min.Length", Resources.MaskDescriptionForMinLenString, null, false, true, false, 8);

                outField.AddField("propMaxLength", iMaxLength, typeof(int?), "Max.Length", Resources.MaskDescriptionForMaxLenString, null, false, true, false, 9);

                // The regex text is edited as a plain string with this validator attached, and
                // GCNResources.InvalidRegularExpressionMessage is its error message.
                List<Attribute> attributes = new List<Attribute>();
                attributes.Add(new RegularExpressionValidatorAttribute()
                {
                    ErrorMessage = GCNResources.InvalidRegularExpressionMessage
                });
                outField.AddField("propRegexMatch", sRegex, typeof(String), "Regex.Match", Resources.MaskDescriptionForRegexString, null, false, true, false, 10, attributes:attributes);

                // This label is set only in the plain-string case, so a string field that becomes
                // a variable or code selection gets "Variable" or "Code" instead.
                overrideField = "String";
            }
            else if (propType == typeof(Int32))
            {
                bool bRequired = false;
                int? iMinValue = null;
                int? iMaxValue = null;
                if (fieldInfo != null)
                {
                    if (fieldInfo.ContainsKey("REQUIRED"))
                    {
                        bRequired = true;
                    }

                    int parseResult;
                    if (fieldInfo.ContainsKey("MIN") && Int32.TryParse(fieldInfo["MIN"], out parseResult))
                    {
                        iMinValue = parseResult;
                    }

                    if (fieldInfo.ContainsKey("MAX") && Int32.TryParse(fieldInfo["MAX"], out parseResult))
                    {
                        iMaxValue = parseResult;
                    }

                    // The extreme Int32 values are treated as no bound. For example, MIN
                    // "-2147483648" parses to Int32.MinValue and is reset to null here, so the
                    // grid shows an empty Min.Value rather than that number.
                    if (iMinValue == Int32.MinValue)
                    {
                        iMinValue = null;
                    }

                    if (iMaxValue == Int32.MaxValue)
                    {
                        iMaxValue = null;
                    }
                }

                outField.AddField("propRequired", bRequired, typeof(Boolean), "Required", Resources.MaskDescriptionForRequiredInt, null, false, true, false, 7);

                outField.AddField("propMinValue", iMinValue, typeof(int?), "Min.Value", Resources.MaskDescriptionForMinValueInt, null, false, true, false, 8);

                outField.AddField("propMaxValue", iMaxValue, typeof(int?), "Max.Value", Resources.MaskDescriptionForMaxValueInt, null, false, true, false, 9);
                
                overrideField = "Integer";
            }
            else if (propType == typeof(Double))
            {
                bool bRequired = false;
                Double? dMinValue = null;
                Double? dMaxValue = null;
                if (fieldInfo != null)
                {
                    if (fieldInfo.ContainsKey("REQUIRED"))
                    {
                        bRequired = true;
                    }

                    Double parseResult;
                    // Parsing with InvariantCulture makes "1.5" read the same under any user
                    // culture. NumberStyles.Any also accepts forms such as "1,000.5", and there
                    // the comma is a thousands separator.
                    if (fieldInfo.ContainsKey("MIN") && Double.TryParse(fieldInfo["MIN"], NumberStyles.Any, CultureInfo.InvariantCulture, out parseResult))
                    {
                        dMinValue = parseResult;
                    }

                    if (fieldInfo.ContainsKey("MAX") && Double.TryParse(fieldInfo["MAX"], NumberStyles.Any, CultureInfo.InvariantCulture, out parseResult))
                    {
                        dMaxValue = parseResult;
                    }

                    // As with Int32, Double.MinValue and Double.MaxValue mean no bound and become
                    // null, so the Min.Value and Max.Value cells are shown empty.
                    if (dMinValue == Double.MinValue)
                    {
                        dMinValue = null;
                    }

                    if (dMaxValue == Double.MaxValue)
                    {
                        dMaxValue = null;
                    }
                }

                outField.AddField("propRequired", bRequired, typeof(Boolean), "Required", Resources.MaskDescriptionForRequiredDbl, null, false, true, false, 7);

                outField.AddField("propMinValue", dMinValue, typeof(Double?), "Min.Value", Resources.MaskDescriptionForMinValueDbl, null, false, true, false, 8);

                outField.AddField("propMaxValue", dMaxValue, typeof(Double?), "Max.Value", Resources.MaskDescriptionForMaxValueDbl, null, false, true, false, 9);

                overrideField = "Floating-point";
            }
            else if (bIsVarSel)
            {
                // define all the metadata specific to VarSel

                // is required
                bool bRequired = false;
                if(fieldInfo != null && fieldInfo.ContainsKey("REQUIRED"))
                {
                    bRequired = true;
                }
                outField.AddField("propRequired", bRequired, typeof(Boolean), "Required", Resources.MaskDescriptionForRequiredVariable, null, false, true, false, 7);

                // VARSELLISTCOUNT (1 - 6)
                int iVarListCount = 1;
                if(fieldInfo != null && fieldInfo.ContainsKey("VARSELLISTCOUNT"))
                {
                    int tmp;
                    // The parsed count is not clamped here; the RangeAttribute only goes with the
                    // grid entry. The per-list loop below runs exactly iVarListCount times, so it
                    // adds no list entries for 0 or a negative count.
                    if (Int32.TryParse(fieldInfo["VARSELLISTCOUNT"], out tmp))
                    {
                        iVarListCount = tmp;
                    }
                }
                List<Attribute> attributes = new List<Attribute>();
                // RangeAttribute(1, 6) bounds the edited count to 1 through 6; that bound also
                // fits the mask regex below, which allows at most six parts.
                attributes.Add(new RangeAttribute(1, 6));
                outField.AddField("propVarSelListCount", iVarListCount, typeof(int), "Number of Variable Lists", Resources.MaskDescriptionForListCountVariable, null, false, true, false, 8, attributes:attributes);

                // Dialog Title
                string sTitle = "Select variables";
                if(fieldInfo != null && fieldInfo.ContainsKey("VARSELDIALOGTITLE"))
                {
                    sTitle = fieldInfo["VARSELDIALOGTITLE"];
                }
                outField.AddField("propVarSelDialogTitle", sTitle, typeof(String), "Dialog Title", Resources.MaskDescriptionForDialogTitleVariable, null, false, true, false, 9);

                // Overlap, this matters ONLY if VARSELLISTCOUNT > 1
                bool bAllowOverlap = false;
                if(fieldInfo != null && fieldInfo.ContainsKey("VARSELALLOWOVERLAP"))
                {
                    bool tmp;
                    if(bool.TryParse(fieldInfo["VARSELALLOWOVERLAP"], out tmp))
                    {
                        bAllowOverlap = tmp;
                    }
                }
                outField.AddField("propVarSelAllowOverlap", bAllowOverlap, typeof(Boolean), "Allow Overlap", Resources.MaskDescriptionForAllowOverlapVariable, null, false, true, false, 10);

                // Variable List to Include
                string sVarInclusionList = string.Empty;
                if(fieldInfo != null && fieldInfo.ContainsKey("VARSELINCLUSIONLIST"))
                {
                    sVarInclusionList = fieldInfo["VARSELINCLUSIONLIST"];
                }
                outField.AddField("propVarSelInclusionList", sVarInclusionList, typeof(String), "Vars. to Include", Resources.MaskDescriptionForIncludeVarsVariable, null, false, true, false, 11);

                // DS Index
                int iVarSelDataSourceIndex = 1;
                if(fieldInfo != null && fieldInfo.ContainsKey("VARSELDSINDEX"))
                {
                    int tmp;
                    if(int.TryParse(fieldInfo["VARSELDSINDEX"], out tmp))
                    {
                        iVarSelDataSourceIndex = tmp;
                    }
                }
                attributes = new List<Attribute>();
                // The dataset index defaults to 1 and is bounded below by 1.
                attributes.Add(new RangeAttribute(1, int.MaxValue));
                outField.AddField("propVarSelDSIndex", iVarSelDataSourceIndex, typeof(int), "Dataset Index", Resources.MaskDescriptionForDSIndexVariable, null, false, true, false, 12, attributes: attributes);

                // this  matters ONLY if VARSELLISTCOUNT > 1
                if (fieldInfo != null && fieldInfo.ContainsKey("VARSELRWMASK"))
                {
                    string sVarSelRWMask = fieldInfo["VARSELRWMASK"];

                    // The mask entry is added only when fieldInfo already holds a mask that fits
                    // the current list count. For example, with 3 lists "2|1|3" is offered and
                    // "1|3" is dropped, and then no propVarSelRWMask entry exists at all.
                    if (IsValidVARSELMASK(sVarSelRWMask, iVarListCount))
                    {
                        attributes = new List<Attribute>();
                        // RegularExpressionAttribute must match the whole value, so this accepts
                        // one to six digits from 1 to 6 joined by '|', such as "1" or "3|1|2". It
                        // does not check the part count against the number of lists the way
                        // IsValidVARSELMASK does.
                        RegularExpressionAttribute rwMaskAttribute = new RegularExpressionAttribute("[1-6]([|][1-6]){0,5}");
                        rwMaskAttribute.ErrorMessage = Resources.RegexErrorInvalidRWMask;
                        attributes.Add(rwMaskAttribute);

                        outField.AddField("propVarSelRWMask", sVarSelRWMask, typeof(string), "Variable Read Write Mask",
                            Resources.MaskDescriptionForRWMaskVariable, null, false, true, false, 13, attributes: attributes);
                    }
                }

                // Position 14 follows the mask's 13, and each list takes four consecutive
                // positions. With two lists, list 1 uses 14 to 17 and list 2 uses 18 to 21.
                int iStartPos = 14;
                for (int i = 1; i <= iVarListCount; i++)
                {
                    // for each Variable List 
                    // 1. VarSelListiCaption
                    // 2. VarSelListiMin
                    // 3. VarSelListiMax
                    // 4. VarSelListiMeasureType

                    string sCaption = "Variables:";
                    VariableFilterTypes mType = VariableFilterTypes.AllTypes;
                    int? iMinVars = null;
                    int? iMaxVars = null;
                    // Keys are built from the list number, so list 2 reads VARSELLIST2CAPTION,
                    // VARSELLIST2MIN, VARSELLIST2MAX and VARSELLIST2MEASURETYPE.
                    string sCaptionKey = $"VARSELLIST{i}CAPTION";
                    string sMinKey = $"VARSELLIST{i}MIN";
                    string sMaxKey = $"VARSELLIST{i}MAX";
                    string sTypeKey = $"VARSELLIST{i}MEASURETYPE";

                    if (fieldInfo != null)
                    {
                        if(fieldInfo.ContainsKey(sCaptionKey))
                        {
                            sCaption = fieldInfo[sCaptionKey];
                        }

                        if(fieldInfo.ContainsKey(sMinKey))
                        {
                            int parseResult;
                            if(int.TryParse(fieldInfo[sMinKey], out parseResult))
                            {
                                iMinVars = parseResult;
                            }
                        }

                        if(fieldInfo.ContainsKey(sMaxKey))
                        {
                            int parseResult;
                            if(int.TryParse(fieldInfo[sMaxKey], out parseResult))
                            {
                                iMaxVars = parseResult;
                            }
                        }

                        if(fieldInfo.ContainsKey(sTypeKey))
                        {
                            string tmp = fieldInfo[sTypeKey];
                            // Matching ignores case, so "categorical" and "CATEGORICAL" both give
                            // CategoricalOnly; any unrecognised text leaves the AllTypes default.
                            if(string.Compare(tmp, "All", true) == 0)
                            {
                                mType = VariableFilterTypes.AllTypes;
                            }
                            else if(string.Compare(tmp, "Categorical", true) == 0)
                            {
                                mType = VariableFilterTypes.CategoricalOnly;
                            }
                            else if (string.Compare(tmp, "Continuous", true) == 0)
                            {
                                mType = VariableFilterTypes.ContinuousOnly;
                            }
                            else if(string.Compare(tmp, "Ordinal", true) == 0)
                            {
                                mType = VariableFilterTypes.OrdinalOnly;
                            }
                        }
                    }

                    // These numbered labels become both the display names and, through
                    // MakeVariableName, the field names. That keeps the entries for each list
                    // distinct, for example "Caption 1:" and "Caption 2:".
                    string captionDesc = $"Caption {i}:";
                    string minDesc = $"Min.Vars {i}:";
                    string maxDesc = $"Max.Vars {i}:";
                    string typeDesc = $"Measure Type {i}:";

                    // Caption
                    outField.AddField(MakeVariableName(captionDesc, false), sCaption, typeof(String), captionDesc, string.Format(Resources.MaskDescriptionForCaptionVariable, i), null, false, true, false, iStartPos++);

                    // Min # Vars
                    attributes = new List<Attribute>();
                    // Both counts are bounded to 0 or more; the code does not check that the
                    // minimum is at most the maximum.
                    attributes.Add(new RangeAttribute(0, int.MaxValue));
                    outField.AddField(MakeVariableName(minDesc, false), iMinVars, typeof(int?), minDesc,
                        string.Format(Resources.MaskDescriptionForMinVarVariable, i), null, false, true, false, iStartPos++, attributes: attributes);

                    // Max # Vars
                    attributes = new List<Attribute>();
                    attributes.Add(new RangeAttribute(0, int.MaxValue));
                    outField.AddField(MakeVariableName(maxDesc, false), iMaxVars, typeof(int?), maxDesc,
                        string.Format(Resources.MaskDescriptionForMaxVarVariable, i), null, false, true, false, iStartPos++, attributes: attributes);

                    // Measure type
                    outField.AddField(MakeVariableName(typeDesc, false), mType, mType.GetType(), typeDesc, string.Format(Resources.MaskDescriptionForTypeVariable, i), null, false, true, false, iStartPos++);
                }

                // Hidden flag that marks the field as a variable selection
                outField.AddField("propIsVariableSelection", true, typeof(bool), "", "", null, false, false, false, -1);
                // The label and the hidden propIsVariableSelection flag are set together, and both
                // mark this object as a variable selection.
                overrideField = "Variable";
            }
            else if (bIsCodeSel)
            {
                bool bRequired = false;
                if (fieldInfo != null && fieldInfo.ContainsKey("REQUIRED"))
                {
                    bRequired = true;
                }

                outField.AddField("propRequired", bRequired, typeof(Boolean), "Required", Resources.MaskDescriptionForRequiredCode, null, false, true, false, 7);

                // RBMD to Use
                // default value
                bool vartoUseoverride = dictVarsInCodePicker != null;
                // Reaching this block needs rbmdInfo and a non-empty dictVarsInCodePicker, so
                // vartoUseoverride is always true here. The dropdown then depends only on
                // valueNotfound.
                var attributes = new List<Attribute>();
                string variableToUse = "Variables-to-use";
                if (fieldInfo != null && fieldInfo.ContainsKey("CODESELVARTOUSE"))
                {
                    variableToUse = fieldInfo["CODESELVARTOUSE"];
                }

                // Despite its name, valueNotfound ends true when the chosen variable can be
                // offered in the dropdown.
                bool valueNotfound = true;
                // When the setting names a key of the picker, it is swapped for that key's display
                // name. For example, if the picker maps "V1" to "Variables list 1",
                // CODESELVARTOUSE "V1" becomes "Variables list 1".
                if (dictVarsInCodePicker != null && dictVarsInCodePicker.ContainsKey(variableToUse))
                {
                    variableToUse = dictVarsInCodePicker[variableToUse];
                }

                // If the value is neither a picker key nor a picker display name, it is looked up
                // as an rbmdInfo key without the ISVARSELECTION filter.
                if (dictVarsInCodePicker != null && !dictVarsInCodePicker.ContainsValue(variableToUse))
                {
                    valueNotfound = false;
                    // A match with a DISPLAYNAME is added to the picker, and the value itself
                    // stays as the key. The Add cannot collide, because the key check above
                    // already failed. With no match, the value stays as typed and no dropdown is
                    // attached.
                    if (rbmdInfo.ContainsKey(variableToUse) && rbmdInfo[variableToUse].ContainsKey("DISPLAYNAME"))
                    {
                        dictVarsInCodePicker.Add(variableToUse, rbmdInfo[variableToUse]["DISPLAYNAME"]);
                        valueNotfound = true;
                    }
                }

                // The picker dictionary goes into the metadata attribute, and the combo-box editor
                // attribute makes the entry editable as a dropdown.
                if (vartoUseoverride && valueNotfound)
                {
                    CustomMetaDataAttribute attributeOverride = new CustomMetaDataAttribute(dictVarsInCodePicker);
                    attributes.Add(attributeOverride);
                    EditorAttribute editor = new EditorAttribute(typeof(CustomComboBoxEditor), typeof(CustomComboBoxEditor));
                    attributes.Add(editor);
                }

                outField.AddField("propCodeSelVarToUse", variableToUse, typeof(string), "Variable-Info", Resources.MaskDescriptionForVarToUseCode, null, false, true, false, 8, attributes:attributes);

                // CODESELVARINDEX (1 - 6 or *)
                string sVarIndex = "1";
                if (fieldInfo != null && fieldInfo.ContainsKey("CODESELVARINDEX"))
                {
                    sVarIndex = fieldInfo["CODESELVARINDEX"];
                }
                attributes = new List<Attribute>();
                // The whole value must be a single digit from 1 to 6 or "*", so "7" or "12" fails
                // with the CodeVarIndexToUseError message.
                RegularExpressionAttribute att = new RegularExpressionAttribute("(1|2|3|4|5|6|[*])");
                att.ErrorMessage = Resources.CodeVarIndexToUseError;
                attributes.Add(att);
                outField.AddField("propCodeSelVarIndex", sVarIndex, typeof(string), "Variable Index", Resources.MaskDescriptionForVarIndexCode, null, false, true, false, 9, attributes: attributes);

                // Dialog Title
                string sTitle = "Select Codes";
                if (fieldInfo != null && fieldInfo.ContainsKey("CODESELDIALOGTITLE"))
                {
                    sTitle = fieldInfo["CODESELDIALOGTITLE"];
                }
                outField.AddField("propCodeSelDialogTitle", sTitle, typeof(String), "Dialog Title", Resources.MaskDescriptionForDialogTitleCode, null, false, true, false, 10);

                // DS Index
                int iDataSourceIndex = 1;
                if (fieldInfo != null && fieldInfo.ContainsKey("CODESELDSINDEX"))
                {
                    int tmp;
                    // A value that does not parse keeps the default dataset index 1.
                    if (Int32.TryParse(fieldInfo["CODESELDSINDEX"], out tmp))
                    {
                        iDataSourceIndex = tmp;
                    }
                }
                attributes = new List<Attribute>();
                attributes.Add(new RangeAttribute(1, Int32.MaxValue));
                outField.AddField("propCodeSelDSIndex", iDataSourceIndex, typeof(int), "Dataset Index", Resources.MaskDescriptionForDSIndexCode, null, false, true, false, 11, attributes: attributes);

                // MinCount
                int? iMinCount = null;
                // Both counts start null and take a value only from a parsable CODESELMINCOUNT or
                // CODESELMAXCOUNT; each is bounded to 0 or more.
                int? iMaxCount = null;
                if (fieldInfo != null && fieldInfo.ContainsKey("CODESELMINCOUNT"))
                {
                    int tmp;
                    if (Int32.TryParse(fieldInfo["CODESELMINCOUNT"], out tmp))
                    {
                        iMinCount = tmp;
                    }
                }
                attributes = new List<Attribute>();
                attributes.Add(new RangeAttribute(0, Int32.MaxValue));
                outField.AddField("propCodeSelMinCount", iMinCount, typeof(int?), "Min.Count", Resources.MaskDescriptionForMinCountCode, null, false, true, false, 12, attributes: attributes);

                // MaxCount
                if (fieldInfo != null && fieldInfo.ContainsKey("CODESELMAXCOUNT"))
                {
                    int tmp;
                    if (Int32.TryParse(fieldInfo["CODESELMAXCOUNT"], out tmp))
                    {
                        iMaxCount = tmp;
                    }
                }
                attributes = new List<Attribute>();
                attributes.Add(new RangeAttribute(0, Int32.MaxValue));
                outField.AddField("propCodeSelMaxCount", iMaxCount, typeof(int?), "Max.Count", Resources.MaskDescriptionForMaxCountCode, null, false, true, false, 13, attributes: attributes);

                // MinValue
                int? iMinValue = null;
                // No fieldInfo key is read for these two, so Min.Value and Max.Value always start
                // empty in a code selection. Their range spans all of Int32.
                int? iMaxValue = null;
                attributes = new List<Attribute>();
                attributes.Add(new RangeAttribute(Int32.MinValue, Int32.MaxValue));
                outField.AddField("propCodeSelMinValue", iMinValue, typeof(int?), "Min.Value", Resources.MaskDescriptionForMinValueCode, null, false, true, false, 14, attributes: attributes);

                // MaxValue
                attributes = new List<Attribute>();
                attributes.Add(new RangeAttribute(Int32.MinValue, Int32.MaxValue));
                outField.AddField("propCodeSelMaxValue", iMaxValue, typeof(int?), "Max.Value", Resources.MaskDescriptionForMaxValueCode, null, false, true, false, 15, attributes: attributes);

                // Hidden flag that marks the field as a code selection
                outField.AddField("propIsCodeSelection", true, typeof(bool), "", "", null, false, false, false, -1);
                overrideField = "Code";
            }

            // The label is "Boolean", "String", "Integer", "Floating-point", "Variable", "Code",
            // or empty for a type without a branch; which one depends on the branch taken above.
            outField.SetOverridenStringRepresentation(overrideField);

            return outField;
        }

        /// <summary>
        /// Validate if the given var sel mask is valid or not.
        /// VarSel mask is considered valid if 
        /// 1. It 's split(by '|') count equals iVarListCount
        /// 2. If every element is parsable to int
        /// 3. If the sorted elements are exactly 1 .. iVarListCount, e.g. could not be [1|3] or [1|1]
        /// </summary>
        /// <param name="sMask"></param>
        /// <param name="iVarListCount"></param>
        /// <returns></returns>
        public static bool IsValidVARSELMASK(string sMask, int iVarListCount)
        {         
            // Split always returns at least one element, so an empty mask gives one empty part.
            // That part fails the count check, or fails to parse when iVarListCount is 1, and a
            // count of 0 can never match.
            string[] split = sMask.Split('|');
            if (split.Count() != iVarListCount)
            {
                return false;
            }

            // Each part is parsed in order into converted. Int32.TryParse allows surrounding
            // whitespace and a sign, so "1| 2" is read as 1 and 2.
            int[] converted = new int[iVarListCount];
            
            for (int i = 1; i <= iVarListCount; i++)
            {
                int conversionResult;
                if (! Int32.TryParse(split[i - 1], out conversionResult))
                {
                    return false;
                }

                converted[i - 1] = conversionResult;
            }

            // After sorting, the values must be exactly 1 through iVarListCount. For example,
            // "3|1|2" sorts to [1,2,3] and passes, while "1|1|2" sorts to [1,1,2] and fails at
            // position 2.
            List<int> sortedIntList = converted.OrderBy(x => x).ToList();
            
            for (int i = 1; i <= iVarListCount; i++)
            {
                if (sortedIntList[i - 1] != i)
                {
                    return false;
                }
            }

            // Every position held its own number, so the mask is a permutation of 1 to
            // iVarListCount.
            return true;
        }
    }
}
