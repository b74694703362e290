/*
 * Graph settings type for the means-with-error-plots view model, exposed to COM, whose only added
 * behavior is choosing a default graph style when it is constructed.
 */
using System;
using System.Web.Script.Serialization;

using AlreRen.DataMinerNodes.ViewModel.Support;
using Newtonsoft.Json;
using System.Xml.Serialization;

using System.Runtime.InteropServices;


namespace AlreRen.DataMinerNodes.ViewModel
{
    [Guid("C9E2A25D-3D45-11D4-9FF4-00C04FA0D540")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    public class MeansWithErrorPlots2DSpecifications : MeansWithErrorPlots2DSpec, IMeansWithErrorPlots2DSpecifications
    {
        public MeansWithErrorPlots2DSpecifications() {
            // Objects built through this constructor, including new view models, start with this
            // style.
            UseGraphStyle = "Box & Whisker Graph";
        }
    }
}
