using STATISTICA;
using AlreRen.STATISTICA.NET.Include.Support;
using SolteNor;
using System;
using System.Runtime.InteropServices;
using System.Windows;

namespace AlreRen.STATISTICA.Solution.WoE.Model
{
    /// <summary>
    /// The class provides helper methods for avoiding the time-consuming of the raw "STATISTICA" objects extraction.
    /// </summary>
    public abstract class Model
    {
        [DllImport("stl_util.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern void GetApplicationForDotNet(ref object oApp);
        public static _Application GetApplication()
        {
            object oApp = null;
            GetApplicationForDotNet(ref oApp);
            // Yields null when the returned object is not an _Application.
            return oApp as _Application;
        }

        #region 
        /// <summary>
        /// Default error handler in the interactive mode.  You can call it even in pure ole automation mode, and it will automatically decide what to do in each mode
        /// </summary>
        internal static MessageBoxResult ShowErrorMessage(String message, MessageBoxImage messageImage = MessageBoxImage.None, MessageBoxButton messageButton = MessageBoxButton.OK)
        {
            return ShowErrorMessage(message, messageButton, messageImage);
        }
        /// <summary>
        /// Default error handler in the interactive mode.  You can call it even in pure ole automation mode, and it will automatically decide what to do in each mode
        /// </summary>
        internal static MessageBoxResult ShowErrorMessage(String message, MessageBoxButton buttons, MessageBoxImage messageImage = MessageBoxImage.None)
        {
            if (GetApplication().Interactive)
            {
                return MessageBox.Show(message, Resources.WoE.Messages.ID_WOE_MESSAGEBOX_TITLE, buttons, messageImage);
            }
            else
            {
                // Non-interactive runs record the message as an analysis warning instead of
                // blocking on a dialog.
                GetApplication().AddAnalysisWarning(message, Resources.WoE.Messages.ID_WoE_Title, null, null);

                // Outside interactive mode no user can answer, so a positive result is returned:
                // OK for OK-based buttons, Yes for YesNo and YesNoCancel, letting callers proceed
                // as if confirmed.
                switch (buttons)
                {
                    case MessageBoxButton.OK:
                    case MessageBoxButton.OKCancel:
                        return MessageBoxResult.OK;
                    default:
                        return MessageBoxResult.Yes;
                }
            }
        }

        /// <summary>
        /// Default error handler in the interactive mode.  You can call it even in pure ole automation mode, and it will automatically decide what to do in each mode
        /// </summary>
        internal static void ShowWarningMessage(String message)
        {
            Model.ShowErrorMessage(message);
        }

        internal static MessageBoxResult ShowErrorMessage(System.Windows.Window owner, String message, MessageBoxImage messageImage = MessageBoxImage.None, MessageBoxButton messageButton = MessageBoxButton.OK)
        {
            if (owner != null && GetApplication().Interactive)
            {
                return MessageBox.Show(owner, message, Resources.WoE.Messages.ID_WOE_MESSAGEBOX_TITLE, messageButton, messageImage);
            }
            // Falls back to the owner-less path, which always uses the Exclamation image,
            // ignoring the image passed here but keeping the requested buttons.
            return Model.ShowErrorMessage(message, messageButton, MessageBoxImage.Exclamation);
        }

        internal static void ShowErrorMessage(System.Windows.Window owner, String message, MessageBoxImage messageImage = MessageBoxImage.None)
        {
            if (owner != null && GetApplication().Interactive)
            {
                MessageBox.Show(owner, message, Resources.WoE.Messages.ID_WOE_MESSAGEBOX_TITLE, MessageBoxButton.OK, messageImage);
            }
            else
            {
                // With no owner window or outside interactive mode, the message is not shown at
                // all; it surfaces only as a COMException carrying E_FAIL, so callers must expect
                // this overload to throw.
                throw new COMException(message, ComExceptionCodes.E_FAIL);
            }
        }

        internal static void ThrowEFAIL(String message)
        {
            throw new COMException(message, ComExceptionCodes.E_FAIL);
        }
        #endregion
    }

    #region INTERNAL_CLASSES
    internal class STATISTICAObjectToSerializedObjects
    {

        public static ViewModel.SerializedGraph GetGraph(SolteNor.Graph graph, int Img_Width = 0, int Img_Height = 0, bool bReleaseGraph = true)
        {
            ViewModel.SerializedGraph result = new ViewModel.SerializedGraph();
            // The path is passed by reference as a one-character placeholder string; after export
            // it is read back as the file path the host wrote the PNG to.
            object path = new string('\0', 1);
            // A width or height of 0 is passed through to the host unchanged.
            graph.ExportEx(FileFormat.ffIMAGE_PNG, ref path, ExportExDestination.edDISK, Img_Width, Img_Height, ExportExDetailLevel.edHIGH);
            result.FilePath = path as string;
            if (bReleaseGraph)
            {
                // Releasing by default frees the COM reference here; pass false when the caller
                // still uses the graph afterwards, since a released object cannot be used again.
                Marshal.ReleaseComObject(graph);
                graph = null;
            }
            return result;
        }

        internal static ViewModel.SerializedSpreadsheet GetSpreadsheet(global::STATISTICA.Spreadsheet spreadsheet, bool bReleaseSpreadsheet = true)
        {
            ViewModel.SerializedSpreadsheet result = new ViewModel.SerializedSpreadsheet();
            result.setSTATISTICASpreadsheet(ref spreadsheet);
            if (bReleaseSpreadsheet)
            {
                // Released only after the serialized copy has been taken from it; pass false to
                // keep using the spreadsheet.
                Marshal.ReleaseComObject(spreadsheet);
                spreadsheet = null;
            }
            return result;
        }

        internal static ViewModel.SerializedString GetSerializedString(String value)
        {
            ViewModel.SerializedString result = new ViewModel.SerializedString();
            result.setSerializedString(value);
            return result;
        }

    }
    #endregion
}
