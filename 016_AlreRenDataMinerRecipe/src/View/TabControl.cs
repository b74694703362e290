using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.ComponentModel;
using System.ComponentModel.Design;

namespace AlreRen.DataMinerRecipe.View
{
    /// <summary>
    /// Adds helpers to hide or remove all tab pages.
    /// </summary>
    [ComVisibleAttribute(false), Designer(typeof(Designer), typeof(IRootDesigner))]
    public class TabControl : System.Windows.Forms.TabControl
    {
        public TabControl()
        {
        }

        private void InitializeComponent()
        {
        }

        public virtual void HideAll()
        {
            if (TabPages != null)
            {
                foreach (System.Windows.Forms.TabPage tabpage in TabPages)
                    tabpage.Hide();
            }
        }

        /// <summary>
        /// Removing pages while enumerating TabPages changes the collection during the loop.
        /// </summary>
        public virtual void RemoveAllTabPages()
        {
            if (TabPages != null)
            {
                foreach (System.Windows.Forms.TabPage tabpage in TabPages)
                    TabPages.Remove(tabpage);
            }
        }

 
    }
}
