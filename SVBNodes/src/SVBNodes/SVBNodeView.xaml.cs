using System;

//.NET
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Markup;
using System.IO;
using System.Reflection;
using System.Linq;

//STATISTICA
using STATISTICADataMiner;
using AlreRen.STATISTICA.NET.Include.Command;
using AlreRen.DataMinerNodes.View;
using AlreRen.STATISTICA.Solution.Resources.SVBNodes;

namespace SVBNodes
{
    public partial class SVBNodeView : WindowBaseForNode
    {

        #region Interface
        public ISVBNodes m_ModelInterface = null;

        public SVBNodeView(ISVBNodes modelinterface)
        {
            //Save the interface.
            m_ModelInterface = modelinterface;

            //Loads the XAML.
            InitializeComponent();

            // "OK" button command.
            OKButtonClickedCommand = new RelayCommand(SVBNodesOKButtonMethod);
            edmnObject.OKButtonClickCommand = OKButtonClickedCommand;
            edmnObject.OKButtonClickCommandParameter = null;

            //By Group
            edmnObject.ByGroupButtonClickCommand = new RelayCommand(ByGroupButtonCommand);
            // Visibility of the by-group option depends only on the model, so it is set once at
            // construction.
            SupportByGroup();
        }

        //*******************************************************************
        //*
        //* Override event called after the Window is rendered.
        //*
        //*******************************************************************
        protected override void OnContentRendered(EventArgs e)
        {
            base.OnContentRendered(e);
            // Runs after rendering so the by-group check box reflects the model's current state.
            SetBygroupEnabled();


        }
        #endregion

        #region Public
        /// <summary>
        /// Public Object that need to bind to Property Page.
        /// </summary>
        public OTFClass DCObject
        {
            get;
            set;
        }

        /// <summary>
        /// "OK" button command
        /// </summary>
        public RelayCommand OKButtonClickedCommand { get; set; }

        /// <summary>
        /// "OK" button clicked command
        /// </summary>
        /// <param name="val"></param>
        public void SVBNodesOKButtonMethod(object val)
        {
        }

