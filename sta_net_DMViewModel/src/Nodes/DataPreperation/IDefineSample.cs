using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Runtime.InteropServices;
using STATISTICA;


namespace AlreRen.DataMinerNodes.ViewModel.Nodes.DataPreperation
{
    /// <summary>
    /// Sample-definition node.
    /// </summary>
    [ComVisible(true)]
    [Guid("c9e2a117-3d45-11d4-9ff4-00c04fa0d540")]
    public interface IDefineSample
    {
        // General Options Specifications

        Home Home { get; }

        /// <summary>True will create new variable for classification of sample/category.</summary>
        [System.ComponentModel.Description(
            "True will create new variable for classification of sample/category.")]
        bool IsCreateNewVar { get; set; }


        /// <summary>
        /// VarName and NewVarName are separate settings.
        /// </summary>
        string VarName { get; set; }

        string NewVarName { get; set; }

        /// <summary>
        /// Int seed; no range check here.
        /// </summary>
        int RandomSeed { get; set; }

        /// <summary>Collection of SampleItem. Support System.Collection.IList interface. Define SampleItem of category/sample name needed to be created by this node.</summary>
        [System.ComponentModel.Description(
            "Collection of SampleItem. Support System.Collection.IList interface. Define SampleItem of category/sample name needed to be created by this node.")]
        object SampleItems { get; set; }
    }
}
