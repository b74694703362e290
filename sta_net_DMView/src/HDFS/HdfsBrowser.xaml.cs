/*
 * Implements a WPF dialog that browses HDFS folders and files on a configured server and returns a
 * chosen file path. Server entries fill a combo box, and picking one lists the server root. Each
 * tree node fetches its listing only on first selection or expansion and caches it in its
 * HdfsTreeTag, which the file list and the existence checks then reuse. Adding or renaming a
 * folder, or renaming a file, swaps the item's header or content for a text box and records it in
 * EditedTreeItem or EditedListItem; the edit commits on Enter or on a click elsewhere. After each
 * successful server change, the affected listing is reloaded and the item is selected again by
 * path, and OK validates the name before setting SelectedPath.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Threading;
using AlreRen.DataMinerNodes.ViewModel.Support;
using AlreRen.STATISTICA.Solution.Resources.View;

namespace AlreRen.DataMinerNodes.View.HDFS
{
    /// <summary>
    /// Interaction logic for HdfsBrowser.xaml
    /// </summary>
    public partial class HdfsBrowser : Window
    {
        /// <summary>
        /// Filled by LoadServers; stays null if loading the entries throws, which is why the second
        /// constructor checks it.
        /// </summary>
        private List<HDFSServerEntry> m_ServerEntries = null;
        /// <summary>
        /// The tree item whose header is currently an HdfsTreeTextBox, or null when no folder edit
        /// is in progress; the mouse handlers use it to decide whether a click must first commit
        /// the edit.
        /// </summary>
        private TreeViewItem EditedTreeItem = null;
        /// <summary>
        /// The list item whose content is currently an HdfsListTextBox, or null when no file rename
        /// is in progress.
        /// </summary>
        private ListViewItem EditedListItem = null;
        /// <summary>
        /// Path to open once the window has loaded, such as "/data/in/a.csv"; a final segment that
        /// is not a folder is treated as a file name.
        /// </summary>
        private string _defaultPath;
        /// <summary>
        /// When true, OK asks for confirmation before accepting the name of a file that already
        /// exists in the selected folder.
        /// </summary>
        public bool ForSave { get; set; }

        public HdfsBrowser()
        {
            InitializeComponent();
            LoadServers();
        }

        /// <summary>
        /// Opens the dialog on a given server and path. If no entry has the requested ID, Server
        /// keeps the first entry chosen by LoadServers. The F2, Insert and Delete key handlers for
        /// the tree and the list are attached in this constructor.
        /// </summary>
        public HdfsBrowser(int defaultServerId, string defaultPath)
        {
            InitializeComponent();
            LoadServers();
            if (m_ServerEntries != null)
            {
                foreach (HDFSServerEntry entry in m_ServerEntries)
                {
                    if (entry.ID == defaultServerId)
                    {
                        Server = entry;
                        break;
                    }
                }
            }
            _defaultPath = defaultPath;

            treeDirectories.KeyDown += new KeyEventHandler(treeDirectories_KeyDown);
	        listFiles.KeyDown += new KeyEventHandler(listFiles_KeyDown);
        }

        /// <summary>
        /// The selected node, or null when nothing is selected.
        /// </summary>
        TreeViewItem SelectedTreeViewItem {
            get {
                return treeDirectories.SelectedItem as TreeViewItem;
            }
        }

        /// <summary>
        /// Keyboard shortcuts for the tree: F2 renames, Insert adds a subfolder and Delete removes
        /// the selected folder. Each key is marked handled even when no item is selected, so the
        /// TreeView does not act on it as well.
        /// </summary>
        void treeDirectories_KeyDown(object sender, KeyEventArgs e) {
            if (e.Key == Key.F2) {
	            e.Handled = true;
	            if (SelectedTreeViewItem != null) {
		            RenameSelectedFolder();
	            }
            }
            else if (e.Key == Key.Insert) {
	            e.Handled = true;
	            if (SelectedTreeViewItem != null) {
		            AddFolder();
	            }
            }
            else if (e.Key == Key.Delete) {
	            e.Handled = true;
	            if (SelectedTreeViewItem != null) {
		            DeleteFolder();
	            }
            }
        }

        /// <summary>
        /// Refreshes the enterprise object manager, then adds one combo box item per server entry,
        /// keeping the entry in Tag so the selection handler can recover it. The first entry
        /// becomes the default Server. Any exception is swallowed, so Server can remain null;
        /// Window_Loaded then shows the "define server entries" message.
        /// </summary>
        private void LoadServers()
        {
            try
            {
				EnterpriseSupport.RefreshObjectManager(true);
				m_ServerEntries = HDFSSupport.GetServerEntries();
                if (m_ServerEntries.Count() > 0)
                { 
                    foreach (HDFSServerEntry entry in m_ServerEntries)
                    {
                        ComboBoxItem item = new ComboBoxItem();
                        item.Content = entry.Name;
                        item.Tag = entry;
                        serverNamesComboBox.Items.Add(item);
                    }
                }
                if (m_ServerEntries.Count > 0)
                {
                    Server = m_ServerEntries.First();
                }
            }
            catch
            {;}
        }

        /// <summary>
        /// The server whose listings are shown. It is replaced only after LoadRootFolders has read
        /// that server's root.
        /// </summary>
        public HDFSServerEntry Server { get; set; }

        /// <summary>
        /// Absolute HDFS path of the accepted file, set by ValidateInput; for example, folder
        /// "/data/in" and name "a.csv" give "/data/in/a.csv".
        /// </summary>
        public string SelectedPath { get; private set; }

        /// <summary>
        /// Selects the combo box item whose Tag is the same entry object as Server, comparing by
        /// reference. If none matches, the first item is selected.
        /// </summary>
        private void SelectDefaultServer()
        {
            foreach (ComboBoxItem entryItem in serverNamesComboBox.Items)
            {
                if ((HDFSServerEntry)entryItem.Tag == Server)
                {
                    entryItem.IsSelected = true;
                    break;
                }
            }
            if (serverNamesComboBox.SelectedItem == null && serverNamesComboBox.Items.Count > 0)
            {
                ComboBoxItem item = serverNamesComboBox.Items[0] as ComboBoxItem;
                if (item != null)
                {
                    item.IsSelected = true;
                }
            }
        }

        /// <summary>
        /// The order matters here: the server is selected first, and the combo box selection
        /// handler loads its root folders. SelectPath can only match path segments against tree
        /// items after that load.
        /// </summary>
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            if (Server == null)
            {
                MessageBox.Show(AlreRen.STATISTICA.Solution.Resources.View.ViewResources.ResourceManager.GetString("IDS_DEFINE_SERVER_ENTRIES"));
            }
            if (Server != null)
            {
                SelectDefaultServer();
                if (!String.IsNullOrEmpty(_defaultPath))
                {
                    SelectPath(_defaultPath);
                }
            }
        }

        /// <summary>
        /// One leading slash is stripped before splitting, so "/data/in/a.csv" becomes ["data",
        /// "in", "a.csv"]. If "data" and "in" match folders, idx ends at 2, which equals 3 - 1, so
        /// "a.csv" is looked up in the file list. The name box is filled only when it is still
        /// empty.
        /// </summary>
        private void SelectPath(string sPath)
        {
            string[] astrItems = (sPath.Length > 1 && sPath[0] == '/' ? sPath.Remove(0, 1) : sPath).Split('/');
            if (astrItems.Count() > 0)
            {
                int idx = 0;
                RecursiveSelect(astrItems, treeDirectories.Items, ref idx);
                if (idx == astrItems.Count() - 1)
                {
                    string sItem = astrItems[idx];
                    SelectListItem(sItem);
                    if (string.IsNullOrEmpty(textFileName.Text))
                    {
                        textFileName.Text = sItem;
                        textFileName.Select(sItem.Length, 0);
                        textFileName.Focus();
                    }
                }
            }
        }

        /// <summary>
        /// Matches file names by exact, case-sensitive ordinal comparison; when nothing matches,
        /// the list selection is left as it was.
        /// </summary>
        private void SelectListItem(string sItem)
        {
            foreach (ListViewItem listItem in listFiles.Items)
            {
                if (String.Compare(listItem.Content.ToString(), sItem) == 0)
                {
                    listFiles.SelectedItem = listItem;
                    listFiles.Focus();
                    return;
                }
            }
        }

        /// <summary>
        /// Walks down one tree level per path segment, and idx ends as the number of segments
        /// matched. Setting IsSelected raises treeDirectories_SelectedItemChanged, which reads the
        /// folder and replaces its null placeholder with real child nodes, so item.Items already
        /// holds them when the recursion continues. The null check is needed because placeholder
        /// children are null entries.
        /// </summary>
        private void RecursiveSelect(string[] astrItems, ItemCollection treeItems, ref int idx)
        {
            if (idx >= astrItems.Count())
            {
                return;
            }
            foreach (TreeViewItem item in treeItems)
            {
                if (item != null && string.Compare(item.Header.ToString(), astrItems[idx]) == 0)
                {
                    item.IsSelected = true;
                    item.IsExpanded = true;
                    idx++;
                    RecursiveSelect(astrItems, item.Items, ref idx);
                    return;
                }
            }
        }

        /// <summary>
        /// Ignored until the window has loaded. After that, picking a server rebuilds the tree from
        /// its root and, on success, moves focus to the tree.
        /// </summary>
        private void serverNamesComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (this.IsLoaded)
            {
                ComboBoxItem selectedItem = e.AddedItems[0] as ComboBoxItem;
                if (selectedItem != null)
                {
                    HDFSServerEntry server = selectedItem.Tag as HDFSServerEntry;
                    if (server != null)
                    {
                        if (LoadRootFolders(server))
                        {
                            treeDirectories.Focus();
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Builds a WebHDFS LISTSTATUS URL from the server URL and an HDFS path. When the URL has
        /// no explicit port, http maps to 50070 and https to 50470, and any other scheme gets port
        /// 0. A missing path or one without a leading slash gets a slash inserted, so null yields
        /// "webhdfs/v1/".
        /// </summary>
        private string BuildUrl(HDFSServerEntry server, string hdfsPath = null)
        {
            Uri uri = new Uri(server.Url);
            int port = 0;
            if (uri.IsDefaultPort)
            {
                if (uri.Scheme == Uri.UriSchemeHttp)
                {
                    port = 50070;
                }
                else if (uri.Scheme == Uri.UriSchemeHttps)
                {
                    port = 50470;
                }
            }
            else
            {
                port = uri.Port;
            }
            string path = "webhdfs/v1";
            if (string.IsNullOrEmpty(hdfsPath) || hdfsPath[0] != '/')
            {
                path +=  "/";
            }
            path += hdfsPath;
            UriBuilder builder = new UriBuilder(uri.Scheme, uri.Host, port, path, "?op=LISTSTATUS");

            return builder.ToString();
        }
        /// <summary>
        /// Clears both views, then reads the listing of "/" through HDFSSupport. Only directories
        /// become root nodes. Each node gets a tooltip, a tag holding its properties, and a null
        /// child so it shows an expander before its contents are read. Selecting the first root
        /// triggers the file listing for it. On any error the message is shown, the views stay
        /// empty and false is returned.
        /// </summary>
        private bool LoadRootFolders(HDFSServerEntry server)
        {
            try
            {
                string filesUrl = BuildUrl(server);
                listFiles.Items.Clear();
                treeDirectories.Items.Clear();
                HdfsFileStatusResponse response = ReadFileStatuses(server, "/");
                if (response == null)
                {
                    throw new Exception(string.Format(AlreRen.STATISTICA.Solution.Resources.View.ViewResources.ResourceManager.GetString("IDS_CANT_LOAD_ROOT_FOLDER_HDFS"),server.Name, server.Url));
                }
                Server = server;
                ItemCollection items = treeDirectories.Items;
                foreach (HdfsFileProperties fileProperties in response.FileStatuses.FileStatus)
                {
                    if (fileProperties.type == HdfsFileProperties.FileType.DIRECTORY)
                    {
                        TreeViewItem item = new TreeViewItem();
                        item.Header = fileProperties.pathSuffix;
                        string toolTipFormat = ViewResources.FolderToolTipFormat;
                        item.ToolTip = string.Format(toolTipFormat, fileProperties.pathSuffix, fileProperties.owner, fileProperties.group, fileProperties.permission);
                        items.Add(item);
                        item.Tag = new HdfsTreeTag(fileProperties);
                        item.Items.Add(null);
                    }
                }
                if (treeDirectories.Items.Count > 0)
                {
                    (treeDirectories.Items[0] as TreeViewItem).IsSelected = true;
                }
                return true;
            }
            catch (Exception error)
            {
                MessageBox.Show(error.Message);
            }
            return false;
        }

        /// <summary>
        /// Downloads the listing JSON from a URL and deserializes it with Json.NET.
        /// </summary>
        private HdfsFileStatusResponse ReadFileStatuses(string sUrl)
        {
            System.Net.WebClient client = new System.Net.WebClient();
            string sReply = client.DownloadString(sUrl);

            return Newtonsoft.Json.JsonConvert.DeserializeObject<HdfsFileStatusResponse>(sReply);
        }

        /// <summary>
        /// Asks HDFSSupport for the JSON listing of one path on the server with the given ID, and
        /// deserializes it into the status response.
        /// </summary>
        private HdfsFileStatusResponse ReadFileStatuses(HDFSServerEntry server, string hdfsPath)
        {
            return Newtonsoft.Json.JsonConvert.DeserializeObject<HdfsFileStatusResponse>(HDFSSupport.ListStatus(server.ID, hdfsPath));
        }

        /// <summary>
        /// On first selection of a node (ChildProps still null), its folder is read. Later
        /// selections reuse the cached listing, so the file list can be rebuilt without a server
        /// call. If the read fails, the file list keeps showing the previous folder. New folders
        /// that are still being named have no tag and are skipped.
        /// </summary>
        private void treeDirectories_SelectedItemChanged(object sender, RoutedPropertyChangedEventArgs<object> e)
        {
            TreeViewItem item = (TreeViewItem)e.NewValue;
            if (item != null)
            {
                HdfsTreeTag tag = (HdfsTreeTag)item.Tag;
                if (tag != null)
                {
                    if (tag.ChildProps == null)
                    {
                        if (!ReadDirectory(item))
                        {
                            e.Handled = true;
                            return;
                        }
                    }
                    PopulateList(tag.ChildProps);
                }
            }
        }

        /// <summary>
        /// Expanding a node that has not been read yet loads its subfolders, replacing the null
        /// placeholder. The event is marked handled when the read fails or when the item has no
        /// tag.
        /// </summary>
        private void treeDirectories_Expanded(object sender, RoutedEventArgs e)
        {
            TreeViewItem item = e.Source as TreeViewItem;
            if (item != null)
            {
                HdfsTreeTag tag = item.Tag as HdfsTreeTag;
                if (tag != null)
                {
                    if (tag.ChildProps == null)
                    {
                        if (!ReadDirectory(item))
                        {
                            e.Handled = true;
                        }
                    }
                }
                if (tag == null)
                {
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// Builds an absolute path by prefixing ancestor headers until the parent is no longer a
        /// TreeViewItem, which happens at the root level. For node "in" under "data" the result is
        /// "/data/in"; passing sItem "new" gives "/data/new". The override replaces the node's own
        /// name, which is needed while its header is a text box.
        /// </summary>
        private string BuildDirTree(TreeViewItem item, string sItem = null)
        {
            string result = sItem == null ? item.Header.ToString() : sItem;
            TreeViewItem parent = item.Parent as TreeViewItem;
            while (parent != null)
            {
                result = parent.Header.ToString() + '/' + result;
                parent = parent.Parent as TreeViewItem;
            }
            return '/' + result;
        }

        /// <summary>
        /// Stores the full listing (files and folders) in the node's tag, then rebuilds the node's
        /// children as fresh, unread folder nodes, each with its own placeholder. Any failure,
        /// including a null response, returns false; the children are only cleared after the
        /// listing has been read and stored.
        /// </summary>
        private bool ReadDirectory(TreeViewItem item)
        {
            try
            {
                string url = BuildUrl(Server, BuildDirTree(item));
                HdfsFileStatusResponse response = ReadFileStatuses(Server, BuildDirTree(item));
                HdfsTreeTag tag = (HdfsTreeTag)item.Tag;
                tag.ChildProps = response.FileStatuses.FileStatus;
                item.Items.Clear();
                foreach (HdfsFileProperties fileProperties in tag.ChildProps)
                {
                    if (fileProperties.type == HdfsFileProperties.FileType.DIRECTORY)
                    {
                        TreeViewItem childItem = new TreeViewItem();
                        childItem.Header = fileProperties.pathSuffix;
                        item.Items.Add(childItem);
                        childItem.Tag = new HdfsTreeTag(fileProperties);
                        childItem.Items.Add(null);
                    }
                }
                return true;
            }
            catch (Exception)
            { }
            return false;
        }

        /// <summary>
        /// Converts milliseconds since 1970-01-01 into a DateTime with unspecified kind; for
        /// example, 86400000 gives one day after that start.
        /// </summary>
        private static DateTime JavaTimeToDotNetTime(long lMilliseconds)
        {
            DateTime startTime = new DateTime(1970, 1, 1);
            return startTime.Add(TimeSpan.FromMilliseconds(lMilliseconds));
        }

        /// <summary>
        /// Shows only FILE entries from a cached listing. Each item keeps its properties in Tag.
        /// Its tooltip format receives name, length, owner, group and modification time, in that
        /// order.
        /// </summary>
        private void PopulateList(HdfsFileStatus fileStatus)
        {
            listFiles.Items.Clear();
            foreach (HdfsFileProperties fileProperties in fileStatus)
            {
                if (fileProperties.type == HdfsFileProperties.FileType.FILE)
                {
                    ListViewItem item = new ListViewItem();
                    item.Content = fileProperties.pathSuffix;
                    item.Tag = fileProperties;
                    item.ToolTip = string.Format(ViewResources.ResourceManager.GetString("IDS_FILE_TOOLTIP_FORMAT"), new object[]{fileProperties.pathSuffix, fileProperties.length, fileProperties.owner, fileProperties.group, JavaTimeToDotNetTime(fileProperties.modificationTime)});
                    listFiles.Items.Add(item);
                }
            }
        }

        /// <summary>
        /// Copies the chosen file's name into the name box, and clears the box when the selection
        /// becomes empty.
        /// </summary>
        private void listFiles_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (e.AddedItems.Count > 0)
            {
                ListViewItem lvi = (ListViewItem)e.AddedItems[0];
                textFileName.Text = lvi.Content.ToString();
            }
            else
            {
                textFileName.Text = string.Empty;
            }
        }

        /// <summary>
        /// Uses the typed name, falling back to the selected file when the box is empty, and trims
        /// it. A name that matches a subfolder of the selected folder is rejected. A folder must be
        /// selected. In save mode, an existing file of that name needs a Yes to overwrite. Only
        /// then is SelectedPath set.
        /// </summary>
        private bool ValidateInput()
        {
            string fileName = textFileName.Text;
            if (string.IsNullOrEmpty(fileName) && listFiles.SelectedItems.Count > 0)
            {
                fileName = ((ListViewItem)listFiles.SelectedItems[0]).Content.ToString();
            }
            try
            {
                fileName = ValidateAndTrimName(fileName);
                ValidateFolderDoesNotExist(SelectedTreeViewItem, fileName);
            }
            catch (Exception error)
            {
                MessageBox.Show(error.Message);
                return false;
            }
            TreeViewItem item = SelectedTreeViewItem;
            if (item == null)
            {
                MessageBox.Show(ViewResources.ResourceManager.GetString("IDS_SELECT_A_FOLDER"));
                return false;
            }
            if (ForSave && !this.ValidateNonExistence(item, fileName, HdfsFileProperties.FileType.FILE) &&
                MessageBox.Show(string.Format(ViewResources.OverwriteWarning, fileName), ViewResources.ConfirmExport, MessageBoxButton.YesNo) == MessageBoxResult.No)
            {
                return false;
            }
            string folder = BuildDirTree(item);
            SelectedPath = folder + '/' + fileName;
            
            return true;
        }

        private void click_ok(object sender, RoutedEventArgs e)
        {
	        HandleOk();
        }

	    /// <summary>
	    /// Setting DialogResult closes a window shown with ShowDialog, reporting true to the
	    /// caller.
	    /// </summary>
	    private void HandleOk() {
		    if (ValidateInput()) {
			
			    DialogResult = true;
		    }
	    }
	
	    /// <summary>
	    /// Only double-clicks raised by a list item accept the dialog, and the event is marked
	    /// handled so it goes no further.
	    /// </summary>
	    protected void HandleListItemDoubleClick(object sender, MouseButtonEventArgs e)
        {
		    if (sender is ListViewItem) {
			    e.Handled = true;
			    HandleOk();
		    }
	    }

	    /// <summary>
	    /// Selects the node under the right-click, so the context menu commands act on that node.
	    /// </summary>
	    private void treeDirectories_MouseRightButtonDown(object sender, MouseButtonEventArgs e)
        {
		    TreeViewItem item = e.Source as TreeViewItem;
		    if (item != null) {
			    item.IsSelected = true;
		    }
	    }

	    private void MakeTreeItemsFocusable(bool bSet, TreeViewItem tviExcept)
        {
            MakeTreeItemsFocusable(treeDirectories.Items, bSet, tviExcept);
        }

        /// <summary>
        /// Sets Focusable on every node except tviExcept, recursing through children. The subtree
        /// under tviExcept is skipped too, because recursion happens only for nodes that are
        /// changed. This keeps keyboard focus from leaving the text box while an edit is open.
        /// </summary>
        private void MakeTreeItemsFocusable(ItemCollection items, bool bSet, TreeViewItem tviExcept)
        {
            foreach (TreeViewItem item in items)
            {
                if (item != null && item != tviExcept)
                {
                    item.Focusable = bSet;
                    MakeTreeItemsFocusable(item.Items, bSet, tviExcept);
                }
            }
        }

	    /// <summary>
	    /// Adds an unnamed child under the selected folder and opens it for editing. The empty
	    /// header puts HdfsTreeTextBox in add mode, so nothing is created on the server until the
	    /// name is committed.
	    /// </summary>
	    private void AddFolder()
        {
		    TreeViewItem tviNew = new TreeViewItem();
		    tviNew.Header = "";
		    TreeViewItem tviParent = SelectedTreeViewItem;
		    tviParent.Items.Add(tviNew);
		    tviNew.IsSelected = true;
		    tviParent.IsExpanded = true;
		    EditTreeItem(tviNew);
	    }

        /// <summary>
        /// Same as AddFolder, but the new node goes directly into the TreeView, so the commit
        /// checks the other root folders for duplicates.
        /// </summary>
        private void AddRootFolder()
        {
            TreeViewItem tviNew = new TreeViewItem();
            tviNew.Header = "";
            treeDirectories.Items.Add(tviNew);
            tviNew.IsSelected = true;
            EditTreeItem(tviNew);
        }

	    private void MenuItemAdd_Click(object sender, RoutedEventArgs e)
        {
		    AddFolder();
	    }

	    private void MenuItemAddRoot_Click(object sender, RoutedEventArgs e)
        {
		    AddRootFolder();
	    }

	    /// <summary>
	    /// Replaces the header with a text box seeded with the current name. Focus is queued on the
	    /// dispatcher at Input priority, so it runs after this handler returns and the box is in
	    /// place. All other nodes are made unfocusable until RestoreUneditedTreeState runs.
	    /// </summary>
	    private HdfsTreeTextBox EditTreeItem(TreeViewItem tvi)
        {
		    HdfsTreeTextBox tb = new HdfsTreeTextBox(tvi.Header.ToString());
		    tb.KeyDown += new KeyEventHandler(tb_KeyDown);
		    tvi.Header = tb;
		    this.Dispatcher.BeginInvoke(DispatcherPriority.Input, new Action(delegate()
			    {
				    tb.Focus();
				    Keyboard.Focus(tb);
			    }));
		    EditedTreeItem = tvi;
		    MakeTreeItemsFocusable(false, tvi);
		    return tb;
	    }

	    /// <summary>
	    /// Queues focus back into the edit box after a failed commit, so the user can correct the
	    /// name.
	    /// </summary>
	    private void RestoreFocus(HdfsTreeTextBox tb) {
		    this.Dispatcher.BeginInvoke(DispatcherPriority.Input, new Action(delegate()
                {
					tb.Focus();
					Keyboard.Focus(tb);
				}));
	    }

	    /// <summary>
	    /// Trims the name and throws when the result is empty, equals "." or "..", is longer than
	    /// 255 characters, or contains any of : / \ " &lt; &gt; |. For example, " a:b " trims to
	    /// "a:b" and fails on ':'.
	    /// </summary>
	    private string ValidateAndTrimName(string sName)
        {
		    string sTrimmed = sName.Trim();
		    if (string.IsNullOrEmpty(sTrimmed)) {
			    throw new SystemException(AlreRen.STATISTICA.Solution.Resources.View.ViewResources.NameCannotBeEmpty);
		    }
		    if (sTrimmed == ".." || sTrimmed == ".") {
			    throw new SystemException(AlreRen.STATISTICA.Solution.Resources.View.ViewResources.CannotUseReservedName);
		    }
		    if (sTrimmed.Length > 255) {
			    throw new SystemException(AlreRen.STATISTICA.Solution.Resources.View.ViewResources.NameIsTooLong);
		    }
		    foreach (char c in  new char[]{':', '/', '\\', '"', '<', '>', '|'}) {
			    if (sTrimmed.IndexOf(c) != -1) {
				    throw new SystemException(string.Format(AlreRen.STATISTICA.Solution.Resources.View.ViewResources.InvalidCharacterInName, c));
			    }
		    }
		    return sTrimmed;
	    }

	    /// <summary>
	    /// Returns false only when the node's cached listing holds an entry of that name and type.
	    /// A null node, or a node without a tag, always passes.
	    /// </summary>
	    private bool ValidateNonExistence(TreeViewItem tvi, string sName, HdfsFileProperties.FileType fileType)
        {
		    if (tvi != null) {
			    HdfsTreeTag tag = tvi.Tag as HdfsTreeTag;
			    if (tag != null) {
				    if (tag.FindChild(sName, fileType) != null) {
					    return false;
				    }
			    }
		    }
		    return true;
	    }

	    /// <summary>
	    /// Root nodes have the TreeView as their parent, so the cast yields null and the check
	    /// passes.
	    /// </summary>
	    private bool ValidateNonExistenceInParent(TreeViewItem tvi, string sName, HdfsFileProperties.FileType fileType)
        {
		    TreeViewItem tviParent = tvi.Parent as TreeViewItem;
		    return ValidateNonExistence(tviParent, sName, fileType);
	    }

	    private bool ValidateFileDoesNotExistInParent(TreeViewItem tvi, string sName)
        {
		    if (!this.ValidateNonExistenceInParent(tvi, sName, HdfsFileProperties.FileType.FILE)) {
			    throw new SystemException(string.Format(AlreRen.STATISTICA.Solution.Resources.View.ViewResources.FileAlreadyExists, sName));
		    }
		    return true;
	    }

	    private bool ValidateFileDoesNotExist(TreeViewItem tvi, string sName)
        {
		    if (!this.ValidateNonExistence(tvi, sName, HdfsFileProperties.FileType.FILE)) {
			    throw new SystemException(string.Format(AlreRen.STATISTICA.Solution.Resources.View.ViewResources.FileAlreadyExists, sName));
		    }
		    return true;
	    }

	    /// <summary>
	    /// Root folders have no parent listing to search. Their siblings' tags are compared by name
	    /// instead; nodes without a tag, such as the one being added, are skipped.
	    /// </summary>
	    private bool ValidateFolderDoesNotExistInParent(TreeViewItem tvi, string sName)
        {
		    TreeView tv = tvi.Parent as TreeView;
		    if (tv != null) {
			    foreach (TreeViewItem tviSibling in tv.Items) {
				    HdfsTreeTag tagSibling = tviSibling.Tag as HdfsTreeTag;
				    if (tagSibling != null) {
					    if (sName == tagSibling.MyProps.pathSuffix) {
						    throw new SystemException(string.Format(AlreRen.STATISTICA.Solution.Resources.View.ViewResources.FolderAlreadyExists, sName));
					    }
				    }
			    }
		    }
		    else if (!this.ValidateNonExistenceInParent(tvi, sName, HdfsFileProperties.FileType.DIRECTORY)) {
			    throw new SystemException(string.Format(AlreRen.STATISTICA.Solution.Resources.View.ViewResources.FolderAlreadyExists, sName));
		    }
		    return true;
	    }

	    private bool ValidateFolderDoesNotExist(TreeViewItem tvi, string sName)
        {
		    if (!this.ValidateNonExistence(tvi, sName, HdfsFileProperties.FileType.DIRECTORY)) {
			    throw new SystemException(string.Format(AlreRen.STATISTICA.Solution.Resources.View.ViewResources.FolderAlreadyExists, sName));
		    }
		    return true;
	    }

	    /// <summary>
	    /// Each check throws on a clash, so a true result means neither a file nor a folder of that
	    /// name exists beside the node.
	    /// </summary>
	    private bool ValidateItemDoesNotExistInParent(TreeViewItem tvi, string sName)
        {
		    return ValidateFileDoesNotExistInParent(tvi, sName) && ValidateFolderDoesNotExistInParent(tvi, sName);
	    }

	    private bool ValidateItemDoesNotExist(TreeViewItem tvi, string sName)
        {
		    return ValidateFileDoesNotExist(tvi, sName) && ValidateFolderDoesNotExist(tvi, sName);
	    }

	    private bool HandleTreeReturn(TreeViewItem tvi) {
		    return HandleTreeReturn(tvi, tvi.Header as HdfsTreeTextBox);
	    }

	    /// <summary>
	    /// Commits a folder edit. An unchanged rename simply closes the edit. An add validates the
	    /// name, creates the folder and records the path before reloading the parent listing or the
	    /// root, because reloading replaces this node; the path is then used to select it again. A
	    /// rename validates the name, renames on the server, reloads the listing and selects the
	    /// new path. Any failure shows the message, keeps the editor open and returns false.
	    /// </summary>
	    private bool HandleTreeReturn(TreeViewItem tvi, HdfsTreeTextBox tb) {
		    bool bSucceeded = !tb.IsModified;
		    if (tb.IsModified || tb.IsAdd) {
			    if (tb.IsAdd) {
				    bSucceeded = false;
				    try {
					    string sName = ValidateAndTrimName(tb.Text);
					    ValidateItemDoesNotExistInParent(tvi, sName);
					    bSucceeded = HDFSSupport.CreateFolder(Server.ID, BuildDirTree(tvi, sName));
					    if (bSucceeded) {
						    tb.Text = sName;
						    RestoreUneditedTreeState(true);
						    string sPath = BuildDirTree(tvi);
						    TreeViewItem tviParent = tvi.Parent as TreeViewItem;
						    if (tviParent != null) {
							    ReadDirectory(tviParent);
						    }
						    else {
							    LoadRootFolders(Server);
						    }
						    SelectPath(sPath);
						    return true;
					    }
				    }
				    catch (Exception error) {
					    MessageBox.Show(error.Message);
				    }
				    if (!bSucceeded) {
					    RestoreFocus(tb);
					    return false;
				    }
			    }
			    else {
				    try {
					    string sName = ValidateAndTrimName(tb.Text);
					    ValidateItemDoesNotExistInParent(tvi, sName);
					    tb.Text = sName;
					    string sFrom = BuildDirTree(tvi, tb.OriginalText);
					    string sTo = BuildDirTree(tvi, tb.Text);
					    bSucceeded = HDFSSupport.Rename(Server.ID, sFrom, sTo);
					    if (bSucceeded) {
						    TreeViewItem tviParent = tvi.Parent as TreeViewItem;
						    if (tviParent != null) {
							    ReadDirectory(tviParent);
						    }
						    else {
							    LoadRootFolders(Server);
						    }
						    SelectPath(sTo);
					    }				
				    }
				    catch (Exception error) {
					    MessageBox.Show(error.Message);
				    }
				    if (!bSucceeded) {
					    RestoreFocus(tb);
					    return false;
				    }
			    }
		    }
		    RestoreUneditedTreeState(bSucceeded);
		    tvi.Focus();
		    return bSucceeded;
	    }

	    /// <summary>
	    /// Escape cancels the edit: an added node is removed, and a renamed node gets its old name
	    /// back. Enter commits through HandleTreeReturn. The text box's parent is the tree item
	    /// whose header it replaced.
	    /// </summary>
	    private void tb_KeyDown(object sender, KeyEventArgs e) {
		    HdfsTreeTextBox tb = sender as HdfsTreeTextBox;
		    TreeViewItem tvi = tb.Parent as TreeViewItem;
		    if (e.Key == Key.Escape) {
			    if (tb.IsAdd) {
				    DeleteItem(tvi);
			    }
			    else {
				    tvi.Header = tb.OriginalText;
			    }
			    RestoreUneditedTreeState(false);
			    e.Handled = true;
		    }
		    else if (e.Key == Key.Return) {
			    e.Handled = true;
			    HandleTreeReturn(tvi, tb);
		    }
	    }

	    /// <summary>
	    /// Puts a string header back in place of the edit box (the typed text when bSetTree is
	    /// true, otherwise the original), makes all nodes focusable again and ends the edit. If the
	    /// header is already a string, only the focus state and the field are reset.
	    /// </summary>
	    private void RestoreUneditedTreeState(bool bSetTree) {
		    HdfsTreeTextBox tb = this.EditedTreeItem != null ? EditedTreeItem.Header as HdfsTreeTextBox : null;
		    if (tb != null) {
			    if (bSetTree) {
				    EditedTreeItem.Header = tb.Text;
			    }
			    else {
				    EditedTreeItem.Header = tb.OriginalText;			
			    }
		    }
		    MakeTreeItemsFocusable(true, EditedTreeItem);
		    EditedTreeItem = null;
	    }

	    /// <summary>
	    /// Removes the node from its parent node or, for a root node, from the tree itself. It only
	    /// changes the tree, not the server.
	    /// </summary>
	    private void DeleteItem(TreeViewItem item)
        {
		    TreeViewItem itemParent = item.Parent as TreeViewItem;
		    (itemParent != null ? itemParent.Items : treeDirectories.Items).Remove(item);
	    }

	    /// <summary>
	    /// Deletes the selected folder on the server. On success the node is removed, and the path
	    /// of whatever becomes selected is recorded before the parent listing (or the root) is
	    /// reloaded, because reloading replaces the nodes. That path is then selected again.
	    /// </summary>
	    private void DeleteFolder()
        {
		    TreeViewItem item = SelectedTreeViewItem;
		    if (item != null)
            {
			    string sWorkingFolder = BuildDirTree(item);
			    try {
				    if (HDFSSupport.Delete(Server.ID, sWorkingFolder))
                    {
					    TreeViewItem itemParent = item.Parent as TreeViewItem;
					    DeleteItem(item);
					    TreeViewItem itemNewSelected = treeDirectories.SelectedItem as TreeViewItem;
					    string sNewSelectedPath = itemNewSelected != null ? BuildDirTree(itemNewSelected) : null;
					    if (itemParent != null)
                        {
						    ReadDirectory(itemParent);
					    }
					    else {
						    LoadRootFolders(Server);
					    }
					    if (!string.IsNullOrEmpty(sNewSelectedPath)) {
						    SelectPath(sNewSelectedPath);
					    }
				    }
			    }
			    catch (Exception error) {
				    MessageBox.Show(error.Message);
			    }
            }
	    }

	    private void MenuItemDelete_Click(object sender, RoutedEventArgs e)
        {
		    DeleteFolder();
	    }

	    private void RenameSelectedFolder()
        {
		    TreeViewItem item = SelectedTreeViewItem;
		    if (item != null) {
			    HdfsTreeTextBox tb = this.EditTreeItem(item);
		    }
	    }

	    private void MenuItemRename_Click(object sender, RoutedEventArgs e)
        {
		    RenameSelectedFolder();
	    }

	    /// <summary>
	    /// Commits an open folder edit when the user clicks elsewhere. If the commit fails, the
	    /// click is swallowed so focus stays in the edit box.
	    /// </summary>
	    private void PreviewMouseDownNonTree(object sender, MouseButtonEventArgs e) {
		    if (this.EditedTreeItem != null) {
			    if (!HandleTreeReturn(EditedTreeItem)) {
				    e.Handled = true;
			    }
			    else {
				    RestoreUneditedTreeState(true);
			    }
		    }
	    }

	    /// <summary>
	    /// The list counterpart: a failed file rename swallows the click.
	    /// </summary>
	    private void PreviewMouseDownNonList(object sender, MouseButtonEventArgs e) {
		    if (this.EditedListItem != null) {
			    if (!HandleListReturn(EditedListItem)) {
				    e.Handled = true;
			    }
		    }
	    }

	    /// <summary>
	    /// During an edit, the click point is tested against the bounds of the control being
	    /// edited. A click outside it commits the edit. A right-click inside it is swallowed, which
	    /// keeps selection and context-menu changes from disturbing the open editor.
	    /// </summary>
	    private void MainDockPanel_PreviewMouseDown(object sender, MouseButtonEventArgs e) {
		    if (this.EditedTreeItem != null) {
			    Point pt = e.GetPosition(treeDirectories);
			    if (pt.X < 0 || pt.Y < 0 || pt.X > treeDirectories.ActualWidth || pt.Y > treeDirectories.ActualHeight) {
				    this.PreviewMouseDownNonTree(sender, e);
			    }
			    else if (e.RightButton == MouseButtonState.Pressed) {
				    e.Handled = true;
			    }
		    }
		    else if (this.EditedListItem != null) {
			    Point pt = e.GetPosition(listFiles);
			    if (pt.X < 0 || pt.Y < 0 || pt.X > listFiles.ActualWidth || pt.Y > listFiles.ActualHeight) {
				    this.PreviewMouseDownNonList(sender, e);
			    }
			    else if (e.RightButton == MouseButtonState.Pressed) {
				    e.Handled = true;
			    }
		    }
	    }

	    /// <summary>
	    /// Swallows mouse-up events while any edit is open.
	    /// </summary>
	    private void Window_PreviewMouseUp(object sender, MouseButtonEventArgs e) {
		    if (EditedListItem != null || EditedTreeItem != null) {
			    e.Handled = true;
            }
	    }

	    ListViewItem SelectedListViewItem {
		    get {
			    return listFiles.SelectedItem as ListViewItem;
		    }
	    }

	    /// <summary>
	    /// Delete removes the selected file and F2 renames it. The key is marked handled even with
	    /// no selection.
	    /// </summary>
	    void listFiles_KeyDown(object sender, KeyEventArgs e) {
		    if (e.Key == Key.Delete) {
			    e.Handled = true;
			    if (SelectedListViewItem != null) {
				    DeleteFile();
			    }
		    }
		    else if (e.Key == Key.F2) {
			    e.Handled = true;
			    if (SelectedListViewItem != null) {
				    RenameSelectedFile();
			    }
		    }
	    }

	    /// <summary>
	    /// Deletes the selected file after an OK/Cancel confirmation. Only after a confirmed,
	    /// successful delete is the file removed from the list and from the folder's cached
	    /// listing, so later existence checks stay consistent.
	    /// </summary>
	    void DeleteFile() {
		    ListViewItem lvi = SelectedListViewItem;
		    if (lvi != null) {
			    TreeViewItem tvi = SelectedTreeViewItem;
			    if (tvi != null) {
				    string sName = lvi.Content.ToString();
				    string sPath = BuildDirTree(tvi) + '/' + sName;
				    bool bSucceeded = false;
				    try {
					    if (MessageBox.Show(string.Format(ViewResources.FileDeleteWarning, sName), string.Empty, MessageBoxButton.OKCancel) == MessageBoxResult.OK) {
						    bSucceeded = HDFSSupport.Delete(Server.ID, sPath);
					    }
				    }
				    catch (Exception error) {
					    MessageBox.Show(error.Message);
				    }
				    if (bSucceeded) {
					    listFiles.Items.Remove(lvi);
					    HdfsTreeTag tag = tvi.Tag as HdfsTreeTag;
					    if (tag != null) {
						    tag.ClearFile(sName);
					    }
				    }
			    }		
		    }
	    }

	    private void MenuItem_RenameFile(object sender, RoutedEventArgs e) {
		    e.Handled = true;
		    if (SelectedListViewItem != null) {
			    this.RenameSelectedFile();
		    }
	    }

	    private void MenuItem_DeleteFile(object sender, RoutedEventArgs e) {
		    DeleteFile();
	    }

	    private void RenameSelectedFile()
        {
		    ListViewItem item = SelectedListViewItem;
		    if (item != null) {
			    this.EditListItem(item);
            }
	    }

	    /// <summary>
	    /// Commits a file rename. An unchanged name just closes the editor. Otherwise the new name
	    /// must not match any file or folder in the selected folder; the rename happens on the
	    /// server inside that folder, and then the cached listing and the name box are updated. On
	    /// failure the editor keeps focus and stays open.
	    /// </summary>
	    bool HandleListReturn(ListViewItem lvi) {
		    HdfsListTextBox lvet = lvi.Content as HdfsListTextBox;
		    bool bSucceeded = !lvet.IsModified;
		    if (lvet.IsModified) {
			    try {
				    TreeViewItem tvi = SelectedTreeViewItem;
				    string sName = ValidateAndTrimName(lvet.Text);
				    ValidateItemDoesNotExist(tvi, sName);
				    lvet.Text = sName;
				    if (tvi != null && lvi != null) {

					    string sWorkingFolder = BuildDirTree(tvi, tvi.Header.ToString()) + '/';
					    string sFrom = sWorkingFolder + lvet.OriginalText;
					    string sTo = sWorkingFolder + lvet.Text;
					    bSucceeded = HDFSSupport.Rename(Server.ID, sFrom, sTo);
					    if (bSucceeded) {
						    HdfsTreeTag tag = tvi.Tag as HdfsTreeTag;
						    if (tag != null) {
							    tag.RenameChildProp(lvet.OriginalText, lvet.Text);
						    }
						    textFileName.Text = lvet.Text;
					    }
				    }
			    }
			    catch (Exception error) {
				    MessageBox.Show(error.Message);
			    }
			    if (!bSucceeded) {
				    lvet.Focus();
				    return bSucceeded;
			    }
		    }
		    RestoreUneditedListState(bSucceeded);
		    lvi.Focus();
		    return bSucceeded;
        }

	    /// <summary>
	    /// Escape puts the original file name back; Enter commits the rename.
	    /// </summary>
	    private void ListViewEdit_KeyDown(object sender, KeyEventArgs e) {
		    HdfsListTextBox lvet = sender as HdfsListTextBox;
		    ListViewItem lvi = lvet.Parent as ListViewItem;
		
		    if (e.Key == Key.Escape) {
			    e.Handled = true;
			    this.RestoreUneditedListState(false);
		    }
		    else if (e.Key == Key.Return) {
			    e.Handled = true;
			    this.HandleListReturn(lvi);
		    }
	    }

	    /// <summary>
	    /// Works like EditTreeItem for list items: the content becomes a text box, focus is
	    /// deferred, and all other list items are made unfocusable.
	    /// </summary>
	    HdfsListTextBox EditListItem(ListViewItem lvi) {
		    HdfsListTextBox lvet = new HdfsListTextBox(lvi.Content.ToString());
		    lvet.KeyDown += new KeyEventHandler(ListViewEdit_KeyDown);		
		    lvi.Content = lvet;
		    this.Dispatcher.BeginInvoke(DispatcherPriority.Input, new Action(delegate()
			    {
				    lvet.Focus();
				    Keyboard.Focus(lvet);
			    }));
		    this.EditedListItem = lvi;
		    this.MakeListItemsFocusable(false, lvi);
		    return lvet;
	    }

	    /// <summary>
	    /// Writes back either the new or the original name as plain content, makes every list item
	    /// focusable again and ends the edit.
	    /// </summary>
	    void RestoreUneditedListState(bool bSet) {
		    HdfsListTextBox lvet = EditedListItem != null ? EditedListItem.Content as HdfsListTextBox : null;
		    if (lvet != null) {
			    if (bSet) {
				    EditedListItem.Content = lvet.Text;
			    }
			    else {
				    EditedListItem.Content = lvet.OriginalText;
			    }
		    }
		    this.MakeListItemsFocusable(true, null);
		    EditedListItem = null;
	    }

	    private void MakeListItemsFocusable(bool bSet, ListViewItem lviExcept) {
		    foreach (ListViewItem lvi in listFiles.Items) {
			    if (lvi != null && lvi != lviExcept) {
				    lvi.Focusable = bSet;
                }
		    }
	    }

        /// <summary>
        /// Edit box for a tree header. It remembers the name it started with. An empty starting
        /// name marks a new folder, which HandleTreeReturn creates instead of renaming.
        /// </summary>
        private class HdfsTreeTextBox : TextBox
        {
            public string OriginalText { get; set; }
            public bool IsAdd { get; set; }
            public HdfsTreeTextBox(string sOrig)
            {
                OriginalText = sOrig;
                Text = sOrig;
                if (string.IsNullOrEmpty(sOrig))
                {
                    IsAdd = true;
                }
            }
            /// <summary>
            /// True whenever the text differs from the starting name, compared by ordinal equality;
            /// whitespace-only changes also count.
            /// </summary>
            public bool IsModified {
                get {
					return OriginalText != Text;
				}
            }
        }

        /// <summary>
        /// Edit box for a file name in the list, with the same original-text and modified logic as
        /// the tree editor.
        /// </summary>
        private class HdfsListTextBox : TextBox
        {
            public string OriginalText { get; set; }
            public bool IsAdd { get; set; }
            public HdfsListTextBox(string sOrig)
            {
                OriginalText = sOrig;
                Text = sOrig;
                if (string.IsNullOrEmpty(sOrig))
                {
                    IsAdd = true;
                }
            }
            public bool IsModified
            {
                get
                {
                    return OriginalText != Text;
                }
            }
        }
    }
}
