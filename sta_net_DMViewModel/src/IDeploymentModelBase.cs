/*
 * Declares a COM-visible deployment model contract with three string properties, an XML method
 * that returns a string, and CreateObjectStatic, which takes a string and returns an object.
 */
using System;

namespace AlreRen.DataMinerNodes.ViewModel
{
    [System.Runtime.InteropServices.ComVisible(true)]
    [System.Runtime.InteropServices.Guid("c9e2a51f-3d45-11d4-9ff4-00c04fa0d540")]
    public interface IDeploymentModelBase
    {
        string Model { get; set;}

        string Type { get; set;}

        string SVBDeploymentCodeOrFile { get; set;}

        string XML();

        object CreateObjectStatic(string value);
    }
}
