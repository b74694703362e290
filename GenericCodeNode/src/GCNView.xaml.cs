using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Windows.Shapes;
using System.Windows.Data;
using System.Xml;
using AlreRen.DataMinerNodes.View;
using PropertyGridHelper;
using System.Windows.Controls.Primitives;
using AlreRen.DataMinerNodes.ViewModel;
using System.Xml.Serialization;

using System.IO;
using Xceed.Wpf.Toolkit.PropertyGrid;
using Xceed.Wpf.Toolkit.PropertyGrid.Attributes;
using System.ComponentModel;
using System.Reflection;
using Microsoft.Win32;
using System.ComponentModel.DataAnnotations;
using System.Windows.Markup;
using System.Windows.Controls;
using System.Globalization;
using AlreRen.STATISTICA.Solution.Resources.GenericCodeNode;

namespace GenericCodeNode
{
    /// <summary>
    /// Interaction logic for GCNView.xaml
    /// </summary>
    public partial class GCNView : WindowBaseForNode
    {
        string m_OriginalScriptCode = null;
        bool m_bOriginalHasPassword = false;
        PropertyGridHelper.PropertyGrid _PropertyGrid = null;

        System.Windows.Size m_SizeToInit = System.Windows.Size.Empty;

        public GCNView()
        {
            InitializeComponent();
        }

        internal bool EditInCodeMode { get; set; }

        public System.Windows.Size SizeToInit
        {
            get { return m_SizeToInit; }
            set { m_SizeToInit = value; }
        }

        public void AddContent(GCNData ndObj)
        {
            // Retrieve PropertySheet and clear existing pages
            PropertySheet sheet = this.edmnObject.PropertySheetControl[0] as PropertySheet;
            sheet.PropertyPagesCollection.Clear();

            Visibility tabVisibility = System.Windows.Visibility.Visible;

            // Extract original script code from the view model (and save it for later comaprison)
            var model = this.DataContext as GCNViewModel;
            // The script text is captured before any editing so OKButtonClickHandler can tell
            // whether the code changed while passwords were present.
            m_OriginalScriptCode = GCNViewModelHelper.GetScriptCode(model);
            // Check whether this node has encrypted passwords
            m_bOriginalHasPassword = GCNViewModelHelper.HasPasswords(model);

            // Decrypt passwords for display only (they will be re-encrypted if the user completes an update operation).
            try
            {
                // Passwords are decrypted in place on the live view model, so they stay plain text
                // until EncryptPasswords runs in the OK handler. A failure here only shows a
                // message; the tabs are still built.
                GCNViewModelHelper.DecryptPasswords(model, null);
            }
            catch (Exception ex)
            {
                System.Windows.MessageBox.Show("An error occurred decrypting the password(s): " + ex.Message);
            }

            foreach (var tabObj in ndObj.Tabs)
            {
                // Create the property page
                PropertyPage propPage = new PropertyPage();
                propPage.NodeName = (tabObj as GCNTab).TabName;

                propPage.IsEnabled = !(tabObj as GCNTab).TabIsReadOnly;
                propPage.Visibility = (tabObj as GCNTab).TabIsVisible ? tabVisibility : Visibility.Hidden;
                if (propPage.Visibility == System.Windows.Visibility.Hidden)
                {
                    // This will hide the tab in the UI since data binding is not supported for the 'Visiblity' property here.
                    // If support for binding is ever required on a page-by-page basis, the program codebase will change to include
                    // derived class(es) from PropertyPage that can bind to the appropriate properties of the tab view model.
                    // Currently only one property page appears to be marked as visible at any given time so the binding logic is probably not necessary.
                    propPage.SheetVisible = false; 
                }
                propPage.VerticalAlignment = System.Windows.VerticalAlignment.Stretch;

                // Only the first tab that is marked visible keeps Visible; every later visible tab
                // gets Collapsed. With three visible tabs, the first is Visible and the next two
                // are Collapsed.
                tabVisibility = System.Windows.Visibility.Collapsed;

                // Content for the property page is another XAML file that has been embedded in the DLL. Read it, convert to XAML and add to property page.
                Frame frameObj = CreateFrameForTab(tabObj);

                propPage.Children.Add(frameObj);

                // Add page to the properties control.
                sheet.PropertyPagesCollection.Add(propPage);
            }
            return;
        }

        public Frame CreateFrameForTab(object tabObj)
        {
            Frame frameObj = new Frame();
            frameObj.VerticalAlignment = VerticalAlignment.Stretch;
            frameObj.HorizontalAlignment = HorizontalAlignment.Stretch;
            FrameworkElement frameEle = null;

            // Load the UI schema file contents
            frameEle = XamlReader.Load(Utilities.StreamFromString(Utilities.GetEmbeddedFileContents((tabObj as GCNTab)?.GetXamlTemplate()))) as FrameworkElement;
            frameEle.DataContext = tabObj;

            if (tabObj.GetType() == typeof(CodePageData))
            {
                // Attach event handler to the 'Select' buttons
                System.Windows.Controls.Button btnFile = null;
                System.Windows.Controls.Button btnEnterpriseFile = null;

                btnFile = frameEle.FindName("btnSelectLocalFile") as Button;
                btnEnterpriseFile = frameEle.FindName("btnSelectEnterpriseFile") as Button;
                
                if (null != btnFile)
                {
                    btnFile.Click += new RoutedEventHandler(SelectLocalFileButtonClickHandler);
                    btnFile.Tag = frameEle;
                }
                if (null != btnEnterpriseFile)
                {
                    btnEnterpriseFile.Click += new RoutedEventHandler(SelectEnterpriseFileButtonClickHandler);
                    btnEnterpriseFile.Tag = frameEle;
                }

            }
            if (tabObj.GetType() == typeof(ParametersPageData))
            {
                // Attach event handlers for property editing buttons
                PropertyGridHelper.PropertyGrid propGridObj = null;

                propGridObj = frameEle.FindName("pgParameters") as PropertyGridHelper.PropertyGrid;
                // Stored for RefreshPGObjects and SetParametersMode; it stays null when the node
                // has no parameters page, and those methods would then throw.
                _PropertyGrid = propGridObj;
                if (null != propGridObj)
                {
                    // The grid's Tag gives the editors a way to reach the model's
                    // variable-selection callback and this window as the owner of their dialogs.
                    var vsFcn = new VariableSelectionEditor.VarSelectionHelperFcnDelegate(((IGCNModel)((GCNViewModel)this.DataContext).ModelInterface).VariableSelectionHelperMethod);
                    Dictionary<string, object> ownerObj = new Dictionary<string, object>();
                    ownerObj.Add("VariableSelectionHelper", vsFcn);
                    ownerObj.Add("OwnerWindow", this);
                    propGridObj.Tag = ownerObj;

                    propGridObj.MouseDoubleClick += new System.Windows.Input.MouseButtonEventHandler(PropertyGridMouseDoubleClick);
                    propGridObj.AddButtonClickHandler = new PropertyGridHelper.PropertyGrid.ButtonClickHandler(AddPropertyButtonClickHandler);
                    propGridObj.EditButtonClickHandler = new PropertyGridHelper.PropertyGrid.ButtonClickHandler(EditPropertyButtonClickHandler);
                    propGridObj.DeleteButtonClickHandler = new PropertyGridHelper.PropertyGrid.ButtonClickHandler(DeletePropertyButtonClickHandler);
                }

                // Merge a resource dictionary with the property grid; enables button page to have specific re-styles.
                ResourceDictionary uiResDict = XamlReader.Load(Utilities.StreamFromString(Utilities.GetEmbeddedFileContents("ResourceDictionary.xaml"))) as ResourceDictionary;
                frameEle.Resources.MergedDictionaries.Add(uiResDict);
            }

            frameEle.UpdateLayout();
            frameObj.Content = frameEle;

            return frameObj;
        }

