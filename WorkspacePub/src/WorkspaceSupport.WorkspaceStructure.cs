using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text;
using System.Windows.Forms;

using STATISTICADataMiner;

using GenericCodeNode;
using PropertyGridHelper;



using Xceed.Wpf.Toolkit.PropertyGrid;
using Xceed.Wpf.Toolkit.PropertyGrid.Attributes;

using AlreRen.STATISTICA.Solution.Resources.WorkspacePub;

namespace WorkspacePub
{
    partial class WorkspaceSupport
    {
        #region private_methods
        /// <summary>
        /// WriteParameterToGCNNode is called from WorkspaceFieldEditing. Given the node object, the new value and info from stack it writes the value back to GCN node.
        /// </summary>
        private static bool WriteParameterToGCNNode(IDMNodeHelper objNodeHelper, DataMinerNode nodeObj, object newValue, Stack<string> wbInfo, string sDNPath)
        {
            // The method either returns true or throws. Every failure in the body is rethrown
            // wrapped with the path and the value, so callers never see false.
            bool retVal = true;
            try
            {
                // NodeData is dynamic, so a missing Tabs or Parameters member fails only at run
                // time and is caught below.
                dynamic dcNodeData = ((dynamic)nodeObj.ParametersObject).NodeData;
                // Stack layout expected: the top entry is discarded, the next is the tab's
                // variable name, then zero or more nested object names, and the bottom entry is
                // the field name. The stack is consumed and ends empty.
                wbInfo.Pop();
                string sTabVarName = wbInfo.Pop();

                // The tab name is matched in its variable-name form, so "My Tab" must arrive as
                // "prop_MyTab". The type check is exact, so subclasses of ParametersPageData never
                // match. If no tab matches, First throws, and that is reported through the wrapped
                // exception.
                dynamic targetTab = (dcNodeData.Tabs as List<GCNTab>).First(x => string.Compare(MakeVariableName(x.TabName, true), sTabVarName) == 0 && x.GetType() == typeof(ParametersPageData));

                dynamic propObj = targetTab.Parameters;
                // Descends while more than one name remains, so the last name is left for the
                // assignment. A missing level gives null, and the next indexer call then throws.
                while (wbInfo.Count > 1)
                {
                    propObj = propObj[wbInfo.Pop()] as AmorphicObject;
                }
                propObj[wbInfo.Pop()] = newValue;
            }
            catch (Exception ex)
            {
                // Resources.PSFAggregatedFieldFailure is formatted with the node path as {0} and
                // the rejected value as {1}.
                throw new Exception(string.Format(Resources.PSFAggregatedFieldFailure, sDNPath, newValue), ex);
            }

            return retVal;
        }




        /// <summary>
        /// Returns true if the node type represented by Type argument is not in the exclusion table.
        /// </summary>
        private static bool IsNodeSupported(Type typeObj)
        {
            bool retVal = true;
            // The table key is the full type name with dots replaced by underscores, e.g.
            // "A.B.Node" becomes "A_B_Node".
            String sFullTypeName = typeObj.FullName.Replace(".", "_");
            // A type absent from the table counts as supported (true). Only an explicit entry can
            // change the result.
            if (dictRBMDInclusionTable.ContainsKey(sFullTypeName))
            {
                retVal = dictRBMDInclusionTable[sFullTypeName];
            }
            return retVal;
        }