        /// <summary>
        /// Dynamically generate UI controls based on parameters dictionary.
        /// </summary>
        /// <param name="dictParam">Parameter dictionary</param>
        /// <param name="nodePtr">Parameter node pointer</param>
        /// <returns>true if UI successfully generated, otherwise false</returns>
        public bool AddDynamicContent(Dictionary<string, object> dictParam, DataMinerNode nodePtr, IDMNodeHelper DataMinerHelper)
        {
            //Get UI Priority dictionary
            var iCntrlsWPriority = dictParam.Keys.Where(sKey => (sKey.EndsWith("_PRIORITY")));//control names that have the _PRIORITY suffix
            char[] trimChars = { '_' };
            // Keys come from the "_PRIORITY" entries, so "_SPEED_PRIORITY" with value "3" becomes
            // 3 -> "SPEED". Two controls with the same priority make ToDictionary throw
            // ArgumentException, and a value that is not an integer makes int.Parse throw
            // FormatException.
            var dictCtrlsWPriority = iCntrlsWPriority.ToDictionary(sPriorityKey => int.Parse(dictParam[sPriorityKey].ToString()), sPriorityKey => sPriorityKey.Replace("_PRIORITY", "").Trim(trimChars));
            // Both this map and the tab-name map are rebuilt in priority order. Later steps rely
            // on enumeration following that insertion order, so tabs and controls appear by
            // ascending priority.
            var dictCtrlsWPriorityEnum = dictCtrlsWPriority.OrderBy(kvp => kvp.Key).ToDictionary(kvp => kvp.Key, kvp => kvp.Value);
            //sorted using OrderBy

            //Get Tab name dictionary
            var dictTabnames = dictParam.Where(kvp => kvp.Key.EndsWith("_NEWTAB")).Select(kvp => new KeyValuePair<int, string>(int.Parse(dictParam[kvp.Key.Replace("_NEWTAB", "_PRIORITY")].ToString()), kvp.Value.ToString())).OrderBy(kvp => kvp.Key).ToDictionary(kvp => kvp.Key, kvp => kvp.Value);
            //sorted using OrderBy

            //get the tab name and help id mapping
            var dictHelpIds = dictParam.Where(kvp => kvp.Key.EndsWith("_NEWTAB")).ToDictionary(kvp => kvp.Value.ToString(), kvp => dictParam.ContainsKey(kvp.Key.Replace("_NEWTAB", "_HELPID")) ? dictParam[kvp.Key.Replace("_NEWTAB", "_HELPID")].ToString() : "None");

            //if no tabs were specified, then set first tab for controls
            if (dictTabnames.Count == 0 && dictCtrlsWPriorityEnum.Count > 0)
            {
                // The default tab uses the lowest control priority as its key. That way the first
                // control in ConstructOTFObjectForDataContext opens a tab, so its ValueList is
                // written.
                dictTabnames.Add(dictCtrlsWPriorityEnum.First().Key, SVBNodesResource.ID_SVBNODES_PARAMETERS1);
                dictHelpIds[SVBNodesResource.ID_SVBNODES_PARAMETERS1] = "None";
            }

            //Construct OTF data object
            //Construct XAML object
            List<TabContentClass> lTabObjs;
            if (dictCtrlsWPriorityEnum.Count()>0)
            {
                // ValueListN built here is matched with the Nth tab in ConstructXAMLObjs. Every
                // tab writes its list, even when it holds no visible control.
                DCObject = ConstructOTFObjectForDataContext(dictParam, dictCtrlsWPriorityEnum, dictTabnames, nodePtr, DataMinerHelper);
                lTabObjs = ConstructXAMLObjs(dictTabnames, dictHelpIds);
            }
            else
            {
                lTabObjs = ConstructNoParamXAMLObj();
                DCObject = new OTFClass();
            }

            // Only the first element is used. If it is not a PropertySheet, no pages are drawn,
            // yet the method still returns true.
            var ps = edmnObject.PropertySheetControl[0] as PropertySheet;
            if (ps != null)
            { 
                //clear existing controls from property sheet 
                ps.PropertyPagesCollection.Clear();

                //draw controls onto each tab now
                foreach (var tab in lTabObjs)
                {
                    var pp = new PropertyPage();
                    var myframe = new Frame();

                    //align myframe to top
                    myframe.VerticalAlignment = VerticalAlignment.Top;
                    myframe.HorizontalAlignment = HorizontalAlignment.Stretch;

                    myframe.Content = tab.XAMLObj;
                    pp.NodeName = tab.TabName;

                    //add frame to the property page
                    pp.Children.Add(myframe);
                    // The help id must be a decimal integer string, or int.Parse throws
                    // FormatException.
                    pp.HelpId = int.Parse(tab.TabHelpId);
                    ps.PropertyPagesCollection.Add(pp);
                }
            }
            return true;
        }

        //*******************************************************************
        //*
        //* ByGroupButtonCommand:
        //*		Called by the ByGroup button.
        //* 	-Shows the bygroup dialog.
        //* 	-Updates the EditDataMinerNode ByGroup check box.
        //*******************************************************************

        public void ByGroupButtonCommand(object sender)
        {
            m_ModelInterface.ByGroupDialog();
            // The dialog may change the by-group setting, so the check box is refreshed after it
            // closes.
            SetBygroupEnabled();
        }

        public void SetBygroupEnabled()
        {
            edmnObject.EnableByGroupCheckBox(m_ModelInterface.IsByGroupForNodeOn());
        }
        public void SupportByGroup()
        {
            edmnObject.VisibleByGroup = m_ModelInterface.NodeSupportByGroup();
        }
        #endregion

