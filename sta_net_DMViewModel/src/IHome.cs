/*
 * Exposes a node's name, annotation and two timestamps to COM.
 */
using System;
using System.Runtime.InteropServices;

namespace AlreRen.DataMinerNodes.ViewModel
{
    [ComVisible(true)]
    [Guid("c9e2a144-3d45-11d4-9ff4-00c04fa0d540")]
    public interface IHome
    {
        string Name { get; set; }
        /// <summary>
        /// Both dates are get-only, so callers cannot set them through this interface.
        /// </summary>
        System.DateTime DateCreated { get; }
        System.DateTime DateModified { get; }
        string Annotation { get; set; }
    }
}
