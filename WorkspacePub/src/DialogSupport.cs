/// ---------------------------------------------------------
/// DialogSupport.cs
/// 
/// Purpose:  This is a class that can be used by the
///           DesignWindow of an SPCL-based workspace to 
///           provide a common set of methods common
///           to the DesignWindow's property grid.
///
/// ---------------------------------------------------------

// C# Using Clauses.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

// .NET Using Clauses.
using System.ComponentModel;
using System.Windows;

// WPFToolkit Using Clauses.
using Xceed.Wpf.Toolkit.PropertyGrid;
using Xceed.Wpf.Toolkit.PropertyGrid.Attributes;

using STATISTICA;         // Used to dig into Spreadsheets to show variables used.
using STATISTICADataMiner;   // STATISTICA References.
using static WorkspacePub.WorkspacePubBaseWPF;
using PropertyGridHelper;    // Used for several methods here.
using PropertyGrid = Xceed.Wpf.Toolkit.PropertyGrid.PropertyGrid;

namespace WorkspacePub
{
    // ------------------------------------------------------------
    // Begin Class Definition DialogSupport
    class DialogSupport
    {
        /// <summary>
        /// Records that a grid item was edited by mirroring its position in the change log. An item
        /// at Level 2 reached as A &gt; B &gt; C leaves the log holding A{ B{ C = true } }. Levels
        /// are created as needed, and existing levels are reused.
        /// </summary>
        public static bool AddChangeEntry(PropertyItem piObj, AmorphicObject aoChangeLog)
        {
            if (piObj == null) return false;
            bool bReturn = true;
            try
            {
                // Build Up the Hierarchy.
                Stack<DynamicPropertyDescriptor> ddStack = new Stack<DynamicPropertyDescriptor>();
                // Runs Level + 1 times, from the edited item up to its root ancestor. The item is
                // pushed first, so popping the stack yields the root first.
                for (int s = piObj.Level; s >= 0; --s)
                {
                    DynamicPropertyDescriptor ddValue = piObj.PropertyDescriptor as DynamicPropertyDescriptor;
                    ddStack.Push(ddValue);
                    piObj = piObj.ParentElement as PropertyItem;
                }

                // ao moves down one log level per popped descriptor and always points at the
                // container for the next name.
                AmorphicObject ao = aoChangeLog;

                while (ddStack.Count > 0)
                {
                    DynamicPropertyDescriptor dd = ddStack.Pop();
                    if (!ao.HasField(dd.Name))
                    {
                        object oValue = null;
                        Type tType = null;
                        bool bIsAmorph = false; // Gets Set in next if..
                        // An empty stack means this descriptor is the edited item itself, so its
                        // entry is a bool flag rather than a nested container.
                        if (ddStack.Count == 0)
                        {
                            // Last one.
                            oValue = true; tType = typeof(bool);
                            bIsAmorph = false;
                        }
                        else
                        {
                            oValue = new AmorphicObject(); tType = typeof(AmorphicObject);
                            bIsAmorph = true;
                        }

                        ao.AddField(dd.Name, oValue, tType, dd.DisplayName, dd.Description, dd.Category,
                            false, true, bIsAmorph, dd.PropertyOrder);
                    
                        // Set ao to the 'New' Amorph if checking the next level.
                        if(bIsAmorph == true) ao = ao[dd.Name] as AmorphicObject;
                    }
                    else
                    {
                        // Field Exists.  Get Object and re-assign ao.
                        if (ddStack.Count == 0)
                        {
                            // If we are here, then ao[dd.Name] has to be a bool...  Set it.
                            ao[dd.Name] = true;
                        }
                        else
                        {
                            ao = ao[dd.Name] as AmorphicObject;
                        }
                    }
                }
            }
            catch
            {
                // Any failure returns false. Fields already added to the log before the failure
                // stay there.
                bReturn = false;
            }
            return bReturn;
        }

        /// <summary>
        /// Sets only the propAllChildrenVisible and propVisible fields to bNewState, at every depth
        /// of maskObj. It walks nested AmorphicObject fields breadth-first and leaves other fields
        /// untouched. A null or field-less mask returns true with no change.
        /// </summary>
        public static bool SetVisibilityForAllChildren(AmorphicObject maskObj, bool bNewState)
        {
            bool bReturn = true;
            if (maskObj == null || maskObj.FieldValues.Count == 0) return bReturn;
            try
            {
                // Build Up the Hierarchy.
                Queue<AmorphicObject> aoQueue = new Queue<AmorphicObject>();
                aoQueue.Enqueue(maskObj);
                while (aoQueue.Count > 0)
                {
                    AmorphicObject ao = aoQueue.Dequeue();
                    foreach (KeyValuePair<string, DynamicPropertyDescriptor> kvp in ao.FieldProperties)
                    {
                        // Nested objects are queued and not assigned, so only flag fields ever
                        // receive the bool.
                        if (kvp.Value.PropertyType == typeof(AmorphicObject))
                        {
                            // Add 
                            AmorphicObject aoNext = ao[kvp.Key] as AmorphicObject;
                            if(aoNext != null) aoQueue.Enqueue(aoNext);
                        }
                        else
                        {
                            // Switch the Visiblity...
                            if(kvp.Key == "propAllChildrenVisible" || kvp.Key == "propVisible" )
                                ao[kvp.Key] = bNewState;
                        }
                    }
                }
            }
            catch
            {
                bReturn = false;
            }
            return bReturn;
        }
        
