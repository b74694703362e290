/*
 * Returns XML for the batch matching an ID. It gets the host application object through a native
 * call, reconnects an ObjectManager to it, takes the parent of the first matching batch item and
 * passes it to BatchXmlGenerator. A missing application or any exception yields an empty string,
 * and a created manager is always disconnected.
 */
using System.Linq;
using System.Runtime.InteropServices;

namespace ProcessDataExplorer
{
    internal class BatchXmlRequestProvider : AlreRen.BatchGenealogy.Client.IBatchXmlRequest
    {
        [DllImport("stl_util.dll", CallingConvention = CallingConvention.StdCall)]
        static extern void GetApplicationForDotNet(ref object oApp);

        public string GetBatchXml(string sId)
        {
            object oApp = null;
            GetApplicationForDotNet(ref oApp);
            
            if (oApp != null)
            {
                var om = new TalreRix.ObjectManager();
                try
                {
                    om.Reconnect(oApp);
                    om.set_Param("objects.allow_all", true); //this is required to gain access to batches (fix for STW)
                    // First throws when no batch matches; the empty catch turns that into the
                    // empty-string result.
                    var batch = ((TalreRix.BatchItem)((object[])om.ProductTraceabilityHelper.FindBatches(sId)).First()).Parent;
                    return new BatchXmlGenerator(om).Generate(batch);
                }
                catch
                {

                }
                finally
                {
                    om.Disconnect();
                }
            }
            return string.Empty;
        }
    }
}