        #region Private
        /// <summary>
        /// Generate class containing parameter data.
        /// </summary>
        /// <param name="paramDict">Parameter dictionary.</param>
        /// <param name="controlsDict">Parameter control dictionary</param>
        /// <param name="tabnamesDict">Tab name dictionary</param>
        /// <param name="nodePtr">Node pointer.</param>
        /// <returns>OTF class object to be displayed on the DataContext</returns>
        private OTFClass ConstructOTFObjectForDataContext(Dictionary<string, object> paramDict, Dictionary<int, string> controlsDict, Dictionary<int, string> tabnamesDict, DataMinerNode nodePtr, IDMNodeHelper DataMinerHelper)
        {
            OTFClass obj = new OTFClass();
            var valList = new List<Object>();
            int iCurrIndex = 0;
            bool bTabOpen = false;
            foreach (var controlKVP in controlsDict)
            {
                //if we need to create a new tab..
                if (tabnamesDict.ContainsKey(controlKVP.Key))
                {
                    // Each opened tab uses up an index, even when nothing in it is visible. For
                    // example, with tabs at priorities 1 and 5 and controls at 1, 2 and 5, the
                    // lists become ValueList1 = {1, 2} and ValueList2 = {5}.
                    if (bTabOpen || valList.Count > 0)
                    {
                        iCurrIndex++;
                        obj.AddProperty("ValueList" + iCurrIndex.ToString(), valList);
                    }
                    valList = new List<Object>();
                    bTabOpen = true;
                }
                //get all the parameters that are related to this control's dictionary param.
                var paramsRelatedToCurrCtrl = paramDict.Where(kvp => kvp.Key.StartsWith("_" + controlKVP.Value + "_")).ToDictionary<KeyValuePair<string, object>, string, object>(kvp => kvp.Key.Replace("_" + controlKVP.Value + "_", ""), kvp => kvp.Value);

                //add CurrentValue and ControlName parameters
                paramsRelatedToCurrCtrl.Add("CurrentValue", paramDict[controlKVP.Value]);
                paramsRelatedToCurrCtrl.Add("ControlName", controlKVP.Value);

                ValueType valueType = new ValueType(paramsRelatedToCurrCtrl, nodePtr, DataMinerHelper, this);
                // Hidden controls are still built but left out of the list, so they never reach
                // the UI.
                if (!valueType.objIsHidden)
                {
                    valList.Add(valueType);
                }
            }
            //Add the valuetype object to the list if a tab is open or the list is not empty.
            if (bTabOpen || valList.Count > 0)
            {
                iCurrIndex++;
                obj.AddProperty("ValueList" + iCurrIndex.ToString(), valList);
            }
            return obj;
        }

        private List<TabContentClass> ConstructXAMLObjs(Dictionary<int, string> dictTabnames, Dictionary<string, string> dictHelpIds)
        {
            string sDefaultHelpId = "6501";
            //load resources for datatemplates
            var resDict = (ResourceDictionary)XamlReader.Load(StreamFromString(GetEmbeddedFileContents("ResourcesForDynamicLoad.xaml")));
            // Registered under "DummyDTS" in the shared dictionary that is merged into every tab
            // below.
            resDict.Add("DummyDTS", new DummyDataTemplateSelector());

            //store the tabnames and xamlobj that's been constructed
            List<TabContentClass> lTabObjsToReturn = new List<TabContentClass>();

            // Counting starts at 1 so the first tab binds ValueList1, matching iCurrIndex being
            // incremented before use.
            var tabCount = 1;
            //for each tab create a xaml with valuelist corresponding to the tab.
            foreach (var kvp in dictTabnames)
            {
                //construct the UI dynamically based on the XAML code generated
                var currVLName = "ValueList" + tabCount.ToString();
                tabCount++;
                // The template's "__token__" is replaced by this tab's ValueList name. With this
                // view as DataContext, the template's bindings resolve against this view.
                var myXAMLObj = (FrameworkElement)XamlReader.Load(TemplateXAMLCode(currVLName));

                //set the data context
                myXAMLObj.DataContext = this;
                myXAMLObj.Resources.MergedDictionaries.Add(resDict);

                //refresh the layout
                myXAMLObj.UpdateLayout();

                //store info about the tabs
                var tempObj = new TabContentClass();
                tempObj.TabName = kvp.Value;
                tempObj.XAMLObj = myXAMLObj;
                // Throws KeyNotFoundException if this tab name has no entry in the help-id map.
                tempObj.TabHelpId = dictHelpIds[kvp.Value];
                //if the help id is "None", then set it to the default help id instead 
                if (tempObj.TabHelpId == "None")
                {
                    tempObj.TabHelpId = sDefaultHelpId;
                }
                lTabObjsToReturn.Add(tempObj);
            }
            return lTabObjsToReturn;
        }

