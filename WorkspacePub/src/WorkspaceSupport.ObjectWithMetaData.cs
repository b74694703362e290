using System;
using System.Collections.Generic;
using System.Linq;

using System.Reflection;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

using Xceed;
using Xceed.Wpf;
using Xceed.Wpf.Toolkit;
using Xceed.Wpf.Toolkit.PropertyGrid;
using Xceed.Wpf.Toolkit.PropertyGrid.Attributes;

using PropertyGridHelper;

using STATISTICA;
using STATISTICADataMiner;



namespace WorkspacePub
{
  partial class WorkspaceSupport
  {
    #region Internal Methods

    /// <summary>
    /// Function to create the UI for anything (object properties or method parameters) done
    /// using meta data.
    /// </summary>
    /// <param name="objNodeHelper"></param>
    /// <param name="objNode"></param>
    /// <param name="parentTuple"></param>
    /// <param name="aoTuple"></param>
    /// <param name="wbInfo">A Stack which keeps track of where we are in the object graph while
    /// recursing through it.  This will be used w/ the meta data to reconcile "aggregate" items;
    /// that is, items which we use a single control to represent more than one meta data entry.
    /// This will also be used to add some information to the meta data dictionary attached to 
    /// the creation of a new AmorphicObject; that is, any state in the graph that is needed to
    /// successfully use the AmorphicObject will need to be added at the levels of AmorphicObject
    /// creation.</param>
    /// <param name="stInfo">A Stack which keeps track of structure information used when building
    /// the UI structure per the input meta data.</param>
    /// <param name="srcObj">The object from which to consider (enumerating the properties of 
    /// and the values of).</param>
    /// <param name="rbmdObj"></param>
    /// <param name="aggFieldMap">Mapping from aggregate display name to (list of)
    /// (model name, variable name, variable structure) tuples.  This will be used to create a 
    /// string-only ComboBoxEditor field at the end of the recursive method call execution,
    /// solely to communicate the source variable in an aggregated control, prior to serialization
    /// back into the original input meta data structure.</param>
    /// <param name="interfaceType"></param>
    /// <param name="stType"></param>
    /// <param name="maskObj"></param>
    /// <param name="sMiscTag">Overriden name to use for the miscellaneous category in the UI
    /// that is created.</param>
    /// <param name="iCurrentDepth">An iteration counter.  This is really used for over-zealous
    /// statistica objects and the large amount of state information they keep up with.  Otherwise,
    /// it'll mostly be 0-length or 1-length property binding paths and don't really need the
    /// iteration to be kept up with.</param>
    private static void CreateUIStructureForObjectWithMetaData(
      WorkspacePubBaseWPF.ExtraInfoFcnDelegate ExtraInfoFcn,
      IDMNodeHelper objNodeHelper,
      DataMinerNode objNode,
      Tuple<AmorphicObject, AmorphicObject> parentTuple,
      Tuple<AmorphicObject, AmorphicObject> aoTuple,
      Stack<string> wbInfo,
      Stack<string> stInfo,
      Object srcObj,
      Dictionary<string, Dictionary<string, string>> rbmdObj,
      Dictionary<string, List<Tuple<string, string, string, string, int, bool>>> aggFieldMap,
      Type interfaceType = null,
      StructureType stType = StructureType.Empty,
      AmorphicObject maskObj = null,
      string sMiscTag = null,
      int iCurrentDepth = 0)
    {
      AmorphicObject amObjDst = aoTuple.Item1;
      AmorphicObject parentDst = parentTuple.Item1;
      AmorphicObject parentVal = parentTuple.Item2;
      // Recursion adds one level per nested interface-typed property. Past ten levels a single
      // read-only "TooDeep" placeholder is written and nothing else for this object is built.
      if (iCurrentDepth > 10)
      {
        // Obviously we're too deep...
        amObjDst.AddField("TooDeep", "Object too deep", typeof(string), "Too Deep", "Object too deep", "", false, true, false, -1);
        return;
      }

      AmorphicObject amObjOther = new AmorphicObject();

      // When an interface type is given, only properties declared on that interface are shown. Any
      // extra public properties of the concrete object are filtered out below.
      bool bOIsInterface = interfaceType != null;

      // Enumerate the interface properties we'll use...
      List<string> lstIntfcProperties = new List<string>();
      if (bOIsInterface)
      {
        foreach (PropertyInfo piTmpProp in interfaceType.GetProperties())
        {
          lstIntfcProperties.Add(piTmpProp.Name);
        }
      }

      int iOrderMiscTag = 0;
      PropertyInfo[] arPI = srcObj.GetType().GetProperties();
      if (arPI != null)
      {
        // Unmapped properties take orders that start past every property index. With 5 properties
        // the first unmapped one gets 105, the next 106, and so on.
        iOrderMiscTag = arPI.Count() + 100;
      }

      //*****
      //* Retrieve the misc. tag to use for the miscellaneous category/subheader being built in this invocation.
      //*****
      if (iCurrentDepth == 0)
      {
        // The "Miscellaneous" segment is pushed only at the top level so that the tag built below
        // includes it. It is popped straight away, so callers see stInfo unchanged.
        stInfo.Push("Miscellaneous");
      }

      string sMiscStructureToUse = MakeStructureTag(stInfo, true);

      if (iCurrentDepth == 0)
      {
        stInfo.Pop();
      }

      // Grab any mapped properties that we should check against...
      Dictionary<string, string> dicMappedProperties =
        rbmdObj.ContainsKey("__MappedProperties") ? rbmdObj["__MappedProperties"] : new Dictionary<string, string>();

      //*****
      //* Start enumerating properties of the object to build corresponding UI item(s) for
      //*****
      foreach (var pi in arPI)
      {
        #region Retrieve RBMD meta data for the property presently being iterated over
        // Don't bother with interface items that aren't on the interface...
        if (pi.CanRead && (!bOIsInterface || lstIntfcProperties.Contains(pi.Name)))
        {
          Dictionary<string, string> rbmdInfo = null;

          string sNameToUse = pi.Name;

          // Figure out the path to use to retrieve data if needed...
          bool rbmdExists = rbmdObj.ContainsKey(pi.Name);
          // The fallback lookup builds the path from wbInfo plus the property name, e.g.
          // "Parent|Child|Prop". A mapping is accepted only when its target key exists in rbmdObj,
          // and sNameToUse then becomes that key.
          if (!rbmdExists)
          {
            // If it didn't exist at that key, find the path to use and try to retrieve
            // using that path...
            string sPathToUse = MakeStructureTag(wbInfo, true);
            sPathToUse += "|" + pi.Name;

            // Try to find an association to rbmd meta data...
            if (dicMappedProperties.ContainsKey(sPathToUse))
            {
              // We had an association, try to retrieve
              string sMappedValue = dicMappedProperties[sPathToUse];
              if (rbmdObj.ContainsKey(sMappedValue))
              {
                rbmdExists = true;
                sNameToUse = sMappedValue;
              }
            }
          }

          int iOrder = 0;
          int iIndex = 0;
          string sDisplayName = pi.Name;
          string sDescription = "";
          string sRegEx = null;
          string sStructure = sMiscStructureToUse;
          AmorphicObject tmpMaskObj = maskObj;
          AmorphicObject localAmObjDst = null;
          if(rbmdExists)
          {
            // Nested calls receive the same parentTuple, so mapped fields at any depth land in the
            // top-level destination rather than in the sub-object.
            if (iCurrentDepth > 0)
            {
              // Parent child stuff is special...
              localAmObjDst = parentDst;
            }
            else
            {
              localAmObjDst = amObjDst;
            }

            // Normal stuff gets handled here...
            rbmdInfo = rbmdObj[sNameToUse];

            // This field here takes priority over any descriptive order...
            bool bBrowsable = true;
            // A parsable ISBROWSABLE of false skips the property entirely, including any recursion
            // into it. A missing or unparsable value leaves it visible.
            if (rbmdInfo.ContainsKey("ISBROWSABLE") &&
              bool.TryParse(rbmdInfo["ISBROWSABLE"], out bBrowsable) && !bBrowsable)
            {
              // Move to the next field...
              continue;
            }

            // Retrieve a few remaining fields, but
            iOrder = int.Parse(rbmdInfo["ORDER"]);
            iIndex = iOrder;

            if (rbmdInfo.ContainsKey("DESCRIPTION"))
              sDescription = rbmdInfo["DESCRIPTION"];

            sDisplayName = rbmdInfo["DISPLAYNAME"];
            if (sDisplayName == "UNABLE TO RECONCILE")
              sDisplayName = pi.Name;

            // Parse out the structure tag...
            sStructure = rbmdInfo["STRUCTURE"];
            // STRUCTURE is a "|"-separated group path. Each segment becomes one nested expandable
            // level, e.g. "A|B" gives A containing B.
            string[] arStructure = sStructure.Split('|');

            // Create a structure in the local destination amorphicobject
            foreach (string s in arStructure)
            {
              string sNameToMake = MakeVariableName(s);

              // If we're not doing parameters, just build teh part structure...
              if (stType != StructureType.Parameters)
              {
                // An existing group is reused so that sibling properties with the same path share
                // one expandable node.
                if (localAmObjDst.HasField(sNameToMake))
                {
                  localAmObjDst = localAmObjDst[sNameToMake] as AmorphicObject;
                }
                else
                {
                  AmorphicObject amObjTmp = new AmorphicObject();
                  List<System.Attribute> lAttr1 = new List<Attribute>();
                  lAttr1.Add(new ExpandableObjectAttribute());

                  // Mask groups carry a propAllChildrenVisible flag and a custom editor. The
                  // trimming pass later ignores that flag when deciding whether a group is empty.
                  if (stType == StructureType.Mask)
                  {
                    // Add an all children visible prop...
                    amObjTmp.AddField("propAllChildrenVisible", (bool?)true, typeof(bool?), "AllChildrenVisible");
                    EditorAttribute eaMask1 = new EditorAttribute(typeof(WorkspaceMaskExpandableObjectEditor),
                      typeof(WorkspaceMaskExpandableObjectEditor));
                    lAttr1.Add(eaMask1);
                  }

                  localAmObjDst.AddField(sNameToMake, amObjTmp, typeof(AmorphicObject),
                    s, "", null, false, true, true, -1, null, null, lAttr1, null);

                  localAmObjDst = localAmObjDst[sNameToMake] as AmorphicObject;

                }
              }

              // Keep the mask object lockstep
              if (stType != StructureType.Mask && tmpMaskObj != null)
              {
                tmpMaskObj = tmpMaskObj[sNameToMake] as AmorphicObject;
              }
            }
          }
          else
          {
            // If we don't have a rbmdInfo, we'll put the info into the misc. structure
            // that was pre-built to associate such in...  In such a case, the control will
            // have to be read-only since we won't have the RBMD to set the property w/
            // and provide the needed parameterization...  We don't know anything about this
            // control and won't ever be able to use it...
            iOrder = iOrderMiscTag++;
            sDisplayName = sNameToUse;
            sDescription = "Parameter : " + sDisplayName;
            // Unmapped properties collect in amObjOther, which is attached under sMiscTag at the
            // end, but only if it received any fields.
            localAmObjDst = amObjOther;
            if (tmpMaskObj != null)
            {
              // The mask keeps unmapped properties under sMiscTag, so the mask is stepped into
              // that node to match.
              tmpMaskObj = tmpMaskObj[sMiscTag] as AmorphicObject;
            }
          }
          #endregion

          // sStructure will dictate where we're going to be creating properties...

          bool bIsReadOnly = false;
          bool bNavigationObjectOrExplicitlyNavigable = false;
          object tmpObjVal = null;
          Type tmpTypeVal = null;

          #region Try to build AO structure for any objects being iterated over
          try
          {
            tmpObjVal = pi.GetValue(srcObj);
            tmpTypeVal = pi.PropertyType;
          }
          catch (Exception ex)
          {
            // When the getter throws, the navigation flag is set, and that skips the whole build
            // block below. The property then contributes no field at all.
            tmpObjVal = "Error retrieving value.";
            tmpTypeVal = typeof(string);
            bIsReadOnly = true;
            bNavigationObjectOrExplicitlyNavigable = true;
          }

          if (!bNavigationObjectOrExplicitlyNavigable)
          {
            // Deal with the recursive build of objects with rbmdInfo retrieved above,
            // or a top level (no parent objects // parameterization) object...
            Type ittToUse = GetInterfaceType(tmpTypeVal.GetInterfaces());
            // Recursion happens only for non-simple types that implement an interface
            // GetInterfaceType recognizes. A null value produces nothing for that property.
            if (!IsSimpleType(tmpTypeVal) && ittToUse != null)
            {
              if (tmpObjVal != null)
              {
                // Build an AmorphicObject for the subobject...
                AmorphicObject localMaskObj = null;
                if (tmpMaskObj != null)
                {
                  localMaskObj = tmpMaskObj[pi.Name] as AmorphicObject;
                }
                // localMaskObj could be a "non-top- structure"
                // or it could be null, send the top level mask object if such...
                if (localMaskObj == null)
                {
                  // The top-level mask is the fallback when the current mask has no node under
                  // this property name.
                  localMaskObj = maskObj;
                }

                AmorphicObject amObjSubDst = new AmorphicObject();
                AmorphicObject amObjSubVal = new AmorphicObject();

                Tuple<AmorphicObject, AmorphicObject> subTuple =
                  new Tuple<AmorphicObject, AmorphicObject>(amObjSubDst, amObjSubVal);

                // Copy information to the structure tags stack and call the method
                // to build an AmorphicObject for the subobject...
                stInfo.Push(sDisplayName);
                wbInfo.Push(pi.Name);
                CreateUIStructureForObjectWithMetaData(ExtraInfoFcn, objNodeHelper, objNode,
                  parentTuple, subTuple, wbInfo, stInfo, tmpObjVal, rbmdObj, aggFieldMap,
                  ittToUse, stType, localMaskObj, sMiscTag, iCurrentDepth + 1);
                wbInfo.Pop();
                stInfo.Pop();

                if (stType != StructureType.Parameters)
                {
                  List<Attribute> lAttrSub = new List<Attribute>();
                  lAttrSub.Add(new ExpandableObjectAttribute());

                  if (stType == StructureType.Mask)
                  {
                    // Add an all children visible prop...
                    amObjSubDst.AddField("propAllChildrenVisible", (bool?)true, typeof(bool?), "AllChildrenVisible");
                    EditorAttribute eaMask1 = new EditorAttribute(typeof(WorkspaceMaskExpandableObjectEditor),
                      typeof(WorkspaceMaskExpandableObjectEditor));
                    lAttrSub.Add(eaMask1);
                  }

                  // The sub-object is attached only when it holds fields.
                  if (amObjSubDst.FieldValues.Count > 0)
                  {
                    // Attach the AmorphicObject we created...  NOTE THAT WE WILL PUT IN AN EXPANDABLE
                    // ATTRIBUTE TO SIMPLY THE PROCESS OF A PROPERTY WITH AN OBJECT VALUE
                    localAmObjDst.AddField(pi.Name, amObjSubDst, typeof(AmorphicObject),
                      sDisplayName, "", null, false, true, false, -1, null, null, lAttrSub, null);
                  }
                }
              }
            }
            else
            {
              //************
              //* Miscelaneous node handling
              //************
              // Not a generic object, deal with simple types (or at least not generic objects)...
              AmorphicObject localMaskObj = null;
              if (tmpMaskObj != null)
              {
                localMaskObj = tmpMaskObj[pi.Name] as AmorphicObject;
              }

              if (stType == StructureType.Mask)
              {
                // Add the field to the local destination
                var dicMaskMetaData = new Dictionary<string, object>();
                dicMaskMetaData.Add("propDisplayName", sDisplayName);
                dicMaskMetaData.Add("propVisible", true);
                dicMaskMetaData.Add("propDescription", sDescription);
                dicMaskMetaData.Add("propReadOnly", false);
                dicMaskMetaData.Add("propType", tmpTypeVal);
                dicMaskMetaData.Add("propStructure", sStructure);
                dicMaskMetaData.Add("propOrder", iOrder);

                AmorphicObject aoMask = CreateMaskObjectWPFField(tmpObjVal, dicMaskMetaData, rbmdInfo, rbmdObj);

                List<Attribute> lAttrMaskAO = new List<Attribute>();
                lAttrMaskAO.Add(new ExpandableObjectAttribute());

                localAmObjDst.AddField(pi.Name, aoMask, typeof(AmorphicObject), sDisplayName,
                  sDescription, sRegEx, bIsReadOnly, true, false, iOrder, null, null,
                  lAttrMaskAO, null);
              }
              else if (stType == StructureType.Parameters)
              {
                bool bPropVisible = true;
                // Get all of the fields for parameters...
                iIndex = iOrder;

                List<Attribute> lAttrParams = new List<Attribute>();
                Dictionary<string, string> dicCustomMetaData = new Dictionary<string, string>();

                // Without a mask node, a parameter keeps its RBMD display values, gets no
                // validation or editor attributes, and stays visible.
                if (localMaskObj != null)
                {
                  sDisplayName = localMaskObj["propDisplayName"] as string;
                  sDescription = localMaskObj["propDescription"] as string;
                  // Mask nodes must hold propReadOnly, propVisible and propOrder as boxed bool,
                  // bool and int. Any other type throws on the cast.
                  bIsReadOnly = (bool)localMaskObj["propReadOnly"];
                  bPropVisible = (bool)localMaskObj["propVisible"];
                  sStructure = localMaskObj["propStructure"] as string;
                  iIndex = (int)localMaskObj["propOrder"];

                  bool bIsVariableSelection = false;
                  bool bIsCodeSelection = false;
                  bool bIsInternal = false;

                  bIsVariableSelection = localMaskObj.HasField("propIsVariableSelection") &&
                    (bool)localMaskObj["propIsVariableSelection"];
                  bIsCodeSelection = localMaskObj.HasField("propIsCodeSelection") &&
                    (bool)localMaskObj["propIsCodeSelection"];

                  // Variable and code selection fields get a picker editor instead of the string
                  // validation attributes below.
                  bIsInternal = bIsVariableSelection || bIsCodeSelection;

                  Type ttToUse = tmpTypeVal;

                  // Do some building of the selection control case...
                  if (bPropVisible)
                  {
                    if (ttToUse == typeof(string) && bIsInternal == false)
                    {
                      // Regular text box, process to set up meta data hints for Validation...
                      if (localMaskObj.HasField("propRequired") && (bool)localMaskObj["propRequired"])
                      {
                        RequiredAttribute ra = new RequiredAttribute();
                        ra.AllowEmptyStrings = false;
                        lAttrParams.Add(ra);
                        dicCustomMetaData.Add("Required", "true");
                      }

                      // Check to see if we have ranged values out of our input mask...
                      if (localMaskObj.HasField("propMinLength"))
                      {
                        // The "as int?" test skips a bound that is null or not an int, so no
                        // length attribute is added for it.
                        if ((localMaskObj["propMinLength"] as int?).HasValue)
                        {
                          lAttrParams.Add(new MinLengthAttribute((int)localMaskObj["propMinLength"]));
                          dicCustomMetaData.Add("MinLength", ((int)localMaskObj["propMinLength"]).ToString());
                        }
                      }

                      if (localMaskObj.HasField("propMaxLength"))
                      {
                        if ((localMaskObj["propMaxLength"] as int?).HasValue)
                        {
                          lAttrParams.Add(new MaxLengthAttribute((int)localMaskObj["propMaxLength"]));
                          dicCustomMetaData.Add("MaxLength", ((int)localMaskObj["propMaxLength"]).ToString());
                        }
                      }

                      if (localMaskObj.HasField("propRegexMatch") &&
                        !string.IsNullOrEmpty(localMaskObj["propRegexMatch"] as string))
                      {
                        lAttrParams.Add(new RegularExpressionAttribute(localMaskObj["propRegexMatch"] as string));
                        dicCustomMetaData.Add("Regex", ((string)localMaskObj["propRegexMatch"]));
                      }
                    }
                    else if (ttToUse == typeof(int))
                    {
                      // Regular integer box, process to set up meta data hints for Validation...
                      if (localMaskObj.HasField("propRequired") && (bool)localMaskObj["propRequired"])
                      {
                        RequiredAttribute ra = new RequiredAttribute();
                        ra.AllowEmptyStrings = false;
                        lAttrParams.Add(ra);
                        dicCustomMetaData.Add("Required", "true");
                      }

                      // An absent bound defaults to the full int range, so the RangeAttribute then
                      // leaves that side unrestricted.
                      int iMinValToUse = int.MinValue;
                      int iMaxValToUse = int.MaxValue;
                      if (localMaskObj.HasField("propMinValue"))
                      {
                        if ((localMaskObj["propMinValue"] as int?).HasValue)
                        {
                          iMinValToUse = (int)localMaskObj["propMinValue"];
                          dicCustomMetaData.Add("MinValue", iMinValToUse.ToString());
                        }
                      }

                      if (localMaskObj.HasField("propMaxValue"))
                      {
                        if ((localMaskObj["propMaxValue"] as int?).HasValue)
                        {
                          iMaxValToUse = (int)localMaskObj["propMaxValue"];
                          dicCustomMetaData.Add("MaxValue", iMaxValToUse.ToString());
                        }
                      }

                      lAttrParams.Add(new RangeAttribute(iMinValToUse, iMaxValToUse));
                    }
                    else if (ttToUse == typeof(double))
                    {
                      // Regular double box, process to set up meta data hints for Validation...
                      if (localMaskObj.HasField("propRequired") && (bool)localMaskObj["propRequired"])
                      {
                        RequiredAttribute ra = new RequiredAttribute();
                        ra.AllowEmptyStrings = false;
                        lAttrParams.Add(ra);
                        dicCustomMetaData.Add("Required", "true");
                      }

                      double dMinValToUse = double.MinValue;
                      double dMaxValToUse = double.MaxValue;
                      if (localMaskObj.HasField("propMinValue"))
                      {
                        // Only boxed doubles count here. A bound stored as an int fails the "as
                        // double?" test and leaves the default double limit in place.
                        if ((localMaskObj["propMinValue"] as double?).HasValue)
                        {
                          dMinValToUse = (double)localMaskObj["propMinValue"];
                          // This string depends on the current culture's decimal formatting.
                          dicCustomMetaData.Add("MinValue", dMinValToUse.ToString());
                        }
                      }

                      if (localMaskObj.HasField("propMaxValue"))
                      {
                        if ((localMaskObj["propMaxValue"] as double?).HasValue)
                        {
                          dMaxValToUse = (double)localMaskObj["propMaxValue"];
                          dicCustomMetaData.Add("MaxValue", dMaxValToUse.ToString());
                        }
                      }

                      lAttrParams.Add(new RangeAttribute(dMinValToUse, dMaxValToUse));
                    }
                    else if (bIsVariableSelection)
                    {
                      // Add the structure tag of the property to use as an exrta properties...
                      Dictionary<string, object> dicTmp = new Dictionary<string, object>();
                        GenericVariableSelectionEditor.VarSelectionHelperFcnDelegate vsfcn =
                          DialogSupport.VariableSelectionHelperFunction;
                      // The selection metadata is also copied into dicCustomMetaData below. A key
                      // equal to "ISVARSELECTION" would make Add throw.
                      var dicVarSelMetaData = ExtractVarSelInfoFromMask(localMaskObj);
                      dicTmp.Add("VariableSelectionHelper", vsfcn);
                      dicTmp.Add("ToolTipTextToUse", "Click to launch variable selection dialog.");
                      dicTmp.Add("DataMinerNode", objNode);
                      dicTmp.Add("IDMNodeHelper", objNodeHelper);
                      dicTmp.Add("ExtraInfoFcn", ExtraInfoFcn);
                      dicTmp.Add("RBMDInfo", dicVarSelMetaData);
                      dicTmp.Add("StructureTag", sStructure);

                      dicCustomMetaData.Add("ISVARSELECTION", "true");

                      foreach (var kvp in dicVarSelMetaData)
                      {
                        dicCustomMetaData.Add(kvp.Key, kvp.Value);
                      }

                      // Create a dictionary attribute for the varsel editor...
                      var dicAttr1 = new PropertyGridHelper.DictionaryAttribute(dicTmp);
                      var editAttr1 = new EditorAttribute(typeof(GenericVariableSelectionEditor),
                        typeof(GenericVariableSelectionEditor));

                      lAttrParams.Add(dicAttr1);
                      lAttrParams.Add(editAttr1);
                    }
                    else if (bIsCodeSelection)
                    {
                      // Add the object to reference for the helper function...
                      Dictionary<string, object> dicTmp = new Dictionary<string, object>();
                      Dictionary<string, string> dicVarSelMetaData = ExtractCodeSelInfoFromMask(localMaskObj);
                      GenericVariableSelectionEditor.VarSelectionHelperFcnDelegate vsfcn =
                        DialogSupport.CodeSelectionHelperFunction;

                      // Attempt to retrieve a default value for the code selection field if we had a
                      // variable selection to associate...
                      if (dicVarSelMetaData.ContainsKey("CODESELVARTOUSE"))
                      {
                        bool bTmp = false;
                        string sVarToUse = dicVarSelMetaData["CODESELVARTOUSE"];
                        object oTmp = FindPropertyInWPFObject(objNode.ParametersObject, sVarToUse, ref bTmp);
                        if (bTmp)
                        {
                          string sValue = oTmp != null ? oTmp.ToString() : string.Empty;
                          dicVarSelMetaData["CODESELVARTOUSEDEFAULTVALUE"] = sValue;
                        }
                      }

                      dicTmp.Add("VariableSelectionHelper", vsfcn);
                      dicTmp.Add("ToolTipTextToUse", "Click to launch code selection dialog.");
                      dicTmp.Add("DataMinerNode", objNode);
                      dicTmp.Add("IDMNodeHelper", objNodeHelper);
                      dicTmp.Add("ExtraInfoFcn", ExtraInfoFcn);
                      dicTmp.Add("RBMDInfo", dicVarSelMetaData);
                      dicTmp.Add("StructureTag", sStructure);

                      Dictionary<string, string> dicVarToUse = null;
                      // The linked variable's metadata is read from the CustomMetaDataAttribute on
                      // the mask field. It stays null when the field or the attribute is absent.
                      if (localMaskObj.HasField("propCodeSelVarToUse"))
                      {
                        bool bHasCustomAttr = false;
                        CustomMetaDataAttribute cmdVarToUse =
                          localMaskObj.FieldProperties["propCodeSelVarToUse"].GetAttribute<CustomMetaDataAttribute>(out bHasCustomAttr);

                        if (bHasCustomAttr)
                        {
                          dicVarToUse = cmdVarToUse.Dictionary as Dictionary<string, string>;
                        }
                      }

                      dicTmp.Add("VarToUseInfo", dicVarToUse);

                      dicCustomMetaData.Add("ISCODESELECTION", "true");

                      foreach (var kvp in dicVarSelMetaData)
                      {
                        dicCustomMetaData.Add(kvp.Key, kvp.Value);
                      }

                      // Create a dictionary attribute for the varsel editor...
                      var dicAttr1 = new PropertyGridHelper.DictionaryAttribute(dicTmp);
                      var editAttr1 = new EditorAttribute(typeof(GenericVariableSelectionEditor),
                        typeof(GenericVariableSelectionEditor));

                      lAttrParams.Add(dicAttr1);
                      lAttrParams.Add(editAttr1);
                    }
                  }
                }

                bool bAggregated = false;

                // If an aggregate property...
                if (bPropVisible && IsAggregatedField(rbmdInfo))
                {
                  // Put the bits into the aggregates dictionary to consider after we are
                  // done processing the recursion.  The aggregated control itself is generated
                  // at the end of the recursion...

                  // Remember, we used wbInfo.Push(mdi.Key) to get the structure and add the
                  // property name as well, to associate a back reference there...
                  wbInfo.Push(pi.Name);
                  // Clone the Stack...
                  Stack<string> clWbInfo = ExtensionMethods.Clone(wbInfo);
                  wbInfo.Pop();
                  string snTmp = "";
                  while (clWbInfo.Count > 0)
                  {
                    snTmp += clWbInfo.Pop();
                    if (clWbInfo.Count > 0)
                    {
                      snTmp += "|";
                    }
                  }

                  // An aggregated property's value must be a bool. Any other value throws on this
                  // cast.
                  UpdateAggregatedField(aggFieldMap, rbmdInfo, pi.Name, snTmp, (bool)tmpObjVal);

                  bAggregated = true;
                }

                if (bPropVisible && !bAggregated)
                {
                  // Not an aggregate (the most normal case)...

                  // Add a prop to reconstitute a bit later...
                  wbInfo.Push(pi.Name);
                  // Parameter fields are placed by their structure tag under the top-level
                  // parents, not under the local destination, so every depth shares one grouping.
                  AmorphicObject localDst = PrepareStructure(parentDst, sStructure);
                  AmorphicObject localVal = PrepareStructure(parentVal, sStructure);

                  // The custom metadata attribute is added only when some validation or selection
                  // hint was recorded.
                  if (dicCustomMetaData.Count > 0)
                  {
                    // Generate the custom meta data attribute...
                    CustomMetaDataAttribute cmda1 = new CustomMetaDataAttribute(dicCustomMetaData);

                    lAttrParams.Add(cmda1);
                  }

                  // The displayed field holds the real value, while the matching field in localVal
                  // holds the graph path used to write the value back into the metadata.
                  localDst.AddField(pi.Name, tmpObjVal, tmpTypeVal, sDisplayName, sDescription, sRegEx,
                    bIsReadOnly, true, false, iIndex, null, null, lAttrParams, null);

                  // Add the structure to the DESTINATION to serialize back into meta data...
                  // Adding the object AFTER serialization is fine, it will still exist as a reference
                  // on the incoming structure...

                  // Clone the Stack...
                  localVal.AddField(pi.Name, wbInfo.ReversedClone(), wbInfo.GetType(),
                    sDisplayName, sDescription, sRegEx, bIsReadOnly, true, false, iIndex);

                  // Undo the push we performed on wbInfo earlier...
                  wbInfo.Pop();
                }
              }
              else
              {
                // Default case...
                string sEmpty = "Empty";
                localAmObjDst.AddField(pi.Name, sEmpty, sEmpty.GetType(), sDisplayName, sDescription, sRegEx, bIsReadOnly, true, false, iOrder);
              }
            }
          }
          #endregion 
        }
      }

      //*****
      //* Deal with the aggregated fields if we had a backlog of such...
      //*****
      if (iCurrentDepth == 0 && aggFieldMap.Count > 0)
      {
        // Enumerate the remaining aggregated field handles...
        // The relevant fields are stuffed into a CustomMetaDataAttribute, so that a single
        // combo box control represents the whole aggregate.
        foreach (var kvp in aggFieldMap)
        {
          string sTmpName = MakeVariableName(kvp.Key);
          string sTmpDisplayName = kvp.Key;
          // The aggregate takes the smallest order among its members. For members ordered 7, 3 and
          // 5 it sorts at 3.
          int iTmpOrder = kvp.Value.Min(x => x.Item5);

          Tuple<string, string, string, string, int, bool> tupleModel;
          // The first member flagged in Item6 supplies the initial selection. With none flagged,
          // the first member is used.
          if (kvp.Value.Any(x => x.Item6))
          {
            tupleModel = kvp.Value.First(x => x.Item6);
          }
          else
          {
            tupleModel = kvp.Value.First();
          }

          string sTmpModel = tupleModel.Item2;
          string sTmpStructure = tupleModel.Item3;

          // Item1 values must be unique within one aggregate, or ToDictionary throws.
          CustomMetaDataAttribute cmdaTmp = new CustomMetaDataAttribute(kvp.Value.ToDictionary(x => x.Item1, x => x.Item2));

          // Create a Dictionary for the Aggregate Field Logging
          // Used to see whether a class has been created through an aggregate field, and
          // also used in serialization of an aggregated field
          CustomMetaDataAttribute cmdaTmp2 = new CustomMetaDataAttribute(new Dictionary<string, string>() { { "AggregateField", "true" } });

          List<Attribute> lAttrComboBox = new List<Attribute>();
          List<Attribute> lAttrComboBoxMeta = new List<Attribute>();
          lAttrComboBox.Add(cmdaTmp);
          lAttrComboBoxMeta.Add(cmdaTmp2);

          // Create a new attribute for a custom combo box editor to force the control
          // which weill be displayed in the property grid...  Do that as another attribute
          // to add to our construction list...
          EditorAttribute eaTmp = new EditorAttribute(typeof(CustomComboBoxEditor), typeof(CustomComboBoxEditor));
          lAttrComboBox.Add(eaTmp);

          // Push to the destination...
          wbInfo.Push(sTmpName);
          AmorphicObject localDst = PrepareStructure(parentDst, sTmpStructure);
          AmorphicObject localVal = PrepareStructure(parentVal, sTmpStructure);

          localDst.AddField(sTmpName, sTmpModel, typeof(string), sTmpDisplayName, "", null, false, true, false, iTmpOrder, null, null, lAttrComboBox);
          localVal.AddField(sTmpName, wbInfo.ReversedClone(), wbInfo.GetType(), sTmpDisplayName, "", null, false, true, false, iTmpOrder, null, null, lAttrComboBoxMeta);

          wbInfo.Pop();

        }
      }

      //*****
      //* Finish the creation of the misc. property AmorphicObject if we generated one...
      //*****
      if (amObjOther.FieldValues.Count > 0)
      {
        List<Attribute> lAttrOther = new List<Attribute>();
        lAttrOther.Add(new ExpandableObjectAttribute());
        if (stType == StructureType.Mask)
        {
          // Add an all children visible prop...
          amObjOther.AddField("propAllChildrenVisible", (bool?)true, typeof(bool?), "AllChildrenVisible");
          EditorAttribute eaMask1 = new EditorAttribute(typeof(WorkspaceMaskExpandableObjectEditor),
            typeof(WorkspaceMaskExpandableObjectEditor));
          lAttrOther.Add(eaMask1);
        }

        // The miscellaneous group is attached to this invocation's own destination under sMiscTag.
        // It uses order -1.
        amObjDst.AddField(sMiscTag, amObjOther, typeof(AmorphicObject), sMiscTag, "",
          null, false, true, false, -1, null, null, lAttrOther);
      }
    }

