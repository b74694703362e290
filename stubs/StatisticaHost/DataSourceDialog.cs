// Stand-in for the host's Open Data File dialog (sta_dmr's SelectDataSourceDlg, which the native stand-in
// stubs/native/sta_dmr.c hands to Select): a file dialog for a spreadsheet (.sta) or delimited text (.csv),
// opened in the application that the host hands to its .NET parts (stl_util's GetApplicationForDotNet;
// a new one when none is registered). The opened spreadsheet goes into the caller's VARIANT.
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using STATISTICA;

namespace StatisticaHost
{
    public static class DataSourceDialog
    {
        [DllImport("stl_util")]
        private static extern void GetApplicationForDotNet([MarshalAs(UnmanagedType.Struct)] ref object application);

        /// <summary>Shows the dialog; false on Cancel or when the file cannot be opened.</summary>
        public static bool Select(IntPtr spreadsheet, bool bringToFront)
        {
            using (var dialog = new OpenFileDialog { Title = "Open Data File", Filter = "Data files (*.sta;*.csv)|*.sta;*.csv|All files (*.*)|*.*" })
            {
                if (dialog.ShowDialog() != DialogResult.OK)
                    return false;
                object application = null;
                GetApplicationForDotNet(ref application);
                application = ComClasses.Unwrap(application) ?? new ApplicationClass();
                object document;
                if (string.Equals(Path.GetExtension(dialog.FileName), ".csv", StringComparison.OrdinalIgnoreCase))
                    document = new SpreadsheetImporterClass { StatisticaApp = application }.Import2(dialog.FileName);
                else
                    document = ((_Application)application).Spreadsheets.Open(dialog.FileName, bringToFront);
                Marshal.GetNativeVariantForObject(document, spreadsheet);
                return true;
            }
        }
    }
}
