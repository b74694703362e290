/*
 * Builds the property-grid layout for one data-miner node as two AmorphicObject trees: a root
 * holding what the grid shows, and a parallel map that is filled only for
 * StructureType.Parameters. Tab groups listed in the parameter type's RBMD dictionary are laid out
 * first. Then the node's Specifications and Results objects, found by reflection under
 * type-specific property names, are each expanded: by the metadata-driven builder when RBMD
 * exists, by the plain reflective builder otherwise. The whole parameters object is expanded as
 * Miscellaneous only when neither object is present. Shared path stacks carry context into the
 * builders, and both trees are trimmed of empty branches before being returned.
 */
using System;
using System.Collections.Generic;
using STATISTICADataMiner;
using PropertyGridHelper;
using System.Reflection;
using System.ComponentModel;
using Xceed.Wpf.Toolkit.PropertyGrid.Editors;
using System.Windows.Controls;
using System.Windows;
using System.Windows.Input;
using Xceed.Wpf.Toolkit.PropertyGrid.Attributes;
using Xceed.Wpf.Toolkit.PropertyGrid;
using System.Linq;
using static WorkspacePub.WorkspacePubBaseWPF;
using yaml = YamlDotNet.RepresentationModel;
using System.Collections;
using System.Reflection.Emit;
using System.IO.MemoryMappedFiles;
using System.Runtime.CompilerServices;
using MessageBox = System.Windows.MessageBox;

