/*
 * Builds the property-grid structure for one data-miner node by reading its flat parameter list,
 * sorting the groups by priority, and cutting them into tabs. The method opens a tab at each group
 * priority that has a `_NEWTAB` entry. It hands every group to `AddFieldToSVBNode` along with the
 * current tab and group objects and two stacks. When the next tab starts, or the loop ends, it
 * stores the finished tab in the first returned object. Both results are trimmed before they are
 * returned.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using Xceed.Wpf.Toolkit;
using Xceed.Wpf.Toolkit.PropertyGrid.Attributes;
using AlreRen.STATISTICA.Solution.Resources.WorkspacePub;
using PropertyGridHelper;

namespace WorkspacePub
{
    internal partial class WorkspaceSupport
    {
        #region Helper Functions
        
        /// <summary>
        /// `stType` controls tab output: Parameters mode never adds tabs to the first result, and
        /// Mask mode gives each non-empty tab an `AllChildrenVisible` field and the mask editor.
        /// `maskObj`, when given, supplies each tab's child-visibility object by variable name.
        /// </summary>
        private static Tuple<AmorphicObject, AmorphicObject> CreateUIStructureForSVBNode(WorkspacePubBaseWPF.ExtraInfoFcnDelegate ExtraInfoFcn, STATISTICADataMiner.IDMNodeHelper objNodeHelper, STATISTICADataMiner.DataMinerNode nodeObj, StructureType stType = StructureType.Empty, AmorphicObject maskObj = null)
        {
            AmorphicObject gbNodes = new AmorphicObject(), gdNodes = new AmorphicObject();

            // The id stack starts with the node's GUID, and the name stack starts with the node
            // name; the name stack gains and loses one tab name per tab.
            Stack<string> idStack = new Stack<string>();
            idStack.Push(nodeObj.GUID);

            Stack<string> nodeNameStack = new Stack<string>();
            nodeNameStack.Push(nodeObj.Name);

            dynamic nodeParameters = (dynamic)nodeObj.ParametersObject;
            Dictionary<string, string> dictParam = new Dictionary<string, string>();
            // The parameter collection is read 1-based, from 1 to Count. A repeated key would make
            // `Add` throw.
            for (int i = 1; i <= nodeParameters.Count; i++)
            {
                dictParam.Add(nodeParameters.KeyAt(i), nodeParameters.ItemAt(i));
            }

            // With no parameters, two empty objects are returned rather than null.
            if (dictParam.Count == 0)
                return new Tuple<AmorphicObject, AmorphicObject>(gbNodes, gdNodes); //had no problem returning an null here, but in case we want to ALWAYS 
                                                            //have an object probably a good practice to return an AmorphicObject even if empty...

            char[] trimChars = new char[] { '_' };

            //make dictionary with sequences for groups
            Dictionary<int, string> GroupNames = (from kvp in dictParam where (kvp.Key.EndsWith("_PRIORITY")) select kvp.Key into sPriorityKey select sPriorityKey).ToDictionary(sPriorityKey => int.Parse(dictParam[sPriorityKey].ToString()), sPriorityKey => sPriorityKey.Replace("_PRIORITY", "").Trim(trimChars)).OrderBy(kvp => kvp.Key).ToDictionary(kvp => kvp.Key, kvp => kvp.Value);

            //make dictionary with sequences for tabs
            Dictionary<int, string> TabNames = (from kvp in dictParam where (kvp.Key.EndsWith("_NEWTAB")) select new KeyValuePair<int, string>(int.Parse(dictParam[kvp.Key.Replace("_NEWTAB", "_PRIORITY")].ToString()), kvp.Value.ToString())).OrderBy(kvp => kvp.Key).ToDictionary(kvp => kvp.Key, kvp => kvp.Value);
            // The group dictionary maps each `*_PRIORITY` value, parsed as an int, to the key
            // without that suffix and with underscores trimmed. For example, `_Options_PRIORITY` =
            // 3 gives 3 → Options. The tab dictionary maps a `*_NEWTAB` title to its matching
            // priority. Both dictionaries throw if two priorities are the same. The default tab
            // makes sure the first group always opens a tab.
            if (GroupNames.Count > 0 && !TabNames.ContainsKey(GroupNames.First().Key)) // add default tab name to start of groups if necessary...
                TabNames.Add(GroupNames.First().Key, Resources.Default_SVB_TabName);

            string groupName = "", varName = "";
            AmorphicObject tabObj = new AmorphicObject(), groupObj = new AmorphicObject(), pgChildrenVisibilityObj = null;
            bool bAddedToAO = false, bFirstOne = true;
            int nPriority = 0;
            // Tab state carries across iterations: `groupName`, `varName` and `nPriority` still
            // describe the open tab when it is flushed.
            foreach (KeyValuePair<int, string> kvp in GroupNames)
            {
                if (TabNames.ContainsKey(kvp.Key))
                {
                    // done with the last tab (no need to finish adding a group here at the end if the tab ends on the last tab, tho)...
                    if (!bFirstOne)
                    {
                        // This removes the finished tab's name, which was pushed when that tab
                        // opened.
                        nodeNameStack.Pop();
                        if (stType != StructureType.Parameters)
                        {
                            List<Attribute> objAttributes = new List<Attribute>();
                            objAttributes.Add(new ExpandableObjectAttribute());

                            if (stType == StructureType.Mask && tabObj.FieldValues.Count > 0)
                            {
                                tabObj.AddField("propAllChildrenVisible", true, typeof(bool?), "AllChildrenVisible", "");
                                EditorAttribute attr = new EditorAttribute(typeof(WorkspaceMaskExpandableObjectEditor), typeof(WorkspaceMaskExpandableObjectEditor));
                                objAttributes.Add(attr);
                            }

                            // Empty tabs are dropped. A tab is stored as an expandable field,
                            // ordered by the priority of its first group.
                            if (tabObj.FieldValues.Count > 0)
                            {
                                gbNodes.AddField(varName, tabObj, typeof(AmorphicObject), groupName, "", null, false, true, false, nPriority, null, null, objAttributes);
                            }
                        }
                    }

                    nPriority = kvp.Key;
                    groupName = TabNames[kvp.Key];
                    varName = MakeVariableName(groupName, true);
                    nodeNameStack.Push(groupName);
                    tabObj = new AmorphicObject();
                    groupObj = new AmorphicObject();
                    if (maskObj != null)
                    {
                        // The result is null when the mask has no `AmorphicObject` under this
                        // tab's variable name.
                        pgChildrenVisibilityObj = maskObj[varName] as AmorphicObject;
                    }
                    else
                    {
                        pgChildrenVisibilityObj = null;
                    }
                    
                    bAddedToAO = false;
                    bFirstOne = false;
                }

                // This collects the group's own parameters by stripping the `_<group>_` prefix.
                // For example, `_Options_Alpha` becomes `Alpha`, and `_Options_PRIORITY` also
                // comes through as `PRIORITY`.
                var tmpDict = (from kvp2 in dictParam where (kvp2.Key.StartsWith("_" + kvp.Value + "_")) select kvp2).ToDictionary(xkvp => xkvp.Key.Replace("_" + kvp.Value + "_", ""), xkvp => xkvp.Value);
                // The tuple holds the same two result objects that are returned, so the call can
                // reach them.
                Tuple<AmorphicObject, AmorphicObject> tmpTuple = new Tuple<AmorphicObject, AmorphicObject>(gbNodes, gdNodes);
                // `dictParam[kvp.Value]` needs a parameter named exactly after the group, such as
                // `Options`; otherwise the lookup throws.
                AddFieldToSVBNode(ExtraInfoFcn, objNodeHelper, nodeObj, tmpTuple, tabObj, groupObj, idStack, nodeNameStack, kvp.Value, dictParam[kvp.Value], tmpDict, stType, pgChildrenVisibilityObj);
                // This marks that the open tab received a group, so it is flushed after the loop.
                bAddedToAO = true;
            }

            // add the last group/tab...
            if (bAddedToAO && stType != StructureType.Parameters)
            {
                List<Attribute> objAttributes = new List<Attribute>();
                objAttributes.Add(new ExpandableObjectAttribute());

                if (stType == StructureType.Mask && tabObj.FieldValues.Count > 0)
                {
                    tabObj.AddField("propAllChildrenVisible", true, typeof(bool?), "AllChildrenVisible", "");
                    EditorAttribute attr = new EditorAttribute(typeof(WorkspaceMaskExpandableObjectEditor), typeof(WorkspaceMaskExpandableObjectEditor));
                    objAttributes.Add(attr);
                }

                if (tabObj.FieldValues.Count > 0)
                {
                    gbNodes.AddField(varName, tabObj, typeof(AmorphicObject), groupName, "", null, false, true, false, nPriority, null, null, objAttributes);
                }
            }

            // Both results are trimmed in place just before they are returned.
            TrimAmorphicObjectRepresentationForNode(gbNodes);
            TrimAmorphicObjectRepresentationForNode(gdNodes);
            return new Tuple<AmorphicObject, AmorphicObject>(gbNodes, gdNodes);

        }
        #endregion

    }
}