        /// <summary>
        /// Generate default UI if no paramters supplied.
        /// </summary>
        /// <returns></returns>
        private List<TabContentClass> ConstructNoParamXAMLObj()
        {
            //store the tabnames and xamlobj that's been constructed
            List<TabContentClass> lTabObjsToReturn = new List<TabContentClass>();

            //create the ui:
            FrameworkElement XAMLObj = (FrameworkElement)XamlReader.Load(StreamFromString(GetEmbeddedFileContents("NoParamXAMLCode.xaml")));
            XAMLObj.UpdateLayout();

            //store display tab name and generated UI
            var tempObj = new TabContentClass();
            tempObj.TabName = SVBNodesResource.ID_SVBNODES_PARAMETERS;
            tempObj.XAMLObj = XAMLObj;
            tempObj.TabHelpId = "6501";
            lTabObjsToReturn.Add(tempObj);

            return lTabObjsToReturn;
        }

        /// <summary>
        /// Generate default UI template string with control token replaced with passed in parameter.
        /// </summary>
        /// <param name="token">Control Name</param>
        /// <returns>Stream containing default control code</returns>
        private Stream TemplateXAMLCode(string token)
        {
            var rValue = GetEmbeddedFileContents("TemplateXAMLCode.xaml");
            rValue = rValue.Replace("__token__", token);
            return StreamFromString(rValue);
        }

        /// <summary>
        /// Convert input string to a stream.
        /// </summary>
        /// <param name="inputStr">Input string</param>
        /// <returns>Stream object of passed in string</returns>
        private Stream StreamFromString(string inputStr)
        {
            MemoryStream stream = new MemoryStream();
            StreamWriter writer = new StreamWriter(stream);
            writer.Write(inputStr);
            writer.Flush();
            // The stream is rewound so XamlReader reads from the start. The writer is not disposed
            // because that would also close the stream.
            stream.Position = 0;
            return stream;
        }

        /// <summary>
        /// Flatten XAML file contents to output
        /// </summary>
        /// <param name="fName">XAML filename</param>
        /// <returns>Formatted output of embedded XAML file</returns>
        private string GetEmbeddedFileContents(string fName)
        {
            string result = "";
            foreach (string resource in Assembly.GetExecutingAssembly().GetManifestResourceNames())
            {
                // Matching is by suffix. If several resources match, the last one wins; if none
                // match, an empty string is returned.
                if (resource.EndsWith(fName))
                {
                    result = new StreamReader(Assembly.GetExecutingAssembly().GetManifestResourceStream(resource)).ReadToEnd();
                }
            }
            return result;
        }
        #endregion
    }

    /// <summary>
    /// Helper class to store tab name and tab UI.
    /// </summary>
    public class TabContentClass
    {
        /// <summary>
        /// Tab Name.
        /// </summary>
        public string TabName { get; set; }
        /// <summary>
        /// Tab UI.
        /// </summary>        
        public FrameworkElement XAMLObj { get; set; }
        /// <summary>
        /// Tab HelpId.
        /// </summary>
        public string TabHelpId { get; set; }

        public TabContentClass()
        {

        }
    }
}
