using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace AlreRen.DataMinerRecipe.Core
{
    /// <summary>
    /// A window known only by its handle (the host's), as the owner of a dialog.
    /// </summary>
    [ComVisible(false)]
    public class WindowWrapper : IWin32Window
    {
        private readonly IntPtr m_Handle;

        public WindowWrapper(IntPtr handle)
        {
            m_Handle = handle;
        }

        public WindowWrapper(int handle)
            : this(new IntPtr(handle))
        {
        }

        public IntPtr Handle
        {
            get { return m_Handle; }
        }
    }
}
