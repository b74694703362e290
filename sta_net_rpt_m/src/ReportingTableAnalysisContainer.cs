/*
 * Keeps a reference to an analysis by storing its document id and its owning application, and
 * looks the analysis up again through the native AnalysisFromGUID export on each read. Until
 * ContainerAnalysis has been set, both the stored id and Application are null.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using STATISTICA;
using System.Runtime.InteropServices;
using AlreRen.STATISTICA.Solution.ReportingTable.ViewModel;

namespace AlreRen.STATISTICA.Solution.ReportingTable.Model
{
    public class ReportingTableAnalysisContainer
    {
        private string m_sAnalysisGuid = null;
        private _Application m_App = null;

        [DllImport("stl_asup", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        private static extern uint AnalysisFromGUID(string GUID, [In, Out] ref _Analysis analysis);

        public _Analysis ContainerAnalysis
        {
            get
            {
                _Analysis analysis = null;
                // The uint result of the native call is discarded. The caller gets whatever
                // analysis was written back, which stays null if nothing was written.
                AnalysisFromGUID(m_sAnalysisGuid, ref analysis);
                return analysis;
            }
            set
            {
                // Only the application and the id are kept, not the analysis object itself.
                m_App = value.Application;
                m_sAnalysisGuid = value.DocumentId;
            }
        }

        public _Application Application
        {
            get { return m_App; }
        }

        internal IntPtr ContainerWindowHandle
        {
            get;
            set;
        }
    }
}