        /// <summary>
        /// Recomputes propAllChildrenVisible on each ancestor of piObj, but not on piObj itself,
        /// from that ancestor's immediate children. It goes bottom-up, so each parent reads the
        /// flag its child received one step earlier. Reversing the order would leave parents
        /// computed from stale child flags.
        /// </summary>
        public static bool SetVisibilityForParents(PropertyItem piObj, bool bNewValue)
        {
            bool bReturn = true;
            if (piObj == null) return bReturn;
            PropertyItem piWork = piObj;
            try
            {
                // Build Up the Hierarchy.
                for (int s = piWork.Level; s > 0; --s)
                {
                    piWork = piWork.ParentElement as PropertyItem ;
                    // A non-PropertyItem parent is skipped, but the level count still decreases,
                    // so the loop ends after Level steps.
                    if (piWork == null) continue;

                    AmorphicObject aoTest = piWork.Value as AmorphicObject;
                    if (aoTest != null && aoTest.HasField("propAllChildrenVisible"))
                    {
                        // Determine Flag.
                        bool? bNewFlag = DetermineVisibilityFlagShallow(aoTest);
                        aoTest["propAllChildrenVisible"] = bNewFlag;
                    }
                }
            }
            catch
            {
                bReturn = false;
            }
            return bReturn;
        }

        /// <summary>
        /// Tri-state summary of the direct children's visibility. It returns true when all are
        /// visible, false when all are hidden, and null when they are mixed or when no child
        /// carries a flag. Children true, true, false give null. Children false, false give false.
        /// </summary>
        public static bool? DetermineVisibilityFlagShallow(AmorphicObject aoObj)
        {
            bool? bReturn;
            int iTrueCount = 0;
            int iFalseCount = 0;
            AmorphicObject aoTest;
            foreach (KeyValuePair<string, DynamicPropertyDescriptor> kvp in aoObj.FieldProperties)
            {
                // Once both a true and a false have been seen, the result is null whatever
                // follows.
                if (iTrueCount > 0 && iFalseCount > 0) break;  // Nothing else to learn...
                if (kvp.Value.PropertyType == typeof(AmorphicObject))
                {
                    aoTest = aoObj[kvp.Key] as AmorphicObject;
                    if (aoTest != null && aoTest.HasField("propAllChildrenVisible"))
                    {
                        // A nested child's propAllChildrenVisible takes precedence over its own
                        // propVisible. A null value there means a mixed subtree, so the whole
                        // result is null immediately.
                        bool? bVisible = aoTest["propAllChildrenVisible"] as bool?;
                        if (bVisible == true) iTrueCount++;
                        else if (bVisible == false) iFalseCount++;
                        else return null;
                        continue;
                    }

                    if (aoTest != null && aoTest.HasField("propVisible"))
                    {
                        bool? bVisible = aoTest["propVisible"] as bool?;
                        if (bVisible == true) iTrueCount++;
                        else if (bVisible == false) iFalseCount++;
                        continue;
                    }
                }
                else
                {
                    // The object's own propVisible counts alongside its children's flags.
                    if (kvp.Key == "propVisible")
                    {
                        bool? bVisible = aoObj[kvp.Key] as bool?;
                        if (bVisible == true) iTrueCount++;
                        if (bVisible == false) iFalseCount++;
                    }
                }
            }

            // Now, Based on the Collected Data, return the correct answer.
            if (iTrueCount == 0 && iFalseCount == 0) bReturn = null;
            else if (iTrueCount == 0 && iFalseCount > 0) bReturn = false;
            else if (iTrueCount > 0 && iFalseCount == 0) bReturn = true;
            else bReturn = null;
            return bReturn;
        }
        
        /// <summary>
        /// Each call opens or closes exactly one more level of the grid. Expanding goes
        /// breadth-first, descends through items already expanded, and opens the first collapsed
        /// expandable item on each branch. Collapsing closes only the deepest expanded items.
        /// </summary>
        public static void ExpandCollapseObjectOneLevel(PropertyGrid ppGrid, bool bNewStatus, bool bAllowExpandLowest = false)
        {
            Queue<PropertyItem> piQueue = new Queue<PropertyItem>();
            if (bNewStatus == true)
            {
                // Make sure everything is in the queue.
                foreach (PropertyItem pi in ppGrid.Properties)
                {
                    piQueue.Enqueue(pi);
                }

                // Now Expand, but don't expand so far as to show the last level of properties being displayed.
                while(piQueue.Count > 0)
                {
                    PropertyItem piWork = piQueue.Dequeue();
                    // Items that are not expandable are dropped and their children are never
                    // visited.
                    if (piWork.IsExpandable)
                    {
                        // Check if it has sub-properties.
                        if (piWork.IsExpanded == false)
                        {
                            bool bExpandNow = true;
                            if (bAllowExpandLowest == false)
                            {
                                if (piWork.PropertyType == typeof(AmorphicObject))
                                {
                                    // Look for Expandable objects inside the amorphic object.
                                    AmorphicObject ao = piWork.Value as AmorphicObject;
                                    if (ao != null)
                                    {
                                        // Without bAllowExpandLowest, an AmorphicObject with no
                                        // field marked ExpandableObjectAttribute is left closed.
                                        // This keeps the final level of plain settings from
                                        // opening.
                                        if(ao.FieldProperties.Any(x => x.Value.Attributes.OfType<ExpandableObjectAttribute>().Count() > 0) == false)
                                        {
                                            bExpandNow = false;
                                        }
                                    }
                                }
                            }
                            if (bExpandNow || bAllowExpandLowest)
                            {
                                piWork.IsExpanded = true;
                            }
                        }
                        else
                        {
                            // Add sub items.
                            foreach (PropertyItem pi in piWork.Properties)
                            {
                                piQueue.Enqueue(pi);
                            }
                        }
                    }
                }
            }
            else
            {
                // Queue everything we know we need to consider - anything expanded.
                foreach (PropertyItem pi in ppGrid.Properties)
                {
                    // Collapsed top-level items are not queued, because nothing below them can be
                    // open.
                    if (pi.IsExpanded == true) piQueue.Enqueue(pi);
                }
                while (piQueue.Count > 0)
                {
                    PropertyItem piWork = piQueue.Dequeue();
                    bool bFoundExpanded = false;
                    foreach (PropertyItem pi in piWork.Properties)
                    {
                        if (pi.IsExpanded == true)
                        {
                            piQueue.Enqueue(pi);
                            bFoundExpanded = true;
                        }
                    }
                    // collapse the current node if we dont need to proceed towards the bottom of the heirarchy.
                    if (bFoundExpanded == false)
                    {
                        piWork.IsExpanded = false;
                    }
                }
            }
        }
        
