/*
 * Holds subversion numbers; SUBVERSION_DEFAULT (1) is each ViewModelBase's initial m_subVersion.
 */
using System.Xml.Serialization;
using AlreRen.STATISTICA.NET.Include.Command;
using AlreRen.DataMinerNodes.ViewModel.Support;
using AlreRen.STATISTICA.NET.Include;

namespace AlreRen.DataMinerNodes.ViewModel
{
    public class SubversionCommon
    {
        public static int SUBVERSION_DEFAULT = 1;
        public static int SUBVERSION_2 = 2;
    }
}