        private void SelectLocalFileButtonClickHandler(object sender, RoutedEventArgs e)
        {
            FrameworkElement wndParent = (sender as System.Windows.Controls.Button).Tag as FrameworkElement;
            if (null == wndParent)
            {
                return;
            }

            // Extract current selection from UI (shortcut)
            System.Windows.Controls.TextBox txtBox = wndParent.FindName("textScriptFile") as TextBox;
            if (null == txtBox)
            {
                return;
            }

            // Available types are SVB/SVX, R and Python. These types merit a different default-setting based on the node language. Due to the dual nature
            // of visual basic, we will default to svb/svx for both cases of 'local' and 'enterprise' code. Remaining languages are just shortcuts to make it
            // easier to set the language field.

            string sCurSelection = txtBox.Text.Trim();
            // A path starting with "ENTERPRISE:" (any case) refers to a repository item, not a
            // local file, so it is not prefilled in the local file dialog.
            bool bCurIsEnterprise = sCurSelection.ToUpper().StartsWith("ENTERPRISE:");

            // Extract the current preference and filter from the parent object's data model as well as locate the current selection.
            // Then we'll throw a file dialog and update the current selection based on returned input.
            OpenFileDialog fileDialog = new OpenFileDialog();
            fileDialog.Multiselect = false;
            fileDialog.Title = GCNResources.LocalFileSelectionTitle;
            string sDefaultExt = (wndParent.DataContext as CodePageData).DefaultExtensionForFileDialog;
            fileDialog.DefaultExt = sDefaultExt;
            fileDialog.Filter = "SVB Scripts (*.svb, *.svx)|*.svb;*.svx|R Scripts (*.r)|*.r|Python Scripts (*.py)|*.py|C# Scripts (*.csx, *.cs)|*.csx;*.cs|All Files (*.*)|*.*";
            // Filter indexes are 1-based and follow the order in the Filter string: 1 SVB, 2 R, 3
            // Python. Any other extension, C# included, opens at SVB.
            int filterIndex = 1;
            if (0 == string.Compare(sDefaultExt, ".PY", true))
            {
                filterIndex = 3;
            }
            else if (0 == string.Compare(sDefaultExt, ".R", true))
            {
                filterIndex = 2;
            }
            fileDialog.FilterIndex = filterIndex;

            if (!bCurIsEnterprise && sCurSelection.Length > 0)
            {
                fileDialog.FileName = sCurSelection;
            }

            bool? dlgResult = fileDialog.ShowDialog();
            if (true == dlgResult)
            {
                UpdateScriptFile(wndParent, fileDialog.FileName, false);
            }
        }

        private void SelectEnterpriseFileButtonClickHandler(object sender, RoutedEventArgs e)
        {
            IGCNModel viewModel = (this.DataContext as GCNViewModel).ModelInterface as IGCNModel;
            if (null == viewModel)
            {
                return;
            }

            FrameworkElement wndParent = (sender as System.Windows.Controls.Button).Tag as FrameworkElement;
            if (null == wndParent)
            {
                return;
            }

            // Extract current selection from UI (shortcut)
            System.Windows.Controls.TextBox txtBox = wndParent.FindName("textScriptFile") as TextBox;
            if (null == txtBox)
            {
                return;
            }

            string sEnterprisePrefix = "ENTERPRISE:";

            // Extract the current preference and filter from the parent object's data model as well as locate the current selection.
            string sCurSelection = txtBox.Text.Trim();
            bool bCurSelectionIsEnterprise = sCurSelection.ToUpper().StartsWith(sEnterprisePrefix);

            bool bUserHasSelected = false;
            // Only an existing repository path is passed in; a local path would not be valid for
            // the repository picker.
            string sTargetFile = bCurSelectionIsEnterprise ? sCurSelection : "";
            sTargetFile = (string)viewModel.EnterpriseObjectSelectionHelperMethod(sTargetFile, GCNResources.EnterpriseFileSelectionTitle, 128, 0, out bUserHasSelected);
            // We'll now throw the enterprise selection dialog and update the current selection based on returned input.
            if (true == bUserHasSelected)
            {
                UpdateScriptFile(wndParent, sTargetFile, true);
            }
        }

        private void UpdateScriptFile(FrameworkElement parentObject, string sNewFile, bool bIsEnterprisePath)
        {
            if (parentObject.DataContext is CodePageData)
            {
                bool bOverwriteCode = false;
                // Answering No still records the new file; only the editor text stays as it is.
                if (MessageBox.Show(GCNResources.UpdateScriptWithFileContentsPrompt, GCNResources.UpdateScriptWithFileContentsTitle, MessageBoxButton.YesNo) == MessageBoxResult.Yes)
                {
                    bOverwriteCode = true;
                }
                (parentObject.DataContext as CodePageData).UpdateCodeFileSelection(sNewFile, bOverwriteCode, bIsEnterprisePath);
            }
        }

        /// <summary>
        /// Updates the specified Framework object with the binding property specified, forcing it to notify any other binders of the change.
        /// </summary>
        /// <param name="uiObj">UI element oject to update.</param>
        /// <param name="dpObj">Dependency property to force an update for.</param>
        /// <param name="objNewValue">New value to set for the property.</param>
        /// <returns></returns>
        private bool UpdateBoundProperty<UIElementType>(UIElementType uiObj, DependencyProperty dpObj, object objNewValue) where UIElementType : DependencyObject
        {
            if (null == uiObj)
            {
                return false;
            }

            try
            {
                BindingExpression bindingObject = BindingOperations.GetBindingExpression(uiObj, dpObj);

                if (null != bindingObject)
                {
                    // Targeted property is bound.
                    var propInfo = bindingObject.DataItem.GetType().GetProperty(bindingObject.ParentBinding.Path.Path);

                    if (propInfo != null)
                    {
                        propInfo.SetValue(bindingObject.DataItem, objNewValue, null);
                        return true;
                    }
                }
            }
            catch(Exception)
            {
            }

            return false;
        }

