namespace AlreRen.DataMinerRecipe.View
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// This implements a custom button with its own context menu.
    /// </summary>
    /// <remark>
    /// This class just implements a hack to get the standard context menu
    /// behavor and event handling.  The context menu and event handlers just
    /// forward to the same methods of the parent form using delegatation.
    /// You might be able to get rid of some of this code by changing the
    /// .NET version but at least the state is managed in one place
    /// </remark>
    [System.Runtime.InteropServices.ComVisible(false)]
    public class ContextMenuButton : System.Windows.Forms.Button
    {
        /// <summary>
        /// Built once in the constructor and reused on every click. Item 0 must stay the data-file
        /// entry, because OnClick enables it by index.
        /// </summary>
        private System.Windows.Forms.ContextMenu m_Menu = null;
        // delegatation

        /// <summary>
        /// Constructor
        /// </summary>
        public ContextMenuButton()
        {
            string[] arrayofStrings = new String[]
                                          {
                                              ApplicationResource.ID_STATISTICA_ViewDataFile,
                                              ApplicationResource.ID_STATISTICA_ResultsAllSteps,
                                              ApplicationResource.ID_STATISTICA_ResultsThisStep,
                                              ApplicationResource.ID_STATISTICA_CreateReportThisStep,
                                              ApplicationResource.ID_STATISTICA_SummaryReport,
                                          };
            // The menu has three entries: view data file, results for all steps, and summary
            // report. Keep the view-data-file entry first, since OnClick toggles MenuItems[0].
            MenuItem[] items = new System.Windows.Forms.MenuItem[]
                                   {
                                       new MenuItem(
                                           arrayofStrings[0],
                                           new EventHandler(this.ViewDataFile_Click)) {},
                                       new MenuItem(arrayofStrings[1],
                                                    new EventHandler(this.ResultsAllSteps_Click)) {},
                                       new MenuItem(arrayofStrings[4],
                                                    new EventHandler(this.SummaryReport_Click)) {},
                                   };
            m_Menu = new ContextMenu(items);
        }

        /// <summary>
        /// Button Click handler
        /// </summary>
        /// <param name="e">EventArgs</param>
        protected override void OnClick(EventArgs e)
        {
            // The base click runs first, so Click subscribers see the event before the menu opens.
            base.OnClick(e);
            // This is the bottom-left corner of the client area, so the menu drops down directly
            // under the button.
            Point p = new Point(this.ClientRectangle.Left, this.ClientRectangle.Bottom);
            // Recomputed on each click so the entry follows the current data definition. The
            // parent must be a Steps control; any other parent makes this cast throw, and the
            // forwarding handlers cast the same way.
            m_Menu.MenuItems[0].Enabled = ((Steps)this.Parent).ProjectProperties.DataDefinitionEngine.IdDataFileDefined;
            m_Menu.Show(this, p);
        }

        // forward to the same method as the form
        internal void ViewDataFile_Click(object sender, EventArgs e)
        {
            ((Steps)this.Parent).ProjectProperties.ViewDataFile();
        }

        // forward to the same method as the form
        internal void ResultsAllSteps_Click(object sender, EventArgs e)
        {
            ((Steps)this.Parent).ProjectProperties.ResultsAllSteps(((Steps)this.Parent).CurrentStepTab.NodeTag);
        }

        // forward to the same method as the form
        internal void ResultsThisSteps_Click(object sender, EventArgs e)
        {
            ((Steps)this.Parent).ProjectProperties.ResultsThisSteps();
        }

        // forward to the same method as the form
        internal void CreateReportThisStep_Click(object sender, EventArgs e)
        {
            ((Steps)this.Parent).ProjectProperties.CreateReportThisStep();
        }

        // forward to the same method as the form
        internal void SummaryReport_Click(object sender, EventArgs e)
        {
            ((Steps)this.Parent).ProjectProperties.SummaryReport();
        }
    }
}
