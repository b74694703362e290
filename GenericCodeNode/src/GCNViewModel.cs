/*
 * Exposes a node's GCNData to the view layer and handles its password parameters. The view model
 * starts from a starter node, copies itself by writing and reading its own XML, and reports
 * changes and validity from the node data. The helper class finds the first code tab and the
 * parameters tabs. It builds a salt from a SHA-512 checksum of the current script text, then
 * passes each Password-typed parameter through the node helper's Ifqkwxc: true on Encrypt paths,
 * false on Decrypt paths. The salt comes from the script text, so editing the script changes it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using AlreRen.STATISTICA.Solution.Resources.GenericCodeNode;
using AlreRen.DataMinerNodes.ViewModel;
using System.Runtime.InteropServices;
using AlreRen.STATISTICA.NET.Include.Command;
using Serialization = AlreRen.DataMinerNodes.ViewModel.Serialization;

namespace GenericCodeNode
{
    [ComVisible(true), Guid("c9e2a4fb-3d45-11d4-9ff4-00c04fa0d540"), ClassInterface(ClassInterfaceType.None)]
    public class GCNViewModel : ViewModelMainBase, IGenericCodeNode
    {
        private GCNData m_NodeDataObj;

        /// <summary>
        /// Starts with the three default tabs from CreateStarterNode.
        /// </summary>
        public GCNViewModel()
            : base()
        {
            m_NodeDataObj = GCNData.CreateStarterNode();
        }

        /// <summary>
        /// Builds the starter node first, then wires commands against the given model.
        /// </summary>
        public GCNViewModel(IGCNModel model)
            : this()
        {
            WireCommands(model);
        }

        /// <summary>
        /// Null when no model is set or the model is not an IGCNModel.
        /// </summary>
        [XmlIgnore]
        public IGCNModel GNCModelInterface
        {
            get
            {
                if (ModelInterface != null && ModelInterface is IGCNModel)
                {
                    return ModelInterface as IGCNModel;
                }
                return null;
            }
        }

        [XmlIgnore]
        public string Title { get; set; }

        [XmlIgnore]
        public RelayCommand OKButtonClickedCommand
        {
            get;
            set;
        }

        public void OKButtonClickedCommandMethod(object val)
        {
        }

        /// <summary>
        /// The base wiring runs first; then the OK command is bound to its handler.
        /// </summary>
        public override void WireCommands(AlreRen.DataMinerNodes.ViewModel.IModel model)
        {
            base.WireCommands(model);

            OKButtonClickedCommand = new RelayCommand(this.OKButtonClickedCommandMethod);
        }

        // perform a deep copy of the view model
        protected override object CreateCopyViewModel()
        {
            // Members marked XmlIgnore, such as Title and the OK command, are not carried into the
            // copy. The node data goes through GCNData's own XML methods.
            string xmlData = SaveXML();
            return Serialization.DeserializeObject<GCNViewModel>(xmlData);
        }

        // return a string containing XML representation of this view model
        protected override string SaveXMLViewModel()
        {
            return Serialization.SerializeObject<GCNViewModel>(this);
        }

        public string SerializeForExport()
        {
            return SaveXMLViewModel();
        }

        [XmlIgnore]
        public bool ObjectChanged
        {
            get
            {
                return m_NodeDataObj.ObjectChanged;
            }
        }

        public GCNData NodeData
        {
            get { return m_NodeDataObj; }
            set { m_NodeDataObj = value; }
        }

        protected override void LoadThisObject(object obj)
        {
            base.LoadThisObject(obj);

            // The node data is taken by reference, so both view models share one GCNData
            // afterwards. If obj is not a GCNViewModel, this throws a NullReferenceException.
            m_NodeDataObj = (obj as GCNViewModel).NodeData;
        }

        [XmlIgnore]
        public bool ParametersAreValid
        {
            get
            {
                return m_NodeDataObj.ParametersAreValid;
            }
        }

        /// <summary>
        /// With the default null helper, Encrypt returns false and an empty output.
        /// </summary>
        bool EncryptString(string sInValue, out string sOutValue, STATISTICADataMiner.IDMNodeHelper nodeHelper = null)
        {
            return GCNViewModelHelper.Encrypt(sInValue, this, nodeHelper, out sOutValue);
        }

        bool DecryptString(string sInValue, out string sOutValue, STATISTICADataMiner.IDMNodeHelper nodeHelper = null)
        {
            return GCNViewModelHelper.Decrypt(sInValue, this, nodeHelper, out sOutValue);
        }
    };// end class GCNViewModel

    class GCNViewModelHelper
    {
        /// <summary>
        /// Computes the SHA-512 salt over the current code text. When the code tab uses a script
        /// file, that file is read.
        /// </summary>
        static string GetSaltKey(CodePageData cpdObj)
        {
            return PropertyGridHelper.HelperFunctions.GetCodeCheckSumBuffered_SHA512(GetCurrentCodeStream(cpdObj));
        }

        /// <summary>
        /// Computes the SHA-256 salt; DecryptPasswords uses it only after the SHA-512 salt fails.
        /// </summary>
        static string GetSaltKey_SHA256(CodePageData cpdObj)
        {
            return PropertyGridHelper.HelperFunctions.GetCodeCheckSumBuffered_SHA256(GetCurrentCodeStream(cpdObj));
        }

        static System.IO.Stream GetCurrentCodeStream(CodePageData cpdObj)
        {
            return Utilities.StreamFromString(GetScriptCode(cpdObj));
        }

        /// <summary>
        /// Returns the first code tab, or null for a null view model or a node without one.
        /// </summary>
        static internal CodePageData GetCodePageData(GCNViewModel viewModel)
        {
            if (viewModel == null)
            {
                return null;
            }

            IEnumerable<CodePageData> items = viewModel.NodeData.Tabs.OfType<CodePageData>();
            int count = items.Count();
            if (count <= 0)
            {
                return null;
            }
            return items.First();
        }

        /// <summary>
        /// Returns the first parameters tab; callers that use this ignore any later parameters
        /// tabs.
        /// </summary>
        static internal ParametersPageData GetParametersPageData(GCNViewModel viewModel)
        {
            if (viewModel == null)
            {
                return null;
            }

            IEnumerable<ParametersPageData> items = viewModel.NodeData.Tabs.OfType<ParametersPageData>();
            int count = items.Count();
            if (count <= 0)
            {
                return null;
            }
            return items.First();
        }

        /// <summary>
        /// Returns false with an empty output when there is no helper or no code tab. Otherwise it
        /// calls Ifqkwxc with true and returns true, so true only means the call was made.
        /// </summary>
        static internal bool Encrypt(string sInValue, GCNViewModel vmObj, STATISTICADataMiner.IDMNodeHelper nodeHelper, out string sOutValue)
        {
            sOutValue = string.Empty;
            if (nodeHelper == null)
            {
                return false;
            }
            CodePageData cpdObj = GCNViewModelHelper.GetCodePageData(vmObj);
            if (cpdObj == null)
            {
                return false;
            }

            string sSaltKey = GCNViewModelHelper.GetSaltKey(cpdObj);
            nodeHelper.Ifqkwxc(true, sInValue, sSaltKey, out sOutValue);

            return true;
        }

        /// <summary>
        /// Makes the same checks as Encrypt, then calls Ifqkwxc with false and the same SHA-512
        /// salt.
        /// </summary>
        static internal bool Decrypt(string sInValue, GCNViewModel vmObj, STATISTICADataMiner.IDMNodeHelper nodeHelper, out string sOutValue)
        {
            sOutValue = string.Empty;
            if (nodeHelper == null)
            {
                return false;
            }
            CodePageData cpdObj = GCNViewModelHelper.GetCodePageData(vmObj);
            if (cpdObj == null)
            {
                return false;
            }
            string sSaltKey = GCNViewModelHelper.GetSaltKey(cpdObj);
            nodeHelper.Ifqkwxc(false, sInValue, sSaltKey, out sOutValue);
            return true;
        }

        /// <summary>
        /// Gets the helper by casting the model to GCNModel, which fails for any other model. The
        /// salt is computed once and used for every field in every parameters tab.
        /// </summary>
        static internal void EncryptPasswords(GCNViewModel viewModel)
        {
            if (viewModel == null)
            {
                return;
            }

            CodePageData cpdObj = GCNViewModelHelper.GetCodePageData(viewModel);
            if (cpdObj == null)
            {
                return;
            }
            STATISTICADataMiner.IDMNodeHelper pNodeHelper = ((GCNModel)viewModel.GNCModelInterface).GetDataMinerHelper();

            string sSaltKey = GCNViewModelHelper.GetSaltKey(cpdObj);
            foreach (var paramsPage in viewModel.NodeData.Tabs.OfType<ParametersPageData>())
            {
                PropertyGridHelper.AmorphicObject ao = paramsPage.Parameters;
                foreach (System.Collections.Generic.KeyValuePair<string, PropertyGridHelper.DynamicPropertyDescriptor> pair in ao.FieldProperties)
                {
                    bool hasAtt = false;
                    PropertyGridHelper.CustomMetaDataAttribute attribObj = pair.Value.GetAttribute<PropertyGridHelper.CustomMetaDataAttribute>(out hasAtt);

                    // A field qualifies when its CustomMetaDataAttribute has GCNDisplayType equal
                    // to 'Password', compared case-sensitively. A value that is not a string is
                    // passed as null.
                    if (hasAtt && attribObj.Dictionary.ContainsKey("GCNDisplayType") && string.Compare(attribObj.Dictionary["GCNDisplayType"], "Password") == 0)
                    {
                        string sData = ao[pair.Key] as string;

                        string encryptedString;
                        pNodeHelper.Ifqkwxc(true, sData, sSaltKey, out encryptedString);

                        // The value is replaced in place, so a second run passes already processed
                        // text through again.
                        ao[pair.Key] = encryptedString;
                    }
                }
            }
        }

        /// <summary>
        /// Every parameters tab is processed. A null helper is replaced by the model's
        /// helper. Values are replaced in place, so calling this twice would decrypt already plain
        /// text.
        /// </summary>
        static public void DecryptPasswords(GCNViewModel viewModel, STATISTICADataMiner.IDMNodeHelper nodeHelper = null)
        {
            // Returns without changes when the node has no parameters tab or no code tab.
            ParametersPageData paramsPage = GCNViewModelHelper.GetParametersPageData(viewModel);
            if (paramsPage == null)
            {
                return;
            }

            CodePageData cpdObj = GCNViewModelHelper.GetCodePageData(viewModel);
            if (cpdObj == null)
            {
                return;
            }

            if (nodeHelper == null)
            {
                nodeHelper = ((GCNModel)viewModel.GNCModelInterface).GetDataMinerHelper();
            }

            string sSaltKey = GCNViewModelHelper.GetSaltKey(cpdObj);

            foreach (var page in viewModel.NodeData.Tabs.OfType<ParametersPageData>())
            {
            PropertyGridHelper.AmorphicObject ao = page.Parameters;
            foreach (System.Collections.Generic.KeyValuePair<string, PropertyGridHelper.DynamicPropertyDescriptor> pair in ao.FieldProperties)
            {
                bool hasAtt = false;
                PropertyGridHelper.CustomMetaDataAttribute attribObj = pair.Value.GetAttribute<PropertyGridHelper.CustomMetaDataAttribute>(out hasAtt);

                if (hasAtt && attribObj.Dictionary.ContainsKey("GCNDisplayType") && string.Compare(attribObj.Dictionary["GCNDisplayType"], "Password") == 0)
                {
                    string encryptedStr = ao[pair.Key] as string;

                    string decryptedOutputStr = "";
                    // If the call with the SHA-512 salt throws, it is retried with the SHA-256
                    // salt. If that also throws, a new exception wrapping the first error is
                    // raised, and fields handled before the failure keep their new values.
                    try
                    {
                        nodeHelper.Ifqkwxc(false, encryptedStr, sSaltKey, out decryptedOutputStr);
                    }
                    catch (Exception ex)
                    {
                        try
                        {
                            string sSaltKey_Alt = GCNViewModelHelper.GetSaltKey_SHA256(cpdObj);
                            nodeHelper.Ifqkwxc(false, encryptedStr, sSaltKey_Alt, out decryptedOutputStr);
                        }
                        catch (Exception)
                        {
                            throw new Exception("Could not decrypt the password(s). You may need to edit the node and reenter the password(s).\r\nError message:\r\n" + ex.ToString(), ex);
                        }
                    }

                    ao[pair.Key] = decryptedOutputStr;
                }
            }
            }
        }

        /// <summary>
        /// Resolves the first code tab, so a view model without one yields an empty string.
        /// </summary>
        static internal string GetScriptCode(GCNViewModel viewModel)
        {
            return GCNViewModelHelper.GetScriptCode(GCNViewModelHelper.GetCodePageData(viewModel));
        }

        /// <summary>
        /// In file mode the file is read: GetFileContentsFromEnterprise handles paths starting with
        /// 'ENTERPRISE:' in any letter case, and the disk loader handles all others. In embedded
        /// mode, ScriptCode is returned. A null page gives an empty string.
        /// </summary>
        static internal string GetScriptCode(CodePageData cpdObj)
        {
            string sCode = string.Empty;

            if (cpdObj != null)
            {
                if (cpdObj.UseScriptFile)
                {
                    if (cpdObj.ScriptFile.ToUpper().StartsWith("ENTERPRISE:"))
                    {
                        sCode = Utilities.GetFileContentsFromEnterprise(cpdObj.ScriptFile);
                    }
                    else
                    {
                        sCode = Utilities.GetFileContentsFromDisk(cpdObj.ScriptFile);
                    }
                }
                else
                {
                    sCode = cpdObj.ScriptCode;
                }
            }

            return sCode;
        }

        /// <summary>
        /// Checks only the first parameters tab and returns true at the first Password field
        /// holding a non-empty string.
        /// </summary>
        static internal bool HasPasswords(GCNViewModel viewModel)
        {
            ParametersPageData paramsPage = GCNViewModelHelper.GetParametersPageData(viewModel);
            if (paramsPage != null)
            {
                PropertyGridHelper.AmorphicObject ao = paramsPage.Parameters;
                foreach (System.Collections.Generic.KeyValuePair<string, PropertyGridHelper.DynamicPropertyDescriptor> pair in ao.FieldProperties)
                {
                    bool hasAtt = false;
                    PropertyGridHelper.CustomMetaDataAttribute attribObj = pair.Value.GetAttribute<PropertyGridHelper.CustomMetaDataAttribute>(out hasAtt);

                    if (hasAtt && attribObj.Dictionary.ContainsKey("GCNDisplayType") && string.Compare(attribObj.Dictionary["GCNDisplayType"], "Password") == 0 &&
                        !string.IsNullOrEmpty(ao[pair.Key] as string))
                    {
                        return true;
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Sets every Password field of the first parameters tab to an empty string, without using
        /// the helper or the salt.
        /// </summary>
        static internal void ClearPasswords(GCNViewModel viewModel)
        {
            ParametersPageData paramsPage = GCNViewModelHelper.GetParametersPageData(viewModel);
            if (paramsPage != null)
            {
                PropertyGridHelper.AmorphicObject ao = paramsPage.Parameters;
                foreach (System.Collections.Generic.KeyValuePair<string, PropertyGridHelper.DynamicPropertyDescriptor> pair in ao.FieldProperties)
                {
                    bool hasAtt = false;
                    PropertyGridHelper.CustomMetaDataAttribute attribObj = pair.Value.GetAttribute<PropertyGridHelper.CustomMetaDataAttribute>(out hasAtt);

                    if (hasAtt && attribObj.Dictionary.ContainsKey("GCNDisplayType") && string.Compare(attribObj.Dictionary["GCNDisplayType"], "Password") == 0)
                    {
                        ao[pair.Key] = string.Empty;
                    }
                }
            }
        }
    };// end class GCNViewModelHelper
}
