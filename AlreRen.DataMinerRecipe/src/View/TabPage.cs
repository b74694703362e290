/*
 * Base tab page of the view. Tag holds the object passed as tag (ProjectProperties for step pages)
 * and a private field holds the tree node object, both set by InitializeProperties. Tooltips
 * follow the mouse: AddMouseMoveEventsForControl hooks MouseMove on child controls, and both those
 * events and the page's own MouseMove go through OnMouseMoveDo to ShowToolTip, which asks
 * GetTextToolTip for the text.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.ComponentModel;
using System.Drawing;
using System.ComponentModel.Design;
using AlreRen.DataMinerRecipe.Core;
using AlreRen.DataMinerRecipe.Engine;

namespace AlreRen.DataMinerRecipe.View
{
    [ComVisibleAttribute(false), Designer(typeof(Designer), typeof(IRootDesigner))]
    public class TabPage : System.Windows.Forms.TabPage
    {
        /// <summary>
        /// Node object from the tree; exposed read-only through NodeTag and replaceable through
        /// ReferenceNodeTag.
        /// </summary>
        private object m_NodeTag = null;
 
 
        public TabPage()
        {
        }

        /// <summary>
        /// The base stores tag and nodetag only; tabpagename, issteptab and parentnodetag are left
        /// to overriding classes.
        /// </summary>
        public virtual void InitializeProperties(ref object tag, ref object nodetag, string tabpagename, bool issteptab, ref object parentnodetag)
        {
            this.Tag = tag;
            m_NodeTag = nodetag;
        }

        private void InitializeComponent()
        {
        }

        protected virtual void OnSelected()
        {
        }

        internal void ReferenceNodeTag(ref object node)
        {
            m_NodeTag = node;
        }


        protected virtual void AddMouseMoveEventsForControl()
        {
            foreach (Control c in this.Controls)
            {
                AddMouseMoveEventsForControl(c);
            }
        }

        /// <summary>
        /// A GroupBox gets no handler unless AddMouseMoveEventForGroupBox is true. The child
        /// controls are then visited recursively, so nested controls get handlers too.
        /// </summary>
        protected virtual void AddMouseMoveEventsForControl(Control c)
        {
            if (c.GetType() != typeof(GroupBox) || AddMouseMoveEventForGroupBox)
                 c.MouseMove += new MouseEventHandler(c_MouseMove);
            if (c.GetType() == typeof(GroupBox) || c.Controls != null)
            {
                foreach (Control cgroup in c.Controls)
                    AddMouseMoveEventsForControl(cgroup);
            }

        }

        protected void c_MouseMove(Object sender, MouseEventArgs e)
        {
            OnMouseMoveDo(sender, e);
        }

        /// <summary>
        /// Returns the first direct child, in Controls order, for which PointInControl is true; the
        /// children of containers are not searched.
        /// </summary>
        protected virtual Control GetControlForMousePointer(Point point)
        {
            foreach (Control c in this.Controls)
            {
                if (CommonFunctions.PointInControl(c, point))
                    return c;
            }
            return null;
        }

        /// <summary>
        /// The mouse position is converted to page coordinates to find the child under it; when
        /// there is none, OnMouseMoveDo gets null and shows nothing.
        /// </summary>
        protected override void OnMouseMove(MouseEventArgs e)
        {
            Control c = GetControlForMousePointer(this.PointToClient(Control.MousePosition));
            OnMouseMoveDo(c , e);
            base.OnMouseMove(e);
        }

        internal virtual void OnMouseMoveDo(object sender, EventArgs e)
        {
            Control c = (Control)sender;
            if (c != null)
            {
                ShowToolTip(c);
            }
        }

        /// <summary>
        /// An enabled control gets the tooltip on itself, while for a disabled control it is
        /// attached to the page. Nothing is shown without text or without ProjectProperties.
        /// </summary>
        protected virtual void ShowToolTip(Control c)
        {
            string val = GetTextToolTip(c);
            if (val != null)
            {
                if (ProjectProperties != null)
                {
                    if (c.Enabled)
                        ProjectProperties.ShowToolTipText(val, c);
                    else
                        ProjectProperties.ShowToolTipText(val, this);
                }
                else
                {
 
                }
            }
        }

        protected virtual string GetTextToolTip(Control c)
        {
            return null;
        }

        protected virtual bool AddMouseMoveEventForGroupBox
        {
            get
            {
                return false;
            }
        }

        public virtual void UpdateTabPage(EventArgs e)
        {
           
        }

       public object NodeTag
        {
            get
            {
                return m_NodeTag;
            }
        }

       internal virtual string  TabPageTitleID
       {
           get
           {
               return ApplicationResource.ID_STATISTICA_AdvanceTabName;
           }
       }

       /// <summary>
       /// Only when Tag's exact type is ProjectProperties; a subclass instance or any other object
       /// in Tag gives null.
       /// </summary>
       internal virtual ProjectProperties ProjectProperties
       {
           get
           {
               if (this.Tag != null && this.Tag.GetType() == typeof(AlreRen.DataMinerRecipe.Engine.ProjectProperties))
               {
                   return (ProjectProperties)this.Tag;
               }
               else
                   return null;
           }

       }


    }
}
