/*
 * Declares the frequency-tables output items and a specification class whose only addition to
 * FrequencyTablesSpecifications is a default box-whisker type.
 */
using System;
using System.Runtime.InteropServices;
using System.Xml.Serialization;
using AlreRen.STATISTICA.NET.Include.Command;
using AlreRen.DataMinerNodes.ViewModel.Support;
using AlreRen.DataMinerNodes.ViewModel.FrequencyTables;

using AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis;

namespace AlreRen.DataMinerNodes.ViewModel
{ // begin namespace AlreRen.DataMinerNodes.ViewModel
	/// <summary>
	/// A listed output choice; Value says which frequency-table document the entry stands for.
	/// </summary>
	[ComVisible(false)]
	public class FrequencyTablesOutputDocument : OutputItem
	{
		public FrequencyTablesOutputDocumentTypes Value { get; set; }
	}

	[ComVisible(false)]
	public class FrequencyTablesOutputVariable : OutputItem
    {
        public FrequencyTablesOutputVariable Value { get; set; }
    }

    [Guid("c9e2a1ce-3d45-11d4-9ff4-00c04fa0d540"), ComVisible(true), ClassInterface(ClassInterfaceType.None)]
	public class FrequencyTablesSpecs : FrequencyTablesSpecifications, IFrequencyTablesSpecifications
	{ // begin UserClassImpl 
		// begin UserUIDeclarationsImpl 
		// end UserUIDeclarationsImpl 
		// begin BodyOfClassImpl 

        public FrequencyTablesSpecs() 
        {
            // New specifications draw box-whisker plots from median, quartiles and range; XML
            // deserialization runs this constructor too, so a stored setting replaces the default.
            BoxWhiskerType = BoxWhisker.Median_Quartiles_Range;
        }
			// end BodyOfClassImpl 
	} // end UserClassImpl 
} // end namespace AlreRen.DataMinerNodes.ViewModel
