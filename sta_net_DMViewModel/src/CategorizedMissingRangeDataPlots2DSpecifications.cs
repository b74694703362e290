using Newtonsoft.Json;
using System;
using System.Runtime.InteropServices;
using AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis;

namespace AlreRen.DataMinerNodes.ViewModel
{
	/// <summary>
	/// This class is ViewModel class for Specifications dialog of Categorized Missing Range Data Plots 2D Graphics Node. 
	/// </summary>
	[ClassInterface(ClassInterfaceType.None)]
	[Guid("c9e2a452-3d45-11d4-9ff4-00c04fa0d540"), ComVisible(true)]
    public class CategorizedMissingRangeDataPlots2DSpecifications : CategorizedMissingRangeDataPlots2DSpec, ICategorizedMissingRangeDataPlots2DSpecifications
    {
        /// <summary>
        /// Needed so the class can be created through COM, whose activation calls the parameterless
        /// constructor. All settings come from the base class.
        /// </summary>
        public CategorizedMissingRangeDataPlots2DSpecifications()
        {
        }
	}
}
