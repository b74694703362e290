using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Interop;
using System.Windows.Controls;
using System.IO;

using STATISTICA;
using PropertyGridHelper;
using YamlDotNet.Serialization;

namespace WorkspacePub
{
    [ComVisible(true)]
    [Guid("840F6AD2-A6A3-4166-A081-2340413FB2D2")]
    [ClassInterface(ClassInterfaceType.None)]
    [ProgId("AlreRen.STATISTICA.Solution.WorkspacePubBaseWPF")]
    public class WorkspacePubBaseWPF : IWorkspacePubBaseWPF
    {
        #region private objects
        private STATISTICADataMiner._DataMiner m_DataMinerObj;      //!< Analysis object as provided by SCF (or command line).
        private AmorphicObject m_MaskUIObj;                         //!< UI mask (serialized as a string to workspace_pub).
        private AmorphicObject m_WriteBackObj;                      //!< Work object for parameter object when setting values to the analysis. 
        private AlreRen.DataMinerNodes.View.WindowBaseForNode m_CurrentDialog; //!< Dialog that wwas most recently invoked.
        private AmorphicObject m_CurrentParamObj;                   //!< Parameter supplied by the most recently invoked dialog.
        #endregion
        public delegate Dictionary<string, object> ExtraInfoFcnDelegate(); //!< Method type for finding contextual data for sub-nodes.

        /// <summary>
        /// Return the UI handle of the active dialog, if any. Otherwise return IntPtr.Zero.
        /// </summary>
        /// <returns></returns>
        internal IntPtr CurrentUIHandle()
        {
            // Set only while a parameter dialog is modal, so outside that window this returns
            // IntPtr.Zero.
            if (m_CurrentDialog != null)
            {
                WindowInteropHelper iHelp = new WindowInteropHelper(m_CurrentDialog);
                return iHelp.Handle;
            }
            return IntPtr.Zero;
        }

        /// <summary>
        /// Collect some common key pieces of information and return them.
        /// </summary>
        /// <returns></returns>
        internal Dictionary<string, Object> GetExtraInfo()
        {
            // Sub-nodes query this through m_ExtraInfoFcn while the parameter dialog is open, so
            // the entries reflect that dialog.
            return new Dictionary<string, object>
            {
                { "ParentHandle", CurrentUIHandle() },
                { "ParamObj", m_CurrentParamObj },
                { "MaskObj", m_MaskUIObj }
            };
        }

        #region construction and initialization
        /// <summary>
        /// Simple constructor initializes private members.
        /// </summary>
        public WorkspacePubBaseWPF()
        {
            m_DataMinerObj = null;
            m_MaskUIObj = null;
            m_WriteBackObj = null;
            m_CurrentDialog = null;
            m_CurrentParamObj = null;
            // Bound once here; only InvokeParameterUI passes it on, the XML and YAML paths pass
            // null.
            m_ExtraInfoFcn = GetExtraInfo;
        }
        #endregion

        #region read/write to the analysis

        /// <summary>
        /// Write parameter information back to the analysis.
        /// </summary>
        /// <param name="paramObj">Parameter specification that we collected from UI.</param>
        /// <param name="changeObj">Object that specifies only the parameters that changed.</param>
        /// <param name="writebackObj">Specification that maps to the analysis.</param>
        public void WriteParametersToDM(AmorphicObject paramObj, AmorphicObject changeObj, AmorphicObject writebackObj)
        {
            WorkspaceSupport.WriteParametersBackToDM(m_DataMinerObj, paramObj, changeObj, writebackObj);
        }

        /// <summary>
        /// Write the simplified UI mask to the analysis (virtual call).
        /// </summary>
        /// <param name="maskObj"></param>
        public void WriteMaskToDM(AmorphicObject maskObj)
        {
            // Without an analysis the mask is quietly dropped.
            if (m_DataMinerObj != null)
            {
                string xml = maskObj.AmorphicObjectToString();
                m_DataMinerObj.SimplifiedUIMask = xml;
            }
        }

