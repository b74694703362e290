using System;

namespace AlreRen.DataMinerNodes.ViewModel
{
    /// <summary>
    /// This interface has the same members as IDisplay3DImagesList under another GUID. Keep the two
    /// in step deliberately.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(true)]
    [System.Runtime.InteropServices.Guid("c9e2a4e4-3d45-11d4-9ff4-00c04fa0d540")]
    public interface IDisplayImagesList
    {
        bool UseCommonSize { get; set;}

	    bool UseNativeSize { get; set;}

	    bool UseSpecifiedSize { get; set;}

        string ImageFileName { get; set;}

        string CaseNames { get; set;}

	    /// <summary>
	    /// These types come from the SolteNor interop assembly, so COM clients need it
	    /// registered.
	    /// </summary>
	    SolteNor.ImageUpdate ImageUpdate { get; set;}

	    bool TransparentBackground { get; set;}

	    SolteNor.ImageSize ImageSizeOption { get; set;}

	    int ImageHorizontalSize { get; set;}

	    int ImageVerticalSize { get; set;}
    }
}