        /// <summary>
        /// Handler for 'Export' button; This method handles the export operation as well as the dialogbox to request export location/details.
        /// Clicking cancel in the export dialog will silently exit this method without performing any operation.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ExportNodeButtonClickHandler(object sender, RoutedEventArgs e)
        {
            if (false == ((GCNViewModel)this.DataContext).ParametersAreValid)
            {
                MessageBox.Show(GCNResources.InvalidParameterValuesPrompt, GCNResources.InvalidParameterValuesTitle, MessageBoxButton.OK);
                return;
            }

            // Extract Node Data settings and get defaults for the Export dialog.
            AmorphicObject dataObj = ((GCNViewModel)this.DataContext).NodeData.GetExportSettings();

            ExportNodeDialog dlgObj = new ExportNodeDialog();
            dlgObj.Owner = this;
            // Set 'export settings' and run dialog
            dlgObj.SetExportSettings(dataObj);
            var dlgResult = dlgObj.ShowDialog();

            // Check dialog output
            if (dlgResult.HasValue)
            {
                // Cancel or close of the export dialog does nothing.
                if (dlgResult == true)
                {
                    AmorphicObject exportSettings = dlgObj.ExportNodeSettingsObject;
                    string targetFile = (string)exportSettings["propTargetFile"];
                    try
                    {
                        // We will generate the saved structure manually, pulling properties from the serialized view model
                        // as well as extracting other properties from the SDMNodeInformation and IGCNModel objects.
                        // This will allow us to later create a loader routine that can create either a slim interop
                        // summary DLL (i.e., without access to any underlying IGCNModel implementation) or a fully-fledged
                        // implementation of IGCNModel that will automatically create an appropriate view model.
                        // The extended properties of that object will be loaded as well as all other nodes by serializing
                        // into the GCNData object.

                        string sType = "scDMAnalysisNode2";
                        string sCLSID = (string)exportSettings["propCLSID"];
                        string sShortDesc = (string)exportSettings["propShortDesc"];
                        string sLongDesc = (string)exportSettings["propLongDesc"];
                        string sNodeName = (string)exportSettings["propNodeName"];

                        // Create a clean copy of the VM that we can clear passwords from (can't pull the password off the original view model instance as this method does not support roll back.
                        // If we ever support a roll back method for this dialog box, we will need to come back and clear the encrypted value to ensure it's not serialized by XmlSerializer).
                        GCNViewModel vmCopy = ((GCNViewModel)this.DataContext).CreateCopy() as GCNViewModel;
                        GCNViewModelHelper.ClearPasswords(vmCopy);
                        string serializationString = vmCopy.SerializeForExport();

                        // Extract the type information and embed it into the struct
                        STATISTICADataMiner.DMIconType iconType;
                        object commandId;
                        ((IGCNModel)((GCNViewModel)this.DataContext).ModelInterface).GetIcon(out iconType, out commandId);

                        // At this point we're done with creating the node components and are ready to write out the resulting node and
                        // the associated files.

                        // Generate the data object for output

                        XmlDocument xDoc1 = new XmlDocument();
                        xDoc1.LoadXml(serializationString);
                        // The exported NodeData comes from the copy with passwords cleared. A root
                        // other than GCNViewModel/NodeData gives null and the export fails into
                        // the catch.
                        XmlNode mdlData = xDoc1.SelectSingleNode("GCNViewModel/NodeData");

                        XmlDocument xDoc2 = new XmlDocument();
                        // Create UTF-8 declaration
                        XmlDeclaration newDecl = xDoc2.CreateXmlDeclaration("1.0", "UTF-8", null);
                        XmlElement xNode;

                        // Create the root element
                        XmlElement newRoot = xDoc2.CreateElement("GCN");
                        xDoc2.AppendChild(newRoot);
                        // Populate with data elements

                        xNode = xDoc2.CreateElement("CLSID");
                        xNode.AppendChild(xDoc2.CreateTextNode(sCLSID));
                        newRoot.AppendChild(xNode);

                        xNode = xDoc2.CreateElement("TYPE");
                        xNode.AppendChild(xDoc2.CreateTextNode(sType));
                        newRoot.AppendChild(xNode);

                        xNode = xDoc2.CreateElement("NodeName");
                        xNode.AppendChild(xDoc2.CreateTextNode(sNodeName));
                        newRoot.AppendChild(xNode);

                        xNode = xDoc2.CreateElement("ShortDescription");
                        xNode.AppendChild(xDoc2.CreateTextNode(sShortDesc));
                        newRoot.AppendChild(xNode);

                        xNode = xDoc2.CreateElement("LongDescription");
                        xNode.AppendChild(xDoc2.CreateTextNode(sLongDesc));
                        newRoot.AppendChild(xNode);

                        // Write out type information if needed.
                        if (STATISTICADataMiner.DMIconType.scDMIconTypeCommandId == iconType)
                        {
                            xNode = xDoc2.CreateElement("ICONCOMMANDID");
                            xNode.AppendChild(xDoc2.CreateTextNode(commandId.ToString()));
                            newRoot.AppendChild(xNode);
                        }

                        // Now create the 'Node Data' container and append the serialization string data as children.
                        XmlElement gcnRoot = xDoc2.CreateElement("NodeData");
                        // Add root to GCN output tree
                        newRoot.AppendChild(gcnRoot);

                        // Edit the raw XML to save out the inner XML into gcnRoot.
                        gcnRoot.InnerXml = mdlData.InnerXml;

                        // The declaration is inserted before the root, so the file starts with the
                        // UTF-8 XML declaration.
                        xDoc2.InsertBefore(newDecl, xDoc2.DocumentElement);
                        xDoc2.Save(targetFile);
                        MessageBox.Show(GCNResources.NodeExportedPrompt + targetFile, GCNResources.NodeExportedTitle);
                    }
                    catch (Exception)
                    {
                        MessageBox.Show(GCNResources.NodeExportedFailedMessage1 + targetFile + GCNResources.NodeExportedFailedMessage2, GCNResources.NodeExportedTitle, MessageBoxButton.OK, MessageBoxImage.Exclamation);
                    }
                }
            }
        }

        private void PropertyGridMouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            Xceed.Wpf.Toolkit.PropertyGrid.PropertyGrid propGrid = sender as Xceed.Wpf.Toolkit.PropertyGrid.PropertyGrid;
            AmorphicObject parametersObject = propGrid.SelectedObject as AmorphicObject;

            InvokePropertyEdit(propGrid, parametersObject);
        }

        private void EditPropertyButtonClickHandler(object sender, RoutedEventArgs e)
        {
            Xceed.Wpf.Toolkit.PropertyGrid.PropertyGrid propGrid = (sender as System.Windows.Controls.Button).CommandParameter as Xceed.Wpf.Toolkit.PropertyGrid.PropertyGrid;
            AmorphicObject parametersObject = propGrid.SelectedObject as AmorphicObject;

            InvokePropertyEdit(propGrid, parametersObject);
        }

        private void InvokePropertyEdit(Xceed.Wpf.Toolkit.PropertyGrid.PropertyGrid pgObject, AmorphicObject pgSelectedObject)
        {
            if (null == pgObject.SelectedProperty)
            {
                System.Windows.MessageBox.Show(GCNResources.NoParameterSelectedForEditPrompt, GCNResources.NoParameterSelectedForEditTitle);
                return;
            }

            // Get current selected parameter and spit up a dialog to edit
            string selectedParameterName = (string)pgObject.SelectedProperty;
            PropertyDefinitionDialog propDialog = new PropertyDefinitionDialog(pgSelectedObject, selectedParameterName);

            propDialog.Owner = this;
            propDialog.DataContext = propDialog;

            var dlgResult = propDialog.ShowDialog();
            if (dlgResult == true)
            {
                AmorphicObject propertyDef = propDialog.PropertyDefinitionObject;

                // A password with a utility display type is NEVER allowed in the grid!
                bool tmpValue = false;
                var f = pgSelectedObject.FieldProperties[selectedParameterName].GetAttribute<CustomMetaDataAttribute>(out tmpValue);
                // A field that was a password and is now redefined as another type has its value
                // blanked, so the decrypted secret never shows as plain text in the grid.
                if (tmpValue && f.Dictionary.ContainsKey("GCNDisplayType") && 0 == string.Compare(f.Dictionary["GCNDisplayType"], "Password") && (PDAllowTypes)propertyDef["propType"] != PDAllowTypes.PasswordType)
                {
                    pgSelectedObject[selectedParameterName] = string.Empty;
                }

                UpdateWithPropertyDefinition(propertyDef, pgSelectedObject, true, selectedParameterName);
                ForcePropertyGridUpdateHack(pgObject, pgSelectedObject);
            }
        }