        /// <summary>
        /// Establish basic information from the analysis (virtual call).
        /// </summary>
        /// <param name="analysis"></param>
        /// <returns></returns>
        public bool InitializeObject(object analysis)
        {
            // Any object that does not implement the analysis interface makes this return false
            // and leaves m_DataMinerObj null.
            m_DataMinerObj = analysis as STATISTICADataMiner._DataMiner;
            if (m_DataMinerObj == null)
            {
                return false;
            }
            // An empty or whitespace mask leaves m_MaskUIObj null; callers build one on demand.
            string sXML = m_DataMinerObj.SimplifiedUIMask;

            if (!string.IsNullOrWhiteSpace(sXML))
            {
                m_MaskUIObj = AmorphicObject.StringToAmorphicObject(sXML, "");
            }

            // this call may also be required by the every control being used in the UI
            WorkspaceSupport.InitializationRBMDInfo();
            
            // the analysis is passed correctly, so return true;
            return true;
        }

        /// <summary>
        /// Center a standard NodeEditor dialog on top of the receiving STATISTICA window.
        /// </summary>
        /// <param name="dialog">The node edit dialog derived from WPF NodeDialogBase.</param>
        /// <param name="dmWindow">The relevant STATISTICA window.</param>
        void CenterDialogOnOwner(AlreRen.DataMinerNodes.View.WindowBaseForNode dialog, STATISTICA.Window dmWindow)
        {
            dialog.WindowStartupLocation = System.Windows.WindowStartupLocation.Manual;
            var screen = System.Windows.Forms.Screen.FromHandle(new IntPtr(dmWindow.Handle));
            int dlgLeft = dmWindow.Left;
            int dlgTop = dmWindow.Top;

            // Centers on the analysis window: a 1000-wide window at Left 100 and a 400-wide dialog
            // give 100 + 300 = 400. Negative results clamp to 0.
            int left = (int)(dlgLeft + (dmWindow.Width - dialog.Width) / 2);
            int top = (int)(dlgTop + (dmWindow.Height - dialog.Height) / 2);
            left = left >= 0 ? left : 0;
            top = top >= 0 ? top : 0;
            System.Drawing.Rectangle rect = screen.WorkingArea;
            // The centered position is offset from the working area of the screen that holds the
            // analysis window, so it is shifted by that area's origin.
            rect.Offset(left, top);
            dialog.Left = rect.Left;
            dialog.Top = rect.Top;
        }
        #endregion

        /// <summary>
        /// Use reflection and event handling to work up a modal parameter dialog (virtual call).
        /// </summary>
        public bool InvokeParameterUI()
        {
            bool dialogReturnsTrue = false; // not successful
            var dialog = new ParameterEditDialog();
            
            if (m_MaskUIObj == null)
            {
                // Lazily built from the analysis when no mask was stored in SimplifiedUIMask.
                m_MaskUIObj = WorkspaceSupport.GenerateObjectForMaskUI(m_DataMinerObj, null);
            }
            var tup = WorkspaceSupport.GenerateObjectForParameterUI(m_ExtraInfoFcn, 
                m_DataMinerObj, m_MaskUIObj);
            var inDMaoParams = tup.Item1;
            m_WriteBackObj = tup.Item2;

            dialog.AssignObjectToDisplay(inDMaoParams);

            m_CurrentDialog = dialog;
            m_CurrentParamObj = inDMaoParams;
            var helper = new WindowInteropHelper(dialog);
            // Setting the native owner keeps the modal WPF dialog above the analysis window and
            // tied to it.
            helper.Owner = (IntPtr)m_DataMinerObj.Window.Handle;
            // Manual startup location is set inside this call; without it WPF would ignore the
            // computed Left and Top.
            CenterDialogOnOwner(dialog, m_DataMinerObj.Window);

            var dlgResult = dialog.ShowDialog();
            // Cleared once the modal loop ends so GetExtraInfo no longer reports a closed dialog
            // or its parameters.
            m_CurrentParamObj = null;
            m_CurrentDialog = null;
            if (dlgResult == true)
            {
                WriteParametersToDM(dialog.DataObject(), dialog.DataChanges(), m_WriteBackObj);
                dialogReturnsTrue = true; // else it was cancel clicked
            }
            // Released on both OK and Cancel, after the write-back has read the dialog's data.
            ReleaseAmorphicObject(inDMaoParams);
            return dialogReturnsTrue;
        }

