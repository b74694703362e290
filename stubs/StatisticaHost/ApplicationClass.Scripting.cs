// Stand-in for the STATISTICA host application: the application members that the script engines
// (PythonEngine, WinWrapEngine, SparkEngine) call: the program folder, where the host's data
// files lie; its reports; waiting; the WinWrap Basic interpreter (stubs/WinWrapBasic) with Application
// known to its macros; and the COM classes that engines create by class ID (see ComClasses).
using System;
using System.Threading;
using STATISTICA;
using wb9ent;

namespace StatisticaHost
{
    public partial class ApplicationClass
    {
        private ReportsClass reports;

        static ApplicationClass()
        {
            ComClasses.RegisterServer();
        }

        public string Path => AppDomain.CurrentDomain.BaseDirectory.TrimEnd(System.IO.Path.DirectorySeparatorChar);

        public StaDocuments Reports => reports ?? (reports = new ReportsClass(this));

        public bool MessageWait(int waitMillis)
        {
            Thread.Sleep(waitMillis);
            return true;
        }

        public BasicNoUIObj CreateSVBNoUIObject
        {
            get
            {
                var basic = new BasicNoUIObj();
                basic.AddExtension("Application", this);
                return basic;
            }
        }
    }
}
