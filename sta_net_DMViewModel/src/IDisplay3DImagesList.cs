/*
 * Declares COM-visible image display settings: three sizing bools, file-name and case-name
 * strings, SolteNor ImageUpdate and ImageSize values, a transparency flag, and an int width and
 * height.
 */
using System;

namespace AlreRen.DataMinerNodes.ViewModel
{
    [System.Runtime.InteropServices.ComVisible(true)]
    [System.Runtime.InteropServices.Guid("c9e2a4f0-3d45-11d4-9ff4-00c04fa0d540")]
    public interface IDisplay3DImagesList
    {
        /// <summary>
        /// The three size bools and ImageSizeOption all describe sizing, and the contract does not
        /// keep them in step.
        /// </summary>
        bool UseCommonSize { get; set;}

	    bool UseNativeSize { get; set;}

	    bool UseSpecifiedSize { get; set;}

        string ImageFileName { get; set;}

        string CaseNames { get; set;}

	    SolteNor.ImageUpdate ImageUpdate { get; set;}

	    bool TransparentBackground { get; set;}

	    SolteNor.ImageSize ImageSizeOption { get; set;}

	    int ImageHorizontalSize { get; set;}

	    int ImageVerticalSize { get; set;}
    }
}