        /// <summary>
        /// Use reflection and event handling to work up a modal mask dialog (virtual call).
        /// </summary>
        /// <returns></returns>
        public bool InvokeMaskUI() 
        {
            bool dialogReturnsTrue = false; // not successful
            var dialog = new MaskEditDialog();
            
            // The existing mask is passed in so the regenerated mask builds on it.
            m_MaskUIObj = WorkspaceSupport.GenerateObjectForMaskUI(m_DataMinerObj, m_MaskUIObj);
            dialog.AssignObjectToDisplay(m_MaskUIObj);
            
            var helper = new WindowInteropHelper(dialog);
            helper.Owner = (IntPtr)m_DataMinerObj.Window.Handle;
            CenterDialogOnOwner(dialog, m_DataMinerObj.Window);

            var dlgResult = dialog.ShowDialog();
            if (dlgResult == true)
            {
                WriteMaskToDM(dialog.DataObject());
                dialogReturnsTrue = true; // else it was cancel clicked
            }
            // released in workspace pub proper
            return dialogReturnsTrue;
        }

        /// <summary>
        /// Called just before the UI gets up to return a string for generating the simplified UI
        /// (virtual call).
        /// </summary>
        /// <returns></returns>
        public string GetSimplifiedUIXML()
        {
            if (m_MaskUIObj == null)
            {
                m_MaskUIObj = WorkspaceSupport.GenerateObjectForMaskUI(m_DataMinerObj, null);
            }
            var tup = WorkspaceSupport.GenerateObjectForParameterUI(null, 
                m_DataMinerObj, m_MaskUIObj);
            var aoParams = tup.Item1;
            // Kept so a later UpdateWorkspaceWithSimplifiedUIXML can reuse it without
            // regenerating.
            m_WriteBackObj = tup.Item2;
            var storeXml = aoParams.AmorphicObjectToString();
            ReleaseAmorphicObject(aoParams);
            return storeXml;
        }

        /// <summary>
        /// Receive Simplified UI XML from the workspace_pub utility and update corresponding 
        /// analysis parameters (virtual call).
        /// </summary>
        /// <param name="sXML">The XML sent in from the workspace_pub utility.</param>
        /// <returns></returns>
        public bool UpdateWorkspaceWithSimplifiedUIXML(string sXML)
        {
            bool success = true;
            bool madeAO = false;

            AmorphicObject maoParams = null;
            // When a write-back object remains from an earlier call, maoParams stays null and the
            // diff is taken against null.
            if (m_WriteBackObj == null)
            {
                var tup = WorkspaceSupport.GenerateObjectForParameterUI(null, m_DataMinerObj, m_MaskUIObj);
                m_WriteBackObj = tup.Item2;
                maoParams = tup.Item1;
                madeAO = true;
            }
            var toWriteObj = AmorphicObject.StringToAmorphicObject(sXML, "");
            // Only differing fields go into changeObj; an empty diff skips the write to the
            // analysis.
            var changeObj = WorkspaceSupport.GenerateAODiffObject(maoParams, toWriteObj, 0);
            if (changeObj != null && changeObj.FieldValues.Count > 0)
            {
                WriteParametersToDM(toWriteObj, changeObj, m_WriteBackObj);
            }
            // Only a write-back object built in this call is released; one left by
            // GetSimplifiedUIXML or InvokeParameterUI is kept for reuse.
            if (madeAO)
            {
                ReleaseAmorphicObject(m_WriteBackObj);
                m_WriteBackObj = null;
                ReleaseAmorphicObject(maoParams);
            }
            return success;
        }