        /// <summary>
        /// Opens the code selection dialog and returns the chosen codes. The current selection
        /// comes back unchanged on any missing input, failed check, exception or cancelled dialog.
        /// Keys other than RBMDInfo are read without a check, so a missing key throws and lands in
        /// the catch, which also returns the current selection.
        /// </summary>
        public static object CodeSelectionHelperFunction(object objCurrentSelection, Dictionary<string, object> parameters)
        {
            object objReturn = objCurrentSelection;

            // Make sure we have all of the DMI Related Information.
            if (parameters.ContainsKey("RBMDInfo") == false) return objReturn;

            // If we are here, then we had them.
            try
            {
                // First Check Parameters passed in - Make sure that we have everything we need to behave
                // properly...

                // (1) RBMDInfo Checks.
                STATISTICADataMiner.IDMNodeHelper idmNodeHelper = parameters["IDMNodeHelper"] as STATISTICADataMiner.IDMNodeHelper;
                STATISTICADataMiner.DataMinerNode node = parameters["DataMinerNode"] as STATISTICADataMiner.DataMinerNode;

                WorkspacePubBaseWPF.ExtraInfoFcnDelegate exiFcn = (WorkspacePubBaseWPF.ExtraInfoFcnDelegate)parameters["ExtraInfoFcn"];
                IntPtr iptrParentHandle = IntPtr.Zero;
                // ---------------------------
                // New Approach Required Setup for blank workspaces...
                // ---------------------------
                object oStructureTag = parameters["StructureTag"];

                Dictionary<string, object> dictResults = exiFcn();
                if (dictResults.ContainsKey("ParentHandle") == false ||
                    dictResults.ContainsKey("ParamObj") == false ||
                    dictResults.ContainsKey("MaskObj") == false) return objReturn;
                // The cast requires ParentHandle to be stored as an IntPtr, otherwise it throws
                // into the catch.
                iptrParentHandle = (IntPtr)dictResults["ParentHandle"];
                AmorphicObject paramObj = dictResults["ParamObj"] as AmorphicObject;

                // (2) IDMNodeHelper, DataMinerNode, ParentHandle and RunSchedule Checks.
                if (idmNodeHelper == null || node == null || paramObj == null) return objReturn;

                // Parent Handle must not be null.
                if (iptrParentHandle == IntPtr.Zero) return objReturn;
                
                // (3) VarToUse Checks...
                // If we are here, then we were called from a custom property handler.  For Codes (category or ordinal)
                // the selection function should be a code selection function.
                bool bLookingAtDataStructureElement = (node.Type == DMNodeType.scDMInputSpreadsheetNode);
                Dictionary<string, string> dictVarToUseReference = null;
                if (bLookingAtDataStructureElement)
                {
                    dictVarToUseReference = parameters["VarToUseInfo"] as Dictionary<string, string>;
                    if (dictVarToUseReference == null) return objReturn;
                }

                // (4) Get RBMDInformation.
                Dictionary<string, string> dictRBMD = parameters["RBMDInfo"] as Dictionary<string, string>;
                string sDialogTitle = dictRBMD["CODESELDIALOGTITLE"];
                int iDSIndex =  int.Parse(dictRBMD["CODESELDSINDEX"]);
                string sVarToUse = dictRBMD["CODESELVARTOUSE"];
                int iArrayElement;
                string sVariableIndex = dictRBMD["CODESELVARINDEX"];
                // iArrayElement is only a scratch target for TryParse. Defaults when unparsable:
                // at least 2 codes, at most 500, and a value range of int.MinValue..int.MaxValue.
                int iMinCount = int.TryParse(dictRBMD["CODESELMINCOUNT"], out iArrayElement) ? iArrayElement : 2;
                int iMaxCount = int.TryParse(dictRBMD["CODESELMAXCOUNT"], out iArrayElement) ? iArrayElement : 500;
                int iRangeMin = int.TryParse(dictRBMD["CODESELMINVALUE"], out iArrayElement) ? iArrayElement : int.MinValue;
                int iRangeMax = int.TryParse(dictRBMD["CODESELMAXVALUE"], out iArrayElement) ? iArrayElement : int.MaxValue;

                // Guarantees that First in the lookup below finds a match.
                if (bLookingAtDataStructureElement && dictVarToUseReference.ContainsValue(sVarToUse) == false)
                {
                    // Specifed Variable to use cannot be accessed...   Notify User and bail out now...
                    return objReturn;
                }

                // This Works!
                // =====================================================
                // Get Variable to use using an inputDataStructure
                // =====================================================
                string sKeyForVariableProperty;
                if (bLookingAtDataStructureElement == true)
                {
                    // Reverse lookup from a value to its key. If several keys share the value, the
                    // first in dictionary order is used.
                    sKeyForVariableProperty = (dictVarToUseReference.First(x => string.Compare(x.Value, sVarToUse) == 0)).Key;
                }
                else
                {
                    sKeyForVariableProperty = sVarToUse;
                }
                // Attempt to pull the variable selection...
                bool bValidPropertyAccess = false;
                object oVartoUse = WorkspaceSupport.FindProperty(node, sKeyForVariableProperty, paramObj, ref bValidPropertyAccess);
                // bValidPropertyAccess is set by FindProperty, and the returned value is not used
                // unless it is true.
                if (!bValidPropertyAccess)
                {
                    // notify user something is off
                    MessageBox.Show(AlreRen.STATISTICA.Solution.Resources.WorkspacePub.Resources.VariablePropertyCannotBeAccessed);
                    return objReturn;
                }
                // Get Dataset information --> Could attempt to GetLinkedVariables on 
                // dictVarToUseReference ... but that doesnt work in nested usage,
                // we have to assue that we are on the level of the working dataset...

                InputSpreadsheet iSpread = null;
                bool bInputDSConnected;
                try
                {
                    iSpread = idmNodeHelper.GetInputDatasetStructure2(node, iDSIndex, out bInputDSConnected);
                }
                catch
                {
                    iSpread = null;
                }

                if (iSpread == null)
                {
                    MessageBox.Show(AlreRen.STATISTICA.Solution.Resources.WorkspacePub.Resources.DataSourceCannotBeAccessed);
                    return objReturn;
                }

                string sValueVarToUse = "";
                // Check if we have a range of variables defined or a single variable.
                string[] sVarArray = (oVartoUse as string).Split('|');
                // A numeric index is 1-based: "2" on "X|Y|Z" selects Y.
                if (int.TryParse(sVariableIndex, out iArrayElement))
                {
                    int iIndex = iArrayElement;
                    // based on the information we have, read the variable to use value
                    // and select it.
                    if (sVarArray.Count() < iIndex)
                    {
                        MessageBox.Show(AlreRen.STATISTICA.Solution.Resources.WorkspacePub.Resources.VariableSpecifiedByIndexCannotBeAccessed);
                        return objReturn;
                    }
                    sValueVarToUse = sVarArray[iIndex - 1];
                }
                else
                {
                    // it wasnt't a numeric value, check to see if it is a range, or wild card.
                    bool bVarArrayIsValid = false;  // Let's keep this option open for now...
                    // "*" selects every listed variable, space-separated: "X Y Z".
                    if (string.Compare(sVariableIndex, "*") == 0)
                    {
                        // All Variables.
                        sValueVarToUse = string.Join(" ", sVarArray);
                        bVarArrayIsValid = true;
                    }
                    var rgxRangeCheck = new Regex(@"[1-6](\s*,\s*[1-6]\s*)*");
                    if (rgxRangeCheck.IsMatch(sVariableIndex))
                    {
                        // We have a string of variables selected, pull the correct variables out of the variable string
                        string sVariableString = "";
                        // A comma list picks several entries: "1,3" on "X|Y|Z" gives "X Z".
                        // Indices outside 1..count are dropped silently, and an empty result
                        // counts as invalid.
                        foreach (int i in (from s in sVariableIndex.Split(',') select int.Parse(s.Trim())).ToArray())
                        {
                            if (i >= 1 && i <= sVarArray.Count())
                            {
                                sVariableString = sVariableString + sVarArray[i - 1] + " ";
                            }
                        }
                        sValueVarToUse = sVariableString.Trim();
                        if (string.IsNullOrEmpty(sValueVarToUse) == false) bVarArrayIsValid = true;
                    }
                    if (bVarArrayIsValid == false)
                    {
                        MessageBox.Show(AlreRen.STATISTICA.Solution.Resources.WorkspacePub.Resources.VariableSpecifiedByIndexCannotBeAccessed);
                        return objReturn;
                    }
                }
                // Now, convert to a variable array for the variable to use here.
                object iVarArray = null;
                // Turns the space-separated names into variable numbers against the input
                // spreadsheet. The result may come back as one int or as an array.
                idmNodeHelper.VariableSelectionStringToArray(false, sValueVarToUse, iSpread, out iVarArray);
                int[] iVariableArray = ConvertVariableStringToNumbers(iVarArray);
                if (iVariableArray == null) return objReturn;
                // Every selected variable gets the same minimum and maximum code counts.
                int[] iMinArray = new int[iVariableArray.Count()];
                int[] iMaxArray = new int[iVariableArray.Count()];
                for (int ix = 0; ix < iVariableArray.Count(); ix++)
                {
                    iMinArray[ix] = iMinCount;
                    iMaxArray[ix] = iMaxCount;
                }

                // Initial Code Value for modeless form.
                string sInitCodeValue = objCurrentSelection as string;

                // sInitCodeValue goes in as the current codes and is replaced only when the dialog
                // returns true.
                if (idmNodeHelper.CodesSelectionDialog(
                    node,
                    iDSIndex,
                    (int)iptrParentHandle,
                    sDialogTitle,
                    (short)0,
                    iVariableArray,
                    iMinArray,
                    iMaxArray,
                    iRangeMin,
                    iRangeMax,
                    ref sInitCodeValue))
                {
                    objReturn = sInitCodeValue;
                }



            }
            catch
            {
                // Trouble reading the information here.
            }
            return objReturn;
        }

