/*
 * Declares the COM-visible contract for one subset condition. It has an int Ignore, a Type from
 * the STATISTICA TypeOfSubset enum, Condition and CaseNumber strings and an int B64, all
 * read/write.
 */
namespace AlreRen.DataMinerNodes.ViewModel
{
    using System;
    using System.Runtime.InteropServices;
    using global::STATISTICA;

    [ComVisible(true)]
    [Guid("c9e2a28e-3d45-11d4-9ff4-00c04fa0d540")]
    public interface ISubsetSelectionCondition
    {   
      /// <summary>
      /// Ignore is an int, not a bool, so values other than 0 and 1 can be stored.
      /// </summary>
      int Ignore
      { 
        get;
        set;
       } // property
      
      TypeOfSubset Type
      { 
        get;
        set;
       } // property
       
      string Condition
      { 
        get;
        set;
       } // property
       
      string CaseNumber
      { 
        get;
        set;
       } // property
       
      int B64
      { 
        get;
        set;
       } // property
    }
}