        private void AddPropertyButtonClickHandler(object sender, RoutedEventArgs e)
        {
            Xceed.Wpf.Toolkit.PropertyGrid.PropertyGrid propGrid = (sender as System.Windows.Controls.Button).CommandParameter as Xceed.Wpf.Toolkit.PropertyGrid.PropertyGrid;
            AmorphicObject parametersObject = propGrid.SelectedObject as AmorphicObject;

            PropertyDefinitionDialog propDialog = new PropertyDefinitionDialog(parametersObject, null);

            propDialog.Owner = this;
            propDialog.DataContext = propDialog;
            try
            {
                var dlgResult = propDialog.ShowDialog();
                if (dlgResult.HasValue)
                {
                    if (dlgResult == true)
                    {
                        AmorphicObject propertyDef = propDialog.PropertyDefinitionObject;
                        UpdateWithPropertyDefinition(propertyDef, parametersObject);
                        ForcePropertyGridUpdateHack(propGrid, parametersObject);
                    }
                }
            }
            catch (Exception exObj)
            {
                string sErrorMessage = string.Format("{0}: {1}", exObj.GetType().FullName, exObj.Message);
                MessageBox.Show(this, sErrorMessage, "Statistica");
                propDialog.Close();
            }
        }

        /// <summary>
        ///  Updates a specified paramterset with a new property definition. By default will add the definition to the target AmorphicObject instance; specifiy the 
        ///  optional 'bInEditMode' parameter to update it instead.
        /// </summary>
        /// <param name="pdObj">Property definition to use.</param>
        /// <param name="targetObject">Object to perform add/update operation on.</param>
        /// <param name="bInEditMode">Specified operating mode, if true will remove the current field and add the new definition to the targeted object.</param>
        /// <param name="sOldPropName">Should be non-null and set to the field name to replace if in edit mode.</param>
        private void UpdateWithPropertyDefinition(AmorphicObject pdObj, AmorphicObject targetObject, bool bInEditMode = false, string sOldPropName = null)
        {
            // Extract new values from the definition object: common fields first
            string propName = ((string)pdObj["propName"]).Trim();
            string propDisplayName = ((string)pdObj["propDisplayName"]).Trim();
            string propCategory = ((string)pdObj["propCategory"]).Trim();
            string propDescription = ((string)pdObj["propDescription"]).Trim();
            bool propReadOnly = (bool)pdObj["propReadOnly"];

            // Type-specific handling for everything else
            Type propType = typeof(string);
            List<Attribute> propAttributes = null;
            // In edit mode the current value is carried over and converted to the new type below;
            // when conversion fails it falls back to the default.
            object propValue = bInEditMode ? targetObject[sOldPropName] : null;

            if ((int)pdObj["propType"] == (int)PDAllowTypes.StringType)
            {
                // Extract fields
                propType = typeof(string);

                // bUpdateCurrentValue is true when there was no value before, so a new field or an
                // empty edited field takes the default while an existing value is kept.
                bool bUpdateCurrentValue = (null == propValue);

                // Place value into current value field and test length constraints if neccesary, resetting if failure occurrs (bInEditMode will be false)
                if (null != propValue)
                {
                    propValue = propValue.ToString();
                }
                else
                {
                    propValue = string.Empty;
                }

                string strMinLen = (null != pdObj["propMinLength"]) ? ((string)pdObj["propMinLength"]).Trim() : string.Empty;
                string strMaxLen = (null != pdObj["propMaxLength"]) ? ((string)pdObj["propMaxLength"]).Trim() : string.Empty;
                string strRegexMatch = (null != pdObj["propRegexMatch"]) ? ((string)pdObj["propRegexMatch"]).Trim() : string.Empty;
                string defValue = (null != pdObj["propDefaultValue"]) ? ((pdObj["propDefaultValue"]).ToString()) : string.Empty;

                // Detect null-length constraints
                int minLen = strMinLen.Length > 0 ? Int32.Parse(strMinLen) : -1;
                int maxLen = strMaxLen.Length > 0 ? Int32.Parse(strMaxLen) : -1;

                // Swap if necessary
                if (-1 != minLen & -1 != maxLen && minLen > maxLen)
                {
                    int tmpSwapLen = minLen;
                    minLen = maxLen;
                    maxLen = tmpSwapLen;
                }

                Dictionary<string, string> metadataDict = new Dictionary<string, string>();

                if (-1 != minLen)
                {
                    metadataDict.Add("MinLength", minLen.ToString());
                }
                if (-1 != maxLen)
                {
                    metadataDict.Add("MaxLength", maxLen.ToString());
                }

                if (!String.IsNullOrEmpty(strRegexMatch))
                {
                    metadataDict.Add("RegexMatch", strRegexMatch);
                }

                CustomMetaDataAttribute metaDataAttr = new CustomMetaDataAttribute(metadataDict);

                propAttributes = new List<Attribute>();

                if (-1 != minLen)
                {
                    var lenAttribute = new System.ComponentModel.DataAnnotations.MinLengthAttribute(minLen);
                    lenAttribute.ErrorMessage = string.Format("{0} {1} {2} {3}", propDisplayName,
                        GCNResources.MinLengthErrorMessage1, minLen, GCNResources.MinLengthErrorMessage2);
                    propAttributes.Add(lenAttribute);
                }
                if (-1 != maxLen)
                {
                    var lenAttribute = new System.ComponentModel.DataAnnotations.MaxLengthAttribute(maxLen);
                    lenAttribute.ErrorMessage = string.Format("{0} {1} {2} {3}", propDisplayName,
                        GCNResources.MaxLengthErrorMessage1, maxLen, GCNResources.MaxLengthErrorMessage2);
                    propAttributes.Add(lenAttribute);
                }
                if (strRegexMatch.Length > 0)
                {
                    var regAttribute = new RegularExpressionAttribute(strRegexMatch);
                    regAttribute.ErrorMessage = string.Format("{0} {1} {2}.", propDisplayName,
                        GCNResources.RegexErrorMessage1, strRegexMatch);
                    propAttributes.Add(regAttribute);
                }

                if (!String.IsNullOrEmpty(defValue))
                {
                    propAttributes.Add(new DefaultValueAttribute(defValue));
                }

                if (!bInEditMode || bUpdateCurrentValue)
                {
                    propValue = defValue;
                }

                if (metadataDict.Count > 0)
                {
                    propAttributes.Add(metaDataAttr);
                }

                if ((bool)pdObj["propRequired"])
                {
                    var reqdAttribute = new System.ComponentModel.DataAnnotations.RequiredAttribute();
                    reqdAttribute.ErrorMessage = string.Format("{0} {1}", propDisplayName, GCNResources.RequiredErrorMessage1);
                    propAttributes.Add(reqdAttribute);
                }
            }
            else if (((PDAllowTypes)pdObj["propType"] == PDAllowTypes.LongTextType))
            {
                propType = typeof(string);

                bool bUpdateCurrentValue = (null == propValue);

                // Place value into current value field and test length constraints if neccesary, resetting if failure occurrs (bInEditMode will be false)
                if (null != propValue)
                {
                    propValue = propValue.ToString();
                }
                else
                {
                    propValue = string.Empty;
                }

                string strMinLen = (null != pdObj["propMinLength"]) ? ((string)pdObj["propMinLength"]).Trim() : string.Empty;
                string strMaxLen = (null != pdObj["propMaxLength"]) ? ((string)pdObj["propMaxLength"]).Trim() : string.Empty;
                string defValue = (null != pdObj["propDefaultValue"]) ? ((pdObj["propDefaultValue"]).ToString()) : string.Empty;

                // Detect null-length constraints
                int minLen = strMinLen.Length > 0 ? Int32.Parse(strMinLen) : -1;
                int maxLen = strMaxLen.Length > 0 ? Int32.Parse(strMaxLen) : -1;

                // Swap if necessary
                if (-1 != minLen & -1 != maxLen && minLen > maxLen)
                {
                    int tmpSwapLen = minLen;
                    minLen = maxLen;
                    maxLen = tmpSwapLen;
                }

                Dictionary<string, string> metadataDict = new Dictionary<string, string>();

                if (-1 != minLen)
                {
                    metadataDict.Add("MinLength", minLen.ToString());
                }
                if (-1 != maxLen)
                {
                    metadataDict.Add("MaxLength", maxLen.ToString());
                }
                // Metadata always holds the display type here, so the metadata attribute is always
                // added for long text.
                metadataDict.Add("GCNDisplayType", "LongText");

                CustomMetaDataAttribute metaDataAttr = new CustomMetaDataAttribute(metadataDict);
                // Add multiline attribute
                System.ComponentModel.EditorAttribute ecAttribute = new System.ComponentModel.EditorAttribute(
                    typeof(MultiLineTextEditor), typeof(MultiLineTextEditor));

                propAttributes = new List<Attribute>();

                if (-1 != minLen)
                {
                    var lenAttribute = new System.ComponentModel.DataAnnotations.MinLengthAttribute(minLen);
                    lenAttribute.ErrorMessage = string.Format("{0} {1} {2} {3}", propDisplayName,
                        GCNResources.MinLengthErrorMessage1, minLen, GCNResources.MinLengthErrorMessage2);
                    propAttributes.Add(lenAttribute);
                }
                if (-1 != maxLen)
                {
                    var lenAttribute = new System.ComponentModel.DataAnnotations.MaxLengthAttribute(maxLen);
                    lenAttribute.ErrorMessage = string.Format("{0} {1} {2} {3}", propDisplayName,
                        GCNResources.MaxLengthErrorMessage1, maxLen, GCNResources.MaxLengthErrorMessage2);
                    propAttributes.Add(lenAttribute);
                }

                if (!String.IsNullOrEmpty(defValue))
                {
                    propAttributes.Add(new DefaultValueAttribute(defValue));
                }

                if (!bInEditMode || bUpdateCurrentValue)
                {
                    propValue = defValue;
                }

                if (metadataDict.Count > 0)
                {
                    propAttributes.Add(metaDataAttr);
                }

                propAttributes.Add(ecAttribute);

                if ((bool)pdObj["propRequired"])
                {
                    var reqdAttribute = new System.ComponentModel.DataAnnotations.RequiredAttribute();
                    reqdAttribute.ErrorMessage = string.Format("{0} {1}", propDisplayName, GCNResources.RequiredErrorMessage1);
                    propAttributes.Add(reqdAttribute);
                }
            }
            else if ((int)pdObj["propType"] == (int)PDAllowTypes.FloatType)
            {
                propType = typeof(double?);

                bool bUpdateCurrentValue = (null == propValue);

                // Place value into current value field and test range constraints if neccesary, resetting if failure occurrs (bInEditMode will be false)
                if (null != propValue && double.TryParse(propValue.ToString(), out double dResult))
                {
                    propValue = dResult;
                }
                else
                {
                    propValue = null;
                }

                string strMinValue = (null != pdObj["propMinValue"]) ? ((string)pdObj["propMinValue"]).Trim() : string.Empty;
                string strMaxValue = (null != pdObj["propMaxValue"]) ? ((string)pdObj["propMaxValue"]).Trim() : string.Empty;

                // Parsed with the current culture, but stored in metadata with the invariant
                // culture, so "1,5" under a comma-decimal culture is written as "1.5".
                double dMinValue = strMinValue.Length > 0 ? double.Parse(strMinValue, System.Globalization.CultureInfo.CurrentCulture) : double.NegativeInfinity;
                double dMaxValue = strMaxValue.Length > 0 ? double.Parse(strMaxValue, System.Globalization.CultureInfo.CurrentCulture) : double.PositiveInfinity;

                string defValue = (null != pdObj["propDefaultValue"]) ? ((pdObj["propDefaultValue"]).ToString()) : string.Empty;
                double defResult = 0;
                // A default that does not parse becomes null silently instead of raising an error.
                double? defValueWrapper = (string.IsNullOrEmpty(defValue) || !double.TryParse(defValue, out defResult)) ? new double?() : new double?(defResult);

                // Swap if necessary
                if (dMinValue > dMaxValue)
                {
                    double tmpSwapVal = dMinValue;
                    dMinValue = dMaxValue;
                    dMaxValue = tmpSwapVal;
                }

                Dictionary<string, string> metadataDict = new Dictionary<string, string>();

                if (!String.IsNullOrEmpty(strMinValue)) metadataDict.Add("MinValue", dMinValue.ToString(System.Globalization.CultureInfo.InvariantCulture));
                if (!String.IsNullOrEmpty(strMaxValue)) metadataDict.Add("MaxValue", dMaxValue.ToString(System.Globalization.CultureInfo.InvariantCulture));

                CustomMetaDataAttribute metaDataAttr = new CustomMetaDataAttribute(metadataDict);

                propAttributes = new List<Attribute>();

                // The range attribute is always added; without bounds it spans negative to
                // positive infinity and accepts any value.
                var rngAttribute = new System.ComponentModel.DataAnnotations.RangeAttribute(dMinValue, dMaxValue);
                rngAttribute.ErrorMessage = string.Format("{0} {1} {2} {3} {4} {5} {6}.", propDisplayName, GCNResources.NumericRangeErrorMessage1,
                    GCNResources.NumericFloatLabel, GCNResources.NumericRangeErrorMessage2,
                    dMinValue, GCNResources.NumericRangeErrorMessage3, dMaxValue);
                propAttributes.Add(rngAttribute);

                if (defValueWrapper.HasValue)
                {
                    propAttributes.Add(new System.ComponentModel.DefaultValueAttribute(defValueWrapper));
                }

                // When editing, a value that did not parse is now null and is replaced by the
                // default (which may also be null).
                if (!bInEditMode || bUpdateCurrentValue)
                {
                    propValue = defValueWrapper;
                }

                if (metadataDict.Count > 0)
                {
                    propAttributes.Add(metaDataAttr);
                }

                if ((bool)pdObj["propRequired"])
                {
                    var reqdAttribute = new System.ComponentModel.DataAnnotations.RequiredAttribute();
                    reqdAttribute.ErrorMessage = string.Format("{0} {1}", propDisplayName, GCNResources.RequiredErrorMessage2);
                    propAttributes.Add(reqdAttribute);
                }
            }
            else if ((int)pdObj["propType"] == (int)PDAllowTypes.IntegerType)
            {
                propType = typeof(int?);

                bool bUpdateCurrentValue = (null == propValue);

                // Place value into current value field and test range constraints if neccesary, resetting if failure occurrs (bInEditMode will be false)
                if (null != propValue && Int32.TryParse(propValue.ToString(), out int iResult))
                {
                    propValue = iResult;
                }
                else
                {
                    propValue = null;
                }

                string strMinValue = (null != pdObj["propMinValue"]) ? ((string)pdObj["propMinValue"]).Trim() : string.Empty;
                string strMaxValue = (null != pdObj["propMaxValue"]) ? ((string)pdObj["propMaxValue"]).Trim() : string.Empty;

                // AllowExponent lets "1e3" parse as 1000; a value outside the int range throws
                // OverflowException.
                int MinValue = strMinValue.Length > 0 ? System.Int32.Parse(strMinValue, System.Globalization.NumberStyles.AllowLeadingWhite | System.Globalization.NumberStyles.AllowTrailingWhite | System.Globalization.NumberStyles.AllowLeadingSign | System.Globalization.NumberStyles.AllowExponent) : int.MinValue;
                int MaxValue = strMaxValue.Length > 0 ? System.Int32.Parse(strMaxValue, System.Globalization.NumberStyles.AllowLeadingWhite | System.Globalization.NumberStyles.AllowTrailingWhite | System.Globalization.NumberStyles.AllowLeadingSign | System.Globalization.NumberStyles.AllowExponent) : int.MaxValue;

                string defValue = (null != pdObj["propDefaultValue"]) ? ((pdObj["propDefaultValue"]).ToString()) : string.Empty;
                int defResult = 0;
                int? defValueWrapper = (string.IsNullOrEmpty(defValue) || !int.TryParse(defValue, System.Globalization.NumberStyles.AllowLeadingSign | System.Globalization.NumberStyles.AllowExponent, null, out defResult)) ? new int?() : new int?(defResult);

                // Swap if necessary
                if (MinValue > MaxValue)
                {
                    int tmpSwapVal = MinValue;
                    MinValue = MaxValue;
                    MaxValue = tmpSwapVal;
                }

                Dictionary<string, string> metadataDict = new Dictionary<string, string>();

                if (!String.IsNullOrEmpty(strMinValue)) metadataDict.Add("MinValue", MinValue.ToString());
                if (!String.IsNullOrEmpty(strMaxValue)) metadataDict.Add("MaxValue", MaxValue.ToString());

                CustomMetaDataAttribute metaDataAttr = new CustomMetaDataAttribute(metadataDict);

                propAttributes = new List<Attribute>();

                // With no bounds the range is int.MinValue to int.MaxValue and accepts every int.
                var rngAttribute = new System.ComponentModel.DataAnnotations.RangeAttribute(MinValue, MaxValue);
                rngAttribute.ErrorMessage = string.Format("{0} {1} {2} {3} {4} {5} {6}.", propDisplayName, GCNResources.NumericRangeErrorMessage1,
                    GCNResources.NumericIntegerLabel, GCNResources.NumericRangeErrorMessage2,
                    MinValue, GCNResources.NumericRangeErrorMessage3, MaxValue);
                propAttributes.Add(rngAttribute);

                if (defValueWrapper.HasValue)
                {
                    propAttributes.Add(new System.ComponentModel.DefaultValueAttribute(defValueWrapper));
                }

                if (!bInEditMode || bUpdateCurrentValue)
                {
                    propValue = defValueWrapper;
                }

                if (metadataDict.Count > 0)
                {
                    propAttributes.Add(metaDataAttr);
                }

                if ((bool)pdObj["propRequired"])
                {
                    var reqdAttribute = new System.ComponentModel.DataAnnotations.RequiredAttribute();
                    reqdAttribute.ErrorMessage = string.Format("{0} {1}", propDisplayName, GCNResources.RequiredErrorMessage2);
                    propAttributes.Add(reqdAttribute);
                }
            }
            else if ((int)pdObj["propType"] == (int)PDAllowTypes.BooleanType)
            {
                propType = typeof(bool?);

                if (propValue != null && bool.TryParse(propValue.ToString(), out bool bResult))
                {
                    propValue = bResult;
                }
                else
                {
                    propValue = null;
                }

                string defValue = (null != pdObj["propDefaultValue"]) ? ((pdObj["propDefaultValue"]).ToString()) : string.Empty;
                bool defValueWrapper = false;
                // Only a default of "true" has an effect: a false or unparsable default gives
                // false and adds no DefaultValueAttribute, since that matches the plain bool
                // default.
                bool defValueUsable = (!string.IsNullOrEmpty(defValue) && bool.TryParse(defValue, out defValueWrapper)) ? defValueWrapper : false;

                if (defValueUsable)
                {
                    propAttributes = new List<Attribute>();
                    propAttributes.Add(new System.ComponentModel.DefaultValueAttribute(defValueUsable));
                }

                // An edited value that is not "True" or "False" is null here and becomes the
                // default.
                if (!bInEditMode || propValue == null)
                {
                    propValue = defValueUsable;
                }
            }
            else if ((int)pdObj["propType"] == (int)PDAllowTypes.EnumType)
            {
                // Need to generate a new enum type and avoid blowups on custom attributes.
                string enumName = (string)pdObj["propName"];
                var enumDefCollection = pdObj["propEnumOptions"] as EnumDefinitionCollection;
                // A new enum type is created on every add or edit; its GUID keys the global option
                // table so the enum editor can find the display options.
                var genEnum = HelperMethods.CreateEnumType(enumName, enumDefCollection, true);
                propType = genEnum;

                if (!EnumDefinitionCollection.CurrentEnumDefinitions.ContainsKey(genEnum.GUID))
                {
                    EnumDefinitionCollection.CurrentEnumDefinitions.Add(genEnum.GUID, enumDefCollection);
                }

                // Set default value to first available option
                propValue = Enum.Parse(propType, Enum.GetNames(genEnum)[0]);

                // Set editor via metadata
                propAttributes = new List<Attribute>();
                System.ComponentModel.EditorAttribute edAttr = new System.ComponentModel.EditorAttribute(typeof(EnumValueEditor), typeof(EnumValueEditor));
                propAttributes.Add(edAttr);
            }
            else if ((int)pdObj["propType"] == (int)PDAllowTypes.VariableSelectionType)
            {
                // Extract minimum/maximum variables and set up variable selection attribute. Since this type requires no interaction with
                // the numeric fields they're handled as a special case here without any test for default values.
                int iMinVars = -1, iMaxVars = -1;
                string sVarSelectTitle = (null != pdObj["propVariableSelectionTitle"]) ? (string)pdObj["propVariableSelectionTitle"] : string.Empty;
                string sVarSelectCaption = (null != pdObj["propVariableSelectionCaption"]) ? (string)pdObj["propVariableSelectionCaption"] : string.Empty;
                // Missing min or max counts stay -1 and are left out of the metadata, which means
                // no limit.
                int iVariableType = (null != pdObj["propVariableType"]) ? (int)(VariableTypes)pdObj["propVariableType"] : 0;

                if (null != pdObj["propMinVars"])
                {
                    iMinVars = (int)pdObj["propMinVars"];
                }
                if (null != pdObj["propMaxVars"])
                {
                    iMaxVars = (int)pdObj["propMaxVars"];
                }

                Dictionary<string, string> metadataDict = new Dictionary<string, string>();
                metadataDict.Add("GCNDisplayType", "VariableSelection");
                metadataDict.Add("VariableType", iVariableType.ToString());

                if (iMinVars != -1)
                {
                    metadataDict.Add("MinVars", iMinVars.ToString());
                }
                if (iMaxVars != -1)
                {
                    metadataDict.Add("MaxVars", iMaxVars.ToString());
                }

                metadataDict.Add("VariableSelectionTitle", sVarSelectTitle);
                metadataDict.Add("VariableSelectionCaption", sVarSelectCaption);

                CustomMetaDataAttribute metaDataAttr = new CustomMetaDataAttribute(metadataDict);
                System.ComponentModel.EditorAttribute edAttr = new System.ComponentModel.EditorAttribute(typeof(VariableSelectionEditor), typeof(VariableSelectionEditor));

                propAttributes = new List<Attribute>();

                if (metadataDict.Count > 0)
                {
                    propAttributes.Add(metaDataAttr);
                }

                propAttributes.Add(edAttr);
                // The variable selection is reset to empty whenever the field is defined or
                // redefined.
                propValue = "";
                propType = typeof(string);
            }
            else if ((int)pdObj["propType"] == (int)PDAllowTypes.PasswordType)
            {
                propType = typeof(string);

                string strMinLen = (null != pdObj["propMinLength"]) ? ((string)pdObj["propMinLength"]).Trim() : string.Empty;
                string strMaxLen = (null != pdObj["propMaxLength"]) ? ((string)pdObj["propMaxLength"]).Trim() : string.Empty;

                // Assume no bounds
                int minLen = strMinLen.Length > 0 ? Int32.Parse(strMinLen) : -1;
                int maxLen = strMaxLen.Length > 0 ? Int32.Parse(strMaxLen) : -1;

                // Swap if necessary
                if (minLen != -1 && maxLen != -1 && minLen > maxLen)
                {
                    int tmpSwapLen = minLen;
                    minLen = maxLen;
                    maxLen = tmpSwapLen;
                }

                Dictionary<string, string> metadataDict = new Dictionary<string, string>();

                if (-1 != minLen) metadataDict.Add("MinLength", minLen.ToString());
                if (-1 != maxLen) metadataDict.Add("MaxLength", maxLen.ToString());
                // The "Password" display type is what HasPasswords and InvokePropertyEdit look
                // for, so it must stay in step with those checks.
                metadataDict.Add("GCNDisplayType", "Password");

                CustomMetaDataAttribute metaDataAttr = new CustomMetaDataAttribute(metadataDict);
                System.ComponentModel.EditorAttribute passAttribute = new System.ComponentModel.EditorAttribute(
                    typeof(PasswordEditor), typeof(PasswordEditor));

                propAttributes = new List<Attribute>();

                if (-1 != minLen)
                {
                    var lenAttribute = new System.ComponentModel.DataAnnotations.MinLengthAttribute(minLen);
                    lenAttribute.ErrorMessage = string.Format("{0} {1} {2} {3}", propDisplayName,
                        GCNResources.MinLengthErrorMessage1, minLen, GCNResources.MinLengthErrorMessage2);
                    propAttributes.Add(lenAttribute);
                }
                if (-1 != maxLen)
                {
                    var lenAttribute = new System.ComponentModel.DataAnnotations.MaxLengthAttribute(maxLen);
                    lenAttribute.ErrorMessage = string.Format("{0} {1} {2} {3}", propDisplayName,
                        GCNResources.MaxLengthErrorMessage1, maxLen, GCNResources.MaxLengthErrorMessage2);
                    propAttributes.Add(lenAttribute);
                }
                if (metadataDict.Count > 0)
                {
                    propAttributes.Add(metaDataAttr);
                }
                propAttributes.Add(passAttribute);

                if ((bool)pdObj["propRequired"])
                {
                    var reqdAttribute = new System.ComponentModel.DataAnnotations.RequiredAttribute();
                    reqdAttribute.ErrorMessage = string.Format("{0} {1}", propDisplayName, GCNResources.RequiredErrorMessage1);
                    propAttributes.Add(reqdAttribute);
                }
            }

            // Common code
            // Since we have a property attribute (DescriptionAttribute) in the table, also use this as an array of ComponentModel.Attribute
            // values to pass to the AddField method
            int propOrder = (int)pdObj["propOrder"];
            // This key is "propDefaultvalue" with a lower-case 'v', unlike "propDefaultValue" read
            // in the type branches above.
            object propDefault = pdObj["propDefaultvalue"];

            // Remove previous field and add new one.
            if (bInEditMode)
            {
                // The old field is removed before the new one is added, so a rename (new propName)
                // and an unchanged name both end with exactly one field.
                targetObject.RemoveField(sOldPropName);
            }

            // propAttributes stays null for a Boolean with no usable true default and for any type
            // not handled above.
            targetObject.AddField(propName, propValue, propType, propDisplayName, propDescription, propCategory, propReadOnly, true, false, propOrder, null, null, propAttributes, propDefault);
        }