namespace WorkspacePub
	{
  partial class WorkspaceSupport
    { 
    /// <summary>
    /// stType picks the tree being built: Mask adds visibility toggles and mask editors, and
    /// Parameters also fills the parallel map. maskObj, when given, supplies an existing mask
    /// subtree per category, which is passed to the builders as the node to work against.
    /// </summary>
    static Tuple<AmorphicObject, AmorphicObject> CreateUIStructureForWPFNode(
      WorkspacePubBaseWPF.ExtraInfoFcnDelegate ExtraInfoFcn, IDMNodeHelper objNodeHelper, 
      DataMinerNode nodeObj, StructureType stType = StructureType.Empty, AmorphicObject maskObj = null)
      {
      AmorphicObject root = new AmorphicObject();
      AmorphicObject parentAmrMap = new AmorphicObject();
      // The tuple shares the same two objects as root and parentAmrMap, so anything the builders
      // add through t shows up in the trees returned at the end.
      Tuple<AmorphicObject, AmorphicObject> t = new Tuple<AmorphicObject, AmorphicObject>(root, parentAmrMap);
      // Reassigned per category from maskObj, and stays null when no mask was passed.
      AmorphicObject node = null;
      // Path stacks seeded with the node's GUID and name. Every category push below is popped
      // right after its builder call, so each category starts again from the node level.
      var aoStack = new Stack<string>(); aoStack.Push(nodeObj.GUID);
      var aoTextStack = new Stack<string>(); aoTextStack.Push(nodeObj.Name);
      dynamic nodeParamsObj = nodeObj.ParametersObject;
      Type staticType = nodeParamsObj.GetType();
      // RBMD is a per-type dictionary of sections, each mapping keys to string values. hasRBMD
      // chooses between the metadata-driven and the plain reflective builder for every category
      // below.
      Dictionary<string, Dictionary<string, string>> RBMDDict = GetRBMDDictionary(staticType);
      bool hasRBMD = (RBMDDict != null && RBMDDict.Count() > 0) ? true : false;
      // Cleared when a Specifications or Results object is found. It stays true only when neither
      // exists, and then the whole parameters object is expanded as Miscellaneous.
      bool bFlagCreateUIStructForIdvParam = true;
      //TabStructure
      if (hasRBMD && RBMDDict.ContainsKey("__TabStructureInfo"))
        {
        // Tab entries map a '|'-separated path to an order number, and they are processed in
        // ascending numeric order. int.Parse throws FormatException if a value is not an integer.
        foreach (var tbStructKV in RBMDDict["__TabStructureInfo"].OrderBy(x => int.Parse(x.Value)))
          {
          int orderVal = int.Parse(tbStructKV.Value);
          // For example, "General|Advanced" with value "3" gives the segments General and
          // Advanced. The walk below descends into an existing General or creates it, then does
          // the same for Advanced, giving both the sort order 3.
          string[] splitKeyArray = tbStructKV.Key.Split(new char[] { '|' });
          AmorphicObject srcAo = root;
          AmorphicObject dstAo = parentAmrMap;
          foreach (string splitKey in splitKeyArray)
            {
            // An existing level is reused so that paths sharing a prefix end up nested under one
            // object rather than duplicated.
            if (srcAo.HasField(splitKey))
              {
              srcAo = srcAo[splitKey] as AmorphicObject;
              dstAo = dstAo[splitKey] as AmorphicObject;
              }
            else
              {
              // The new group node for the UI tree, plus its counterpart for the parallel map,
              // which is attached only for Parameters.
              AmorphicObject amrObj = new AmorphicObject();
              AmorphicObject parentAmrMapObj = new AmorphicObject();
              string varName =MakeVariableName(splitKey, true);
              //Expandable Params And Results
              List<Attribute> attList = new List<Attribute>();
              attList.Add(new ExpandableObjectAttribute());
              //Expandable Params non combo, combo and Result
              if(stType == StructureType.Mask)
                {
                // In a mask, each group gets a nullable AllChildrenVisible toggle. The mask
                // expandable editor is attached so the grid renders this group with it.
                amrObj.AddField("propAllChildrenVisible", true, typeof(bool?), "AllChildrenVisible", "");
                EditorAttribute ea = new EditorAttribute(typeof(WorkspaceMaskExpandableObjectEditor), typeof(WorkspaceMaskExpandableObjectEditor));
                attList.Add(ea);
                }
              // Arguments after the display name include the tab order value and the attribute
              // list, which makes the group expandable in the grid.
              srcAo.AddField(varName, amrObj, typeof(AmorphicObject), splitKey, "", null, false, true, true, orderVal, null, null, attList);
              srcAo = srcAo[varName] as AmorphicObject;
              // Only the Parameters structure mirrors tab groups into the parallel map. For other
              // types, dstAo stays at the map root.
              if (stType == StructureType.Parameters)
                {
                dstAo.AddField(varName, parentAmrMapObj, typeof(AmorphicObject), splitKey, "", null, false, true, true, orderVal, null, null, attList);
                dstAo = dstAo[varName] as AmorphicObject;
                }
              }
            }
          }
        }
        //Mask(Only Parameters has Miscellaneous,Specification & result) object has AMR(Miscellaneous, Specification & Result) object in it
        Dictionary<string, List<Tuple<string, string, string, string, int, bool>>> FieldNameMaskListColl = new Dictionary<string, List<Tuple<string, string, string, string, int, bool>>>();
        // The Specifications object may live under a different property name for some parameter
        // types. The lookup is keyed by the type's full name and falls back to "Specifications".
        string sCategoryName = "Specifications";
        if (VMSpecificationsNameLookup.ContainsKey(staticType.FullName))
          sCategoryName = VMSpecificationsNameLookup[staticType.FullName];
        dynamic oMask = null;
        bool IsSpecifications = false;
        // A missing property and a property whose value is null are treated alike: no
        // Specifications category is built.
        if (staticType.GetProperty(sCategoryName) != null)
          {
          oMask = staticType.GetProperty(sCategoryName).GetValue(nodeParamsObj);
          if (oMask != null) IsSpecifications = true;
          }
        if (IsSpecifications == true)
          {
          bFlagCreateUIStructForIdvParam = false;
          // The interface chosen from the object's runtime interfaces is what the builders reflect
          // over.
          Type intfType = GetInterfaceType((Type[])oMask.GetType().GetInterfaces());
          // Masks are stored under the fixed key "Specifications", even when the property name
          // comes from the lookup.
          if (maskObj != null) node = maskObj["Specifications"] as AmorphicObject;
          //Mask,Parameters node without RBMD
          if (!hasRBMD)
            {
            List<Attribute> attList = new List<Attribute>();
            attList.Add(new ExpandableObjectAttribute());
            string amrVarName = "Specifications";
            string dispName = "Specifications";
            string shortHelp = "Specifications object";
            string longHelp = null;
            // The display path uses the fixed text "Specifications", while the GUID path uses the
            // actual property name.
            aoTextStack.Push("Specifications");
            aoStack.Push(sCategoryName);
            Tuple<AmorphicObject, AmorphicObject> t2 = CreateUIStructureForObjectWithOutMetaData(t, oMask,
             aoStack, aoTextStack, intfType, stType, 0, node);
            aoStack.Pop();
            aoTextStack.Pop();
            // For Parameters, the builder has already written into the shared tuple, so nothing is
            // attached here. Other structure types get the returned subtree added under root.
            if (stType != StructureType.Parameters)
              {
              var amo1 = t2.Item1;
              // The toggle is added only to a non-empty subtree, so an empty category gets neither
              // a toggle nor a grid entry.
              if (stType == StructureType.Mask && amo1.FieldValues.Count > 0)
                {
                amo1.AddField("propAllChildrenVisible", true, typeof(bool?),
                  "AllChildrenVisible", "");
                EditorAttribute ea = new EditorAttribute(typeof(WorkspaceMaskExpandableObjectEditor),
                    typeof(WorkspaceMaskExpandableObjectEditor));
                attList.Add(ea);
                }
              if (amo1.FieldValues.Count > 0)
                {
                // Sort order 1 places Specifications ahead of Results.
                root.AddField(amrVarName, amo1, typeof(AmorphicObject), dispName, shortHelp, longHelp, false, true, false, 1, null, null, attList);
                }
              }
            }
          //Mask,Parameters node with RBMD
          else
            {
            aoTextStack.Push("Specifications");
            aoStack.Push(sCategoryName);
            // With RBMD, the builder places fields into the tab groups made above, given both
            // trees of t. "Miscellaneous" is passed as the last argument.
            CreateUIStructureForObjectWithMetaData(ExtraInfoFcn, objNodeHelper, nodeObj, t, t, aoStack, aoTextStack, oMask, RBMDDict, FieldNameMaskListColl, intfType,
              stType, maskObj, "Miscellaneous");
            aoStack.Pop(); aoTextStack.Pop();
            }
          }
        //Results/Results to Miscellaneous
        string sCategoryName1 = "Results";
        // Results follows the same pattern as Specifications: a type-specific property name, a
        // fixed "Results" key in the mask, and sort order 2.
        if (VMResultsNameLookup.ContainsKey(staticType.FullName))
          sCategoryName1 = VMResultsNameLookup[staticType.FullName];
        dynamic oResults = null;
        bool IsResults = false;
        if (staticType.GetProperty(sCategoryName1) != null)
          {
          oResults = staticType.GetProperty(sCategoryName1).GetValue(nodeParamsObj);
          if (oResults != null) IsResults = true;
          }
        if (IsResults == true)
          {
          // Finding Results also suppresses the whole-object Miscellaneous pass.
          bFlagCreateUIStructForIdvParam = false;
          Type intfType = GetInterfaceType((Type[])oResults.GetType().GetInterfaces());
          if (maskObj != null) node = maskObj["Results"] as AmorphicObject;
          //Mask,Parameters node without RBMD
          if (!hasRBMD)
            {
            List<Attribute> attList = new List<Attribute>();
            attList.Add(new ExpandableObjectAttribute());
            string amrVarName = "Results";
            string dispName = "Results";
            string shortHelp = "Results object";
            string longHelp = null;
            aoTextStack.Push("Results");
            aoStack.Push(sCategoryName1);
            Tuple<AmorphicObject, AmorphicObject> t2 = CreateUIStructureForObjectWithOutMetaData(t, oResults,
              aoStack, aoTextStack, intfType, stType, 0, node);
            aoStack.Pop();
            aoTextStack.Pop();
            if (stType != StructureType.Parameters)
              {
              var amo1 = t2.Item1;
              if (stType == StructureType.Mask && amo1.FieldValues.Count > 0)
                {
                amo1.AddField("propAllChildrenVisible", true, typeof(bool?),
                  "AllChildrenVisible", "");
                EditorAttribute ea = new EditorAttribute(typeof(WorkspaceMaskExpandableObjectEditor),
                    typeof(WorkspaceMaskExpandableObjectEditor));
                attList.Add(ea);
                }
              if (amo1.FieldValues.Count > 0)
                {
                root.AddField(amrVarName, amo1, typeof(AmorphicObject), dispName, shortHelp, longHelp, false, true, false, 2, null, null, attList);
                }
              }
            }
          //Mask,Parameters node with RBMD
          else
            {
            aoTextStack.Push("Results");
            aoStack.Push(sCategoryName1);
            CreateUIStructureForObjectWithMetaData(ExtraInfoFcn, objNodeHelper, nodeObj, t, t, aoStack, aoTextStack, oResults, RBMDDict, FieldNameMaskListColl, intfType,
              stType, maskObj, "Miscellaneous");
            aoStack.Pop(); aoTextStack.Pop();
            }
          }
        //Miscellaneous - Remaining/Single node
        if (bFlagCreateUIStructForIdvParam)
          {
          // Here the parameters object itself is expanded, and no path is pushed, so its fields
          // sit directly at the node level of both stacks.
          Type intfType = GetInterfaceType((Type[])nodeParamsObj.GetType().GetInterfaces());
          // A mask supplied for a node with neither Specifications nor Results is read under the
          // "Miscellaneous" key.
          if (maskObj != null) node = maskObj["Miscellaneous"] as AmorphicObject;
          //Mask,Parameters node without RBMD
          if (!hasRBMD)
            {
            List<Attribute> attList = new List<Attribute>();
            attList.Add(new ExpandableObjectAttribute());
            string amrVarName = "Miscellaneous";
            string dispName = "Miscellaneous";
            string shortHelp = "Miscellaneous object";
            string longHelp = null;
            Tuple<AmorphicObject, AmorphicObject> t2 = CreateUIStructureForObjectWithOutMetaData(t, nodeParamsObj,
              aoStack, aoTextStack, intfType, stType, 0, node);
            if (stType != StructureType.Parameters)
              {
              var amo1 = t2.Item1;
              if (stType == StructureType.Mask && amo1.FieldValues.Count > 0)
                {
                amo1.AddField("propAllChildrenVisible", true, typeof(bool?),
                  "AllChildrenVisible", "");
                EditorAttribute ea = new EditorAttribute(typeof(WorkspaceMaskExpandableObjectEditor),
                    typeof(WorkspaceMaskExpandableObjectEditor));
                attList.Add(ea);
                }
              if (amo1.FieldValues.Count > 0)
                {
                // Miscellaneous also uses sort order 2. This causes no clash, because it is built
                // only when Results is absent.
                root.AddField(amrVarName, amo1, typeof(AmorphicObject), dispName, shortHelp, longHelp, false, true, false, 2, null, null, attList);
                }
              }
            }
        //Mask,Parameters node with RBMD
          else
            {
            // Here the RBMD builder receives the whole parameters object, and the field/mask list
            // collection it fills is what gets stored per node GUID for Parameters.
            CreateUIStructureForObjectWithMetaData(ExtraInfoFcn, objNodeHelper, nodeObj, t, t, aoStack, aoTextStack, nodeParamsObj, RBMDDict,
              FieldNameMaskListColl, intfType, stType, maskObj, "Miscellaneous");
            }
          }
        //Update dictAggFieldMap
        if (stType == StructureType.Parameters)
          dictAggFieldMap[nodeObj.GUID] = FieldNameMaskListColl;
        //Trim AmorphicObject which doesn't have any direct/transitive UI Fields
        TrimAmorphicObjectRepresentationForNode(root);
        // Both trees are trimmed the same way, removing any object that ends up with no UI field
        // directly or below it, such as unused tab groups.
        TrimAmorphicObjectRepresentationForNode(parentAmrMap);
        // The returned tuple holds the same root and map objects that t referenced throughout.
        return new Tuple<AmorphicObject, AmorphicObject>(root, parentAmrMap);
      }
    }
  }
