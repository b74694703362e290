/*
 * Makes a ListView's column header row taller without enlarging its text. Once the list view's
 * handle exists, the native header window is wrapped so that its WM_SETFONT messages are
 * intercepted and replaced with a font larger by HeaderHeight points. Setting HeaderHeight resends
 * WM_SETFONT to apply the new height. The owner-draw handler then paints header text at the
 * original font size.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace AlreRen.DataMinerRecipe.View
{
    [ComVisible(false)]
    public class ListViewHeaderControl : NativeWindow
    {
        internal ListViewDMR m_Parent = null;

        public ListViewHeaderControl(ListViewDMR parentLV)
        {
            m_Parent = parentLV;
            // LVM_GETHEADER returns the header control's window handle, and AssignHandle routes
            // that window's messages through WndProc below.
            IntPtr hHeader = ListViewDMR.SendMessage(m_Parent.Handle, ListViewDMR.LVM_GETHEADER, IntPtr.Zero, IntPtr.Zero);
            AssignHandle(hHeader);
        }

        protected override void WndProc(ref System.Windows.Forms.Message m)
        {
            switch (m.Msg)
            {
                case ListViewDMR.WM_SETFONT:
                    {
                        // Captures the list view font only on the first WM_SETFONT, so the stored
                        // size stays the unenlarged one.
                        if (m_Parent.OriginalListViewHeaderFont == null)
                            m_Parent.OriginalListViewHeaderFont = m_Parent.Font;
                        // Example: a 9-point list font with HeaderHeight 10 gives a 19-point
                        // header font, which makes the row taller.
                        Font headerFont = new Font(m_Parent.Font.Name, m_Parent.Font.SizeInPoints + m_Parent.HeaderHeight);
                        m.WParam = headerFont.ToHfont();
                    }
                    break;
                default:
                    break;
            }
            base.WndProc(ref m);
        }
    }

    [ComVisible(false)]
    public class ListViewDMR : ListView
    {
        internal const int LVM_GETHEADER = 0x101F;
        internal const int WM_SETFONT = 0x30;

        [DllImport("User32.dll")]
        internal static extern IntPtr SendMessage(IntPtr hWnd, int Msg, IntPtr wParam, IntPtr lParam);

        internal Font OriginalListViewHeaderFont
        {
            get { return m_OriginalListViewHeaderFont; }
            set { m_OriginalListViewHeaderFont = (Font)value.Clone(); }
        }

        internal int HeaderHeight
        {
            get { return m_LVHeaderHeight; }
            set
            {
                m_LVHeaderHeight = value;
                // Needs m_HeaderCtrl, which is only assigned in OnHandleCreated, so this setter
                // works only after the handle exists.
                SendMessage(m_HeaderCtrl.Handle, WM_SETFONT, IntPtr.Zero, IntPtr.Zero);
            }
        }

        internal ListViewHeaderControl m_HeaderCtrl = null;
        internal int m_LVHeaderHeight = 10;
        private Font m_OriginalListViewHeaderFont = null;

        public ListViewDMR()
		{
		}

        protected override void OnHandleCreated(EventArgs e)
        {
            m_HeaderCtrl = new ListViewHeaderControl(this);
            base.OnHandleCreated(e);
        }

        internal void ListViewDMR_DrawColumnHeader(Object sender, DrawListViewColumnHeaderEventArgs e)
        {
            // Zero-width columns are hidden, so nothing is drawn for them.
            if (e.Header.Width > 0)
            {
                using (StringFormat sFormat = new StringFormat())
                {
                    sFormat.Alignment = StringAlignment.Center;
                    e.DrawBackground();
                    // Uses the saved original size rather than the enlarged header font, so only
                    // the row height grows.
                    using (Font headerFont = new Font(e.Font.Name, OriginalListViewHeaderFont != null ? OriginalListViewHeaderFont.SizeInPoints : e.Font.SizeInPoints, e.Font.Style))
                    {
                        e.Graphics.DrawString(e.Header.Text, headerFont, Brushes.Black, e.Bounds, sFormat);
                    }
                }
            }
        }
    }
}
