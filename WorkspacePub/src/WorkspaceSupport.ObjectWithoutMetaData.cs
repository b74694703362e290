using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using PropertyGridHelper;
using Xceed.Wpf.Toolkit.PropertyGrid.Attributes;

namespace WorkspacePub
{
    internal partial class WorkspaceSupport
    {
        /// <summary>
        /// Builds a WPF node's Specifications, Results or whole parameters object when the node has no
        /// RBMD metadata: every public read/write property of a simple type (declared on
        /// interfaceType when one is given) becomes a field, in declaration order. Mask: the field's
        /// mask from maskObj, else a new one (CreateMaskObjectWPFField). Parameters: the visible
        /// fields' values go under their structure tag into parentTuple.Item1 and their write-back
        /// paths into parentTuple.Item2, as the metadata builder does; the returned tuple stays
        /// empty. Called from WorkspaceSupport.WpfNodeStructure.
        /// </summary>
        private static Tuple<AmorphicObject, AmorphicObject> CreateUIStructureForObjectWithOutMetaData(
            Tuple<AmorphicObject, AmorphicObject> parentTuple, object srcObj, Stack<string> wbInfo, Stack<string> stInfo,
            Type interfaceType, StructureType stType, int iCurrentDepth, AmorphicObject maskObj)
        {
            AmorphicObject amObjDst = new AmorphicObject();
            AmorphicObject amObjVal = new AmorphicObject();
            if (srcObj == null)
            {
                return new Tuple<AmorphicObject, AmorphicObject>(amObjDst, amObjVal);
            }

            List<string> lstIntfcProperties = interfaceType == null ? null : interfaceType.GetProperties().Select(p => p.Name).ToList();
            string sStructure = MakeStructureTag(stInfo);
            int iOrder = 0;
            foreach (PropertyInfo pi in srcObj.GetType().GetProperties())
            {
                if (!pi.CanRead || !pi.CanWrite || pi.GetIndexParameters().Length > 0 || !IsSimpleType(pi.PropertyType))
                {
                    continue;
                }
                if (lstIntfcProperties != null && !lstIntfcProperties.Contains(pi.Name))
                {
                    continue;
                }
                iOrder++;
                object value = pi.GetValue(srcObj, null);
                AmorphicObject localMaskObj = maskObj != null && maskObj.HasField(pi.Name) ? maskObj[pi.Name] as AmorphicObject : null;

                if (stType == StructureType.Mask)
                {
                    AmorphicObject aoMask = localMaskObj ?? CreateMaskObjectWPFField(value, new Dictionary<string, object>
                    {
                        { "propDisplayName", pi.Name }, { "propVisible", true }, { "propDescription", "" }, { "propReadOnly", false },
                        { "propType", pi.PropertyType }, { "propStructure", sStructure }, { "propOrder", iOrder }
                    });
                    amObjDst.AddField(pi.Name, aoMask, typeof(AmorphicObject), pi.Name, "", null, false, true, false, iOrder,
                        null, null, new List<Attribute> { new ExpandableObjectAttribute() }, null);
                }
                else if (stType == StructureType.Parameters)
                {
                    string sDisplayName = pi.Name, sDescription = "", sFieldStructure = sStructure;
                    bool bIsReadOnly = false;
                    int iIndex = iOrder;
                    if (localMaskObj != null)
                    {
                        if (!(bool)localMaskObj["propVisible"])
                        {
                            continue;
                        }
                        sDisplayName = localMaskObj["propDisplayName"] as string;
                        sDescription = localMaskObj["propDescription"] as string;
                        bIsReadOnly = (bool)localMaskObj["propReadOnly"];
                        sFieldStructure = localMaskObj["propStructure"] as string;
                        iIndex = (int)localMaskObj["propOrder"];
                    }
                    wbInfo.Push(pi.Name);
                    AmorphicObject localDst = PrepareStructure(parentTuple.Item1, sFieldStructure);
                    AmorphicObject localVal = PrepareStructure(parentTuple.Item2, sFieldStructure);
                    localDst.AddField(pi.Name, value, pi.PropertyType, sDisplayName, sDescription, null, bIsReadOnly, true, false, iIndex);
                    localVal.AddField(pi.Name, wbInfo.ReversedClone(), wbInfo.GetType(), sDisplayName, sDescription, null, bIsReadOnly, true, false, iIndex);
                    wbInfo.Pop();
                }
                else
                {
                    amObjDst.AddField(pi.Name, value, pi.PropertyType, pi.Name, "", null, false, true, false, iOrder);
                }
            }
            return new Tuple<AmorphicObject, AmorphicObject>(amObjDst, amObjVal);
        }
    }
}