        /// <summary>
        /// Deletes the currently selected parameter from the parameters object.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DeletePropertyButtonClickHandler(object sender, RoutedEventArgs e)
        {
            Xceed.Wpf.Toolkit.PropertyGrid.PropertyGrid propGrid = (sender as System.Windows.Controls.Button).CommandParameter as Xceed.Wpf.Toolkit.PropertyGrid.PropertyGrid;
            AmorphicObject parametersObject = propGrid.SelectedObject as AmorphicObject;

            if (null == propGrid.SelectedProperty)
            {
                System.Windows.MessageBox.Show(GCNResources.NoParameterSelectedForDeletePrompt, GCNResources.NoParameterSelectedForDeleteTitle);
                return;
            }

            // Get current selected parameter and confirm its removal
            string selectedParameterName = (string)propGrid.SelectedProperty;

            if (MessageBox.Show(GCNResources.DeleteParameterConfirmationPart1 + selectedParameterName + GCNResources.DeleteParameterConfirmationPart2, GCNResources.DeleteParameterConfirmationTitle, MessageBoxButton.YesNo) == MessageBoxResult.Yes)
            {
                parametersObject.RemoveField(selectedParameterName);
                ForcePropertyGridUpdateHack(propGrid, parametersObject);
            }
        }

        /// <summary>
        /// Forces a property grid to update itself against a new amorphic object.
        /// </summary>
        /// <param name="pgObject">PropertyGrid to update.</param>
        /// <param name="aoObj">Amorphic object to force the update with.</param>
        private void ForcePropertyGridUpdateHack(Xceed.Wpf.Toolkit.PropertyGrid.PropertyGrid pgObject, AmorphicObject aoObj)
        {
            // POSSIBLE CODE SMELL: In sake of convenience for usage within the context of
            // this scripting node, this currently and ONLY type-casts to ParametersPageData.
            // Once other pages are detailed this will need to have case-based implementation
            // that deploys without throwing exceptions or it can be side-stepped by using
            // reflection to target the property called "Parameters" in the DataContext.
            // I considered this a single use case and opted not to use reflection ATM.
            (pgObject.DataContext as ParametersPageData).Parameters = aoObj;

            // This hack needs detailing. The code smell it leaves behind involves
            // data consistency. Clearing the 'SelectedObject' property informs the grid this is null. Restoring
            // it at a later point informs the grid that it is the selecetd object. Game over and
            // the metadata for the property will appear as needed. For reasons beyond this
            // author's comprehension the grid doesn't change otherwise, even with Update() being
            // called. More investigation may be required to assure further compatability with these
            // utilities and control.
            pgObject.SelectedObject = null;
            // Setting SelectedObject to null and then back makes the grid rebuild its property
            // descriptors, so new attributes and metadata show up; Update() alone does not redraw
            // them.
            pgObject.SelectedObject = aoObj;
            pgObject.Update();
        }