        // The STATISTICA COM methods require that variables that a selection result into
        // come back as an array of integer.  However, the selection dialog can return 
        // either an integer or an array of integers.  This method is used to convert
        // either to an array of integer for use here.
        // ------------------
        private static int[] ConvertVariableStringToNumbers(object codeVarArray)
        {
            // Check for an array.
            int[] base1Array = null;
            try
            {
                if (codeVarArray != null)
                {
                    if (codeVarArray is Array)
                    {
                        // It is an array, save it to an array collection.
                        Array varArray = (Array)codeVarArray;
                        base1Array = new int[varArray.Length];
                        int nCount = 0;
                        foreach (object item in varArray)
                        {
                            base1Array[nCount++] = (int)item;
                        }
                    }
                    else if (codeVarArray is int)
                    {
                        base1Array = new int[1]{(int)codeVarArray}; 
                    }
                }
            }
            catch
            {
                return null;
            }
            return base1Array;
        }

        /// <summary>
        /// Opens a variable selection dialog with 1 to 6 lists and returns the lists joined by '|'.
        /// Any other count reaches no switch case, so the current selection is returned unchanged.
        /// As with code selection, missing keys, failures and cancel all return
        /// objCurrentSelection.
        /// </summary>
        public static object VariableSelectionHelperFunction(object objCurrentSelection,
            Dictionary<string, object> parameters)
        {
            object objReturn = objCurrentSelection;

            // Make sure we have all of the DMI Related Information.
            if (parameters.ContainsKey("RBMDInfo") == false) return objReturn;

            // If we are here, then we had them.
            try
            {
                // First Check Parameters passed in - Make sure that we have everything we need to behave
                // properly...

                // (1) RBMDInfo Checks.
                STATISTICADataMiner.IDMNodeHelper idmNodeHelper = parameters["IDMNodeHelper"] as STATISTICADataMiner.IDMNodeHelper;
                STATISTICADataMiner.DataMinerNode node = parameters["DataMinerNode"] as STATISTICADataMiner.DataMinerNode;

                WorkspacePubBaseWPF.ExtraInfoFcnDelegate exiFcn = (WorkspacePubBaseWPF.ExtraInfoFcnDelegate)parameters["ExtraInfoFcn"];
                IntPtr iptrParentHandle = IntPtr.Zero;

                Dictionary<string, object> dictResults = exiFcn();
                if(dictResults.ContainsKey("ParentHandle") == false) return objReturn;
                iptrParentHandle = (IntPtr)dictResults["ParentHandle"];

                // (2) IDMNodeHelper, DataMinerNode, ParentHandle and RunSchedule Checks.
                if (idmNodeHelper == null || node == null) return objReturn;

                // Parent Handle must not be null.
                if (iptrParentHandle == IntPtr.Zero) return objReturn;
                
               
                // (4) Get RBMDInformation.
                Dictionary<string, string> dictRBMD = parameters["RBMDInfo"] as Dictionary<string, string>;
                int iVarListCount = int.Parse(dictRBMD["VARSELLISTCOUNT"]);
                string sDialogTitle = dictRBMD["VARSELDIALOGTITLE"];
                bool bAllowOverlap = bool.Parse(dictRBMD["VARSELALLOWOVERLAP"]);
                string sInclusionList = dictRBMD["VARSELINCLUSIONLIST"];
                int iDSIndex = int.Parse(dictRBMD["VARSELDSINDEX"]);

               
                // =====================================================
                // Get Dataset information --> Could attempt to GetLinkedVariables on 
                // dictVarToUseReference ... but that doesnt work in nested usage,
                // we have to assue that we are on the level of the working dataset...
                InputSpreadsheet iSpread = null;
                bool bInputDSConnected;
                try
                {
                    iSpread = idmNodeHelper.GetInputDatasetStructure2(node, iDSIndex, out bInputDSConnected);
                }
                catch
                {
                    iSpread = null;
                }

                if (iSpread == null)
                {
                    MessageBox.Show(AlreRen.STATISTICA.Solution.Resources.WorkspacePub.Resources.DataSourceCannotBeAccessed);
                    return objReturn;
                }

                // The spreadsheet's variable count becomes the default maximum per list.
                int iMaxVariables = iSpread.NumberOfVariables;
                // =====================================================
                
                
                // Put together the RBMD arguments for a Variable Selection Dialog
                // ----------------------------------------------------
                short sRestrictInput = 16384;
                object oRestrictRow = null;
                object[] sVarSelected = new object[iVarListCount];
                string[] sLegends = new string[iVarListCount];
                int[] iMinElements = new int[iVarListCount];
                int[] iMaxElements = new int[iVarListCount];
                int[] iVarFilterTypes = new int[iVarListCount];

                // if there is multiple variables
                int[] iSrcPosns = null;     // Value = position in array of dialog selections, index = position in available var selection box
                int[] iSelPosns = null;     // Value = position in array of variables, index = position in array of dialog selections
                // sVariableToUse: save to a declared variable - UIControl is handled by the objCurrentSelection
                string sVariableToUse = objCurrentSelection as string;
                string sRowFilter = string.Empty;
                // The mask is used only when IsValidVARSELMASK accepts it for this list count.
                if (dictRBMD.ContainsKey("VARSELRWMASK"))
                {
                    string sValue = dictRBMD["VARSELRWMASK"];
                    if (WorkspaceSupport.IsValidVARSELMASK(sValue, iVarListCount)) sRowFilter = sValue;
                }
                // The mask reorders lists for the dialog and back. With mask "2|3|1" and the
                // current value "A|B|C", the dialog receives "B|C|A" and iSelPosns becomes
                // [3,1,2]. Mapping the dialog's "B|C|A" through [3,1,2] after OK restores "A|B|C".
                if (iVarListCount > 1 && string.IsNullOrEmpty(sRowFilter) == false)
                {
                    iSrcPosns = (from s in sRowFilter.Split('|') select int.Parse(s)).ToArray();
                    string[] sVarParts = (sVariableToUse ?? string.Empty).Split('|');
                    sVariableToUse = string.Join("|", from x in iSrcPosns select (x <= sVarParts.Length ? sVarParts[x - 1] : ""));
                    iSelPosns = new int[iVarListCount];
                    for (int i = 1; i <= iVarListCount; i++) iSelPosns[iSrcPosns[i - 1] - 1] = i;
                }
                // A null current selection becomes one empty entry, so every list starts empty.
                string[] sVarToUseArray = (sVariableToUse ?? string.Empty).Split('|');
                int iVarToUseCount = sVarToUseArray.Count();
                Dictionary<string,int> dictVarFilterMappings = new Dictionary<string,int>();
                // Filter codes 1, 2 and 4 combine to 7 for all types. An empty measure type maps
                // to 0.
                dictVarFilterMappings.Add(VariableFilterTypes.CategoricalOnly.ToString(), 1);
                dictVarFilterMappings.Add(VariableFilterTypes.ContinuousOnly.ToString(), 2);
                dictVarFilterMappings.Add(VariableFilterTypes.OrdinalOnly.ToString(), 4);
                dictVarFilterMappings.Add(VariableFilterTypes.AllTypes.ToString(), 7);

                for (int i = 0; i < iVarListCount; i++)
                {
                    string sCaption = string.Format("VARSELLIST{0}CAPTION", i + 1);
                    string sMin = string.Format("VARSELLIST{0}MIN", i + 1);
                    string sMax = string.Format("VARSELLIST{0}MAX", i + 1);
                    string sType = string.Format("VARSELLIST{0}MEASURETYPE", i + 1);

                    // Lists beyond the entries in the current selection start empty.
                    sVarSelected[i] = iVarToUseCount >= i + 1 ? sVarToUseArray[i] : "";
                    // The default caption counts from zero: the first list is "Variable-0".
                    sLegends[i] = (string.IsNullOrWhiteSpace(dictRBMD[sCaption])) ? string.Format("Variable-{0}", i) : dictRBMD[sCaption];
                    int nTemp;
                    // Min defaults to 0 and max defaults to the spreadsheet's variable count when
                    // blank or unparsable.
                    iMinElements[i] = (string.IsNullOrWhiteSpace(dictRBMD[sMin]) || !int.TryParse(dictRBMD[sMin], out nTemp)) ? 0 : int.Parse(dictRBMD[sMin]);
                    iMaxElements[i] = (string.IsNullOrWhiteSpace(dictRBMD[sMax]) || !int.TryParse(dictRBMD[sMax], out nTemp)) ? iMaxVariables : int.Parse(dictRBMD[sMax]);
                    // A measure type name missing from the mapping throws, which returns the
                    // current selection.
                    iVarFilterTypes[i] = string.IsNullOrWhiteSpace(dictRBMD[sType]) ? 0 : dictVarFilterMappings[dictRBMD[sType]];
                }
                // ----------------------------------------------------

                // Evaluate the Methods on Change, to avoid Reentrancy here...
                bool bOkFormSeen = false;
                // Only an OK result sets bOkFormSeen and replaces objReturn.
                switch(iVarListCount)
                {
                    case 1:
                        if (idmNodeHelper.VarSelDialog1(
                            node,
                            iDSIndex,
                            (int)iptrParentHandle,
                            sRestrictInput,
                            oRestrictRow,
                            sDialogTitle,
                            sLegends[0],
                            iVarFilterTypes[0],
                            iMinElements[0],
                            iMaxElements[0],
                            ref sVarSelected[0]))
                        {
                            objReturn = sVarSelected[0];
                            bOkFormSeen = true;
                        }
                        break;
                    case 2:
                        if (idmNodeHelper.VarSelDialog2(
                            node,
                            iDSIndex,
                            (int)iptrParentHandle,
                            sRestrictInput,
                            bAllowOverlap,
                            oRestrictRow,
                            sDialogTitle,
                            sLegends[0],
                            iVarFilterTypes[0],
                            iMinElements[0],
                            iMaxElements[0],
                            ref sVarSelected[0],
                            sLegends[1],
                            iVarFilterTypes[1],
                            iMinElements[1],
                            iMaxElements[1],
                            ref sVarSelected[1]))
                        {
                            objReturn = $"{sVarSelected[0]}|{sVarSelected[1]}";
                            bOkFormSeen = true;
                        }
                        break;
                    case 3:
                        if (idmNodeHelper.VarSelDialog3(
                            node,
                            iDSIndex,
                            (int)iptrParentHandle,
                            sRestrictInput,
                            bAllowOverlap,
                            oRestrictRow,
                            sDialogTitle,
                            sLegends[0],
                            iVarFilterTypes[0],
                            iMinElements[0],
                            iMaxElements[0],
                            ref sVarSelected[0],
                            sLegends[1],
                            iVarFilterTypes[1],
                            iMinElements[1],
                            iMaxElements[1],
                            ref sVarSelected[1],
                            sLegends[2],
                            iVarFilterTypes[2],
                            iMinElements[2],
                            iMaxElements[2],
                            ref sVarSelected[2]))
                        {
                            objReturn = $"{sVarSelected[0]}|{sVarSelected[1]}|{sVarSelected[2]}";
                            bOkFormSeen = true;
                        }
                        break;
                    case 4:
                        if (idmNodeHelper.VarSelDialog4(
                            node,
                            iDSIndex,
                            (int)iptrParentHandle,
                            sRestrictInput,
                            bAllowOverlap,
                            oRestrictRow,
                            sDialogTitle,
                            sLegends[0],
                            iVarFilterTypes[0],
                            iMinElements[0],
                            iMaxElements[0],
                            ref sVarSelected[0],
                            sLegends[1],
                            iVarFilterTypes[1],
                            iMinElements[1],
                            iMaxElements[1],
                            ref sVarSelected[1],
                            sLegends[2],
                            iVarFilterTypes[2],
                            iMinElements[2],
                            iMaxElements[2],
                            ref sVarSelected[2],
                            sLegends[3],
                            iVarFilterTypes[3],
                            iMinElements[3],
                            iMaxElements[3],
                            ref sVarSelected[3]))
                        {
                            objReturn = $"{sVarSelected[0]}|{sVarSelected[1]}|{sVarSelected[2]}|{sVarSelected[3]}";
                            bOkFormSeen = true;
                        }
                        break;
                    case 5:
                        if (idmNodeHelper.VarSelDialog5(
                            node,
                            iDSIndex,
                            (int)iptrParentHandle,
                            sRestrictInput,
                            bAllowOverlap,
                            oRestrictRow,
                            sDialogTitle,
                            sLegends[0],
                            iVarFilterTypes[0],
                            iMinElements[0],
                            iMaxElements[0],
                            ref sVarSelected[0],
                            sLegends[1],
                            iVarFilterTypes[1],
                            iMinElements[1],
                            iMaxElements[1],
                            ref sVarSelected[1],
                            sLegends[2],
                            iVarFilterTypes[2],
                            iMinElements[2],
                            iMaxElements[2],
                            ref sVarSelected[2],
                            sLegends[3],
                            iVarFilterTypes[3],
                            iMinElements[3],
                            iMaxElements[3],
                            ref sVarSelected[3],
                            sLegends[4],
                            iVarFilterTypes[4],
                            iMinElements[4],
                            iMaxElements[4],
                            ref sVarSelected[4]))
                        {
                            objReturn = $"{sVarSelected[0]}|{sVarSelected[1]}|{sVarSelected[2]}|{sVarSelected[3]}|{sVarSelected[4]}";
                            bOkFormSeen = true;
                        }
                        break;
                    case 6:
                        if (idmNodeHelper.VarSelDialog6(
                            node,
                            iDSIndex,
                            (int)iptrParentHandle,
                            sRestrictInput,
                            bAllowOverlap,
                            oRestrictRow,
                            sDialogTitle,
                            sLegends[0],
                            iVarFilterTypes[0],
                            iMinElements[0],
                            iMaxElements[0],
                            ref sVarSelected[0],
                            sLegends[1],
                            iVarFilterTypes[1],
                            iMinElements[1],
                            iMaxElements[1],
                            ref sVarSelected[1],
                            sLegends[2],
                            iVarFilterTypes[2],
                            iMinElements[2],
                            iMaxElements[2],
                            ref sVarSelected[2],
                            sLegends[3],
                            iVarFilterTypes[3],
                            iMinElements[3],
                            iMaxElements[3],
                            ref sVarSelected[3],
                            sLegends[4],
                            iVarFilterTypes[4],
                            iMinElements[4],
                            iMaxElements[4],
                            ref sVarSelected[4],
                            sLegends[5],
                            iVarFilterTypes[5],
                            iMinElements[5],
                            iMaxElements[5],
                            ref sVarSelected[5]))
                        {
                            objReturn = $"{sVarSelected[0]}|{sVarSelected[1]}|{sVarSelected[2]}|{sVarSelected[3]}|{sVarSelected[4]}|{sVarSelected[5]}";
                            bOkFormSeen = true;
                        }
                        break;
                }

                // Sort the string in order
                if (bOkFormSeen && iVarListCount > 1 && iSelPosns != null)
                {
                   string[] sVarParts = (objReturn as string).Split('|');
                    objReturn = string.Join("|", from x in iSelPosns select sVarParts[x - 1]);
                }
                    
            }
            catch
            {
                // Trouble reading the information here.
            }
            return objReturn;
        }

