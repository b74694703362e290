/*
 * Start page that lists existing projects, with buttons to create or open a project and a help
 * link. Unlike step pages, its Tag holds the ApplicationView, so project properties are taken from
 * that view. Each action first saves the current project and then asks the application view to
 * create or open one. UpdateTabPage fills the list from the configuration's display strings,
 * sorted in descending order by ListViewDateComparer.
 */
using System;
using System.Windows.Forms;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.ComponentModel;
using System.Collections;
using AlreRen.DataMinerRecipe.Core;
using AlreRen.DataMinerRecipe.Engine;

namespace AlreRen.DataMinerRecipe.View
{
    [ComVisibleAttribute(false)]
    public class TabPageProject : TabPage
    {
        private System.Windows.Forms.Button buttonProjectNew;
        private System.Windows.Forms.Button buttonProjectOpen;
        private System.Windows.Forms.Label labelOpenExistingProject;
        private System.Windows.Forms.ListView listViewExistingFiles;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.LinkLabel labelHelpText;
        private System.Windows.Forms.ColumnHeader columnHeader2;

        public void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TabPageProject));
            this.buttonProjectOpen = new System.Windows.Forms.Button();
            this.labelOpenExistingProject = new System.Windows.Forms.Label();
            this.listViewExistingFiles = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.labelHelpText = new System.Windows.Forms.LinkLabel();
            this.buttonProjectNew = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // buttonProjectOpen
            // 
            this.buttonProjectOpen.BackgroundImage = global::AlreRen.Properties.Resources.FolderOpen;
            resources.ApplyResources(this.buttonProjectOpen, "buttonProjectOpen");
            this.buttonProjectOpen.Name = "buttonProjectOpen";
            this.buttonProjectOpen.Click += new System.EventHandler(this.buttonProjectOpen_Click);
            // 
            // labelOpenExistingProject
            // 
            this.labelOpenExistingProject.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this.labelOpenExistingProject, "labelOpenExistingProject");
            this.labelOpenExistingProject.Name = "labelOpenExistingProject";
            // 
            // listViewExistingFiles
            // 
            resources.ApplyResources(this.listViewExistingFiles, "listViewExistingFiles");
            this.listViewExistingFiles.AutoArrange = false;
            this.listViewExistingFiles.BackColor = System.Drawing.Color.White;
            this.listViewExistingFiles.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.listViewExistingFiles.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2});
            this.listViewExistingFiles.FullRowSelect = true;
            this.listViewExistingFiles.HideSelection = false;
            this.listViewExistingFiles.HoverSelection = true;
            this.listViewExistingFiles.MultiSelect = false;
            this.listViewExistingFiles.Name = "listViewExistingFiles";
            this.listViewExistingFiles.ShowItemToolTips = true;
            this.listViewExistingFiles.UseCompatibleStateImageBehavior = false;
            this.listViewExistingFiles.View = System.Windows.Forms.View.Details;
            this.listViewExistingFiles.DoubleClick += new System.EventHandler(this.listViewExistingFiles_DoubleClick);
            this.listViewExistingFiles.KeyUp += new System.Windows.Forms.KeyEventHandler(this.listViewExistingFiles_KeyUp);
            // 
            // columnHeader1
            // 
            resources.ApplyResources(this.columnHeader1, "columnHeader1");
            // 
            // columnHeader2
            // 
            resources.ApplyResources(this.columnHeader2, "columnHeader2");
            // 
            // labelHelpText
            // 
            resources.ApplyResources(this.labelHelpText, "labelHelpText");
            this.labelHelpText.ForeColor = System.Drawing.Color.Blue;
            this.labelHelpText.Name = "labelHelpText";
            this.labelHelpText.UseCompatibleTextRendering = true;
            this.labelHelpText.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.labelHelpText_LinkClicked);
            // 
            // buttonProjectNew
            // 
            this.buttonProjectNew.BackgroundImage = global::AlreRen.Properties.Resources.NewProject;
            resources.ApplyResources(this.buttonProjectNew, "buttonProjectNew");
            this.buttonProjectNew.Name = "buttonProjectNew";
            this.buttonProjectNew.Click += new System.EventHandler(this.buttonProjectNew_Click);
            // 
            // TabPageProject
            // 
            this.Controls.Add(this.labelHelpText);
            this.Controls.Add(this.labelOpenExistingProject);
            this.Controls.Add(this.listViewExistingFiles);
            this.Controls.Add(this.buttonProjectOpen);
            this.Controls.Add(this.buttonProjectNew);
            this.Name = "TabPageProject";
            resources.ApplyResources(this, "$this");
            this.ResumeLayout(false);

        }       

        public TabPageProject()
        {
        }

        /// <summary>
        /// Each entry of l is a string array: its first string becomes the item text and the rest
        /// become its subitems. A null list leaves the current items in place; otherwise the list
        /// is rebuilt and then sorted.
        /// </summary>
        protected virtual void UpdateListView(ArrayList l)
        {
            if (l == null) return;
            listViewExistingFiles.Items.Clear();
            foreach (string[] s in l)
            {
                ListViewItem item = new ListViewItem(s);
                listViewExistingFiles.Items.Add(item);
            }
            // Sort it with data order. 
            listViewExistingFiles.ListViewItemSorter = new AlreRen.Core.ListViewDateComparer();
            listViewExistingFiles.Sorting = SortOrder.Descending;
            listViewExistingFiles.Sort();
        }

        /// <summary>
        /// Refreshes the list, sets the help link's clickable area from two resource strings that
        /// must parse as integers, and hooks tooltip mouse events on the controls. Call it after
        /// InitializeComponent, since it uses the created controls.
        /// </summary>
        public void Initialize()
        {
            UpdateTabPage(null);
            labelHelpText.LinkArea = new LinkArea(Int32.Parse(ApplicationResource.ID_STATISTICA_DMR_LinkLable_StartAtPosition), Int32.Parse(ApplicationResource.ID_STATISTICA_DMR_LinkLable_EndAtPosition));            
           AddMouseMoveEventsForControl();

        }

        /// <summary>
        /// The current project is saved before a new one is created; focus and a redraw then go to
        /// the application view. Does nothing when Tag is null.
        /// </summary>
        protected virtual void buttonProjectNew_Click(object sender, EventArgs e)
        {
            if (AppView != null)
            {
                AppView.ProjectProperties.SaveExistingProject();
                AppView.CreateNewProject();
                AppView.Focus();
                AppView.ProjectProperties.SendRedrawMessage();
            }

        }

        protected virtual void buttonProjectOpen_Click(object sender, EventArgs e)
        {
            if (AppView != null)
            {
                AppView.ProjectProperties.SaveExistingProject();
                AppView.OpenProject();
            }
        }

        /// <summary>
        /// Opens the first selected row, using its first column's text as the project name; with no
        /// selection nothing is saved or opened.
        /// </summary>
        protected virtual void listViewExistingFiles_DoubleClick(object sender, EventArgs e)
        {
            if (ListViewExistingFiles.SelectedItems != null && ListViewExistingFiles.SelectedItems.Count > 0)
            {
                AppView.ProjectProperties.SaveExistingProject();
                string projectname = ListViewExistingFiles.SelectedItems[0].SubItems[0].Text;
                AppView.OpenProject(projectname, null);
            }
        }

        /// <summary>
        /// Enter reuses the double-click handler, which ignores its arguments, so nulls are passed.
        /// </summary>
        protected virtual void listViewExistingFiles_KeyUp(object sender, KeyEventArgs e)
        {
            if ( e.KeyCode == Keys.Return)
            {
                listViewExistingFiles_DoubleClick(null, null);
            }
        }

        public override void UpdateTabPage(EventArgs e)
        {
            if (AppView != null && AppView.ProjectProperties != null && AppView.ProjectProperties.Configuration != null)
                UpdateListView(AppView.ProjectProperties.Configuration.DisplayStrings());
            base.UpdateTabPage(e);
        }

	    protected override string GetTextToolTip(Control c)
	    {
            if (c == buttonProjectNew)
                return ToolTips.RecipeTab_buttonProjectNew ;
            else if (c == buttonProjectOpen)
                return ToolTips.RecipeTab_buttonProjectOpen;
            else
		        return base.GetTextToolTip(c);
	    }

        protected System.Windows.Forms.ListView ListViewExistingFiles
        {
            get
            {
                return listViewExistingFiles;
            }
        }

        /// <summary>
        /// Tag cast to ApplicationView; null when Tag is null.
        /// </summary>
        private ApplicationView AppView
        {
            get
            {
                return (ApplicationView)Tag;
            }
        }

        /// <summary>
        /// When the base lookup returns null, which it does while Tag holds the ApplicationView,
        /// the application view's project properties are returned instead.
        /// </summary>
        internal override ProjectProperties ProjectProperties
        {
            get
            {
                if (base.ProjectProperties == null)
                {
                    if (AppView != null && AppView.ProjectProperties != null)
                        return AppView.ProjectProperties;
                }
                return base.ProjectProperties;
            }
        }

        /// <summary>
        /// Starts a process for the resource string; any failure to start it is ignored.
        /// </summary>
        private void labelHelpText_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                System.Diagnostics.Process.Start(Message.ID_STATISTICA_DMR_Comments_Email);
            }
            catch
            {

            }
        }

    }
}
