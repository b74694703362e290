/*
 * Logs the user on to an SPC session, shows a tree of folders and monitors, and turns the chosen
 * monitor's stored PMML into a formatted PMML file or a generated WSDL file, which it opens in
 * Notepad. Form1_Load creates the shared SPC and OM objects that every later handler uses, then
 * fills only the root level of the tree. PopulateTree gives each subfolder an empty placeholder
 * node, and EnterpriseTree_BeforeExpand replaces it on first expansion. Monitor nodes carry an
 * Integer ID tag; AfterSelect enables both buttons only for those nodes, and OK_Click serves both
 * buttons. Window settings are loaded in Load and saved in FormClosing.
 */
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

// Live Score Deployment Tool

namespace LiveScoreDeploymentTool
{
    public partial class Form1 : System.Windows.Forms.Form
    {

        // [START] Initialization, win events

        public Form1()
        {
            // InitializeComponent must run first: assigning the designer properties is what wires
            // the tree and button events to this form's handlers.
            InitializeComponent();
            Load += Form1_Load;
            FormClosing += Form1_FormClosing;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.NoOptimization)]
        private void Form1_Load(object sender, System.EventArgs e)
        {
       
            // SPC and OM live for the whole form; OM.Reconnect below needs SPC to hold a live
            // session first.
            SPC = new SPCLib.CssSPCClass();
            OM = new TalreRix.ObjectManagerClass();
            SPC.SPCInteractiveLogon("", "", "", "", SPCLib.InteractiveLogonFlags.INTERACTIVE_LOGON_FLAG_USE_DIALOG);

            // A session value of zero is treated as a failed or cancelled logon; EndApp stops the
            // application before OM.Reconnect is reached.
            if (SPC.SPCGetSession() == 0)
            {
                ProjectData.EndApp();
            }

            OM.Reconnect(SPC);

            // The root node's Tag is the root SPCFolder object, because PopulateTree casts Tag
            // back to a folder; only monitor nodes get an Integer Tag.
            System.Windows.Forms.TreeNode ent = new System.Windows.Forms.TreeNode();
            ent.Text = OM.RootFolder.Name;
            ent.Tag = OM.RootFolder;

            EnterpriseTree.ImageList = EntImageList;
            EnterpriseTree.Nodes.Add(ent);
            // Non-recursive, so only the root's direct subfolders and monitors are added now; each
            // subfolder gets a placeholder that is filled when it is expanded.
            PopulateTree(ent);
            ent.Expand();

            Host.Text = System.Environment.MachineName;
            Finish.Select();

            // The version choice is offered only when both settings are on; when the checkbox is
            // disabled, OK_Click always uses the latest version.
            UseLatestVersion.Enabled = OM.SystemOptions.SDMSIntegration.Enabled & OM.SystemOptions.SDMSIntegration.MonitorVersioning;
            
            // Settings are keyed by ProductName, the same key that Form1_FormClosing saves under.
            RegistryTools.LoadChildSettings(this.ProductName, this);
            
        }

        private void Finish_Click(object sender, System.EventArgs e)
        {
            this.Cursor = System.Windows.Forms.Cursors.AppStarting;
            Close();
        }

