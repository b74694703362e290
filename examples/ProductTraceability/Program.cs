// Does the host's part for the batch genealogy XML of ProductTraceabilityLib: logs on to the
// enterprise stand-in's database, connects an ObjectManager to that session (as the host's object manager
// is connected) and prints the XML that BatchXmlGenerator makes for a user-defined batch id; the genealogy
// diagram (ProcessTreeViewLib) loads that XML through IBatchXmlRequest.GetBatchXml.
//   ProductTraceability.Example.exe batchxml DATABASE.entdb.xml USER PASSWORD BATCHID
using System;
using System.IO;
using System.Xml.Linq;
using ProcessDataExplorer;

namespace ProductTraceability.Example
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            return Run(args, Console.Out);
        }

        public static int Run(string[] args, TextWriter output)
        {
            if (args.Length != 5 || args[0] != "batchxml")
            {
                output.WriteLine("usage: ProductTraceability.Example.exe batchxml DATABASE.entdb.xml USER PASSWORD BATCHID");
                return 2;
            }
            try
            {
                // The stand-in finds <DSN>.entdb.xml in ENTERPRISE_STANDIN_DIR.
                string file = Path.GetFullPath(args[1]);
                Environment.SetEnvironmentVariable("ENTERPRISE_STANDIN_DIR", Path.GetDirectoryName(file));
                string dsn = Path.GetFileName(file).Replace(".entdb.xml", "");

                var spc = new SPCLib.CssSPC();
                spc.SPCInteractiveLogon("DSN=" + dsn, "", args[2], args[3], SPCLib.InteractiveLogonFlags.INTERACTIVE_LOGON_FLAG_NONE);
                var om = new TalreRix.ObjectManager();
                om.Reconnect(spc);
                om.set_Param("objects.allow_all", true);

                string xml = new BatchXmlGenerator(om).Generate(args[4]);
                output.WriteLine(XElement.Parse(xml).ToString());
                return 0;
            }
            catch (Exception e)
            {
                output.WriteLine("error: " + e.Message);
                return 1;
            }
        }
    }
}