        /// <summary>
        /// CreateUIStructureForWorkspace is the main function to call from UI in order to populate the object represenations (AmorphicObject) /
        /// used with MFC PropertyGrid. It is called three times: 1) empty structure -> 2) masked structure (aggregation of all dialogs in a workspace) /
        /// 3) parameters structure read from the workspace. This is also place where AmorphicObject for GCN nodes is created.
        /// NOTE: The inner functions are not supposed to work hard, all they do is to iterate over all accessible nodes (nodes with a UI), distinguish among node /
        /// types and call appropriate methods to update the graphics structure - both ways, there are no copy operations.
        /// NOTE: The node structure for 3D structures must reflect groups, thus we have two vertical, hierarhical structures where group objects are correctly embeded.
        /// </summary>
        private static Tuple<AmorphicObject, AmorphicObject> CreateUIStructureForWorkspace(WorkspacePubBaseWPF.ExtraInfoFcnDelegate ExtraInfoFcn, _DataMiner dmObj, StructureType stType = StructureType.Empty, AmorphicObject maskObj = null)
        {

            // Two roots are built in step: the UI or mask tree, and the parameters tree. The
            // parameters tree receives fields only when stType is Parameters.
            AmorphicObject rootAmorphicObject = new AmorphicObject();
            AmorphicObject rootParametersObject = new AmorphicObject();
            AmorphicObject amorphicObjWithinLoop = null;
            AmorphicObject paramsObjWithinLoop = null;

            IDMNodeHelper dmHelper = dmObj as IDMNodeHelper;
            // The ordering counter advances only for nodes that go through a
            // PropertyOrderAttribute path, so skipped nodes leave no gaps.
            int nNodeOrdering = 0;
            // Every node is walked; the switch below dispatches on each node's own Type: .NET
            // nodes (scDMAnalysisNode2) and SVB nodes (scDMAnalysisNode).
            foreach (DataMinerNode oneLoopNode in dmObj.get_Nodes(DMNodeType.scDMAllNodeTypes))
            {
                try
                {
                    bool nodeUnsupported = false;
                    AmorphicObject amorphicObj = null;

                    string sGUID = oneLoopNode.GUID;
                    if (maskObj != null)
                    {
                        amorphicObjWithinLoop = maskObj[sGUID] as AmorphicObject;
                    }
                    if (stType == StructureType.Parameters)
                    {
                        if (amorphicObjWithinLoop != null)
                        {
                            // In Parameters mode, a node whose mask explicitly sets
                            // AllChildrenVisible to false is left out entirely. A missing flag or
                            // a null flag keeps the node.
                            if (amorphicObjWithinLoop.HasField("propAllChildrenVisible") && amorphicObjWithinLoop["propAllChildrenVisible"] as bool? == false)
                            {
                                continue;
                            }
                        }
                    }

                    // bNodeInRBMD is passed as the visibility argument of AddField, so placeholder
                    // nodes are added hidden.
                    bool bNodeInRBMD = true;
                    // Stays true only for placeholder nodes. Every other branch either continues
                    // or clears it after building its own tuple.
                    bool bNodeNotYetProcessed = true;
                    switch (oneLoopNode.Type)
                    {
                        case DMNodeType.scDMAnalysisNode2:
                            {
                                Type nodeParamType = null;
                                if (oneLoopNode.ParametersObject != null)
                                {
                                    nodeParamType = oneLoopNode.ParametersObject.GetType();
                                    // nodeUnsupported is true when the exclusion table marks the type
                                    // false, or, just below, when there is no parameters object.
                                    // Such nodes get a placeholder in Mask mode and are skipped in
                                    // the other modes.
                                    nodeUnsupported = !IsNodeSupported(nodeParamType);
                                }
                                else
                                {
                                    nodeUnsupported = true;
                                }
                                if (nodeUnsupported)
                                {
                                    if (stType == StructureType.Mask)
                                    {
                                        amorphicObj = new AmorphicObject();
                                        // The dummy field keeps FieldValues non-empty, so the
                                        // placeholder still passes the Count > 0 check below and
                                        // shows NodeNotSupportedMessage as its text.
                                        amorphicObj.AddField("propDummyVar", true, typeof(bool?), "DummyVar", "", null, true, false, false);
                                        amorphicObj.SetOverridenStringRepresentation(Resources.NodeNotSupportedMessage);
                                        bNodeInRBMD = false;
                                    }
                                    else
                                    {
                                        continue;
                                    }
                                }
                                else
                                {
                                    // In Mask mode with an existing mask entry, the stored mask
                                    // object is reused as is instead of being rebuilt from the
                                    // node.
                                    if (stType == StructureType.Mask && amorphicObjWithinLoop != null)
                                    {
                                        amorphicObj = amorphicObjWithinLoop;

                                        List<Attribute> typeAttribsA = new List<Attribute>();
                                        typeAttribsA.Add(new PropertyOrderAttribute(nNodeOrdering++));

                                        // An empty mask entry is dropped rather than shown as an
                                        // empty expandable row.
                                        if (amorphicObj.FieldValues.Count > 0)
                                        {
                                            EditorAttribute editingAssistanceA = new EditorAttribute(typeof(WorkspaceMaskExpandableObjectEditor), typeof(WorkspaceMaskExpandableObjectEditor));
                                            typeAttribsA.Add(editingAssistanceA);
                                            rootAmorphicObject.AddField(oneLoopNode.GUID, amorphicObj, amorphicObj.GetType(), oneLoopNode.Name, "", null, false, true, true, -1, null, null, typeAttribsA, null);
                                        }
                                        continue;
                                    }
                                    else if (nodeParamType == typeof(GCNViewModel))
                                    {
                                        // RBMD can contain GCN nodes created by other C# infrastructure (Prediction Center, SPCC Plugins) /
                                        // with fields organized slightly differently. In those cases Miner's object model (and thus also regular workflow (UI -> workspace, workspace -> UI )) fails. /
                                        // In such cases only the node name is represented, although masking scheme remains intact. With smarter approach to GCN we should manage such situations otherwise but I think /
                                        // simple solution should do the job for thie moment.  

                                        Tuple<AmorphicObject, AmorphicObject> tuple1 = CreateUIStructureForGCNNode(ExtraInfoFcn, dmObj, oneLoopNode, stType, amorphicObjWithinLoop);
                                        // GCN view models are built from their tab data rather
                                        // than through the WPF helper.
                                        amorphicObj = tuple1.Item1;
                                        paramsObjWithinLoop = tuple1.Item2;
                                        bNodeNotYetProcessed = false;
                                    }
                                    else
                                    {
                                        Tuple<AmorphicObject, AmorphicObject> tuple2 = CreateUIStructureForWPFNode(ExtraInfoFcn, dmHelper, oneLoopNode, stType, amorphicObjWithinLoop);
                                        amorphicObj = tuple2.Item1;
                                        paramsObjWithinLoop = tuple2.Item2;
                                        bNodeNotYetProcessed = false;
                                    }
                                }
                            }
                            break;
                        case DMNodeType.scDMAnalysisNode:
                            {
                                // Same reuse rule as the statistics branch: an existing mask entry
                                // for a loop node replaces rebuilding.
                                if (stType == StructureType.Mask && amorphicObjWithinLoop != null)
                                {
                                    amorphicObj = amorphicObjWithinLoop;

                                    List<Attribute> typeAttribsA = new List<Attribute>();
                                    typeAttribsA.Add(new PropertyOrderAttribute(nNodeOrdering++));

                                    if (amorphicObj.FieldValues.Count > 0)
                                    {
                                        EditorAttribute editingAssistanceA = new EditorAttribute(typeof(WorkspaceMaskExpandableObjectEditor), typeof(WorkspaceMaskExpandableObjectEditor));
                                        typeAttribsA.Add(editingAssistanceA);
                                        rootAmorphicObject.AddField(oneLoopNode.GUID, amorphicObj, amorphicObj.GetType(), oneLoopNode.Name, "", null, false, true, true, -1, null, null, typeAttribsA, null);
                                    }
                                    continue;
                                }
                                Tuple<AmorphicObject, AmorphicObject> tuple3 = CreateUIStructureForSVBNode(ExtraInfoFcn, dmHelper, oneLoopNode, stType, amorphicObjWithinLoop);
                                amorphicObj = tuple3.Item1;
                                paramsObjWithinLoop = tuple3.Item2;
                                bNodeNotYetProcessed = false;
                                break;
                            }
                        default:
                            // Node types other than the four handled above produce nothing and
                            // never reach the ordering counter.
                            bNodeNotYetProcessed = false;
                            break;
                    }
                    if (bNodeNotYetProcessed || amorphicObj != null)
                    {
                        List<Attribute> typeAttribs = new List<Attribute>();
                        typeAttribs.Add(new PropertyOrderAttribute(nNodeOrdering++));
                        // The AllChildrenVisible toggle is added only in Mask mode and only to
                        // nodes that have real fields. The Parameters pass reads this flag to skip
                        // nodes.
                        if (stType == StructureType.Mask && !nodeUnsupported && amorphicObj.FieldValues.Count > 0)
                        {
                            amorphicObj.AddField("propAllChildrenVisible", true, typeof(bool?), "AllChildrenVisible", "", null, false, false, false);
                            EditorAttribute editingAssistance = new EditorAttribute(typeof(WorkspaceMaskExpandableObjectEditor), typeof(WorkspaceMaskExpandableObjectEditor));
                            typeAttribs.Add(editingAssistance);
                        }
                        // Nodes with no fields are not added to either root.
                        if (amorphicObj.FieldValues.Count > 0)
                        {
                            rootAmorphicObject.AddField(oneLoopNode.GUID, amorphicObj, amorphicObj.GetType(), oneLoopNode.Name, "", null, false, true, bNodeInRBMD, -1, null, null, typeAttribs, null);
                        }
                        if (stType == StructureType.Parameters)
                        {
                            if (paramsObjWithinLoop.FieldValues.Count > 0)
                                rootParametersObject.AddField(oneLoopNode.GUID, paramsObjWithinLoop, paramsObjWithinLoop.GetType(), oneLoopNode.Name, "", null, false, true, bNodeInRBMD, -1, null, null, typeAttribs, null);
                        }
                    }
                }
                catch // NOTE: if something in node structure invalid, create a slot (with node name) with some error message
                {
                    // Any exception while processing one node is isolated to that node. A hidden
                    // slot carrying ErrorProcessingNodeMessage is added under its GUID, and the
                    // loop continues with the next node.
                    AmorphicObject emptyAO = new AmorphicObject();
                    emptyAO.AddField("propDummyVar", true, typeof(bool?), "DummyVar", "", null, true, false, false);
                    emptyAO.SetOverridenStringRepresentation(Resources.ErrorProcessingNodeMessage);
                    bool bMakeVisible = false;
                    // If the node was already added under this GUID before the failure, this adds
                    // the GUID a second time.
                    rootAmorphicObject.AddField(oneLoopNode.GUID, emptyAO, emptyAO.GetType(), oneLoopNode.Name, "", null, false, true, bMakeVisible);
                }
            }
            return new Tuple<AmorphicObject, AmorphicObject>(rootAmorphicObject, rootParametersObject);
        }

