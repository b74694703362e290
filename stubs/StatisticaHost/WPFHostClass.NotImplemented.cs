// Stand-in for the STATISTICA host application: the WPFHostClass members that no job uses yet. They throw.
using System;
using STATISTICA;
using STAWPFHost;

namespace StatisticaHost
{
    public partial class WPFHostClass
    {
        int IWPFHost.OK() { throw new NotImplementedException(); }
        void IWPFHost.Cancel() { throw new NotImplementedException(); }
        void IWPFHost.LoadDataContext( ref object pVal) { throw new NotImplementedException(); }
        int IWPFHost.ShowDialog( int hwndparent) { throw new NotImplementedException(); }
        void IWPFHost.EndDialog( int nResult) { throw new NotImplementedException(); }
        bool IWPFHost.GetInitKeyword( int wFlag, string Key, object lpDefault, out object lpValue) { throw new NotImplementedException(); }
        bool IWPFHost.SetInitKeyword( int wFlag, string Key, object lpDefault, object lpValue) { throw new NotImplementedException(); }
        string IWPFHost.Name { get { throw new NotImplementedException(); } }
        object IWPFHost.Application { get { throw new NotImplementedException(); } }
        object IWPFHost.Parent { get { throw new NotImplementedException(); } }
        object IWPFHost.ResultsSelection { set { throw new NotImplementedException(); } }
        object IWPFHost.ResultsSelectionOption { set { throw new NotImplementedException(); } }
        object IWPFHost.ResultsVariables { set { throw new NotImplementedException(); } }
        int IWPFHost.ResultsOption { set { throw new NotImplementedException(); } }
        object IWPFHost.ResultsCodes { set { throw new NotImplementedException(); } }
        string IWPFHost.ResultsSaveFileName { set { throw new NotImplementedException(); } }
        object IWPFHost.ResultsValues { set { throw new NotImplementedException(); } }
        object IWPFHost.ResultsOutputFields { set { throw new NotImplementedException(); } }
        object IWPFHost.ViewModel { get { throw new NotImplementedException(); } }
        bool IWPFHost.SuppressClosePrompt { get { throw new NotImplementedException(); } set { throw new NotImplementedException(); } }
        int StaAnalysisDialog.OK() { throw new NotImplementedException(); }
        void StaAnalysisDialog.Cancel() { throw new NotImplementedException(); }
        string StaAnalysisDialog.Name { get { throw new NotImplementedException(); } }
        object StaAnalysisDialog.Application { get { throw new NotImplementedException(); } }
        object StaAnalysisDialog.Parent { get { throw new NotImplementedException(); } }
        object StaAnalysisDialog.ResultsSelection { set { throw new NotImplementedException(); } }
        object StaAnalysisDialog.ResultsSelectionOption { set { throw new NotImplementedException(); } }
        object StaAnalysisDialog.ResultsVariables { set { throw new NotImplementedException(); } }
        int StaAnalysisDialog.ResultsOption { set { throw new NotImplementedException(); } }
        object StaAnalysisDialog.ResultsCodes { set { throw new NotImplementedException(); } }
        string StaAnalysisDialog.ResultsSaveFileName { set { throw new NotImplementedException(); } }
        object StaAnalysisDialog.ResultsValues { set { throw new NotImplementedException(); } }
        object StaAnalysisDialog.ResultsOutputFields { set { throw new NotImplementedException(); } }
        bool IWPFHost.IsHostedAsDataminerNode { get { throw new NotImplementedException(); } set { throw new NotImplementedException(); } }
    }
}
