using System.Xml.Serialization;
using AlreRen.STATISTICA.NET.Include.Command;
using AlreRen.Office.STATISTICA.Analytic;
using AlreRen.DataMinerNodes.ViewModel.Support;
using AlreRen.STATISTICA.NET.Include;
using AlreRen.DataMinerNodes.ViewModel.WorkflowNodes;
using AlreRen.Office.STATISTICA.Analytic.Support;

namespace AlreRen.DataMinerNodes.ViewModel
{
    public class SubversionCommon
    {
        /// <summary>
        /// Values for ViewModelBase.SubVersion; the default 1 is what a new view model starts with.
        /// </summary>
        public static int SUBVERSION_DEFAULT = 1;
        public static int SUBVERSION_2 = 2;
    }
}