        /// <summary>
        /// CreateUIStructureForGCNNode creates the two vertically embeded level of nested AmorphicObjects: root for UI and root for parameters.
        /// The algorithm has to deal with tabs that can be at every level with randomly nested parameter objects with potentially unexpected data.
        /// UI nested objects are sent to AddFieldsFromGCNAO between as fields of type AmorphicObject.
        /// Rarely, it could happen that a GCN node was created by other (not SCRIPT - VBL, IronPython, Javascript) infrastructure not meeting Miner requirements. /
        /// In such cases, PGH reports no fields so that no ExpandableObject should be created, error catching is triggered and a node with no data but invalidated
        /// parameters object is shown in the UI. The situation should not be common but shouldn't be totally eliminated.    
        /// </summary>
        private static Tuple<AmorphicObject, AmorphicObject> CreateUIStructureForGCNNode(WorkspacePubBaseWPF.ExtraInfoFcnDelegate ExtraInfoFcn, _DataMiner dmObj, DataMinerNode nodeObj, StructureType stType = StructureType.Empty, AmorphicObject maskObj = null)
        {

            AmorphicObject rootAmorphicObject = new AmorphicObject();
            AmorphicObject rootParametersObject = new AmorphicObject();

            dynamic dcNodeData = ((dynamic)nodeObj.ParametersObject).NodeData;
            // Ordering starts at 1 and increases only when a tab is actually added.
            int nNodeOrdering = 1;

            // Both stacks start with the node level, the GUID and the name. Each visible parameter
            // tab pushes one entry before descending and pops it afterwards, so siblings see the
            // same prefix.
            Stack<string> expandableObjSuffixInfo = new Stack<string>();
            expandableObjSuffixInfo.Push(nodeObj.GUID);
            Stack<string> expandableObjCaptionInfo = new Stack<string>();
            expandableObjCaptionInfo.Push(nodeObj.Name);
            // NOTE: It shouldn't be a problem since names of tabs are supposed to be unique if there is more then one
            foreach (GCNTab oneGCNTab in dcNodeData.Tabs)
            {
                // Invisible tabs and tabs whose type is not exactly ParametersPageData contribute
                // nothing.
                if (oneGCNTab.TabIsVisible == true)
                {
                    if (oneGCNTab.GetType() == typeof(ParametersPageData))
                    {
                        ParametersPageData parPageData;
                        if ((parPageData = (oneGCNTab) as ParametersPageData) != null)
                        {
                            if (parPageData.Parameters != null)
                            {
                                string sSubRootCaption = parPageData.TabName;
                                // The tab's variable name is the key into the mask and into the
                                // root, so tabs whose names differ only in non-alphanumeric
                                // characters share a key.
                                string sSubRootName = MakeVariableName(sSubRootCaption);
                                AmorphicObject sSubRootAmorphicObjectWithinMask = null;
                                if (maskObj != null)
                                {
                                    sSubRootAmorphicObjectWithinMask = maskObj[sSubRootName] as AmorphicObject;
                                }

                                AmorphicObject sSubRootParametersObject = null;

                                expandableObjCaptionInfo.Push(sSubRootCaption);
                                expandableObjSuffixInfo.Push(sSubRootName);

                                Tuple<AmorphicObject, AmorphicObject> areas = new Tuple<AmorphicObject, AmorphicObject>(rootAmorphicObject, rootParametersObject);
                                Tuple<AmorphicObject, AmorphicObject> subAreas = AddFieldsFromGCNAO(ExtraInfoFcn, (IDMNodeHelper)dmObj, nodeObj, areas, parPageData.Parameters, expandableObjSuffixInfo, expandableObjCaptionInfo, stType, sSubRootAmorphicObjectWithinMask);

                                // NOTE: removing the just added object from the top of stack to create possibly another AmorphicObject within the same level at the same level
                                expandableObjSuffixInfo.Pop();
                                expandableObjCaptionInfo.Pop();
                                // In Parameters mode the tab objects are not added to the UI root.
                                // The descent is assumed to have filled the passed roots directly.
                                if (stType != StructureType.Parameters)
                                {
                                    sSubRootParametersObject = subAreas.Item1;
                                    List<Attribute> typeAttribs = new List<Attribute>();
                                    typeAttribs.Add(new ExpandableObjectAttribute());

                                    if (stType == StructureType.Mask)
                                    {
                                        // Every tab object gets an AllChildrenVisible toggle in
                                        // Mask mode, before the field count is checked, so in Mask
                                        // mode the tab is added even when it has no parameter
                                        // fields of its own.
                                        sSubRootParametersObject.AddField("propAllChildrenVisible", true, typeof(bool?), "AllChildrenVisible", "", null, false, false, false);
                                        EditorAttribute editingAssistance = new EditorAttribute(typeof(WorkspaceMaskExpandableObjectEditor), typeof(WorkspaceMaskExpandableObjectEditor));
                                        typeAttribs.Add(editingAssistance);
                                    }
                                    int nodeOrderingA = nNodeOrdering;
                                    if (sSubRootParametersObject.FieldValues.Count > 0)
                                    {
                                        rootAmorphicObject.AddField(sSubRootName, sSubRootParametersObject, typeof(AmorphicObject), sSubRootCaption, "", null, false, true, false, nodeOrderingA, null, null, typeAttribs);
                                        nNodeOrdering++;
                                    }
                                }
                            }
                        }
                        continue;
                    }
                }
            }

            // NOTE: We don't need to pop the object created at the level of the method, the root - this is redundant
            expandableObjCaptionInfo.Pop();

            // Both roots are trimmed after all tabs have been added, so trimming sees the full
            // node structure.
            TrimAmorphicObjectRepresentationForNode(rootAmorphicObject);
            TrimAmorphicObjectRepresentationForNode(rootParametersObject);

            return new Tuple<AmorphicObject, AmorphicObject>(rootAmorphicObject, rootParametersObject);
        }
      
