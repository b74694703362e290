/*
 * Extends the WinForms tab control with two helpers: one hides each page, and the other removes
 * every page from the collection. Construction adds nothing.
 */
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.ComponentModel;
using System.ComponentModel.Design;

namespace AlreRen.DataMinerRecipe.View
{
    [ComVisibleAttribute(false), Designer(typeof(Designer), typeof(IRootDesigner))]
    public class TabControl : System.Windows.Forms.TabControl
    {
        public TabControl()
        {
        }

        private void InitializeComponent()
        {
        }

        /// <summary>
        /// Hide only changes each page's visibility; the pages stay in TabPages.
        /// </summary>
        public virtual void HideAll()
        {
            if (TabPages != null)
            {
                foreach (System.Windows.Forms.TabPage tabpage in TabPages)
                    tabpage.Hide();
            }
        }

        /// <summary>
        /// Removes every page; the pages themselves are kept.
        /// </summary>
        public virtual void RemoveAllTabPages()
        {
            if (TabPages != null)
                TabPages.Clear();
        }

 
    }
}
