// Stand-in for the STATISTICA host application: the helper that connects to the application's
// events (output before it is routed, the active data set, file output). The stand-in raises no
// events: it keeps the handlers and the application it is connected to.
using System;
using STATISTICA;

namespace StatisticaHost
{
    public class ApplicationEventHelperClass : ApplicationEventHelper
    {
        public _Application Application { get; private set; }

        public event ApplicationEventHelperEvents_OnActiveDataSetEventHandler OnActiveDataSet;
        public event ApplicationEventHelperEvents_AnalysisBeforeOutputEventHandler AnalysisBeforeOutput;
        public event ApplicationEventHelperEvents_OnFileOutputEventHandler OnFileOutput;

        public void Connect(_Application pApp) => Application = pApp;

        public void Disconnect() => Application = null;
    }
}