        /// <summary>
        /// Handler for OK Button; gives per-tab implementations an opportunity to execute handlers. For enabling code, Update all
        /// language handlers(global).
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OKButtonClickHandler(object sender, RoutedEventArgs e)
        {
            if (false == ((GCNViewModel)this.DataContext).ParametersAreValid)
            {
                e.Handled = true;
                MessageBox.Show(GCNResources.InvalidParameterValuesPrompt, GCNResources.InvalidParameterValuesTitle, MessageBoxButton.OK);
                return;
            }

            // Check for password encryption 
            if (m_bOriginalHasPassword)
            {
                string sNewScriptCode = GCNViewModelHelper.GetScriptCode(this.ViewModel);

                // A changed script invalidates the stored passwords: they are cleared, the user is
                // warned, the Parameters tab is shown and the OK click is swallowed so the window
                // stays open. Passwords are only re-entered after this, never carried over to
                // different code.
                if (string.Compare(m_OriginalScriptCode, sNewScriptCode) != 0)
                {
                    e.Handled = true;
                    GCNViewModelHelper.ClearPasswords(this.ViewModel);
                    MessageBox.Show(GCNResources.ScriptChanged, GCNResources.SecurityWarning, MessageBoxButton.OK, MessageBoxImage.Exclamation);
                    m_bOriginalHasPassword = false;

                    RefreshPGObjects();

                    // Go to the script parameters tab.
                    this.SelectParametersTab();
                    return;
                }
            }

            // Reached only when parameters are valid and the script is unchanged (or had no
            // passwords), so every successful OK re-encrypts what AddContent decrypted.
            GCNViewModelHelper.EncryptPasswords(this.ViewModel);
        }