        /// <summary>
        /// Passes the entire set of Parameter values, those shown on the property page(s), back using a 
        /// YAML string.  Assumes that it is OK to make this change -- checking with the dialog and 
        /// confirming unlocks is expected to be handled before calling this method.
        /// </summary>
        /// <param name="yamlString"></param>
        /// <returns></returns>
        public bool SetWorkspaceState(string yamlString) 
        {
            StringReader sReader = new StringReader(yamlString);
            IDeserializer deserializer = new DeserializerBuilder().Build();
            YamlDotNet.Core.Parser parser = new YamlDotNet.Core.Parser(sReader);
            // Anything other than a mapping at the top (a scalar, a list, an empty document)
            // yields null here and the method returns false without touching the analysis.
            Dictionary<object, object> topMain = deserializer.Deserialize(parser) as Dictionary<object, object>;
            if (topMain == null) {
                return false;
            }
            if (!topMain.ContainsKey("Nodes")) {
                return false;
            }
            Dictionary<object, object> nodesMain = topMain["Nodes"] as Dictionary<object, object>;
            if (nodesMain == null || !nodesMain.ContainsKey("Parameters")) {
                return false;
            }
            Dictionary<object, object> parValues = nodesMain["Parameters"] as Dictionary<object, object>;
            if (parValues == null) {       // odd... but not a fatal error... 
                return false;
            }
            // A mask generated here is not stored in m_MaskUIObj, unlike in the dialog paths.
            var maskObj = m_MaskUIObj ?? WorkspaceSupport.GenerateObjectForMaskUI(m_DataMinerObj, null);
            var tup = WorkspaceSupport.GenerateObjectForParameterUI(null, m_DataMinerObj, maskObj);
            AmorphicObject tObjForSet = tup.Item2;
            AmorphicObject tobjForRef = tup.Item1;
            // Work on a round-tripped copy so tobjForRef keeps the analysis values; the diff below
            // compares the two, and only fields that really changed are written back.
            AmorphicObject tObjForUse = AmorphicObject.StringToAmorphicObject(tobjForRef.AmorphicObjectToString(), "");
            // Each key is a '/'-separated path walked from the root of the copied parameter tree;
            // leading and trailing separators are trimmed first, so "/A/B/" and "A/B" both name
            // field B inside A.
            foreach (var pair in parValues) {
                char sep = '/';
                string keyComplex = pair.Key.ToString();
                keyComplex = keyComplex.Trim(new char[] { sep });
                string[] keyParts = keyComplex.Split(sep);
                string desiredValue = pair.Value.ToString();
                // Split always gives at least one element, so this rejects keys that are empty or
                // only separators or whitespace.
                if (keyParts.Length == 0 || string.IsNullOrWhiteSpace(keyParts[0])) {
                    throw new System.Runtime.InteropServices.COMException(
                        string.Format(AlreRen.STATISTICA.Solution.Resources.WorkspacePub.Resources.PSFInvalidEntry, keyComplex));
                }
                int iIdx = 0;
                string workingKey = string.Empty;   // for reporting 
                var workingAO = tObjForUse;

                foreach (var kPart in keyParts) {
                    // this replacement is just "smoothing" - so that if you do not guess the case of
                    // the text field exactly, we won't throw an exception
                    string adjustedKPart = kPart;
                    // An exact match wins; otherwise all-upper, then all-lower forms are tried.
                    // Mixed-case variants are not searched, so they fall through to the not-found
                    // error.
                    if (!workingAO.FieldProperties.ContainsKey(kPart)) {
                        if (workingAO.FieldProperties.ContainsKey(kPart.ToUpper())) {
                            adjustedKPart = kPart.ToUpper();
                        }
                        else if (workingAO.FieldProperties.ContainsKey(kPart.ToLower())) {
                            adjustedKPart = kPart.ToLower();
                        }
                    }
                    iIdx++;
                    // Only the last path segment is assigned; earlier segments must each resolve
                    // to a nested AmorphicObject.
                    if (iIdx == keyParts.Length) {       // this is the case where we do the actual update
                        DynamicPropertyDescriptor dpDesc = 
                            workingAO.FieldProperties.ContainsKey(adjustedKPart) ? 
                            workingAO.FieldProperties[adjustedKPart] : null;
                        string presentableDisplayName = dpDesc != null ? dpDesc.DisplayName : kPart;
                        object cvtVal = null;
                        if (dpDesc == null) {
                            // workingKey starts empty, so the reported path begins with the
                            // separator, for example "/Group/Field".
                            workingKey = string.Join(sep.ToString(), new string[] { workingKey, presentableDisplayName });
                            throw new System.Runtime.InteropServices.COMException(
                                string.Format(AlreRen.STATISTICA.Solution.Resources.WorkspacePub.Resources.PSFUnableToFindNodePath, 
                                workingKey));
                        }
                        string isOK = string.Empty;
                        try { 
                            cvtVal = DynamicPropertyDescriptor.ConvertToFieldValue(desiredValue, dpDesc);
                            workingAO[adjustedKPart] = cvtVal;
                            // The value is assigned before validation, so a rejected value stays
                            // in tObjForUse; nothing reaches the analysis because the exception
                            // leaves the method before the diff and write-back.
                            isOK = ((System.ComponentModel.IDataErrorInfo)workingAO)[adjustedKPart];
                            if (!string.IsNullOrEmpty(isOK)) {
                                isOK = string.Format(AlreRen.STATISTICA.Solution.Resources.WorkspacePub.Resources.PSFPropertySetFailure,
                                    presentableDisplayName, desiredValue, workingKey) + " " + isOK;
                                throw new System.Runtime.InteropServices.COMException(isOK);
                            }
                        }
                        catch {
                            string emsg = string.Format(AlreRen.STATISTICA.Solution.Resources.WorkspacePub.Resources.PSFPropertySetFailure,
                                presentableDisplayName, desiredValue, workingKey);
                            throw new System.Runtime.InteropServices.COMException(!string.IsNullOrEmpty(isOK) ? isOK : emsg);
                        }
                    }
                    else {                          // this is continuing to find the right set of properties to follow
                        string presentableDisplayName = workingAO.FieldProperties.ContainsKey(adjustedKPart) &&
                            workingAO.FieldProperties[adjustedKPart] != null ? workingAO.FieldProperties[adjustedKPart].DisplayName : kPart;
                        workingKey = string.Join(sep.ToString(), new string[] { workingKey, presentableDisplayName });
                        workingAO = workingAO[adjustedKPart] as AmorphicObject;
                        if (workingAO == null) {
                            throw new System.Runtime.InteropServices.COMException(
                                string.Format(AlreRen.STATISTICA.Solution.Resources.WorkspacePub.Resources.PSFUnableToFindNodePath, 
                                workingKey));
                        }
                    }
                }
            }

            // Nothing is written when every path set a value equal to the current one, because the
            // diff then has no fields.
            AmorphicObject changeObj = WorkspaceSupport.GenerateAODiffObject(tobjForRef, tObjForUse, 0);
            if (changeObj != null && changeObj.FieldValues.Count > 0) {
                WriteParametersToDM(tObjForUse, changeObj, tObjForSet);
            }

            return true;
        }