        private void Form1_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            RegistryTools.SaveChildSettings(this.ProductName, this);
        }
        // [END] Initialization, win events


        // [START] build the Enterprise TreeView




        public bool PopulateTree_Old(System.Windows.Forms.TreeNode oTreeFolder, bool bRecursive = false)
        {
            bool polulateTree_ret = default;
            try
            {
                // Tag must hold an SPCFolder; the loop then walks siblings through FirstChild and
                // Next.
                TalreRix.SPCFolder sf = ((TalreRix.SPCFolder)oTreeFolder.Tag).FirstChild;
                bool bParentHasChildren = false;
                bool bChildrenHaveChildren = false;
                bool bChildrenOK = false;

                while (sf != null)
                {
                    var TN = new System.Windows.Forms.TreeNode();
                    TN.Text = sf.Name;
                    TN.Tag = sf;

                    // get_List returns a late-bound value that may be Empty when the folder holds
                    // no monitors.
                    object fObj = sf.get_List(TalreRix.FolderObjectType.SVBMonitorType);

                    if (Operators.CompareString(Information.TypeName(RuntimeHelpers.GetObjectValue(fObj)), "Empty", false) != 0)
                    {
                        // LBound and UBound are used because the returned array need not start at
                        // index zero.
                        for (int i = Information.LBound((Array)fObj, 1), iUpper = Information.UBound((Array)fObj, 1); i <= iUpper; i++)
                        {
                            if (NewLateBinding.LateIndexGet(fObj, new object[] { i }, null) != null)
                            {
                                if (NewLateBinding.LateIndexGet(fObj, new object[] { i }, null) is TalreRix.Monitor)
                                {
                                    var SvbMon = (TalreRix.Monitor)NewLateBinding.LateIndexGet(fObj, new object[] { i }, null);
                                    if (SvbMon.Type == TalreRix.MonitorType.SVBMonitor)
                                    {
                                        // Only the VariableImportance and Formula subtypes are
                                        // kept here, whereas PopulateTree keeps every subtype
                                        // except StandardMonitor.
                                        if (SvbMon.SVBMonitorSubType == TalreRix.SVBMonitorSubType.VariableImportanceMonitor | SvbMon.SVBMonitorSubType == TalreRix.SVBMonitorSubType.FormulaMonitor)
                                        {
                                            if (SvbMon.ExtraData.Length > 0)
                                            {
                                                var SvbMonNode = new System.Windows.Forms.TreeNode();
                                                TN.Nodes.Add(SvbMonNode);
                                                SvbMonNode.Text = "[" + Conversions.ToString(SvbMon.ID) + "]  " + SvbMon.Name;
                                                SvbMonNode.Tag = SvbMon.ID;
                                                SvbMonNode.ImageIndex = 3;
                                                SvbMonNode.SelectedImageIndex = 3;
                                                bParentHasChildren = true;
                                            }
                                        }
                                    }
                                }
                            }
                        }

                    }

                    if (sf.FirstChild != null)
                    {
                        if (bRecursive)
                        {
                            // The nested call omits bRecursive, so it defaults to false and that
                            // call does not descend a further level.
                            bChildrenHaveChildren = PopulateTree_Old(TN);
                        }
                    }
                    // If it has no tests in it, it probably has children w/ tests
                    if (bParentHasChildren | bChildrenHaveChildren)
                    {
                        bChildrenOK = true;

                        oTreeFolder.Nodes.Add(TN);
                    }

                    // Both flags are reset for each sibling, so one folder's monitors cannot make
                    // the next folder appear.
                    bParentHasChildren = false;
                    bChildrenHaveChildren = false;

                    sf = sf.Next;
                }

                // return ret value
                polulateTree_ret = bChildrenOK;
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                Exception ex1 = ex;

                Interaction.MsgBox(Information.Err().Description, MsgBoxStyle.Exclamation, "Error while retrieving information about deployable models");

                polulateTree_ret = false;

                ProjectData.ClearProjectError();
            }

            return polulateTree_ret;
        }


        public bool PopulateTree(System.Windows.Forms.TreeNode oTreeFolder, bool bRecursive = false)
        {

            // Removes the placeholder before adding real children. Once it is gone the first child
            // has a Tag, so BeforeExpand does not fill the same folder twice.
            if (oTreeFolder.FirstNode != null && oTreeFolder.FirstNode.Tag == null)
                oTreeFolder.FirstNode.Remove();

            try
            {
                Cursor = Cursors.WaitCursor;

                var sf = (TalreRix.SPCFolder)oTreeFolder.Tag;

                // content folders
                foreach (TalreRix.SPCFolder childFolder in (Array)sf.get_List(TalreRix.FolderObjectType.SVBMonitorFolderType) ?? new object[0])
                {
                    var TN = new System.Windows.Forms.TreeNode();
                    TN.Text = childFolder.Name;
                    TN.Tag = childFolder;
                    oTreeFolder.Nodes.Add(TN);

                    if (bRecursive)
                    {
                        PopulateTree(TN, bRecursive);
                    }
                    else
                    {
                        // An empty TreeNode has a null Tag and acts as the placeholder that shows
                        // the expand sign. For example, folder A holding folder B gets the node B
                        // with one blank child until B is expanded.
                        TN.Nodes.Add(new TreeNode());
                    }
                }
                // content folders end

                // monitors
                foreach (object item in (Array)sf.get_List(TalreRix.FolderObjectType.SVBMonitorType) ?? new object[0])
                {
                    // entries can be null
                    if (item is TalreRix.Monitor)
                    {
                        // The is test skips null entries, and the inner catch below skips any
                        // monitor whose properties throw when read.
                        var aMon = (TalreRix.Monitor)item;

                        try
                        {
                            if (aMon.Type != TalreRix.MonitorType.SVBMonitor)
                                continue;
                            // A monitor is listed only if its type is SVBMonitor, its subtype is
                            // not StandardMonitor and its ExtraData is non-empty; OK_Click reads
                            // the PMML from ExtraData.
                            if (aMon.SVBMonitorSubType == TalreRix.SVBMonitorSubType.StandardMonitor)
                                continue;
                            if (aMon.ExtraData.Length == 0)
                                continue;
                        }
             
                        catch (Exception ex)
                        {
                            ProjectData.SetProjectError(ex);

                            ProjectData.ClearProjectError();
                            continue;
                        }

                        var SvbMonNode = new System.Windows.Forms.TreeNode();
                        SvbMonNode.Text = "[" + Conversions.ToString(aMon.ID) + "]  " + aMon.Name;
                        // The Tag must stay an int: AfterSelect and OK_Click recognise monitor
                        // nodes by TypeName returning "Integer".
                        SvbMonNode.Tag = aMon.ID;
                        // Index 3 is the image keyed "svbmon.ico" in the designer's image list.
                        SvbMonNode.ImageIndex = 3;
                        SvbMonNode.SelectedImageIndex = 3;
                        oTreeFolder.Nodes.Add(SvbMonNode);
                    }
                }
                // content monitors end
                return true;
            }

            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);

                Interaction.MsgBox(Information.Err().Description, MsgBoxStyle.Exclamation, "Error while retrieving information about deployable models");

                ProjectData.ClearProjectError();

                return false;
            }

            finally
            {
                // With bRecursive set, each nested call's finally resets the cursor to Default
                // while the outer call is still working.
                Cursor = Cursors.Default;
            }
        }
        // [END] build the Enterprise TreeView

        // [START] Utility functions
        public object CreateDOM( string sPath="", bool bFromString=false)
        {
            // Loading is synchronous, with no validation or external resolution. An empty sPath
            // returns an empty document, and bFromString chooses loadXML for XML text or load for
            // a path. Parse errors are not thrown, so callers must check parseError.
            var doc = new MSXML2.DOMDocumentClass();
            doc.async = false;
            doc.validateOnParse = false;
            doc.resolveExternals = false;
            if (Strings.Len(sPath) > 0)
            {
                if (bFromString) { doc.loadXML(sPath); } else { doc.load(sPath); }
            }

            return doc;
        }

        public string FormatXML(string sIn)
        {
            // The SAX reader streams the parsed input into the MXXMLWriter, which re-emits it
            // indented and without an XML declaration; external entity handling is turned off on
            // the reader.
            var reader = new MSXML2.SAXXMLReaderClass();
            var writer = new MSXML2.MXXMLWriterClass();

            writer.byteOrderMark = true;
            writer.omitXMLDeclaration = true;
            writer.indent = true;
            reader.contentHandler = (writer);
            reader.dtdHandler = (writer);
            reader.errorHandler = (writer);
            reader.putProperty("http://xml.org/sax/properties/lexical-handler", writer);
            reader.putProperty("http://xml.org/sax/properties/declaration-handler", writer);
            reader.putFeature("http://xml.org/sax/features/external-general-entities", false);
            reader.putFeature("http://xml.org/sax/features/external-parameter-entities", false);
            reader.parse(sIn);
            return Conversions.ToString(writer.output);
        }
        // [/END] Utility functions


        // [START] deployment

        private void OK_Click(object sender, System.EventArgs e)
        {
            // Both buttons route here, and the button named GetPMML only writes the PMML and opens
            // it.
            var senderButton = (System.Windows.Forms.Button)sender;
            if (senderButton != null)
            {
                bool GetPmmlOnly = false;
                if (Operators.CompareString(senderButton.Name, "GetPMML", false) == 0)
                    GetPmmlOnly = true;

                // Only do things if there's a monitor selected
                if (EnterpriseTree.SelectedNode is object && Operators.CompareString(Information.TypeName(RuntimeHelpers.GetObjectValue(EnterpriseTree.SelectedNode.Tag)), "Integer", false) == 0)
                {
                    // Both buttons stay disabled while work runs; the finally block re-enables
                    // them even after the early returns below.
                    Deploy.Enabled = false;
                    GetPMML.Enabled = false;
                    Cursor = Cursors.WaitCursor;
                    try
                    {
                        int monId = Conversions.ToInteger(EnterpriseTree.SelectedNode.Tag);

                        // Example: with versioning off the checkbox is disabled, so latest is true
                        // whatever its checked state.
                        bool latest = !UseLatestVersion.Enabled || UseLatestVersion.Checked;

                        TalreRix.Monitor monitor;
                        if (latest)
                        {
                            monitor = (TalreRix.Monitor)OM.Monitors.get_ItemByID(monId);
                        }
                        else
                        {
                            // The existence check runs first so that a missing approved revision
                            // reaches the catch below as a readable message.
                            if (!OM.Documents.Monitors.get_Exist(0, monId, -100))
                            {
                                throw new Exception("This model does not have an approved revision yet.\r\n\r\nPlease ask the person maintaining the models to approve it or use the Latest version instead of Latest Approved.");
                            }
                            monitor = (TalreRix.Monitor)OM.Documents.Monitors.get_ItemByRevision(0, monId, -100);
                        }

                        if (monitor is null)
                            return;

                        if (monitor.ExtraData.Length == 0)
                        {
                            return;
                        }

                        string sPMML = monitor.ExtraData;
                        MSXML2.DOMDocument doc = (MSXML2.DOMDocument)CreateDOM(sPMML, true);
                        // A non-zero errorCode means the stored text is not well-formed XML, and
                        // no file is written in that case.
                        if (doc.parseError.errorCode != 0)
                        {
                            Interaction.MsgBox("This model is not deployable: storage format is not valid PMML" + "\r\n" + "\r\nXML parsing error: " + doc.parseError.reason + "\r\nLocation: " + doc.parseError.srcText, MsgBoxStyle.Exclamation, null);

                            return;
                        }

                        // sPath is the directory of the running assembly, where PMML2WSDL.xsl is
                        // expected to be.
                        string sPath = System.IO.Path.GetDirectoryName(new Uri(System.Reflection.Assembly.GetExecutingAssembly().GetName().CodeBase).LocalPath);

                        // save pmml file to tmp folder
                        string tmpPath = System.IO.Path.GetTempPath();
                        // Fixed file names in the temp folder, so each run overwrites the files
                        // from the previous run.
                        string pmmlFile = System.IO.Path.Combine(tmpPath, "ScoreCard.pmml.xml");

                        // Written before the GetPmmlOnly branch, so both buttons leave the
                        // formatted PMML in the temp folder.
                        System.IO.File.WriteAllText(pmmlFile, FormatXML(sPMML));

                        if (GetPmmlOnly)
                        {
                            System.Diagnostics.Process.Start("notepad", pmmlFile);
                            return;
                        }
                        string sFilePath = System.IO.Path.Combine(sPath, "PMML2WSDL.xsl");
                        MSXML2.DOMDocument doc2 = (MSXML2.DOMDocument)CreateDOM( sFilePath);
                        if (doc2.parseError.errorCode != 0)
                        {
                            Interaction.MsgBox("Supplied XSL transformation file is invalid:" + "\r\n" + sFilePath + "\r\n" + "\r\nXML parsing error: " + doc2.parseError.reason + "\r\nLine / column: " + Conversions.ToString(doc2.parseError.line) + " / " + Conversions.ToString(doc2.parseError.linepos) + "\r\n" + doc2.parseError.srcText, MsgBoxStyle.Exclamation, null);
                            return;
                        }

                        MSXML2.DOMDocument doc3;
                        doc3 = (MSXML2.DOMDocument)CreateDOM();
                        // Applies the XSL in doc2 to the PMML in doc and puts the result in doc3,
                        // whose xml text then gets its placeholders replaced.
                        doc.transformNodeToObject( doc2, doc3);
                        string sPreOut;
                        sPreOut = doc3.xml;

                        // Replace the service address
                        string sBinModel = monitor.FullPath.Replace(@"\", "/");
                        // Drops the first path segment. For example, "\Root\Models\Credit" becomes
                        // "/Root/Models/Credit", the second "/" is found at index 5, and the
                        // result is "/Models/Credit" and then "enterprise:/Models/Credit", with
                        // ":approved" added when the approved revision is used. A path with no
                        // second slash makes IndexOf return -1, so Substring throws and the catch
                        // below reports the error.
                        sBinModel = sBinModel.Substring(sBinModel.IndexOf("/", 1));
                        sBinModel = "enterprise:" + sBinModel;
                        if (!latest)
                            sBinModel = sBinModel + ":approved";

                        // Each replacement is case-sensitive (binary compare) and, with a count of
                        // -1, replaces every occurrence starting at position 1.
                        sPreOut = Strings.Replace(sPreOut, "_[HOST]_", Host.Text, 1, -1, Constants.vbBinaryCompare);

                        sPreOut = Strings.Replace(sPreOut, "_[PORT]_", Port.Text, 1, -1, Constants.vbBinaryCompare);
                        sPreOut = Strings.Replace(sPreOut, "_[OPERATION]_", Operation.Text, 1, -1, Constants.vbBinaryCompare);

                        sPreOut = Strings.Replace(sPreOut, "_[MODEL_ID]_", sBinModel, 1, -1, Constants.vbBinaryCompare);

                        // This XML comment is appended after the transformed document and records
                        // the monitor's ID, full path and description.
                        string plus = "\r\n<!-- Deployment *** ID: " + Conversions.ToString(monitor.ID) + "; Path: " + monitor.FullPath + "; Description: " + monitor.Description + " -->";

                        // store WSDL to temp path
                        string wsdlFile = System.IO.Path.Combine(tmpPath, "ScoreCard.wsdl");

                        System.IO.File.WriteAllText(wsdlFile, sPreOut + plus);

                        System.Diagnostics.Process.Start("notepad", wsdlFile);

                    }

                    catch (Exception ex)
                    {
                        ProjectData.SetProjectError(ex);
                        Exception ex1 = ex;

                        // Shows ex.Message, so the no-approved-revision text above reaches the
                        // user unchanged.
                        Interaction.MsgBox(ex1.Message, MsgBoxStyle.Exclamation, "Error while retrieving PMML / generating WSDL");

                        ProjectData.ClearProjectError();
                    }
                    finally
                    {
                        Cursor = Cursors.Default;
                        Deploy.Enabled = true;
                        GetPMML.Enabled = true;
                        // Puts focus back on the tree so another model can be picked right away.
                        EnterpriseTree.Select();
                    }
                }
            }
        }
        // [END] deployment


        // [START] events

        private void EnterpriseTree_AfterSelect(object sender, System.Windows.Forms.TreeViewEventArgs e)
        {
            // True only for monitor nodes with Integer tags; folder nodes carry SPCFolder tags and
            // placeholders carry null.
            Deploy.Enabled = Conversions.ToBoolean(Interaction.IIf(Operators.CompareString(Information.TypeName(RuntimeHelpers.GetObjectValue(e.Node.Tag)), "Integer", false) == 0, true, false));
            GetPMML.Enabled = Deploy.Enabled;

        }

        private void EnterpriseTree_BeforeExpand(object sender, System.Windows.Forms.TreeViewCancelEventArgs e)
        {
            // Populates only while the first child is still the placeholder, so later expansions
            // do not add duplicate nodes.
            if (e.Node.FirstNode != null && e.Node.FirstNode.Tag == null)
                PopulateTree(e.Node);
        }
        // [END] events
    }
}
