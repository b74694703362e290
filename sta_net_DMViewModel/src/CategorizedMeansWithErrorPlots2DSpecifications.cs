/*
 * Holds the settings for the two-dimensional means-with-error plot. Every setting comes from its
 * base class, and it only changes the default graph style.
 */
using System;
using System.Data.SqlTypes;
using System.Security.Cryptography;
using System.Xml.Serialization;

using System.Runtime.InteropServices;
using System.Windows;

using AlreRen.DataMinerNodes.ViewModel;
using AlreRen.DataMinerNodes.ViewModel.Support;

namespace AlreRen.DataMinerNodes.ViewModel
{
    /// <summary>
    /// Wspecifications used with 2 dimesional Means with error plots.
    /// </summary>
    [ComVisible(true)]
    [Guid("c9e2a439-3d45-11d4-9ff4-00c04fa0d540")]
    [ClassInterface(ClassInterfaceType.None)]
    public class CategorizedMeansWithErrorPlots2DSpecifications : CategorizedMeansWithErrorPlots2DSpec, ICategorizedMeansWithErrorPlots2DSpecifications
    {
        public CategorizedMeansWithErrorPlots2DSpecifications() :base()
        {
            // Runs after base() finishes, so it replaces any style the base constructor set.
            UseGraphStyle = "Box & Whisker Graph";
        }

    }
}
