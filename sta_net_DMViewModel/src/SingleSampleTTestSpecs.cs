/*
 * Single-sample t-test specifications that differ from the inherited ones only in their default
 * box-whisker style.
 */
using System;
using System.Xml.Serialization;
using System.Xml.Schema;
using System.Windows;
using AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis;
using AlreRen.DataMinerNodes.ViewModel.Support;
using System.Runtime.InteropServices;

namespace AlreRen.DataMinerNodes.ViewModel
{
    [ComVisible(true)]
    [Guid("c9e2a1c8-3d45-11d4-9ff4-00c04fa0d540")]
    [ClassInterface(ClassInterfaceType.None)]
    public class SingleSampleTTestSpecs : T_Test.SingleSampleTTest, ISingleSampleTTest
    {
        public SingleSampleTTestSpecs()
        {
            // Runs after the base constructor, so new instances show median, quartiles and range
            // unless this is changed later.
            BoxWhisker = ViewModel.BoxWhisker.Median_Quartiles_Range;
        }

    }
}
