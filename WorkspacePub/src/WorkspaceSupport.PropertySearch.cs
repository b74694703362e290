/*
 * Looks up named values on data-miner nodes and loads per-class attribute text from resource
 * files. FindProperty first finds the node's own entry, keyed by its GUID, inside a nested
 * parameter bag, then looks for the name there. If that fails, it reflects over the node's
 * parameters object along a path that depends on the node type. The resource side maps a node's
 * type name to a class in the resource assembly and prefers a .resx override on disk over that
 * class. It caches the split result per class in a shared dictionary so later calls for the same
 * class reuse it. Both sides report failure through a ref flag or a null result rather than by
 * throwing.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using PropertyGridHelper;
using System.IO;
using System.Resources;
using GenericCodeNode;

namespace WorkspacePub
{
    partial class WorkspaceSupport
    {
        /// <summary>
        /// Returns the partitioned attribute text for a node type, or null when the type is null,
        /// unmapped, missing from the resource assembly, or loading fails.
        /// </summary>
        static Dictionary<string, Dictionary<string, string>> GetRBMDDictionary(Type classTypeObj)
        {
            Dictionary<string, Dictionary<string, string>> dictRes = null;
            if (classTypeObj == null)
                return null;
            string sNodeClassName = classTypeObj.FullName;
            if(!(dictRBMDClassMap.ContainsKey(sNodeClassName)))
                return null;
            try
            {
                string sClassName = dictRBMDClassMap[sNodeClassName];
                // The unqualified mapped name is kept because override files on disk are named by
                // it, not by the namespace-qualified name.
                string sClassNameTemp = sClassName;
                Type rbmdClassMapType = typeof(AlreRen.STATISTICA.Solution.Resources.RBMD.RBMDClassMap);
                Assembly _resourceAssembly = Assembly.GetAssembly(rbmdClassMapType);
                // Qualifies the mapped name with RBMDClassMap's namespace. For example,
                // "AlreRen.STATISTICA.Solution.Resources.RBMD.RBMDClassMap" minus "RBMDClassMap"
                // leaves "AlreRen.STATISTICA.Solution.Resources.RBMD.", and a mapped name "Foo"
                // becomes "AlreRen.STATISTICA.Solution.Resources.RBMD.Foo".
                sClassName = rbmdClassMapType.FullName.Replace(rbmdClassMapType.Name, "") + sClassName;
                Type _classTypeObj = _resourceAssembly.GetType(sClassName);
                if (_classTypeObj == null)
                    return null;
                // Builds the entry only when it is absent or stored as null; otherwise the cached
                // result is returned.
                if (!dictRBMDAttrInfo.ContainsKey(sClassName) || dictRBMDAttrInfo[sClassName] == null)
                {
                    Dictionary<string, string> dictAllAttrDesc = null;
                    bool bSucceeded = false;
                    string sOverridePath = OverrideRESXFile(sClassNameTemp);
                    if (!string.IsNullOrEmpty(sOverridePath))
                    {
                        dictAllAttrDesc = ReadRESXFileAsDictionary(sOverridePath, ref bSucceeded);
                    }
                    // Falls back to the resource class when no override file exists or reading it
                    // failed, so a broken override does not hide the built-in text.
                    if (!bSucceeded)
                    {
                        dictAllAttrDesc = GenerateDictionaryFromRBMDResx(_classTypeObj);
                    }            
                    Dictionary<string, Dictionary<string, string>> dictAttrInfo = PartitionDictionaryByFieldName(dictAllAttrDesc);
                    dictRBMDAttrInfo.Add(sClassName, dictAttrInfo);
                }
                dictRes = dictRBMDAttrInfo[sClassName];
            }
            catch
            {
                // Any exception in lookup or loading yields null for the caller.
                dictRes = null;
            }
            return dictRes;
        }

        /// <summary>
        /// Reads every entry of a .resx file into a string dictionary and sets bSucceeded only if
        /// the whole file was read. Values that are not strings are stored as null.
        /// </summary>
        static Dictionary<string, string> ReadRESXFileAsDictionary(string sRESXFile, ref bool bSucceeded)
        {
            Dictionary<string, string> dictRes = new Dictionary<string, string>();
            bSucceeded = false;
            if (System.IO.File.Exists(sRESXFile))
            {
                try
                {
                    using (ResXResourceReader rsxr = new ResXResourceReader(sRESXFile))
                    {
                        System.Collections.IDictionaryEnumerator idEnum = rsxr.GetEnumerator();
                        while (idEnum.MoveNext())
                        {
                            // A null or repeated key throws here. The catch then clears
                            // bSucceeded, but entries read before the failure stay in the returned
                            // dictionary.
                            dictRes.Add(idEnum.Key as string, idEnum.Value as string);
                        }
                    }
                    bSucceeded = true;
                }
                catch
                {
                    bSucceeded = false;
                }
            }
            return dictRes;
        }

        /// <summary>
        /// Returns the path of an override .resx file, or an empty string if none exists.
        /// </summary>
        static string OverrideRESXFile(string sRBMDClassName)
        {
            // The per-user copy under local application data is checked first, so it wins over one
            // shipped beside the assembly.
            String strUserResxFile = System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), @"AlreRen", @"STATISTICA", string.Format("{0}.resx", sRBMDClassName));
            if (File.Exists(strUserResxFile))
                return strUserResxFile;
            String strDLLPath = Assembly.GetExecutingAssembly().Location;
            // Second choice is an RBMD folder next to the assembly that contains this code.
            String sOverrideResxPath = Path.Combine(Path.GetDirectoryName(strDLLPath), @"RBMD", string.Format("{0}.resx", sRBMDClassName));
            if (File.Exists(sOverrideResxPath))
                return sOverrideResxPath;
            return string.Empty;
        }

        static bool IsDictionary(Type typeObj)
        {
            return typeObj == typeof(IDictionary) && typeObj.IsGenericType && typeObj.GetGenericTypeDefinition().IsAssignableFrom(typeof(Dictionary<,>));
        }

        static bool IsList(Type typeObj)
        {
            return typeObj == typeof(IDictionary) && typeObj.IsGenericType && typeObj.GetGenericTypeDefinition().IsAssignableFrom(typeof(List<>));
        }

        /// <summary>
        /// Primitives, enums, string and decimal count as simple.
        /// </summary>
        static bool IsSimpleType(Type typeObj)
        {
            return typeObj.IsPrimitive || typeObj.IsEnum || typeObj.Equals(typeof(string)) || typeObj.Equals(typeof(decimal)) || IsList(typeObj) || IsDictionary(typeObj);
        }
        /// <summary>
        /// Succeeds only through the nested bag if the GUID field is found and holds an
        /// AmorphicObject containing the name. Otherwise it searches the node's parameters object.
        /// </summary>
        public static object FindProperty(STATISTICADataMiner.DataMinerNode nodeObj, string sPropName, AmorphicObject paramObj, ref bool bFoundProperty)
        {
            object xRes = null;
            bFoundProperty = false;
            // A found GUID value that is not an AmorphicObject becomes null here, so the next
            // search reports not found and the node fallback runs.
            paramObj = FindPropertyInAmorphicObject(nodeObj.GUID, paramObj, ref bFoundProperty) as AmorphicObject;
            if (bFoundProperty)
            {
                xRes = FindPropertyInAmorphicObject(sPropName, paramObj, ref bFoundProperty);
            }
            if (!bFoundProperty)
            {
                xRes = FindPropertyInNodeObject(nodeObj, sPropName, ref bFoundProperty);
            }
            return xRes;
        }
        /// <summary>
        /// Depth-first search: a direct field wins. Otherwise nested AmorphicObject fields are
        /// searched in FieldProperties order, and the first match is returned.
        /// </summary>
        public static object FindPropertyInAmorphicObject(string sPropName, AmorphicObject paramObj, ref bool bFoundProperty)
        {
            object xRes = null;
            bFoundProperty = false;
            if (paramObj == null || string.IsNullOrWhiteSpace(sPropName))
            {
                return xRes;
            }
            if (paramObj.HasField(sPropName))
            {
                bFoundProperty = true;
                xRes = paramObj[sPropName];
                return xRes;
            }
            // Only fields whose descriptor type is AmorphicObject are descended into. There is no
            // depth limit, so a bag containing itself would recurse without end.
            foreach (var prop in paramObj.FieldProperties.Where(x => (x.Value as PropertyDescriptor).PropertyType == typeof(AmorphicObject)))
            {
                AmorphicObject newParamObj = paramObj[prop.Key] as AmorphicObject;
                xRes = FindPropertyInAmorphicObject(sPropName, newParamObj, ref bFoundProperty);
                if (bFoundProperty)
                {
                    return xRes;
                }
            }
            return xRes;
        }

        public static object FindPropertyInNodeObject(STATISTICADataMiner.DataMinerNode nodeObj, string sPropName, ref bool bFoundProperty)
        {
            object xRes = null;
            bFoundProperty = false;
            if (nodeObj == null)
            {
                return xRes;
            }
            // Node types other than SVB (scDMAnalysisNode) and .NET (scDMAnalysisNode2) nodes are
            // not searched and report not found.
            switch (nodeObj.Type)
            {
                case STATISTICADataMiner.DMNodeType.scDMAnalysisNode:
                    {
                        xRes = FindPropertyInSVBObject(nodeObj.ParametersObject, sPropName, ref bFoundProperty);
                    }
                    break;
                // For .NET nodes, a GCNViewModel is searched as a whole. Other objects are
                // searched in a fixed order: Specifications, then Results, then the whole
                // parameters object. A name present in several places therefore resolves to the
                // earliest one.
                case STATISTICADataMiner.DMNodeType.scDMAnalysisNode2:
                    {
                        Type paramType = nodeObj.ParametersObject.GetType();
                        if (paramType == typeof(GCNViewModel))
                        {
                            xRes = FindPropertyInWPFObject(nodeObj.ParametersObject, sPropName, ref bFoundProperty);
                        }
                        else
                        {
                            // dynamic is used because the parameters object's type is only known
                            // at run time; the GetProperty checks ensure each member exists before
                            // it is read.
                            dynamic dynParamsObj = nodeObj.ParametersObject;
                            if (!bFoundProperty && paramType.GetProperty("Specifications") != null && dynParamsObj.Specifications != null)
                            {
                                xRes = FindPropertyInWPFObject(dynParamsObj.Specifications, sPropName, ref bFoundProperty);
                            }

                            if (!bFoundProperty && paramType.GetProperty("Results") != null && dynParamsObj.Results != null)
                            {
                                xRes = FindPropertyInWPFObject(dynParamsObj.Results, sPropName, ref bFoundProperty);
                            }
                            if (!bFoundProperty && nodeObj.ParametersObject != null)
                            {
                                xRes = FindPropertyInWPFObject(nodeObj.ParametersObject, sPropName, ref bFoundProperty);
                            }
                        }
                    }
                    break;
                default:
                    break;
            }
            return xRes;
        }

        /// <summary>
        /// Reflects over srcObject's public properties, descending into complex ones before
        /// comparing names. The first match in declaration order wins.
        /// </summary>
        public static object FindPropertyInWPFObject(object srcObject, string sPropName, ref bool bFoundProperty, int iCurrentDepth = 0)
        {
            bFoundProperty = false;
            object xRes = null;

            // Depths 0 through 10 are searched, so at most eleven levels of nesting are examined.
            if (iCurrentDepth > 10 || srcObject == null)
            {
                bFoundProperty = false;
                return null;
            }
            try
            {
                foreach (var prop in srcObject.GetType().GetProperties())
                {
                    Type propType = prop.PropertyType;
                    Type iFace = GetInterfaceType(propType.GetInterfaces());
                    // A property that is not simple and for which GetInterfaceType returns a type
                    // is only descended into. Its own name is never compared, so such a property
                    // cannot itself be the result.
                    if (!IsSimpleType(propType) && iFace != null)
                    {
                        try
                        {
                            // A getter that throws only skips this property; the search continues
                            // with the next one.
                            object subObject = prop.GetValue(srcObject);
                            if (subObject != null)
                            {
                                bool bRes = false;
                                var newProp = FindPropertyInWPFObject(subObject, sPropName, ref bRes, iCurrentDepth + 1);
                                if (bRes)
                                {
                                    bFoundProperty = true;
                                    return newProp;
                                }
                            }
                            continue;
                        }
                        catch (Exception)
                        {
                            continue;
                        }
                    }
                    // The comparison is case-sensitive, so "Name" does not match "name".
                    if (String.Compare(sPropName, prop.Name) == 0)
                    {
                        // An exception here is caught by the outer handler and ends the whole
                        // search as not found.
                        object propObj = prop.GetValue(srcObject);
                        bFoundProperty = true;
                        return propObj;
                    }
                }
            }
            catch
            {
                bFoundProperty = false;
                xRes = null;
            }
            return xRes;
        }
    }
}