        /// <summary>
        /// Returns the display-name path of the first field reporting an error, such as
        /// "|Group|Field", with a leading '|'. It returns an empty string when aoObject is valid.
        /// The search is breadth-first, so shallower errors are found before deeper ones.
        /// </summary>
        public static string GetErrorFieldName(AmorphicObject aoObject)
        {
            if (aoObject.IsValid() == true) return string.Empty;
            string sPath = string.Empty;
            // Work Queues to get caught up.
            Queue<AmorphicObject> aoQueue = new Queue<AmorphicObject>();
            // sQueue runs in step with aoQueue, and each entry holds the path of the object
            // dequeued with it.
            Queue<string> sQueue = new Queue<string>();
            aoQueue.Enqueue(aoObject);
            sQueue.Enqueue(string.Empty);
            // We will stop as soon as the first IsValid() == false is found.
            // Everything below it IsValid() == true, but we are more interested in
            // the 'most' false FieldName for form -> workspace cross communication.
            while (aoQueue.Count > 0)
            {
                string sPrevPath = sQueue.Dequeue();

                AmorphicObject ao = aoQueue.Dequeue();
                foreach (KeyValuePair<string, DynamicPropertyDescriptor> kvp in ao.FieldProperties)
                {
                    if (kvp.Value.PropertyType == typeof(AmorphicObject))
                    {
                        // Drill Down...
                        AmorphicObject aoNext = ao.FieldValues[kvp.Key] as AmorphicObject;
                        if (aoNext != null)
                        {
                            aoQueue.Enqueue(aoNext);
                            // add property name to the end of the work queue.
                            sQueue.Enqueue(sPrevPath + "|" + kvp.Value.DisplayName);
                        }
                    }
                    else
                    {
                        // Simple Property Check...
                        if (string.IsNullOrEmpty(((IDataErrorInfo)ao)[kvp.Key]) == false)
                        {
                            sPath = sPrevPath + "|" + ao.FieldProperties[kvp.Key].DisplayName;
                            return sPath;
                        }
                    }
                }
            }
            return sPath;
        }

