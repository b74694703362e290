/*
 * Carries parameter values edited in amorphic UI objects back into the analysis nodes of a data
 * miner workspace, and also provides the entry points that build those UI objects.
 * WriteParametersBackToDM matches each node by GUID against three parallel objects (current
 * parameters, changed fields and write-back info) and picks a writer from the node type.
 * WriteParametersBackToNode walks the nested objects breadth-first and, for each changed leaf,
 * hands a stack of path segments, topped by the node GUID, to a writer. SVB nodes get the value as
 * a string through Set, while other nodes have it set by reflection along a property path.
 * Code-node passwords are encrypted first, and aggregated fields take their path from the shared
 * static dictAggFieldMap.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

using System.Reflection;
using System.Security;
using System.Security.Authentication;
using System.Collections;

using System.Drawing.Design;
using System.Text;

using PropertyGridHelper;

namespace WorkspacePub
{
    using STATISTICADataMiner;
    using AlreRen.STATISTICA.Solution.Resources.WorkspacePub;
    using System.Xml.XPath;
    using static WorkspacePubBaseWPF;
    using GenericCodeNode;

    internal partial class WorkspaceSupport
    {
        private static Dictionary<string, string> dictRBMDClassMap;
        private static Dictionary<string, bool> dictRBMDInclusionTable;
        private static Dictionary<string, Dictionary<string, Dictionary<string, string>>> dictRBMDAttrInfo;
        /// <summary>
        /// Keyed by node GUID, then by raw field name, to a list of tuples.
        /// WriteParametersBackToNode picks the tuple whose Item2 equals the chosen string value,
        /// then uses its Item4 as a '|'-separated write-back path.
        /// </summary>
        private static Dictionary<string, Dictionary<string, List<Tuple<string, string, string, string, int, bool>>>> dictAggFieldMap;
        private static Dictionary<string, string> VMSpecificationsNameLookup;
        private static Dictionary<string, string> VMResultsNameLookup;

        /// <summary>
        /// Returns null for a null data miner; otherwise returns the pair built by
        /// CreateUIStructureForWorkspace in parameter mode, with the optional mask passed through.
        /// </summary>
        public static Tuple<AmorphicObject, AmorphicObject> GenerateObjectForParameterUI(ExtraInfoFcnDelegate ExtraInfoFcn, _DataMiner dmObj, AmorphicObject maskObj = null)
        {
            if (dmObj == null) { return null; }

            return CreateUIStructureForWorkspace(ExtraInfoFcn, dmObj, StructureType.Parameters, maskObj);
        }

        /// <summary>
        /// Builds in mask mode without an extra-info delegate and keeps only the first object of
        /// the returned pair.
        /// </summary>
        public static AmorphicObject GenerateObjectForMaskUI(_DataMiner dmObj, AmorphicObject maskObj = null)
        {
            if (dmObj == null) { return null; }

            return CreateUIStructureForWorkspace(null, dmObj, StructureType.Mask, maskObj).Item1;
        }

        /// <summary>
        /// The three objects are parallel trees keyed the same way, with one top-level field per
        /// node GUID. Nodes missing from any of the three are skipped.
        /// </summary>
        public static bool WriteParametersBackToDM(_DataMiner dmObj, AmorphicObject paramObj, AmorphicObject changeObj, AmorphicObject writebackObj)
        {
            bool fRetVal = true; // If we found no non-nodes, then we haven't failed

            if (dmObj == null) { return fRetVal; }

            if (paramObj == null) { return fRetVal; }
            if (writebackObj == null) { return fRetVal; }

            // Routine: get all nodes; the switch below takes the analysis nodes
            IDMNodeHelper helperObj = dmObj as IDMNodeHelper;

            // All node types are fetched, but only the two analysis node types are written; other
            // types fall to the default case.
            var nodes = dmObj.get_Nodes(DMNodeType.scDMAllNodeTypes);

            foreach (DataMinerNode nodeObj in nodes)
            {
                bool fNodeSuccess;

                string sID = nodeObj.GUID;

                // A node is written only when all three trees carry its GUID, so nodes with no
                // changes recorded are left untouched.
                if (paramObj.HasField(sID) && changeObj.HasField(sID) && writebackObj.HasField(sID))
                {
                    AmorphicObject paramSubObj = paramObj[sID] as AmorphicObject;
                    AmorphicObject changeSubObj = changeObj[sID] as AmorphicObject;
                    AmorphicObject writebackSubObj = writebackObj[sID] as AmorphicObject;

                    switch (nodeObj.Type) // With each node, send params, writebackinfo down-level and write them back
                    {
                        case DMNodeType.scDMAnalysisNode:
                            // SVB nodes take parameters through the Set call on their parameters
                            // object.
                            fNodeSuccess = WriteParametersBackToNode(helperObj, nodeObj, paramSubObj, changeSubObj, writebackSubObj, NodeType.SVB);
                            fRetVal &= fNodeSuccess;
                            break;
                        case DMNodeType.scDMAnalysisNode2:  // Not that we allow changing code nodes right now but ... someone might want to...
                            // The exact runtime type is compared, so a subclass of GCNViewModel
                            // would be routed to the WPF writer instead.
                            if (nodeObj.ParametersObject.GetType() == typeof(GCNViewModel))
                            {
                                fNodeSuccess = WriteParametersBackToNode(helperObj, nodeObj, paramSubObj, changeSubObj, writebackSubObj, NodeType.GCN);
                            }
                            else
                            {
                                fNodeSuccess = WriteParametersBackToNode(helperObj, nodeObj, paramSubObj, changeSubObj, writebackSubObj, NodeType.WPF);
                            }
                            fRetVal &= fNodeSuccess;
                            break;
                        default:
                            break;
                    }
                }
            }
            return fRetVal;
        }

        /// <summary>
        /// Every path here returns true, so the result ANDed by the caller stays true, and failures
        /// from the writers reach the caller as exceptions.
        /// </summary>
        private static bool WriteParametersBackToNode(
               IDMNodeHelper objNodeHelper, DataMinerNode nodeObj,
               AmorphicObject paramObj, AmorphicObject changeObj, AmorphicObject writebackObj,
               NodeType ndType)
        {
            bool fRetVal = true; // If we found no non-nodes, then we haven't failed

            if (nodeObj == null) { return fRetVal; }

            if (paramObj == null) { return fRetVal; }
            if (changeObj == null) { return fRetVal; }
            if (writebackObj == null) { return fRetVal; }

            // The four queues move in lockstep, one entry each per level. Keeping their enqueue
            // and dequeue order identical is what keeps a parameter object paired with its change
            // object, write-back object and display path.
            System.Collections.Generic.Queue<AmorphicObject> qParams = new System.Collections.Generic.Queue<AmorphicObject>();
            System.Collections.Generic.Queue<AmorphicObject> qTosses = new System.Collections.Generic.Queue<AmorphicObject>();
            System.Collections.Generic.Queue<AmorphicObject> qWrs = new System.Collections.Generic.Queue<AmorphicObject>();
            System.Collections.Generic.Queue<string> qDispName = new System.Collections.Generic.Queue<string>();

            qTosses.Enqueue(changeObj);
            qWrs.Enqueue(writebackObj);
            qParams.Enqueue(paramObj);
            // The display path starts at the node name and grows by one DisplayName per level,
            // e.g. "/NodeA/Options/Threshold". It is only used in error messages.
            qDispName.Enqueue("/" + nodeObj.Name);

            while (qTosses.Count > 0) // Stop when tosses or wribacks are empty (one less than parameters)
            {
                AmorphicObject headParamObj = qParams.Dequeue();
                AmorphicObject aObjCurrentTosses = qTosses.Dequeue();
                AmorphicObject aObjCurrentWBs = qWrs.Dequeue();
                StringBuilder sbCurrentObjName = new StringBuilder(qDispName.Dequeue());

                // Sub-objects missing in any tree are enqueued as null and then skipped here,
                // which drops that whole branch.
                if ((headParamObj != null) && (aObjCurrentTosses != null) && (aObjCurrentWBs != null))
                {
                    // Only fields present in the change object are visited, so only changed values
                    // are written back. The values themselves are read from the parameter object
                    // under the same key.
                    foreach (var kvp in aObjCurrentTosses.FieldProperties)
                    {
                        string sKeyNow = string.Format("{0}/{1}", sbCurrentObjName, kvp.Value.DisplayName);

                        {
                            // if it's an amorph it goes in the queue for further processing (and nothing else)
                            if (kvp.Value.PropertyType == typeof(AmorphicObject))
                            {
                                AmorphicObject aObjSubleverParams = headParamObj[kvp.Key] as AmorphicObject;
                                AmorphicObject aObjSubleverTosses = aObjCurrentTosses[kvp.Key] as AmorphicObject;
                                AmorphicObject aObjSubleverWBs = aObjCurrentWBs[kvp.Key] as AmorphicObject;

                                qTosses.Enqueue(aObjSubleverTosses);
                                qWrs.Enqueue(aObjSubleverWBs);
                                qParams.Enqueue(aObjSubleverParams);
                                qDispName.Enqueue(sKeyNow);
                            }
                            else
                            {
                                // if it's not an amorph, write it back
                                object newValue = headParamObj[kvp.Key];

                                // The stack's top is the node GUID; below it lie the path segments
                                // the writer pops in order.
                                Stack<string> lstWbInfo = (aObjCurrentWBs[kvp.Key] as Stack<string>);

                                if (ndType == NodeType.GCN)
                                {
                                    // All we're going to encrypt are passwords. Otherwise, a simple write back with a lot of boilerplate code support is fine
                                    bool hasEditorAttrib = false;
                                    EditorAttribute edAttr = headParamObj.FieldProperties[kvp.Key].GetAttribute<EditorAttribute>(out hasEditorAttrib);

                                    // The editor is matched by substring on its type name. Only
                                    // password fields are encrypted; other code-node fields go
                                    // straight through.
                                    if (hasEditorAttrib && (edAttr.EditorTypeName.Contains(typeof(PasswordEditor).FullName)))
                                    {
                                        dynamic objGCNVM = nodeObj.ParametersObject;
                                        // EncryptString is a non-public instance method reached by
                                        // reflection. Its second argument is an out slot, which is
                                        // why the result is read back from rgObjArgs[1] after
                                        // Invoke.
                                        MethodInfo pEMethod = typeof(GCNViewModel).GetMethod("EncryptString", BindingFlags.NonPublic | BindingFlags.Instance);
                                        if (pEMethod != null)
                                        {
                                            object[] rgObjArgs = new object[] { newValue, null, (object)objNodeHelper };
                                            if ((bool)(pEMethod.Invoke(objGCNVM, rgObjArgs)))
                                            {
                                                newValue = rgObjArgs[1];
                                            }
                                            else
                                            {
                                                // If encryption reports failure, an empty string is
                                                // written in place of the plain text.
                                                newValue = string.Empty;
                                            }
                                        }
                                    }
                                    WriteParameterToGCNNode(objNodeHelper, nodeObj, newValue, lstWbInfo.Clone(), sKeyNow);
                                }
                                else if (ndType == NodeType.SVB)
                                {
                                    WriteParameterToSVBNode(nodeObj, newValue, lstWbInfo.Clone(), sKeyNow);
                                }
                                else if (ndType == NodeType.WPF)
                                {
                                    // Only a CustomMetaDataAttribute on the write-back field can
                                    // mark it as aggregated, and only the first such attribute is
                                    // consulted.
                                    int oCount = aObjCurrentWBs.FieldProperties[kvp.Key].Attributes.OfType<CustomMetaDataAttribute>().Count();

                                    if (oCount > 0)
                                    {
                                        Dictionary<string, string> dictAttribs = aObjCurrentWBs.FieldProperties[kvp.Key].Attributes.OfType<CustomMetaDataAttribute>().First().Dictionary;
                                        if (dictAttribs.ContainsKey("AggregateField") && (string.Compare(dictAttribs["AggregateField"], "true", true) == 0))
                                        {
                                            if (dictAggFieldMap.ContainsKey(nodeObj.GUID))
                                            {
                                                try
                                                {
                                                    // Map keys are raw names, so each is converted with
                                                    // MakeVariableName before comparing with the field
                                                    // key. If no key or no tuple matches, First throws,
                                                    // and the catch rewraps that with the field path and
                                                    // value.
                                                    var firstMapKVP = dictAggFieldMap[nodeObj.GUID].First(x => string.Compare(MakeVariableName(x.Key, true), kvp.Key) == 0);
                                                    string sWriteBack = firstMapKVP.Value.First(x => string.Compare(x.Item2, newValue as string) == 0).Item4;
                                                    lstWbInfo = new Stack<string>();
                                                    // Pushing reverses the order, so the last segment
                                                    // ends up on top. For example, "Prop|Sub|GUID"
                                                    // yields a stack popped as GUID, Sub, Prop, matching
                                                    // what WriteParameterToWPFNode expects.
                                                    foreach (string s in sWriteBack.Split(new char[] { '|' }))
                                                    {
                                                        lstWbInfo.Push(s);
                                                    }
                                                    // After the path is replaced, the field's chosen
                                                    // option is written as the boolean true at that
                                                    // path, not as the selected string.
                                                    newValue = true; // Assumed to fire or activate at this point, for whatever reason
                                                }
                                                catch (Exception e)
                                                {
                                                    throw new Exception(string.Format(Resources.PSFAggregatedFieldFailure, sKeyNow, newValue), e);
                                                }
                                            }
                                        }
                                    }
                                    // A clone is passed, so the stored write-back info for a
                                    // plain field stays intact for later writes; an aggregated
                                    // field gets a fresh stack instead.
                                    WriteParameterToWPFNode(nodeObj, newValue, lstWbInfo.Clone(), sKeyNow);
                                }
                            }
                        }
                    }
                }
            }
            return fRetVal;
        }

        /// <summary>
        /// Pops the GUID, then follows properties by reflection until one segment remains, and sets
        /// that last property. For example, a stack of GUID, Options, Threshold reads
        /// ParametersObject.Options and then sets its Threshold.
        /// </summary>
        private static bool WriteParameterToWPFNode(DataMinerNode nodeObj, object newValue, Stack<string> wbInfo, string sDNPath)
        {
            bool fRetVal = true; // If we found no non-nodes, then we haven't failed

            try
            {
                dynamic oRef = nodeObj.ParametersObject;
                // discard node GUID
                wbInfo.Pop();

                string sField;
                // The loop stops when a property read returns null, which leaves oRef null, so the
                // final SetValue fails and is rewrapped by the catch below.
                while (oRef != null && wbInfo.Count > 1)
                {
                    sField = wbInfo.Pop();
                    oRef = oRef.GetType().GetProperty(sField).GetValue(oRef, null);
                }

                string sProperty = wbInfo.Pop();
                oRef.GetType().GetProperty(sProperty).SetValue(oRef, newValue, null);
            }
            catch (Exception e)
            {
                // Any reflection failure, such as a missing property name, is rewrapped with the
                // display path and value for the message.
                throw new Exception(string.Format(Resources.PSFAggregatedFieldFailure, sDNPath, newValue), e);
            }
            return fRetVal;
        }

        /// <summary>
        /// SVB parameters are flat, so only one segment follows the GUID, and it names the property
        /// passed to Set.
        /// </summary>
        private static bool WriteParameterToSVBNode(DataMinerNode nodeObj, object newValue, Stack<string> wbInfo, string sDNPath)
        {
            bool fRetVal = true; // If we found no non-nodes, then we haven't failed

            try
            {
                dynamic objPageIterator = nodeObj.ParametersObject;
                // discard node GUID
                wbInfo.Pop();

                string sProperty = wbInfo.Pop();

                // Enums are sent as their numeric value, e.g. a member whose underlying value is 2
                // becomes "2". Every other value is sent through ToString.
                if (newValue.GetType().IsEnum)
                {
                    objPageIterator.Set(sProperty, Enum.Format(newValue.GetType(), newValue, "d"));
                }
                else
                {
                    objPageIterator.Set(sProperty, newValue.ToString());
                }
            }
            catch (Exception e)
            {
                // A null newValue throws at GetType above and also ends up rewrapped here with the
                // path.
                throw new Exception(string.Format(Resources.PSFAggregatedFieldFailure, sDNPath, newValue), e);
            }
            return fRetVal;
        }
    }

}
