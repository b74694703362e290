/*
 * Adds icons to WinForms image lists from files, from registry file-type entries or from
 * Shell32.dll. Keys go into ExtArray so that a repeated filename or extension returns its existing
 * image index. Each add puts one image in the small list, optionally the same image in the large
 * list, and one key in ExtArray, so ExtArray positions match image indices only while the lists
 * are filled through this class.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Microsoft.VisualBasic.CompilerServices;
using Microsoft.Win32;

namespace LiveScoreDeploymentTool
{
    public class IconHandler
    {
        /// <summary>
        /// Holds keys in the order they were added, and a key's position is the index returned for
        /// it.
        /// </summary>
        public ArrayList ExtArray;

        [DllImport("shell32.dll", EntryPoint = "ExtractIcon", CallingConvention = CallingConvention.StdCall)]
        private static extern IntPtr ExtractIcon(IntPtr hIcon, string lpszExeFileName, int nIconIndex);

        [DllImport("user32", EntryPoint = "DestroyIcon", CallingConvention = CallingConvention.StdCall)]
        private static extern bool DestroyIcon(IntPtr hIcon);

        public IconHandler()
        {
            ExtArray = new ArrayList();
        }

        public int AddIconByFile(string Filename, int IconIndex, ref ImageList SmallImageList, ImageList LargeImageList = null, bool Generic = false)
        {
            // With Generic set, the lookup is skipped and the same filename is appended again;
            // IndexOf later finds only its first entry.
            if (!Generic & ExtArray.IndexOf(Filename) >= 0)
            {
                return ExtArray.IndexOf(Filename);
            }

            IntPtr iconHandle = ExtractIcon(IntPtr.Zero, Filename, IconIndex);
            // ExtractIcon returns 0 when there is no icon at that index and 1 when the file holds
            // no icons; both cases fall back to Shell32.dll index 0.
            if (iconHandle.ToInt32() <= 1)
            {
                iconHandle = ExtractIcon(IntPtr.Zero, "Shell32.dll", 0);
            }

            Icon myIcon = Icon.FromHandle(iconHandle);
            SmallImageList.Images.Add(myIcon);
            if (LargeImageList != null) LargeImageList.Images.Add(myIcon);
            DestroyIcon(iconHandle);

            ExtArray.Add(Filename);
            return checked(SmallImageList.Images.Count - 1);
        }

        public int AddIconByExt(string Ext, ref ImageList SmallImageList, ImageList LargeImageList = null)
        {
            if (ExtArray.IndexOf(Ext) >= 0)
            {
                return ExtArray.IndexOf(Ext);
            }

            string Path; int Index; IntPtr iconHandle;

            try
            {
                // The extension key's default value names a class key, whose DefaultIcon value has
                // the form "path,index", e.g. "app.dll,2" gives Path "app.dll" and Index 2. A
                // missing key or missing comma throws and goes to the Shell32 fallback.
                Path = Conversions.ToString(Registry.ClassesRoot.OpenSubKey(Ext).GetValue(""));
                Path = Conversions.ToString(Registry.ClassesRoot.OpenSubKey(Path).OpenSubKey("DefaultIcon").GetValue(""));
                Index = Conversions.ToInteger(Path.Split(',')[1]);
                Path = Path.Split(',')[0];
                iconHandle = ExtractIcon(IntPtr.Zero, Path, Index);
                SmallImageList.Images.Add(Icon.FromHandle(iconHandle));
                if (LargeImageList != null) LargeImageList.Images.Add(Icon.FromHandle(iconHandle));
            }
            catch (Exception)
            {
                Path = "Shell32.dll";
                Index = 0;
                iconHandle = ExtractIcon(IntPtr.Zero, Path, Index);
                SmallImageList.Images.Add(Icon.FromHandle(iconHandle));
                if (LargeImageList != null) LargeImageList.Images.Add(Icon.FromHandle(iconHandle));
            }

            DestroyIcon(iconHandle);

            ExtArray.Add(Ext);
            return checked(SmallImageList.Images.Count - 1);
        }

        public void AddFolder(ref ImageList SmallImageList, ImageList LargeImageList = null)
        {
            IntPtr iconHandle = ExtractIcon(IntPtr.Zero, "Shell32.dll", 3);
            SmallImageList.Images.Add(Icon.FromHandle(iconHandle));
            if (LargeImageList != null) LargeImageList.Images.Add(Icon.FromHandle(iconHandle));
            DestroyIcon(iconHandle);

            // Adds a placeholder key so that later indices stay aligned with the image lists.
            ExtArray.Add("folder");
        }
    }
}
