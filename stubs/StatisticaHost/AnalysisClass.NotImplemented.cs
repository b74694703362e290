// Stand-in for the STATISTICA host application: the AnalysisClass members that no job uses yet. They throw.
using System;
using STATISTICA;

namespace StatisticaHost
{
    public partial class AnalysisClass
    {
        void _Analysis.GoBack() { throw new NotImplementedException(); }
        void _Analysis.Activate() { throw new NotImplementedException(); }
        void _Analysis.ClearSavedOutputs() { throw new NotImplementedException(); }
        int _Analysis.ExecuteNoRecording() { throw new NotImplementedException(); }
        ApplicationOutput _Analysis.get_RouteOutput( object docs) { throw new NotImplementedException(); }
        bool _Analysis.WarnOnDataChange { get { throw new NotImplementedException(); } set { throw new NotImplementedException(); } }
        OutputOption _Analysis.OutputOption { get { throw new NotImplementedException(); } }
        event AnalysisEvents_ActivateEventHandler AnalysisEvents_Event.Activate { add { } remove { } }
        event AnalysisEvents_DeactivateEventHandler AnalysisEvents_Event.Deactivate { add { } remove { } }
        event AnalysisEvents_BeforeCloseEventHandler AnalysisEvents_Event.BeforeClose { add { } remove { } }
        event AnalysisEvents_OnCloseEventHandler AnalysisEvents_Event.OnClose { add { } remove { } }
        event AnalysisEvents_BeforeStartEventHandler AnalysisEvents_Event.BeforeStart { add { } remove { } }
        event AnalysisEvents_BeforeOutputEventHandler AnalysisEvents_Event.BeforeOutput { add { } remove { } }
        event AnalysisEvents_EndEventHandler AnalysisEvents_Event.End { add { } remove { } }
        AnalysisOption _Analysis.AnalysisOption { get { throw new NotImplementedException(); } }
        bool _Analysis.Visible { get { throw new NotImplementedException(); } set { throw new NotImplementedException(); } }
        AnalysisIdentifier _Analysis.StatisticaModule { get { throw new NotImplementedException(); } }
        string _Analysis.Name { get { throw new NotImplementedException(); } }
    }
}
