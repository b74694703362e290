// Stand-in for the STATISTICA host application: the application members that the script engines
// (PythonEngine 028, WinWrapEngine 043, SparkEngine 003) call: the program folder, where the host's data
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
            ComClasses.Register(new Guid("CF9BDCB5-BCAA-4FF6-9462-09E597AAB099"), () => new DictionaryClass());
            ComClasses.Register(new Guid("873026A8-3AB3-11D5-A6D4-000000000000"), () => new CollectionClass());
            ComClasses.Register(new Guid("C9E28011-3D45-11D4-9FF4-00C04FA0D540"), () => new InputDescriptorClass());
            ComClasses.Register(new Guid("C9E28007-3D45-11D4-9FF4-00C04FA0D540"), () => new ReportClass());
            ComClasses.Register(new Guid("C9E28001-3D45-11D4-9FF4-00C04FA0D540"), () => new SpreadsheetClass(null, "Spreadsheet1"));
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