        private void RefreshPGObjects()
        {
            ForcePropertyGridUpdateHack(this._PropertyGrid, ((Xceed.Wpf.Toolkit.PropertyGrid.PropertyGrid)_PropertyGrid).SelectedObject as AmorphicObject);
        }

        /// <summary>
        /// Handler for Window destruction; handles the scenario where changes were introduced and warns the user before proceeding.
        /// </summary>
        /// <param name="e"></param>
        protected override void OnClosing(CancelEventArgs e)
        {
            GCNViewModel vmObj = (GCNViewModel)this.DataContext;
            // Closing without OK asks before changes are thrown away; No is the default button,
            // and only Yes lets the window close.
            if (this.DialogResult != true && vmObj.ObjectChanged && MessageBox.Show(GCNResources.DiscardParameterChangesPrompt, GCNResources.DiscardParameterChangesTitle, MessageBoxButton.YesNo, MessageBoxImage.Exclamation, MessageBoxResult.No) != MessageBoxResult.Yes)
            {
                e.Cancel = true;
                return;
            }

            base.OnClosing(e);
        }

        private void GCNView_KeyDown(object sender, System.Windows.Input.KeyEventArgs e)
        {
            // Detect hotkey sequence for <SHIFT CTRL H>
            bool bShiftIsDown = Keyboard.IsKeyDown(Key.LeftShift) || Keyboard.IsKeyDown(Key.RightShift);
            bool bControlIsDown = Keyboard.IsKeyDown(Key.LeftCtrl) || Keyboard.IsKeyDown(Key.RightCtrl);

            if (e.Key == Key.H && bShiftIsDown && bControlIsDown)
            {
                // We are the main view, so we can check the view model for handling.
                GCNViewModel vmObj = this.DataContext as GCNViewModel;
                if (null != vmObj)
                {
                    // First() throws when there is no options tab, unlike GetOptionsPageData,
                    // which returns null.
                    var gcVMObj = vmObj.NodeData.Tabs.OfType<OptionsPageData>().First();
                    gcVMObj.SpecialControlsVisibility = System.Windows.Visibility.Visible;
                    e.Handled = true;
                }
            }
        }

