/*
 * Builds a property-grid settings object describing a node export (class ID, name, short and long
 * descriptions, target file) and lets the user edit it in a dialog. CreateExportNodeSettingsObject
 * fills in the defaults, and SetExportSettings binds the object to the grid. Done then validates
 * it, confirms any overwrite, checks that the target can be written and closes with a true
 * DialogResult. The static last-used directory is shared by every instance: a successful Done
 * stores the target's folder, which the next created settings object uses as its default location.
 */
using System;
using System.Collections.Generic;
using STATISTICADataMiner;
using AlreRen.DataMinerNodes.ViewModel;
using Xceed.Wpf.Toolkit.PropertyGrid;
using System.Windows;
using System.IO;
using AlreRen.STATISTICA.Solution.Resources.GenericCodeNode;
using System.ComponentModel.DataAnnotations;
using PropertyGridHelper;
using System.ComponentModel;

namespace GenericCodeNode
{
    /// <summary>
    /// Interaction logic for ExportNodeDialog.xaml
    /// </summary>
    public partial class ExportNodeDialog : Window
    {
        /// <summary>
        /// Set through SetExportSettings or the property; Done reads it, so it must be set before
        /// the user can press Done.
        /// </summary>
        private AmorphicObject m_ExportNodeSettingsObj;

        public ExportNodeDialog()
        {
            InitializeComponent();
        }

        public void SetExportSettings(AmorphicObject expSettingsObj)
        {
            this.ExportNodeSettingsObject = expSettingsObj;
            this.ppGrid.SelectedObject = this.ExportNodeSettingsObject;
        }

        /// <summary>
        /// Every field gets a RequiredAttribute that rejects empty strings, so IsValid fails while
        /// any of them is blank. The attribute list is reused and cleared after each AddField so
        /// one field's attributes never carry into the next.
        /// </summary>
        public static AmorphicObject CreateExportNodeSettingsObject()
        {
            AmorphicObject obj = new AmorphicObject();

            object propValue;
            string propName;
            int sortOrder;
            List<Attribute> customAttrList = new List<Attribute>();
            RequiredAttribute reqAttr;
            EditorAttribute editorAttr;

            string expSettingsCategory = "Export Settings";
            propValue = "c9e2a4fa-3d45-11d4-9ff4-00c04fa0d540";
            propName = "propCLSID";
            sortOrder = 1;
            reqAttr = new RequiredAttribute();
            reqAttr.ErrorMessage = GCNResources.ClassIDErrorMessage;
            reqAttr.AllowEmptyStrings = false;
            customAttrList.Add(reqAttr);
            //Add Property for choosing the Node to export
            obj.AddField(propName, propValue, propValue.GetType(), GCNResources.ClassIDLabel, GCNResources.ClassIDDescription, expSettingsCategory, true, true, false, sortOrder, null, null, customAttrList, null);
            customAttrList.Clear();

            propValue = "New Node";
            propName = "propNodeName";
            sortOrder = 2;
            reqAttr = new RequiredAttribute();
            reqAttr.ErrorMessage = GCNResources.NodeNameErrorMessage;
            reqAttr.AllowEmptyStrings = false;
            customAttrList.Add(reqAttr);
            //Add Property for NodeName
            obj.AddField(propName, propValue, propValue.GetType(), GCNResources.NodeNameLabel, GCNResources.NodeNameDescription, expSettingsCategory, false, true, false, sortOrder, null, null, customAttrList, null);
            customAttrList.Clear();

            propValue = "Some short description";
            propName = "propShortDesc";
            sortOrder = 3;
            reqAttr = new RequiredAttribute();
            reqAttr.ErrorMessage = GCNResources.ShortDescErrorMessage;
            reqAttr.AllowEmptyStrings = false;
            customAttrList.Add(reqAttr);
            //Add Property for Short Description
            obj.AddField(propName, propValue, propValue.GetType(), GCNResources.ShortDescLabel, GCNResources.ShortDescDescription, expSettingsCategory, false, true, false, sortOrder, null, null, customAttrList, null);
            customAttrList.Clear();

            propValue = "A long description";
            propName = "propLongDesc";
            sortOrder = 4;
            reqAttr = new RequiredAttribute();
            reqAttr.ErrorMessage = GCNResources.LongDescErrorMessage;
            reqAttr.AllowEmptyStrings = false;
            //Need an editor in this case
            editorAttr = new EditorAttribute(typeof(MultiLineTextEditor), typeof(MultiLineTextEditor));
            customAttrList.Add(reqAttr);
            customAttrList.Add(editorAttr);
            //Add Property for Long Description
            obj.AddField(propName, propValue, propValue.GetType(), GCNResources.LongDescLabel, GCNResources.LongDescDescription, expSettingsCategory, false, true, false, sortOrder, null, null, customAttrList, null);
            customAttrList.Clear();

            // On first use, or whenever the stored directory is blank, the user's Personal folder
            // is used, so the default target becomes that folder combined with NewNode.DMI.
            if (string.IsNullOrWhiteSpace(sLastUsedDirectory))
            {
                sLastUsedDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            }

            propValue = Path.Combine(sLastUsedDirectory, "NewNode.DMI");
            propName = "propTargetFile";
            sortOrder = 5;
            reqAttr = new RequiredAttribute();
            reqAttr.ErrorMessage = GCNResources.ExportTargetErrorMessage;
            reqAttr.AllowEmptyStrings = false;

            // SaveFileSelectionEditor supplies the grid's editor for choosing the target path.
            editorAttr = new EditorAttribute(typeof(SaveFileSelectionEditor), typeof(SaveFileSelectionEditor));
            customAttrList.Add(reqAttr);
            customAttrList.Add(editorAttr);
            //Add Property for Export Target
            obj.AddField(propName, propValue, propValue.GetType(), GCNResources.ExportTargetLabel, GCNResources.ExportTargetDescription, expSettingsCategory, false, true, false, sortOrder, null, null, customAttrList, null);
            customAttrList.Clear();

            return obj;
        }