        /// <summary>
        /// Creates a valid variable name from an arbitrary string (e.g. number at the beggining or a space). /
        /// WPF's PropertyGrid uses variable names to create tags for groups (stored in registry) which becomes problematic with numbers etc.
        /// </summary>
        private static string MakeVariableName(string sDisplayName, bool bAddUnderScore = true)
        {
            // Everything that is not an ASCII letter or digit is removed, e.g. "2nd Tab!" becomes
            // "prop_2ndTab". An empty or fully stripped name gives just "prop_" or "prop".
            System.Text.RegularExpressions.Regex rgx = new System.Text.RegularExpressions.Regex("[^a-zA-Z0-9]");
            return "prop" + (bAddUnderScore ? "_" : "") + rgx.Replace(sDisplayName, "");
        }

        /// <summary>
        /// Creates structure path. Tags for groups are created by joining navigation information (stored in Stacks) with a pipe sign.
        /// Since WPF's PropertyGrid' bug where it ignores PropertyOrderAttribute for objects, we need to remember ordering inside groups so that the saved one (from registry) / 
        /// can be applied to a group.
        /// </summary>
        private static string MakeStructureTag(Stack<string> stInfo, bool bIgnoreFirst = true)
        {
            // A copy is made so that popping here leaves the caller's stack unchanged.
            Stack<string>  stCopy = ExtensionMethods.ReversedClone<string>(stInfo);
            // With bIgnoreFirst set, the first entry popped from the copy is dropped.
            if (bIgnoreFirst && stCopy.Count > 0)
            {
                stCopy.Pop(); 
            }
            StringBuilder tagBuilder = new StringBuilder();
            while (stCopy.Count > 0)
            {
                tagBuilder.Append(stCopy.Pop());
                if (stCopy.Count > 0)
                {
                    // The separator goes only between parts, e.g. "a", "b", "c" gives "a|b|c". An
                    // empty stack gives an empty tag.
                    tagBuilder.Append(@"|");
                }
            }

            return tagBuilder.ToString();
        }

