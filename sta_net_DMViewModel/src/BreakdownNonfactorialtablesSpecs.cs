/*
 * Gives the non-factorial breakdown node a COM-visible specifications type, reached through
 * INonfactorialtablesSpecifications with no generated class interface, whose only change to the
 * inherited behaviour is to turn off reuse of a previous variable selection.
 */
using System;
using System.Runtime.InteropServices;
using AlreRen.DataMinerNodes.ViewModel.Support;
using AlreRen.STATISTICA.NET.Include.Command;
using STATISTICA;
using AlreRen.DataMinerNodes.ViewModel.Breakdown;
using System.Xml.Serialization;

namespace AlreRen.DataMinerNodes.ViewModel
{
    [Guid("c9e2a1bb-3d45-11d4-9ff4-00c04fa0d540")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    public class BreakdownNonfactorialtablesSpecs : Nonfactorialtables_Specifications, INonfactorialtablesSpecifications
    {

        /// <summary>
        /// Always false, so this node never reuses a previous variable selection.
        /// </summary>
        public override bool UsePreviousVariableSelection { get { return false; } }
    }
   
}    