        /// <summary>
        /// Create a release method to act on the analysis to return things to a cleared state.
        /// </summary>
        public void ReleaseObject()
        {
            // Drops the references only; it does not release any AmorphicObject contents.
            m_DataMinerObj = null;
            m_MaskUIObj = null;
            m_WriteBackObj = null;
        }

        /// <summary>
        /// Manually close AmorphicObject, which contains dictionary fields.
        /// </summary>
        /// <param name="aoObj"></param>
        private void ReleaseAmorphicObject(AmorphicObject aoObj)
        {
            // Recursion stops on null nested objects.
            if (aoObj == null)
            {
                return;
            }
            foreach (var pPair in aoObj.FieldProperties)
            {
                // Nested objects are cleared depth-first; other fields are nulled, and
                // dictionaries held in a DictionaryAttribute are emptied first.
                if (pPair.Value.PropertyType == typeof(AmorphicObject))
                {
                    ReleaseAmorphicObject(aoObj[pPair.Key] as AmorphicObject);
                }
                else
                {
                    bool hasAttr;
                    var hasDictAttr = pPair.Value.GetAttribute<DictionaryAttribute>(out hasAttr);
                    if (hasAttr)
                    {
                        // Keys are copied to a list because assigning into the dictionary while
                        // enumerating its keys would throw.
                        foreach (string key in ((Dictionary<string, object>)hasDictAttr.Dictionary).Keys.ToList())
                        {
                            ((Dictionary<string, object>)hasDictAttr.Dictionary)[key] = null;
                        }
                        ((Dictionary<string, object>)hasDictAttr.Dictionary).Clear();
                    }
                    aoObj[pPair.Key] = null;
                }
            }
        }

        private ExtraInfoFcnDelegate m_ExtraInfoFcn;
    }
}