        /// <summary>
        /// Very simple function that recreates AmorphicObject structure needed for masking, given root object and structure indormation. The AmorphicObject represents masking information.
        /// </summary>
        static AmorphicObject PrepareStructure(AmorphicObject targetObj, string sStructure) 
        {
            AmorphicObject amorphicObjReturn = null;
            if (targetObj == null)
            {
                return null;
            }

            try 
            {
                amorphicObjReturn = targetObj;
                // Each "|" segment becomes one nested level, created empty if it is missing, so
                // the path "Tab 1|Group" ends at prop_Tab1 then prop_Group.
                foreach (string sPath in sStructure.Split(new char[] { '|' }))
                {
                    string sFieldName = MakeVariableName(sPath);
                    if (!amorphicObjReturn.HasField(sFieldName))
                    {
                        amorphicObjReturn.AddField(sFieldName, new AmorphicObject(), typeof(AmorphicObject), sPath, "", null, false, true, true);
                    }
                    // If an existing field with this name is not an AmorphicObject, the cast gives
                    // null and the next segment throws, which yields a null result.
                    amorphicObjReturn = amorphicObjReturn[sFieldName] as AmorphicObject;
                }
            }
            catch
            {
                // Any failure along the path returns null rather than a partly walked object.
                // Nested objects added before the failure remain in the target.
                amorphicObjReturn = null;
            }
            return amorphicObjReturn;
        }  
        #endregion private_methods
    }
}
