using System;
using System.Windows;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using Xceed.Wpf.Toolkit.PropertyGrid;
using Xceed.Wpf.Toolkit.PropertyGrid.Attributes;
using System.Text.RegularExpressions;
using System.Reflection;
using System.ComponentModel.DataAnnotations;
using PropertyGridHelper;
using System.Resources;
using Microsoft.Win32;
using STATISTICADataMiner;

namespace WorkspacePub {
  // This is a class to contain templates and structures that are shared among various aspects of the implementation of the GenericCodeNodes
  internal partial class WorkspaceSupport {

    ///////////////////////////////////////////////////////////////////////////////////////////////////////////////
    ///////////////////////////////////////////////////////////////////////////////////////////////////////////////
    private static Tuple<AmorphicObject, AmorphicObject> AddFieldsFromGCNAO(WorkspacePubBaseWPF.ExtraInfoFcnDelegate ExtraInfoFcn, IDMNodeHelper objNodeHelper, DataMinerNode nodeObj, Tuple<AmorphicObject, AmorphicObject> parentTuple, AmorphicObject srcObj,
      Stack<string> wbInfo, Stack<string> stInfo, StructureType stType = StructureType.Empty, AmorphicObject maskObj = null) {

      // Recursive builder for one level of a node's field definitions. Item1 of parentTuple is the
      // root parameter tree and Item2 the root mask tree; leaf parameters are written into those
      // roots at the path named by the structure tag, not into the trees returned here. The
      // returned tuple holds this level's mask tree first and parameter tree second.
      AmorphicObject paramAO = parentTuple.Item1;
      AmorphicObject maskAO = parentTuple.Item2;
      AmorphicObject curMaskAO = new AmorphicObject();
      AmorphicObject curParamAO = new AmorphicObject();
      //
      if ((curMaskAO == null) || (srcObj == null)) {
        // Only reached when srcObj is null, since curMaskAO was just constructed; the caller then
        // gets two empty objects.
        return new Tuple<AmorphicObject, AmorphicObject>(curMaskAO, curParamAO);
      } // end if
      //
      // iterate over the categories in the AO, with the lower PropertyOrder coming first
      foreach (var optionsCategory in srcObj.FieldProperties.GroupBy(x => x.Value.Category).OrderBy(x => x.Min(y => y.Value.PropertyOrder))) {
        //
        AmorphicObject tempMaskAO = null;
        AmorphicObject tempParamAO = null;
        //
        // determine whether this category gets its own structured section
        string curCategory = optionsCategory.Key;
        // A blank or whitespace category writes its fields straight into this level's objects. A
        // named category gets its own nested section and is pushed onto stInfo so that structure
        // tags built below include it.
        bool addCategory;
        bool popCategory = false;
        if (string.IsNullOrWhiteSpace(curCategory)) {
          addCategory = false;
          tempMaskAO = curMaskAO;
          tempParamAO = curParamAO;
        } // end if
        else {
          addCategory = true;
          tempMaskAO = new AmorphicObject();
          tempParamAO = new AmorphicObject();
          //
          stInfo.Push(curCategory);
          // Records the push so the matching Pop after the loop over this category keeps stInfo
          // balanced.
          popCategory = true;
        } // end else
        //
        // grab the appropriate AmorphicObject from the mask object to use in updating here
        AmorphicObject tempMaskObj = null;
        if (maskObj != null) {
          if (string.IsNullOrWhiteSpace(optionsCategory.Key)) {
            tempMaskObj = maskObj;
          } // end if
          else {
            // Mask sections are keyed by the cleaned category name, the same key used when the
            // section is added below, so a mask built by this method lines up with the parameter
            // pass.
            string cleanKeyName = MakeVariableName(optionsCategory.Key, true);
            tempMaskObj = maskObj[cleanKeyName] as AmorphicObject;
          } // end else
        } // end if
        //
        // iterate over the options in the dictionary that have this particular category (there could be some empty ones)
        foreach (var item in optionsCategory) {
          //
          string preVariableName = item.Key;
          string propDisplayName = item.Value.DisplayName;
          string propDescription = item.Value.Description;
          int propOrder = item.Value.PropertyOrder;
          //
          // retrieve the amorphic object representation of the mask for the current property if it was passed in
          AmorphicObject maskItemInfo = null;
          if (tempMaskObj != null) {
            // A missing entry gives null, and the field then falls back to the defaults taken from
            // the field definition.
            maskItemInfo = tempMaskObj[preVariableName] as AmorphicObject;
          } // end if
          //
          // check if we have an AmorphicObject in the item
          if (item.Value.PropertyType == typeof(AmorphicObject)) {
            // Each push must be undone right after the recursive call returns. Otherwise sibling
            // fields would inherit this child's path in their structure tags and their wbInfo
            // values.
            stInfo.Push(propDisplayName); // push display name not preVariableName because when reversed reconstructs correct SP
            wbInfo.Push(preVariableName);
            //
            var res = AddFieldsFromGCNAO(ExtraInfoFcn, objNodeHelper, nodeObj, parentTuple, (srcObj.FieldValues[preVariableName] as AmorphicObject), wbInfo, stInfo, stType, maskItemInfo); // recurse
            //
            wbInfo.Pop();
            stInfo.Pop();
            //
            AmorphicObject childMaskAO = res.Item1;
            AmorphicObject childParamAO = res.Item2;
            //
            // create new list of attributes that will be attached to this particular parameter being added to the AmorphicObject
            List<Attribute> propAttributes = new List<Attribute>();
            propAttributes.Add(new ExpandableObjectAttribute());
            //
            // special case for the mask
            if (stType == StructureType.Mask) {
              // Added to every nested mask object, even when the child is otherwise empty. That
              // makes FieldValues.Count at least one, so in the Mask pass the child section is
              // always added below.
              childMaskAO.AddField("propAllChildrenVisible", true, typeof(bool?), "AllChildrenVisible", "", null, false, false, false, -1); // add them all for now and filter in once grabbed (all mask structures need this)
              //
              EditorAttribute tempEA = new EditorAttribute(typeof(WorkspaceMaskExpandableObjectEditor), typeof(WorkspaceMaskExpandableObjectEditor));
              propAttributes.Add(tempEA);
            } // end if
            //
            // add the newly constructed AmorphicObject for this structured part of the masking parameter to the surrounding AmorphicObject
            if (childMaskAO.FieldValues.Count > 0) {
              //
              tempMaskAO.AddField(preVariableName, childMaskAO, typeof(AmorphicObject), propDisplayName, propDescription,
                                          Attrs: propAttributes, Order: propOrder);
              //
            } // end if
            //
            // only add to the parameters when building the parameter structure
            if ((stType == StructureType.Parameters) && (childParamAO.FieldValues.Count > 0)) {
              //
              tempParamAO.AddField(preVariableName, childParamAO, typeof(AmorphicObject), propDisplayName, propDescription,
                                          Attrs: propAttributes, Order: propOrder);
              //
            } // end if
            //
          } // end if
          else {
            //
            wbInfo.Push(preVariableName);
            //
            // build the structure tag from the keys in stInfo
            // the additional search prefix is only used for the parameters for determining the linked data/masking structures for specialized editors
            string structureTag = MakeStructureTag(stInfo, true);
            //
            // check if this particular parameter is from the mask structure, need special handling
            if (stType == StructureType.Mask) {
              // create an AmorphicObject for this parameter containing its metadata, since we need more field levels for this portion of the XML (each masking parameter can contain: name/value/type/visible/managedby/order)
              var tempDictForMask = new Dictionary<string, object>();
              // The keys used here (propDisplayName, propVisible, propReadOnly, propStructure,
              // propOrder) are read back by name and cast in the Parameters pass. Renaming one, or
              // changing its value type, makes those unboxing casts fail.
              tempDictForMask.Add("propDisplayName", propDisplayName);
              // Every field starts out visible. A field is hidden only when a stored mask carries
              // propVisible set to false.
              tempDictForMask.Add("propVisible", true); // defaults for this mask to be visible at first, takes hiding from the input GenericObject
              tempDictForMask.Add("propDescription", propDescription);
              tempDictForMask.Add("propReadOnly", false);
              tempDictForMask.Add("propStructure", structureTag);
              tempDictForMask.Add("propOrder", propOrder);
              //
              AmorphicObject maskInfoAO = CreateMaskObjectForGCNField(null, tempDictForMask, srcObj.FieldProperties[preVariableName]);
              //
              List<Attribute> propAttributes = new List<Attribute>();
              propAttributes.Add(new ExpandableObjectAttribute());
              //
              tempMaskAO.AddField(preVariableName, maskInfoAO, typeof(AmorphicObject), propDisplayName, propDescription,
                          Attrs: propAttributes, Order: propOrder);
              //
            } // end if
            else if (stType == StructureType.Parameters) {
              // check if there is a valid AmorphicObject for this particular parameter from the structure corresponding to the path given to the mask (i.e. proper top-level section and subsection)
              // if, so go ahead and grab the info items needed to construct the UI and the parameter storage structure, otherwise continue on using default values from the factory method
              //
              // Set to default vaules to start
              bool isReadOnly = false;
              // These defaults apply when no mask entry exists for the field. In that case the
              // field is shown as editable, at its declared order and type, with no validation
              // attributes.
              bool isVisible = true;
              int paramOrder = propOrder;
              bool isPassword = false;
              Type valueType = item.Value.PropertyType;
              List<Attribute> customMetaData = new List<Attribute>();
              Dictionary<string, string> dicCustomMeta = new Dictionary<string, string>();
              //
              // check if there is a valid AmorphicObject for this particular parameter from the structure
              if (maskItemInfo != null) {
                //
                // grab the basic metadata for the item, if it exists
                propDisplayName = maskItemInfo["propDisplayName"] as string;
                propDescription = maskItemInfo["propDescription"] as string;
                isReadOnly = (bool)maskItemInfo["propReadOnly"];
                //
                // determine if the particular parameter is visible
                isVisible = (bool)maskItemInfo["propVisible"];
                // The stored structure tag replaces the one computed from stInfo. This decides
                // where the value is placed in the root trees.
                structureTag = maskItemInfo["propStructure"] as string;
                paramOrder = (int)maskItemInfo["propOrder"];
                //
                if (isVisible == true) {
                  // grab the advanced metadata for the item, if its needed
                  bool propIsVarSelectionType = false;
                  bool propIsLongText = false;
                  bool propIsPassword = false;
                  //
                  propIsVarSelectionType = (maskItemInfo.HasField("propIsVariableSelection")) && ((bool)maskItemInfo["propIsVariableSelection"]);
                  propIsLongText = (maskItemInfo.HasField("propIsLongText")) && ((bool)maskItemInfo["propIsLongText"]);
                  propIsPassword = (maskItemInfo.HasField("propIsPassword")) && ((bool)maskItemInfo["propIsPassword"]);
                  //
                  isPassword = propIsPassword;
                  //
                  // string AOs:
                  if ((valueType == typeof(string)) && (propIsVarSelectionType == false)) {
                    //
                    if ((maskItemInfo.HasField("propRequired")) && ((bool)maskItemInfo["propRequired"])) {
                      RequiredAttribute ra = new RequiredAttribute();
                      // For a string, an empty value then fails the required check the same way a
                      // null does.
                      ra.AllowEmptyStrings = false;
                      customMetaData.Add(ra);
                      dicCustomMeta.Add("Required", "true");
                    } // end if
                    if (maskItemInfo.HasField("propMinLength")) {
                      // Length limits are applied only when the stored value is a boxed int. Other
                      // types are ignored.
                      if ((maskItemInfo["propMinLength"] as int?).HasValue) {
                        customMetaData.Add(new MinLengthAttribute((int)(maskItemInfo["propMinLength"])));
                        dicCustomMeta.Add("MinLength", maskItemInfo["propMinLength"].ToString());
                      } // end if
                    } // end if
                    if (maskItemInfo.HasField("propMaxLength")) {
                      if ((maskItemInfo["propMaxLength"] as int?).HasValue) {
                        customMetaData.Add(new MaxLengthAttribute((int)(maskItemInfo["propMaxLength"])));
                        dicCustomMeta.Add("MaxLength", maskItemInfo["propMaxLength"].ToString());
                      } // end if
                    } // end if
                    if ((maskItemInfo.HasField("propRegexMatch")) && (string.IsNullOrEmpty(maskItemInfo["propRegexMatch"] as string) == false)) {
                      customMetaData.Add(new RegularExpressionAttribute(maskItemInfo["propRegexMatch"] as string));
                      dicCustomMeta.Add("Regex", maskItemInfo["propRegexMatch"].ToString());
                    } // end if
                    //
                    if (propIsLongText) {
                      customMetaData.Add(new EditorAttribute(typeof(PropertyGridHelper.MultiLineTextEditor), typeof(PropertyGridHelper.MultiLineTextEditor)));
                    } // end if
                    //
                    if (propIsPassword) {
                      // If both the long-text and password flags are set, two EditorAttributes are
                      // added; which one the grid uses is decided by the grid.
                      customMetaData.Add(new EditorAttribute(typeof(PropertyGridHelper.PasswordEditor), typeof(PropertyGridHelper.PasswordEditor)));
                    } // end if
                    //
                  } // end if
                  else if (valueType == typeof(int?)) {
                    //
                    if ((maskItemInfo.HasField("propRequired")) && ((bool)maskItemInfo["propRequired"])) {
                      RequiredAttribute ra = new RequiredAttribute();
                      ra.AllowEmptyStrings = false;
                      customMetaData.Add(ra);
                      dicCustomMeta.Add("Required", "true");
                    } // end if
                    // With no limits given, the range spans the whole int range, so the
                    // RangeAttribute always passes. Only explicitly stored limits are recorded in
                    // dicCustomMeta.
                    int minValueInt = int.MinValue;
                    int maxValueInt = int.MaxValue;
                    if (maskItemInfo.HasField("propMinValue")) {
                      if ((maskItemInfo["propMinValue"] as int?).HasValue) {
                        minValueInt = (int)(maskItemInfo["propMinValue"]);
                        dicCustomMeta.Add("MinValue", minValueInt.ToString());
                      } // end if
                    } // end if
                    if (maskItemInfo.HasField("propMaxValue")) {
                      if ((maskItemInfo["propMaxValue"] as int?).HasValue) {
                        maxValueInt = (int)(maskItemInfo["propMaxValue"]);
                        dicCustomMeta.Add("MaxValue", maxValueInt.ToString());
                      } // end if
                    } // end if
                    customMetaData.Add(new RangeAttribute(minValueInt, maxValueInt));
                  } // end else if
                  else if (valueType == typeof(double?)) {
                    //
                    if ((maskItemInfo.HasField("propRequired")) && ((bool)maskItemInfo["propRequired"])) {
                      RequiredAttribute ra = new RequiredAttribute();
                      ra.AllowEmptyStrings = false;
                      customMetaData.Add(ra);
                      dicCustomMeta.Add("Required", "true");
                    } // end if
                    double minValueDbl = double.MinValue;
                    double maxValueDbl = double.MaxValue;
                    if (maskItemInfo.HasField("propMinValue")) {
                      // The limit must be stored as a double. A boxed int does not unbox to
                      // double? here, so it is silently skipped.
                      if ((maskItemInfo["propMinValue"] as double?).HasValue) {
                        minValueDbl = (double)(maskItemInfo["propMinValue"]);
                        dicCustomMeta.Add("MinValue", minValueDbl.ToString());
                      } // end if
                    } // end if
                    if (maskItemInfo.HasField("propMaxValue")) {
                      if ((maskItemInfo["propMaxValue"] as double?).HasValue) {
                        maxValueDbl = (double)(maskItemInfo["propMaxValue"]);
                        dicCustomMeta.Add("MaxValue", maxValueDbl.ToString());
                      } // end if
                    } // end if
                    customMetaData.Add(new RangeAttribute(minValueDbl, maxValueDbl));
                  } // end else if
                  else if (propIsVarSelectionType) { // adds a variable selection button instead of a normal object (further restricted with the metadata added in first line below)
                    //
                    Dictionary<string, object> fcnDict = new Dictionary<string, object>();
                    // The editor receives everything it needs through the DictionaryAttribute: the
                    // callback, the node, the helper and the structure tag. The string keys must
                    // match what GenericVariableSelectionEditor reads.
                    PropertyGridHelper.GenericVariableSelectionEditor.VarSelectionHelperFcnDelegate tempVarSelectionFcn = DialogSupport.VariableSelectionHelperFunction;
                    //
                    // extract the current keys from the maskInfoAO to use while building the RBMDInfo object
                    Dictionary<string, string> propsToExtractFromMask = ExtractVarSelInfoFromMask(maskItemInfo);
                    //
                    fcnDict.Add("VariableSelectionHelper", tempVarSelectionFcn);
                    fcnDict.Add("ToolTipTextToUse", "Click to launch variable selection dialog.");
                    fcnDict.Add("DataMinerNode", nodeObj);
                    fcnDict.Add("IDMNodeHelper", objNodeHelper);
                    fcnDict.Add("ExtraInfoFcn", ExtraInfoFcn);
                    fcnDict.Add("RBMDInfo", propsToExtractFromMask);
                    fcnDict.Add("StructureTag", structureTag);
                    //
                    dicCustomMeta.Add("ISVARSELECTION", "true");
                    // Dictionary.Add throws if a key taken from the mask repeats a key already
                    // present, such as Required or ISVARSELECTION.
                    foreach (var itemCheck in propsToExtractFromMask) {
                      dicCustomMeta.Add(itemCheck.Key, itemCheck.Value);
                    } // end foreach
                    //
                    DictionaryAttribute tempDA = new DictionaryAttribute(fcnDict);
                    EditorAttribute tempEA = new EditorAttribute(typeof(PropertyGridHelper.GenericVariableSelectionEditor), typeof(PropertyGridHelper.GenericVariableSelectionEditor));
                    //
                    customMetaData.Add(tempDA);
                    customMetaData.Add(tempEA);
                  } // end else if
                } // end if
              } // end if
              //
              // only continue if the item is visible
              if (isVisible == true) {
                //
                // for every masking parameter that qualifies to be in the map, construct an AmorphicObject to contain its metadata (in preparation for reconstructing the appropriate format from the mask)
                AmorphicObject tempParamInfoValue = PrepareStructure(paramAO, structureTag);
                AmorphicObject tempMaskInfoValue = PrepareStructure(maskAO, structureTag);
                //
                object theValue;
                //
                // fill the attributes for the AO that have nested strucures containing multiple metadata entries
                if (dicCustomMeta.Count > 0) {
                  // Added only when some validation or selection metadata was recorded, so plain
                  // fields carry no CustomMetaDataAttribute.
                  CustomMetaDataAttribute tempCMD = new CustomMetaDataAttribute(dicCustomMeta);
                  customMetaData.Add(tempCMD);
                } // end if
                //
                theValue = srcObj.FieldValues[preVariableName];
                //
                // special case for "password" values, retrieve it from the node for editing here, wherein it will get re-obfuscated when put back
                if (isPassword) {
                  //
                  dynamic nodeParametersObject = nodeObj.ParametersObject;
                  string nodePassWord = string.Empty;
                  //
                  // the decryption method is not public, so it is invoked through reflection on the node's parameters object
                  MethodInfo mi = typeof(GenericCodeNode.GCNViewModel).GetMethod("DecryptString", BindingFlags.NonPublic | BindingFlags.Instance, null, CallingConventions.Any,
                                                                                 new Type[] { typeof(string), typeof(string).MakeByRefType(), typeof(IDMNodeHelper) }, null);
                  if (mi != null) {
                    // Index 1 receives the out value after Invoke, which is why it is read back
                    // from parms.
                    object[] parms = new object[] { (string)srcObj.FieldValues[preVariableName], nodePassWord, objNodeHelper };
                    if ((bool)mi.Invoke(nodeParametersObject, parms)) {
                      nodePassWord = (string)parms[1];
                    } // end if
                    else {
                      // A failed decryption also yields an empty string.
                      nodePassWord = string.Empty;
                    } // end else
                  } // end if
                  theValue = nodePassWord;
                } // end if
                //
                tempParamInfoValue.AddField(preVariableName, theValue, valueType, propDisplayName, propDescription,
                                            Attrs: customMetaData, ReadOnly: isReadOnly, IsObject: false, Order: paramOrder);
                //
                tempMaskInfoValue.AddField(preVariableName, wbInfo.ReversedClone(), wbInfo.GetType(), propDisplayName, propDescription,
                                           Attrs: null, ReadOnly: isReadOnly, IsObject: false, Order: paramOrder);
                //
              } // end if
            } // end else if
            else {
              // Any other structure type records a placeholder string for each leaf field in the
              // local mask.
              string tData1 = "Empty";
              tempMaskAO.AddField(preVariableName, tData1, tData1.GetType(), propDisplayName, propDescription,
                              Attrs: null, ReadOnly: false, IsObject: false, Order: propOrder);
              //
            } // end else
            //
            wbInfo.Pop();
            //
          } // end else
          //
        } // end foreach
        //
        // build up the AmorphicObject hierarchically outward
        if (addCategory) {
          // Must match the key used when looking up maskObj above.
          var cleanKeyName = MakeVariableName(curCategory, true);
          //
          // add singly nested object to the AmorphicObject as an additional structured section
          List<Attribute> propAttributes = new List<Attribute>();
          propAttributes.Add(new ExpandableObjectAttribute());
          //
          // special case for masks to contain some special metadata
          if (stType == StructureType.Mask) {
            tempMaskAO.AddField("propAllChildrenVisible", true, typeof(bool?), "AllChildrenVisible", "", null, false, false, false, -1); // add them all for now and filter in once grabbed (all mask structures need this)
            EditorAttribute tempEA = new EditorAttribute(typeof(WorkspaceMaskExpandableObjectEditor), typeof(WorkspaceMaskExpandableObjectEditor));
            propAttributes.Add(tempEA);
          } // end if
          //
          // only add the nested object if there is something inside the AmorphicObject to wrap
          if (tempMaskAO.FieldValues.Count > 0) {
            // Order -1 places the category section before ordered fields. Empty sections are
            // dropped.
            curMaskAO.AddField(cleanKeyName, tempMaskAO, typeof(AmorphicObject), curCategory, "",
                               Attrs: propAttributes, Order: -1);
            //
          } // end if
          //
          // only add to the parameters when building the parameter structure
          if ((stType == StructureType.Parameters) && (tempParamAO.FieldValues.Count > 0)) {
            curParamAO.AddField(cleanKeyName, tempParamAO, typeof(AmorphicObject), curCategory, "",
                               Attrs: propAttributes, Order: -1);
            //
          } // end if
          //
        } // end if
        //
        // restore the stInfo object to how it was before processing this loop
        if (popCategory) {
          stInfo.Pop();
        } // end if
        //
      } // end foreach
      //
      // when the AmorphicObjects are constructed correctly in a hierarchical fashion, trim them if they do not have any actual fields
      TrimAmorphicObjectRepresentationForNode(curMaskAO);
      TrimAmorphicObjectRepresentationForNode(curParamAO);
      //
      return new Tuple<AmorphicObject, AmorphicObject>(curMaskAO, curParamAO); // return, hierarchically, the mask and params ajoined outward
      //
    } // end method
    ///////////////////////////////////////////////////////////////////////////////////////////////////////////////
    ///////////////////////////////////////////////////////////////////////////////////////////////////////////////
  } // end class
} // end namespace
