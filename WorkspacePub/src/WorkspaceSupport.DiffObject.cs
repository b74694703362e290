/*
 * Reads typed values out of a dynamic property bag, and builds a diff tree that compares two
 * AmorphicObject instances field by field. FindPropertyInSVBObject asks the source object, through
 * dynamic dispatch, whether a property and its companion "_<name>_TYPE" entry exist. It then
 * converts the stored string according to that type name. FindPropertyInGCNObject reports no
 * property for any input. GenerateAODiffObject walks the original object's fields and matches each
 * by name and compatible type in the modified object. It recurses into nested AmorphicObject
 * fields and records every differing leaf as a true bool field.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows;
using System.IO;
using System.ComponentModel;
using System.Windows.Controls;
using System.Runtime.CompilerServices;
using Microsoft.Win32;

using Xceed.Wpf.Toolkit.PropertyGrid;
using Xceed.Wpf.Toolkit.PropertyGrid.Attributes;
using YamlDotNet.Serialization;
using YamlDotNet.Serialization.TypeInspectors;
using SYSTEM_COLORS = System.Windows.SystemColors;
using SysPath = System.IO.Path;
using PropGridHelp = PropertyGridHelper;
using System.Xml.Serialization;
using GenericCodeNode;

namespace WorkspacePub
{
    partial class WorkspaceSupport
    {
        //*************************************************************************************************
        public static object FindPropertyInSVBObject(object srcObject, string sPropName, ref bool bFoundProperty)
        {
            // The result starts as null and the flag as false, so each early return reports "not
            // found".
            object objFound = null;
            bFoundProperty = false;

            // Exists and Item are bound at run time, so a source object lacking them throws a
            // RuntimeBinderException instead of failing to compile.
            dynamic dynObject = srcObject;

            Type myType = dynObject.GetType();

            if (!dynObject.Exists(sPropName))
            {
                return objFound;
            }

            // For a property named "Width" the type entry looked up is "_Width_TYPE".
            string sTypePropName = "_" + sPropName + "_TYPE";

            if (!dynObject.Exists(sTypePropName))
            {
                return objFound;
            }

            // The type name is lowercased so stored values such as "Integer" or "BOOLEAN" still
            // hit the case labels below.
            string sTypeValue = dynObject.Item(sTypePropName).ToString().ToLower();

            string sPropValue = dynObject.Item(sPropName);

            switch(sTypeValue)
            {
                case @"integer":
                case @"long":
                    // Parse throws on text that is not a whole number in int range, so such input
                    // raises an exception rather than returning with the flag false.
                    bFoundProperty = true;
                    objFound = int.Parse(sPropValue);
                    break;
                case @"single":
                case @"double":
                    // double.Parse reads the text with the current culture's number format.
                    bFoundProperty = true;
                    objFound = double.Parse(sPropValue);
                    break;
                case @"text":
                case @"longtext":
                case @"string":
                case @"password":
                case @"file":
                case @"folder":
                case @"rules":
                case @"groupby":
                case @"variableselection1":
                case @"specialsvxui":
                case @"enterpriseobject":
                case @"codeselection":
                    // All of these type names yield the stored text unchanged.
                    bFoundProperty = true;
                    objFound = sPropValue;
                    break;
                case @"boolean":
                    // bool.Parse accepts "true" or "false" in any casing and throws on anything
                    // else.
                    bFoundProperty = true;
                    objFound = bool.Parse(sPropValue);
                    break;
                default:
                    // An unrecognised type name reports not found, even though the property itself
                    // exists.
                    objFound = null;
                    bFoundProperty = false;
                    break;
            }

            return objFound;
        }

        //*************************************************************************************************
        public static object FindPropertyInGCNObject(object srcObject, string sPropName, ref bool bFoundProperty)
        {
            // Always returns null with the flag false, whatever the input.
            object objFound = null;
            bFoundProperty = false;

            return objFound;
        }

        //*************************************************************************************************
        public static PropGridHelp.AmorphicObject GenerateAODiffObject(PropGridHelp.AmorphicObject aoOrigObj, PropGridHelp.AmorphicObject aoModifiedObj, int iCurrentDepth=0)
        {
            // Every exit returns this object, so callers get an empty diff rather than null when
            // nothing can be compared.
            PropGridHelp.AmorphicObject aoDiffObject = new PropGridHelp.AmorphicObject();

            // The top call runs at depth 0 and each nested level adds one, so a nesting deeper
            // than 10 levels yields an empty diff for that branch.
            if(iCurrentDepth > 10)
            {
                return aoDiffObject;
            }

            if((aoOrigObj == null) || (aoModifiedObj == null))
            {
                return aoDiffObject;
            }

            // If either side has no field values, nothing is compared at all.
            if((aoOrigObj.FieldValues.Count == 0) || (aoModifiedObj.FieldValues.Count == 0))
            {
                return aoDiffObject;
            }

            // Only fields of the original are walked, so a field present only in the modified
            // object never appears in the diff.
            foreach(KeyValuePair<string,PropGridHelp.DynamicPropertyDescriptor> kvp in aoOrigObj.FieldProperties)
            {
                bool bIsTypeMatched = true;
                string sFieldName = kvp.Key;

                // A field missing from the modified object is skipped, not reported as changed.
                if (aoModifiedObj.FieldProperties.ContainsKey(sFieldName))
                {
                    bIsTypeMatched = (aoOrigObj.FieldProperties[sFieldName].PropertyType == aoModifiedObj.FieldProperties[sFieldName].PropertyType);
                    // Types that differ only by nullability still match, as do any two enum types.
                    // For example, int in the original and int? in the modified side count as the
                    // same field.
                    if (!bIsTypeMatched)
                    {
                        if ((aoOrigObj.FieldProperties[sFieldName].PropertyType == typeof(bool)) || (aoOrigObj.FieldProperties[sFieldName].PropertyType == typeof(bool?))) 
                        {
                            if ((aoModifiedObj.FieldProperties[sFieldName].PropertyType == typeof(bool)) || (aoModifiedObj.FieldProperties[sFieldName].PropertyType == typeof(bool?))) 
                            {
                                bIsTypeMatched = true;
                            }
                        }

                        if ((aoOrigObj.FieldProperties[sFieldName].PropertyType == typeof(int)) || (aoOrigObj.FieldProperties[sFieldName].PropertyType == typeof(int?))) 
                        {
                            if ((aoModifiedObj.FieldProperties[sFieldName].PropertyType == typeof(int)) || (aoModifiedObj.FieldProperties[sFieldName].PropertyType == typeof(int?))) 
                            {
                                bIsTypeMatched = true;
                            }
                        }

                        if ((aoOrigObj.FieldProperties[sFieldName].PropertyType == typeof(double)) || (aoOrigObj.FieldProperties[sFieldName].PropertyType == typeof(double?))) 
                        {
                            if ((aoModifiedObj.FieldProperties[sFieldName].PropertyType == typeof(double)) || (aoModifiedObj.FieldProperties[sFieldName].PropertyType == typeof(double?))) 
                            {
                                bIsTypeMatched = true;
                            }
                        }

                        if (aoOrigObj.FieldProperties[sFieldName].PropertyType.IsEnum && aoModifiedObj.FieldProperties[sFieldName].PropertyType.IsEnum)
                        {
                            bIsTypeMatched = true;
                        }
                    }

                    // Fields whose types stay unmatched get no entry in the diff.
                    if (bIsTypeMatched)
                    {
                        if(aoOrigObj.FieldProperties[sFieldName].PropertyType == typeof(PropGridHelp.AmorphicObject))
                        {
                            // The "as" cast gives null when the stored value is not an
                            // AmorphicObject, and the recursive call then returns an empty diff.
                            PropGridHelp.AmorphicObject aoOrig = aoOrigObj.FieldValues[sFieldName] as PropGridHelp.AmorphicObject;
                            PropGridHelp.AmorphicObject aoModified = aoModifiedObj.FieldValues[sFieldName] as PropGridHelp.AmorphicObject;

                            PropGridHelp.AmorphicObject aoSubDiff = WorkspaceSupport.GenerateAODiffObject(aoOrig, aoModified, iCurrentDepth + 1);

                            // The nested diff is added even when it holds no fields.
                            aoDiffObject.AddField(sFieldName, aoSubDiff, typeof(PropGridHelp.AmorphicObject), aoOrigObj.FieldProperties[sFieldName].DisplayName, "", null, false, true, true);
                        }
                        else
                        {
                            bool bIsSame = true;
                            if(typeof(string) == aoOrigObj.FieldProperties[sFieldName].PropertyType)
                            {
                                string sOrig = aoOrigObj.FieldValues[sFieldName] as string;
                                string sModified = aoModifiedObj.FieldValues[sFieldName] as string;
                                // string.Compare treats two nulls as equal and is case-sensitive,
                                // so "abc" and "ABC" count as different.
                                bIsSame = (string.Compare(sOrig, sModified) == 0);
                            }
                            else if(typeof(int?) == aoOrigObj.FieldProperties[sFieldName].PropertyType || typeof(int) == aoOrigObj.FieldProperties[sFieldName].PropertyType)
                            {
                                int? iOrig = aoOrigObj.FieldValues[sFieldName] as int?;
                                int? iModified = aoModifiedObj.FieldValues[sFieldName] as int?;
                                // Comparing HasValue as well as the value keeps null and 0 apart.
                                // With an original of 0 and a modified value of null, both
                                // defaults are 0, but HasValue differs, so the field is different.
                                bIsSame = (iOrig.GetValueOrDefault() == iModified.GetValueOrDefault()) && (iOrig.HasValue == iModified.HasValue);
                            }
                            else if(typeof(double?) == aoOrigObj.FieldProperties[sFieldName].PropertyType || typeof(double) == aoOrigObj.FieldProperties[sFieldName].PropertyType)
                            {
                                double? dOrig = aoOrigObj.FieldValues[sFieldName] as double?;
                                double? dModified = aoModifiedObj.FieldValues[sFieldName] as double?;
                                // The same null-versus-default rule applies here. Values are
                                // compared with ==, so two NaN values count as different.
                                bIsSame = (dOrig.GetValueOrDefault() == dModified.GetValueOrDefault()) && (dOrig.HasValue == dModified.HasValue);
                            }
                            else if(typeof(bool?) == aoOrigObj.FieldProperties[sFieldName].PropertyType || typeof(bool) == aoOrigObj.FieldProperties[sFieldName].PropertyType)
                            {
                                bool? bOrig = aoOrigObj.FieldValues[sFieldName] as bool?;
                                bool? bModified = aoModifiedObj.FieldValues[sFieldName] as bool?;
                                // The same check means null and false are treated as distinct.
                                bIsSame = (bOrig.GetValueOrDefault() == bModified.GetValueOrDefault()) && (bOrig.HasValue == bModified.HasValue);
                            }
                            else if(aoOrigObj.FieldProperties[sFieldName].PropertyType.IsEnum && aoModifiedObj.FieldProperties[sFieldName].PropertyType.IsEnum)
                            {
                                // Unboxing to int requires an int-based enum. Values of two
                                // different enum types are compared only by their numbers.
                                int iOrigValue = (int)aoOrigObj.FieldValues[sFieldName];
                                int iModifiedValue = (int)aoModifiedObj.FieldValues[sFieldName];

                                bIsSame = (iOrigValue == iModifiedValue);
                            }
                            else
                            {
                                // object.Equals compares boxed values by their own Equals, so for
                                // other types two equal values match even when they are different
                                // instances.
                                bIsSame = object.Equals(aoOrigObj.FieldValues[sFieldName], aoModifiedObj.FieldValues[sFieldName]);
                            }

                            // A changed leaf is recorded as a bool true field under the same name
                            // and display name. Unchanged leaves are left out entirely.
                            if(!bIsSame)
                            {
                                aoDiffObject.AddField(sFieldName, true, typeof(bool), aoOrigObj.FieldProperties[sFieldName].DisplayName, "", null, false, true, false);
                            }
                        }

                    }
                }
            }
            // Nested diffs have already been passed through this call in their own recursion
            // before this level's result is handled.
            TrimAmorphicObjectRepresentationForNode(aoDiffObject);

            return aoDiffObject;
        }
    }
}