        private OptionsPageData GetOptionsPageData()
        {
            if (this.ViewModel != null)
            {
                var tabItems = this.ViewModel.NodeData.Tabs.OfType<OptionsPageData>();

                if (tabItems.Count() == 0)
                {
                    return null;
                }

                return tabItems.First();
            }

            return null;
        }

        private GCNViewModel ViewModel
        {
            get
            {
                return this.DataContext as GCNViewModel;
            }
        }

        private void SelectParametersTab()
        {
            this.ViewModel.SelectedTab = GCNResources.ParametersTabLabel;
        }

        private void SetParametersMode(bool bNodeMode)
        {
            Button nodeModeButton = edmnObject._ParametersModeButton;
            string buttonContent;
            if(bNodeMode)
            {
                buttonContent = ">>";

                // Go to the script parameters tab.
                this.SelectParametersTab();
                m_Sheet.CollapseTree();
                _PropertyGrid.CollapseButtons();
            }
            else
            {
                buttonContent = "<<";
                m_Sheet.ShowTree();
                _PropertyGrid.ShowButtons();
            }

            nodeModeButton.Content = buttonContent;
        }

        internal void UpdateParametersMode()
        {
            OptionsPageData opdObj = GetOptionsPageData();

            if (null != opdObj)
            {
                SetParametersMode(opdObj.ParametersMode);
            }
        }

        private void NodeMode_Click(object sender, RoutedEventArgs e)
        {
            OptionsPageData opdObj = GetOptionsPageData();
            if (null != opdObj)
            {
                bool bCurrentMode = opdObj.ParametersMode;
                opdObj.ParametersMode = !bCurrentMode;

                SetParametersMode(opdObj.ParametersMode);
            }
        }

        public bool ParametersMode
        {
            get
            {
                OptionsPageData opdObj = GetOptionsPageData();
                if (null == opdObj)
                {
                    return false;
                }

                return opdObj.ParametersMode;
            }
        }

        private void GCNView_Loaded(object sender, RoutedEventArgs e)
        {
            // Opening for code editing always leaves parameters-only mode so the Code tab and its
            // tree can be seen.
            if (EditInCodeMode)
            {
                OptionsPageData opdObj = GetOptionsPageData();

                if (null != opdObj && opdObj.ParametersMode)
                {
                    opdObj.ParametersMode = false;
                }

                this.ViewModel.SelectedTab = GCNResources.CodeTabLabel;

            }
            else
            {
                UpdateParametersMode();
            }

            // Clear bounds if last width force updated 
            if (m_SizeToInit != System.Windows.Size.Empty & !this.ParametersMode)
            {
                this.ClearValue(System.Windows.Window.SizeToContentProperty);
                this.Width = m_SizeToInit.Width;
                this.Height = m_SizeToInit.Height;
            }
        }

        protected override void OnSourceInitialized(EventArgs e)
        {
            base.OnSourceInitialized(e);
            // Size-to-content is needed only for the first measure; after the handle exists it is
            // cleared so later content changes do not resize the window.
            this.ClearValue(System.Windows.Window.SizeToContentProperty);
        }
    }
}
