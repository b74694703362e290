/*
 * Turns one named parameter, given as a raw string plus a metadata dictionary, into a field on
 * AmorphicObject structures shown in an Xceed WPF property grid. The TYPE metadata entry picks how
 * the string is parsed: integer, a runtime-built enum, double, boolean, or plain string. The
 * structure type then picks one of three outputs: a nested mask object of display settings, a
 * placeholder field, or a typed value field plus a parallel write-back field. For value fields, an
 * optional mask object looked up by the parameter's name overrides the display settings and adds
 * validation attributes and custom editors. The caller's write-back stack is pushed and popped
 * around the write-back field, so it ends as it started whenever the method returns normally.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Security.Cryptography;

using PropertyGridHelper;
using Xceed.Wpf.Toolkit.PropertyGrid;
using Xceed.Wpf.Toolkit.PropertyGrid.Editors;

using GenericCodeNode;
using STATISTICADataMiner;
using static WorkspacePub.WorkspacePubBaseWPF;

namespace WorkspacePub
{
    partial class WorkspaceSupport
    {

        /// <summary>
        /// Adds the field for sParamName to one of the target objects, chosen by stType: Mask
        /// writes into aoObj, Parameters writes into the structures under both items of
        /// parentTuple, and any other value writes a placeholder into aoObj. Parse failures in
        /// PRIORITY, TYPE-driven conversion or enum lookup propagate as exceptions rather than a
        /// false return.
        /// </summary>
        private static bool AddFieldToSVBNode(ExtraInfoFcnDelegate ExtraInfoFcn, IDMNodeHelper objNodeHelper,
                                              DataMinerNode objNode,
                                              Tuple<AmorphicObject, AmorphicObject> parentTuple,
                                              AmorphicObject aoObj, AmorphicObject writebackObj,
                                              Stack<string> wbInfo, Stack<string> stInfo,
                                              string sParamName, string sObjectValue,
                                              Dictionary<string, string> dictMetaData,
                                              StructureType stType = StructureType.Empty,
                                              AmorphicObject maskObj = null)
        {
            // Nothing below assigns false, so every normal return yields true; failures surface
            // only as exceptions.
            bool success = true;

            bool readOnly = false;

            // Item1 receives the editable value field and Item2 the matching write-back field;
            // both are resolved with the same structure tag further down.
            AmorphicObject origParentAO = parentTuple.Item1;
            AmorphicObject secondParentAO = parentTuple.Item2;

            // The raw parameter name keys the mask lookup, the enum type name and both added
            // fields, while displayName may be replaced for showing in the grid.
            var fullName = sParamName;
            // A LONGNAME that is missing, empty or whitespace falls back to the raw parameter
            // name.
            string displayName = (dictMetaData.ContainsKey("LONGNAME") && !String.IsNullOrWhiteSpace(dictMetaData["LONGNAME"])) ? dictMetaData["LONGNAME"] : sParamName;
            string description = (dictMetaData.ContainsKey("DESCRIPTION")) ? dictMetaData["DESCRIPTION"] : string.Empty;
            // int.Parse throws if PRIORITY is present but not an integer; a missing PRIORITY gives
            // order 0.
            int propOrder = (dictMetaData.ContainsKey("PRIORITY")) ? int.Parse(dictMetaData["PRIORITY"]) : 0;
            // Computed from stInfo before any branch, so the Mask branch and the Parameters branch
            // start from the same tag unless a parameter mask overrides it.
            string sMaskStructure = MakeStructureTag(stInfo, true);

            // Kept separate so a parameter mask can reorder the Parameters field without changing
            // the order used by the Mask and placeholder branches.
            int maskPropOrder = propOrder;

            // The USERACCESS entry is matched as a case-insensitive substring, so the marker may
            // sit anywhere among other access words.
            if (dictMetaData.ContainsKey("USERACCESS") && dictMetaData["USERACCESS"].IndexOf("webstatisticaonly", StringComparison.CurrentCultureIgnoreCase) != -1)
            {
                // This is a workspace property that a user should not have any display of whatsoever.
                // Simply return now.
                return success;
            }

            object propVal = null;
            Type propType = null;
            // The indexer throws KeyNotFoundException when TYPE is absent, so every caller must
            // supply it; lower-casing makes the case labels below case-insensitive.
            string newObjectType = dictMetaData["TYPE"].ToString().ToLower();

            AmorphicObject aoParamMask = null;

            if (maskObj != null)
            {
                // The as-cast leaves aoParamMask null when the entry is not an AmorphicObject,
                // which the Parameters branch treats the same as having no mask.
                aoParamMask = maskObj[fullName] as AmorphicObject;
            }


            // Set only when an enum type is built, so the Parameters branch can attach the enum
            // editor later.
            bool isEnumType = false;

            switch (newObjectType)
            {
                case "long":
                case "integer":
                    bool done = false;
                    // Each ENUM item is "number description", for example "1 Low|2 High" gives
                    // Low=1 and High=2.
                    if (dictMetaData.ContainsKey("ENUM"))
                    {
                        var delimitedString = dictMetaData["ENUM"].ToString();
                        var pieces = delimitedString.Split('|');
                        Dictionary<string, int> enumItems = new Dictionary<string, int>();
                        foreach (var newEnumItem in pieces)
                        {
                            var aTrimmedItem = newEnumItem.Trim();
                            // Items with no space, or whose leading piece is not an integer, are
                            // skipped silently rather than failing the whole list.
                            int spaceIndex = aTrimmedItem.IndexOf(' ');
                            if (spaceIndex != -1)
                            {
                                // The value piece keeps its trailing space, for example "2 " from
                                // "2 High"; int.TryParse accepts trailing white space by default,
                                // so it still parses to 2.
                                string strValueOfEnum = aTrimmedItem.Substring(0, spaceIndex + 1);
                                string strDescriptionOfEnum = aTrimmedItem.Substring(spaceIndex + 1);

                                int intValueOfEnum;
                                if (int.TryParse(strValueOfEnum, out intValueOfEnum))
                                {
                                    // Dictionary.Add throws ArgumentException if two items share
                                    // the same description text.
                                    enumItems.Add(strDescriptionOfEnum, intValueOfEnum);
                                }
                            }
                        }

                        // If no item parsed, the code falls through to the plain integer handling
                        // below.
                        if (enumItems.Count > 0)
                        {
                            EnumDefinitionCollection enumCol = new EnumDefinitionCollection(enumItems);

                            // The enum type is built at runtime and named after the parameter;
                            // because propType is then neither string, int? nor double?, none of
                            // the validation blocks below apply to it.
                            propType = HelperMethods.CreateEnumType(fullName, enumCol, true);

                            // Enum.Parse accepts a member name or a numeric string and throws
                            // ArgumentException for empty or unmatched text.
                            propVal = Enum.Parse(propType, sObjectValue);
                            done = true;
                            isEnumType = true;
                        }
                    }

                    if (!done)
                    {
                        // int.Parse throws FormatException on non-numeric text and
                        // OverflowException outside the Int32 range, and "long" parameters take
                        // this same path.
                        propVal = int.Parse(sObjectValue);
                        propType = typeof(int?);
                    }

                    break;

                case "single":
                case "double":
                    // double.Parse uses the current culture, so the decimal separator in
                    // sObjectValue must match it.
                    propVal = double.Parse(sObjectValue);
                    propType = typeof(double?);
                    break;

                case "boolean":
                    {
                        // Unlike the numeric cases the type is non-nullable bool, so no validation
                        // block below matches it.
                        propType = typeof(bool);
                        bool boolVal;
                        // bool.TryParse accepts "true" or "false" in any letter case; other text
                        // falls back to integer parsing.
                        if (bool.TryParse(sObjectValue, out boolVal))
                        {
                            propVal = boolVal;
                        }
                        else
                        {
                            int intVal;
                            if (int.TryParse(sObjectValue, out intVal))
                            {
                                // Integer text maps to false only for 0, so "1" and "-1" both
                                // become true.
                                propVal = (intVal != 0);
                            }
                            else
                            {
                                throw new InvalidCastException(String.Format("Property '{0}' is not of type {1}: {2}", fullName, newObjectType, sObjectValue));
                            }
                        }
                    }
                    break;

                case "password":
                case "string":
                case "text":
                case "longtext":
                case "file":
                case "variableselection1":
                case "folder":
                case "enterpriseobject":
                case "specialsvxui":
                case "rules":
                case "groupby":
                case "codeselection":
                    // These types all keep the raw text unchanged; their differences show up only
                    // through mask flags such as long text, password or the selection editors.
                    propVal = sObjectValue;
                    propType = typeof(string);
                    break;

                default:
                    // Unrecognised types are still shown, as a read-only "Unknown" text field, so
                    // the parameter stays visible rather than being dropped.
                    propVal = "Unknown";
                    readOnly = true;
                    propType = typeof(string);
                    break;
            }

            if (stType == StructureType.Mask)
            {
                // The keys used here are the same keys the Parameters branch later reads back from
                // a parameter mask (propDisplayName, propVisible and so on).
                Dictionary<string, object> invokeArgsMask = new Dictionary<string, object>();

                invokeArgsMask.Add("propDisplayName", displayName);
                invokeArgsMask.Add("propVisible", true);
                invokeArgsMask.Add("propDescription", description);
                invokeArgsMask.Add("propReadOnly", false);
                invokeArgsMask.Add("propStructure", sMaskStructure);
                invokeArgsMask.Add("propOrder", propOrder);

                // The mask child starts visible, writable and in metadata order;
                // CreateMaskObjectForSVBField also receives the full metadata for any further
                // settings.
                AmorphicObject possibleChildMask = CreateMaskObjectForSVBField(null, invokeArgsMask, dictMetaData);

                List<Attribute> attrListMask = new List<Attribute>();

                // ExpandableObjectAttribute lets the grid open the mask child as nested properties
                // instead of showing it as one value.
                attrListMask.Add(new Xceed.Wpf.Toolkit.PropertyGrid.Attributes.ExpandableObjectAttribute());

                aoObj.AddField(fullName, possibleChildMask, typeof(AmorphicObject),
                                displayName, description, (string)null, false, true, false,
                                propOrder, null, null, attrListMask);
            }
            else if (stType == StructureType.Parameters)
            {
                // Without a parameter mask the field stays visible with no validation attributes,
                // using metadata display settings.
                bool visible = true;
                // The value type is captured here and passed to AddField as the declared field
                // type.
                Type tempType = propType;
                var attrList = new List<Attribute>();   // Store for attributes to use with editors
                var metaData = new Dictionary<string, string>();   // Store for all the parameter meta-data.
                // Declared outside the mask block because the final AddField needs it to blank out
                // the stored value.
                bool isPassword = false;

                if (aoParamMask != null)
                {
                    displayName = aoParamMask["propDisplayName"] as string;
                    description = aoParamMask["propDescription"] as string;
                    // These direct casts throw if the mask lacks the field or holds another type,
                    // so every parameter mask must carry all six core entries.
                    readOnly = (bool)aoParamMask["propReadOnly"];
                    visible = (bool)aoParamMask["propVisible"];
                    sMaskStructure = aoParamMask["propStructure"] as string;
                    maskPropOrder = (int)aoParamMask["propOrder"];

                    bool isLongText = false;
                    bool isVariableSelection = false;
                    bool isCodeSelection = false;
                    // Each optional flag is true only when the field exists and is true, so older
                    // masks without these entries behave as false.
                    isLongText = (aoParamMask.HasField("propIsLongText") && (bool)aoParamMask["propIsLongText"]);
                    isPassword = (aoParamMask.HasField("propIsPassword") && (bool)aoParamMask["propIsPassword"]);
                    isVariableSelection = (aoParamMask.HasField("propIsVariableSelection") && (bool)aoParamMask["propIsVariableSelection"]);
                    isCodeSelection = (aoParamMask.HasField("propIsCodeSelection") && (bool)aoParamMask["propIsCodeSelection"]);

                    // Special strings skip the string validation block and fall through the chain
                    // to the matching selection branch below.
                    bool isSpecial = (isVariableSelection || isCodeSelection);

                    if (visible)
                    {
                        // Validation attributes are built only for visible fields, since hidden
                        // ones are never added to the grid.
                        if (propType == typeof(string) && !isSpecial)
                        {
                            if (aoParamMask.HasField("propRequired") &&
                                ((bool)aoParamMask["propRequired"]))
                            {
                                // The same Required attribute is attached for string, integer and
                                // double fields, and each records "Required" in metaData for the
                                // custom attribute.
                                attrList.Add(new RequiredAttribute() { AllowEmptyStrings = false });
                                metaData.Add("Required", "true");
                            }
                            if (aoParamMask.HasField("propMinLength"))
                            {
                                // The as int? check skips the limit unless the stored value is a
                                // boxed int, so a null or other-typed entry adds no attribute.
                                if ((aoParamMask["propMinLength"] as int?).HasValue)
                                {
                                    attrList.Add(new MinLengthAttribute((int)aoParamMask["propMinLength"]));
                                    metaData.Add("MinLength", aoParamMask["propMinLength"].ToString());
                                }
                            }
                            if (aoParamMask.HasField("propMaxLength"))
                            {
                                if ((aoParamMask["propMaxLength"] as int?).HasValue)
                                {
                                    attrList.Add(new MaxLengthAttribute((int)aoParamMask["propMaxLength"]));
                                    metaData.Add("MaxLength", aoParamMask["propMaxLength"].ToString());
                                }
                            }
                            if (aoParamMask.HasField("propRegexMatch") &&
                                !String.IsNullOrEmpty(aoParamMask["propRegexMatch"] as string))
                            {
                                attrList.Add(new RegularExpressionAttribute((string)aoParamMask["propRegexMatch"]));
                                metaData.Add("Regex", aoParamMask["propRegexMatch"].ToString());
                            }
                            if (isLongText)
                            {
                                attrList.Add(new EditorAttribute(typeof(MultiLineTextEditor), typeof(MultiLineTextEditor)));
                            }
                            if (isPassword)
                            {
                                EditorAttribute eaPasswordMask = new EditorAttribute(typeof(PasswordEditor), typeof(PasswordEditor));
                                attrList.Add(eaPasswordMask);
                            }
                        }
                        else if (propType == typeof(int?))
                        {
                            if (aoParamMask.HasField("propRequired") &&
                                ((bool)aoParamMask["propRequired"]))
                            {
                                attrList.Add(new RequiredAttribute() { AllowEmptyStrings = false });
                                metaData.Add("Required", "true");
                            }

                            // Unset limits default to the full Int32 range, so the RangeAttribute
                            // below is always attached even when the mask sets no bounds.
                            int minValueInt = int.MinValue;
                            int maxValueInt = int.MaxValue;

                            if (aoParamMask.HasField("propMinValue"))
                            {
                                if ((aoParamMask["propMinValue"] as int?).HasValue)
                                {
                                    minValueInt = (int)aoParamMask["propMinValue"];
                                    metaData.Add("MinValue", minValueInt.ToString());
                                }
                            }
                            if (aoParamMask.HasField("propMaxValue"))
                            {
                                if ((aoParamMask["propMaxValue"] as int?).HasValue)
                                {
                                    maxValueInt = (int)aoParamMask["propMaxValue"];
                                    metaData.Add("MaxValue", maxValueInt.ToString());
                                }
                            }

                            // For example a mask with only propMinValue 5 gives Range(5,
                            // int.MaxValue), and only "MinValue" goes into metaData.
                            attrList.Add(new RangeAttribute(minValueInt, maxValueInt));
                        }
                        else if (propType == typeof(double?))
                        {
                            if (aoParamMask.HasField("propRequired") &&
                                ((bool)aoParamMask["propRequired"]))
                            {
                                attrList.Add(new RequiredAttribute() { AllowEmptyStrings = false });
                                metaData.Add("Required", "true");
                            }

                            double minValueDouble = double.MinValue;
                            double maxValueDouble = double.MaxValue;

                            if (aoParamMask.HasField("propMinValue"))
                            {
                                // The as double? test ignores limits stored as boxed int, because
                                // unboxing through as needs the exact type; such a field then
                                // keeps the full double range.
                                if ((aoParamMask["propMinValue"] as double?).HasValue)
                                {
                                    minValueDouble = (double)aoParamMask["propMinValue"];
                                    metaData.Add("MinValue", minValueDouble.ToString());
                                }
                            }
                            if (aoParamMask.HasField("propMaxValue"))
                            {
                                if ((aoParamMask["propMaxValue"] as double?).HasValue)
                                {
                                    maxValueDouble = (double)aoParamMask["propMaxValue"];
                                    metaData.Add("MaxValue", maxValueDouble.ToString());
                                }
                            }

                            // As with integers, the range is attached even when neither bound was
                            // set, spanning double.MinValue to double.MaxValue.
                            attrList.Add(new RangeAttribute(minValueDouble, maxValueDouble));
                        }
                        else if (isVariableSelection)
                        {
                            // Create the dictionary to store the items in the invocation args
                            Dictionary<string, object> invokeArgsVarSel = new Dictionary<string, object>();

                            // Create a delegate for the function to invoke
                            GenericVariableSelectionEditor.VarSelectionHelperFcnDelegate dlgtFcnVarSel = DialogSupport.VariableSelectionHelperFunction;

                            // Extract additional information to assist with the Variable Selection dialog
                            Dictionary<string, string> dictRBMDInfo = WorkspaceSupport.ExtractVarSelInfoFromMask(aoParamMask);

                            // Set up the necessary structures on which the function now depends
                            invokeArgsVarSel.Add("VariableSelectionHelper", dlgtFcnVarSel);
                            // The editor reads its settings from this dictionary: helper delegate,
                            // tooltip, node, node helper, extra-info callback, selection info and
                            // structure tag.
                            invokeArgsVarSel.Add("ToolTipTextToUse", "Click to launch variable selection dialog.");
                            invokeArgsVarSel.Add("DataMinerNode", objNode);
                            invokeArgsVarSel.Add("IDMNodeHelper", objNodeHelper);
                            invokeArgsVarSel.Add("ExtraInfoFcn", ExtraInfoFcn);
                            invokeArgsVarSel.Add("RBMDInfo", dictRBMDInfo);
                            invokeArgsVarSel.Add("StructureTag", sMaskStructure);

                            // Every selection-info entry is copied into metaData as well, so the
                            // property carries the same settings through CustomMetaDataAttribute.
                            metaData.Add("ISVARSELECTION", "true");
                            foreach (var rbmdPair in dictRBMDInfo)
                            {
                                metaData.Add(rbmdPair.Key, rbmdPair.Value);
                            }

                            // Prepare the attribute for the property to pass the dictionary
                            DictionaryAttribute dictAttrVarSel = new DictionaryAttribute(invokeArgsVarSel);

                            // Create an editor for the generic variable editor
                            EditorAttribute eaGenericVarMask = new EditorAttribute(typeof(GenericVariableSelectionEditor),
                                                                     typeof(GenericVariableSelectionEditor));
                            // Add the dictionary attribute to the list on the field itself
                            attrList.Add(dictAttrVarSel);

                            // Add the generic editor to the attribute list created above
                            attrList.Add(eaGenericVarMask);
                        }
                        else if (isCodeSelection)
                        {
                            // Create the dictionary to store the items in the invocation args
                            Dictionary<string, object> invokeArgsVarSel = new Dictionary<string, object>();

                            // Create a delegate for the function to invoke
                            GenericVariableSelectionEditor.VarSelectionHelperFcnDelegate dlgtFcnVarSel = DialogSupport.CodeSelectionHelperFunction;

                            // Extract additional information to assist with the Code Selection dialog
                            Dictionary<string, string> dictRBMDInfo = WorkspaceSupport.ExtractCodeSelInfoFromMask(aoParamMask);

                            // When the mask names another parameter, its current value is looked
                            // up in the node's parameters so the code selection dialog can start
                            // from it.
                            if (dictRBMDInfo.ContainsKey("CODESELVARTOUSE"))
                            {
                                bool foundVar = false;
                                // foundVar reports whether the name was found at all, which tells
                                // a missing parameter apart from one whose value is null.
                                var valueOfVarToUse = WorkspaceSupport.FindPropertyInSVBObject(objNode.ParametersObject, dictRBMDInfo["CODESELVARTOUSE"], ref foundVar);
                                if (foundVar)
                                {
                                    // A found but null value is stored as an empty string; the
                                    // indexer assignment overwrites any existing default entry.
                                    string valueOfCodeVar = (valueOfVarToUse != null) ? valueOfVarToUse.ToString() : string.Empty;
                                    dictRBMDInfo["CODESELVARTOUSEDEFAULTVALUE"] = valueOfCodeVar;
                                }
                            }

                            // Set up the necessary structures on which the function now depends
                            invokeArgsVarSel.Add("VariableSelectionHelper", dlgtFcnVarSel);
                            // Code selection reuses GenericVariableSelectionEditor and differs
                            // from variable selection only in the helper delegate, the selection
                            // info, this tooltip and the marker key.
                            invokeArgsVarSel.Add("ToolTipTextToUse", "Click to launch code selection dialog.");
                            invokeArgsVarSel.Add("DataMinerNode", objNode);
                            invokeArgsVarSel.Add("IDMNodeHelper", objNodeHelper);
                            invokeArgsVarSel.Add("ExtraInfoFcn", ExtraInfoFcn);
                            invokeArgsVarSel.Add("RBMDInfo", dictRBMDInfo);
                            invokeArgsVarSel.Add("StructureTag", sMaskStructure);

                            // The marker key lets consumers of metaData tell code selection fields
                            // apart from variable selection ones.
                            metaData.Add("ISCODESELECTION", "true");
                            foreach (var rbmdPair in dictRBMDInfo)
                            {
                                metaData.Add(rbmdPair.Key, rbmdPair.Value);
                            }

                            // Prepare the attribute for the property to pass the dictionary
                            DictionaryAttribute dictAttrVarSel = new DictionaryAttribute(invokeArgsVarSel);

                            // Create an editor for the generic variable editor
                            EditorAttribute eaGenericVarMask = new EditorAttribute(typeof(GenericVariableSelectionEditor),
                                                                     typeof(GenericVariableSelectionEditor));
                            // Add the dictionary attribute to the list on the field itself
                            attrList.Add(dictAttrVarSel);

                            // Add the generic editor to the attribute list created above
                            attrList.Add(eaGenericVarMask);

                        }
                    }
                }

                // A field hidden by its mask is skipped entirely: neither the value field nor its
                // write-back field is created.
                if (visible)
                {
                    // The name is pushed so the write-back stack holds the full path to this field
                    // while its copy is taken.
                    wbInfo.Push(fullName);
                    // Both parents are resolved with the same structure tag, so the value field
                    // and its write-back field sit at matching positions.
                    AmorphicObject childObj = PrepareStructure(origParentAO, sMaskStructure);
                    AmorphicObject childObjWB = PrepareStructure(secondParentAO, sMaskStructure);

                    // Setup an editor 
                    if (isEnumType)
                    {
                        EditorAttribute eaEnumValue = new EditorAttribute(typeof(EnumValueEditor), typeof(EnumValueEditor));
                        attrList.Add(eaEnumValue);
                    }

                    // CustomMetaDataAttribute is attached only when at least one rule or selection
                    // setting was recorded.
                    if (metaData.Count > 0)
                    {
                        CustomMetaDataAttribute cMDAttr = new CustomMetaDataAttribute(metaData);
                        attrList.Add(cMDAttr);
                    }

                    // Password fields are added with an empty string in place of the parsed value,
                    // while all other fields get the parsed value under the captured type.
                    childObj.AddField(fullName, isPassword ? string.Empty : propVal, tempType, displayName, description, (string)null, readOnly, true, false, maskPropOrder, null, null, attrList);
                    // The write-back field stores a reversed copy of the current path stack, so
                    // later changes to wbInfo do not alter what is saved for this field.
                    childObjWB.AddField(fullName, wbInfo.ReversedClone(), wbInfo.GetType(), displayName, description, (string)null, readOnly, true, false, maskPropOrder, null, null, null);

                    // Popping after both AddField calls leaves wbInfo as the caller passed it, so
                    // sibling fields build their own paths from the same base.
                    wbInfo.Pop();
                }
            }
            else
            {
                // For structure types other than Mask and Parameters, including the default Empty,
                // only a string placeholder reading "Empty" is added, at the metadata order.
                string fillVal = "Empty";
                aoObj.AddField(fullName, fillVal, fillVal.GetType(), displayName, description, (string)null, false, true, false, propOrder);
            }

            // Reached for every structure type; the early return for hidden parameters also
            // reports true.
            return success;
        }


    }

}
