/*
 * Declares the COM-visible specifications type for the 2D multiple scatter plot; it adds nothing
 * of its own and takes all its settings and behavior from ScatterPlots2DSpec.
 */
using System.Runtime.InteropServices;
using System;
using System.Xml.Serialization;
using System.Windows;
using SolteNor;

using AlreRen.STATISTICA.NET.Include.Support;
using AlreRen.STATISTICA.NET.Include.Command;

namespace AlreRen.DataMinerNodes.ViewModel
{
    //NodeType=ScatterMultiple2D
    [Guid("c9e2a253-3d45-11d4-9ff4-00c04fa0d540")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    public class ScatterPlots2DSpecifications : ScatterPlots2DSpec, IScatterPlots2DSpecifications
    {
        public ScatterPlots2DSpecifications()
            : base()
        {


        }


    }//end of Specification class
}
