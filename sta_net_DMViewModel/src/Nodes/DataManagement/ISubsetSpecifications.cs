/*
 * Subset node settings over COM: a File1Variables string, include-all and include-specific
 * switches with an include expression and list, an exclude expression and list, and an int
 * Version.
 */
using System;
using System.Runtime.InteropServices;
using STATISTICA;


namespace AlreRen.DataMinerNodes.ViewModel.Nodes.DataManagement
{
    [ComVisible(true)]
    [Guid("c9e2a2a8-3d45-11d4-9ff4-00c04fa0d540")]
    public interface ISubsetSpecifications
    {
        string File1Variables
        {
            set; get;
        }
        /// <summary>
        /// IncludeCasesAll and IncludeCasesSpecific are independent bools, so the interface allows
        /// both to be true or both false.
        /// </summary>
        bool IncludeCasesAll
        {
            set; get;
        }
        bool IncludeCasesSpecific
        {
            set; get;
        }
        string IncludeCasesExpr
        {
            set; get;
        }
        string IncludeCasesList
        {
            set; get;
        }
        string ExcludeCasesExpr
        {
            set; get;
        }
        string ExcludeCasesList
        {
            set; get;
        }
        int Version
        {
            set; get;
        }
    }

}