        public AmorphicObject ExportNodeSettingsObject
        {
            get { return m_ExportNodeSettingsObj; }
            set { m_ExportNodeSettingsObj = value; }
        }

        private void DoneButton_Clicked(object sender, RoutedEventArgs e)
        {
            // Validation runs first, so a blank required field stops Done before any file is
            // touched.
            if (VerifyPropertyValidity() == false)
                return;

            string targetPath = (string)m_ExportNodeSettingsObj["propTargetFile"];

            // Only an existing file needs confirmation; any answer but Yes keeps the dialog open
            // with nothing written.
            if (File.Exists(targetPath))
            {
                if (MessageBox.Show(GCNResources.NodeExportOverwriteConfirmationMessage1 + targetPath + GCNResources.NodeExportOverwriteConfirmationMessage2, GCNResources.NodeExportedTitle, MessageBoxButton.YesNo, MessageBoxImage.Asterisk) != MessageBoxResult.Yes)
                    return;
            }

            try
            {
                // Opening a StreamWriter creates the file or truncates an existing one, so after
                // this step the target exists and is empty. Any exception, such as a missing
                // directory or denied access, shows the failure message and leaves the dialog
                // open.
                using (StreamWriter writer = new StreamWriter(targetPath))
                {
                    writer.Write("");
                }
            }
            catch (Exception)
            {
                MessageBox.Show(GCNResources.NodeExportedFailedMessage1 + targetPath + GCNResources.NodeExportedFailedMessage2, GCNResources.NodeExportedTitle, MessageBoxButton.OK, MessageBoxImage.Exclamation);
                return;
            }
            
            // Stored only after the write succeeded, so a failing path never becomes the next
            // default directory.
            sLastUsedDirectory = Path.GetDirectoryName(targetPath);
            
            this.DialogResult = true;
        }

        private bool VerifyPropertyValidity()
        {
            return m_ExportNodeSettingsObj.IsValid();
        }

        /// <summary>
        /// Static, so it persists across dialog instances for the life of the process; empty until
        /// the first successful export.
        /// </summary>
        private static string sLastUsedDirectory = string.Empty;
    }
}