        /// <summary>
        /// Returns a Tuple with Property Display Names as they exist in the
        /// GetProperties() object. All AmorphicObject Properties, except visualization
        /// properties, are checked for 'conflicts' that would cause the 'requirements'
        /// (required, visible, readonly) encoded by the developer to be violated.
        /// </summary>
        /// <param name="aoObject">An input AmorphicObject to be checked.</param>
        /// <returns>A Tuple of 'strings'.  In the default case (no conflicts) two empty
        /// strings are returned.  When conflicts are seen, the conflicting property
        /// is returned in Item1, and information about the conflict is returned in Item2.</returns>
        public static Tuple<string, string> GetDesignerConflicts(AmorphicObject aoObject)
        {
            // Initialize the return value.
            Tuple<string, string> tReturn = new Tuple<string, string>("", "");

            // Work Queues to get caught up.
            Queue<AmorphicObject> aoQueue = new Queue<AmorphicObject>();
            Queue<string> sQueue = new Queue<string>();
            aoQueue.Enqueue(aoObject);
            sQueue.Enqueue(string.Empty);
            while (aoQueue.Count > 0)
            {
                string sPrevPath = sQueue.Dequeue();

                AmorphicObject ao = aoQueue.Dequeue();

                // 'Meat is ahead...'
                if (ao.FieldProperties.All(x => x.Value.PropertyType != typeof(AmorphicObject)))
                {
                    // We will only check leaf nodes...

                    // Check for a requirements flags.
                    bool bRequired = (ao.HasField("propRequired") && ao["propRequired"] != null) ? (bool)ao["propRequired"] : false;
                    bool bReadOnly = (ao.HasField("propReadOnly") && ao["propReadOnly"] != null) ? (bool)ao["propReadOnly"] : false;
                    bool bVisible = (ao.HasField("propVisible") && ao["propVisible"] != null) ? (bool)ao["propVisible"] : false;

                    // The read-only check runs first, so a field that is both read-only and
                    // invisible reports the read-only message.
                    if(bRequired == true && bReadOnly)
                    {
                        // Conflict Found...
                        return new Tuple<string, string>(sPrevPath,
                            AlreRen.STATISTICA.Solution.Resources.WorkspacePub.Resources.DesignViewReadOnlyAndRequiredMessage);
                    }

                    if(bRequired == true && bVisible == false)
                    {
                        return new Tuple<string, string>(sPrevPath, AlreRen.STATISTICA.Solution.Resources.WorkspacePub.Resources.DesignViewInvisibleAndRequiredMessage);
                    }
                    
                }
                foreach (KeyValuePair<string, DynamicPropertyDescriptor> kvp in ao.FieldProperties)
                {
                    if (kvp.Value.PropertyType == typeof(AmorphicObject))
                    {
                        // Drill Down...
                        AmorphicObject aoNext = ao.FieldValues[kvp.Key] as AmorphicObject;
                        if (aoNext != null)
                        {
                            aoQueue.Enqueue(aoNext);
                            // add property name to the end of the work queue.
                            sQueue.Enqueue(sPrevPath + "|" + kvp.Value.DisplayName);
                        }
                    }
                }
            }
            return tReturn;
        }
    }
    // End Class Definition DialogSupport
    // ------------------------------------------------------------
}
