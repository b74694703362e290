/*
 * Declares entry points into stl_tab.dll for two parallel dialog families, free import and text
 * import. Each family has the same calls: open under a parent window, read data, close, cancel,
 * and two checks that return an int. Two static read-only IntPtr values are exposed beside them.
 */
using System;
using System.Runtime.InteropServices;

namespace AlreRen.DataMinerNodes.ViewModel.Support
{
    public class TextImportPInvoke
    {

        #region DllImport for stl_tab.dll
        /// <summary>
        /// A ref Object parameter is marshaled as a COM VARIANT by default, so the native side can
        /// write the collection back into the caller's variable.
        /// </summary>
        [DllImport("stl_tab.dll")]
        public static extern void FreeImportDlgData(IntPtr hWnd, ref Object collection);

        /// <summary>
        /// Returns an IntPtr, the same type that the hWnd parameters of the other calls take.
        /// </summary>
        [DllImport("stl_tab.dll")]
        public static extern IntPtr FreeImportDlg(IntPtr hwndparent);

        [DllImport("stl_tab.dll")]
        public static extern void FreeImportDlgClose(IntPtr hWnd);

        [DllImport("stl_tab.dll")]
        public static extern void FreeImportDlgCancel(IntPtr hWnd);

        [DllImport("stl_tab.dll")]
        public static extern int FreeImportDlgTestDelim();

        [DllImport("stl_tab.dll")]
        public static extern int FreeImportDlgTestFilePath();

        [DllImport("stl_tab.dll")]
        public static extern void TextImportDlgData(IntPtr hWnd, ref Object collection);

        [DllImport("stl_tab.dll")]
        public static extern IntPtr TextImportDlg(IntPtr hwndparent);

        [DllImport("stl_tab.dll")]
        public static extern void TextImportDlgClose(IntPtr hWnd);

        [DllImport("stl_tab.dll")]
        public static extern void TextImportDlgCancel(IntPtr hWnd);

        [DllImport("stl_tab.dll")]
        public static extern int TextImportDlgTestDelim();

        [DllImport("stl_tab.dll")]
        public static extern int TextImportDlgTestFilePath();

        [DllImport("stl_tab.dll")]
        public static extern void ImportDlgMnemonicHack(IntPtr hWnd, int wParam);
        #endregion

        #region Constants for TextImport

        /// <summary>
        /// Set once when the type initializes; with no setter, callers cannot change it.
        /// </summary>
        static IntPtr _ActiveHandle = new IntPtr(-1);
        public static IntPtr ActiveHandle
        {
            get
            {
                return _ActiveHandle;
            }
        }

        static IntPtr _ResetHandle = new IntPtr(-2);
        public static IntPtr ResetHandle
        {
            get
            {
                return _ResetHandle;
            }
        }

        #endregion

    }
}