    /// <summary>
    /// Trims AmorphicObject representation for a DataMiner node.  The idea is to get rid of structure tags
    /// that are now known to be empty, so that more can be on the screen.
    /// </summary>
    /// <param name="amObj"></param>
    private static void TrimAmorphicObjectRepresentationForNode(PropertyGridHelper.AmorphicObject amObj)
    {
      // Null check...
      if (amObj == null)
        return;

      // The basic idea is to hit the root of the amorphic object (well, we can try any level, but to catch the
      // most bits, we'll hit the root and work our way down).  For any property that is an AmorphicObject, we'll
      // check to see if it has anything inside, and remove it if it does not...
      Queue<AmorphicObject> qEnum = new Queue<AmorphicObject>();
      Stack<AmorphicObject> sAmorphicToRemoveFields = new Stack<AmorphicObject>();
      Stack<string> sFieldsToPopOut = new Stack<string>();

      // A breadth-first pass records every (parent, field name) pair that holds an AmorphicObject.
      // Both stacks are pushed together and must stay the same length.
      qEnum.Enqueue(amObj);

      // Enumerate the entire structure first to locate the items to close/collapse...
      while (qEnum.Count > 0)
      {
        AmorphicObject amTmp = qEnum.Dequeue();
        // A null child value is still recorded as a pair above. It is only skipped for further
        // descent.
        if (amTmp == null)
          continue;

        // DynamicPropertyDescriptor
        foreach (var kvp in amTmp.FieldProperties)
        {
          // Only fields holding an AmorphicObject value are considered...
          if (kvp.Value.PropertyType == typeof(PropertyGridHelper.AmorphicObject))
          {
            sFieldsToPopOut.Push(kvp.Key);
            sAmorphicToRemoveFields.Push(amTmp);
            AmorphicObject amTmp2 = amTmp[kvp.Key] as AmorphicObject;

            qEnum.Enqueue(amTmp2);
          }
        }


      }

      // Now destroy fields working our way back up...
      while (sFieldsToPopOut.Count > 0)
      {
        string sFieldTmp = sFieldsToPopOut.Pop();
        AmorphicObject amStackTmp = sAmorphicToRemoveFields.Pop();
        AmorphicObject amSubObject = amStackTmp[sFieldTmp] as AmorphicObject;

        int iValsRemaining = amSubObject.FieldValues.Count;
        if (amSubObject.HasField("propAllChildrenVisible"))
        {
          // Give us one less to look out for...
          iValsRemaining -= 1;
        }

        // Removing happens after the enumeration has finished, so no FieldProperties collection is
        // modified while it is being iterated.
        if (iValsRemaining < 1)
        {
          // Empty this structure...
          amStackTmp.RemoveField(sFieldTmp);
        }
      }
    }



    #endregion Internal Methods
  }
}
