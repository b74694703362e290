/*
 * Declares the COM-visible contract for a case selection rule. It has an Enabled switch, a
 * SelectAll flag, and include and exclude criteria given both as expression strings and as list
 * strings. All six members are read/write, and how the expressions and lists combine is left to
 * the implementing class.
 */
namespace AlreRen.DataMinerNodes.ViewModel
{
    using System;
    using System.Runtime.InteropServices;
    using global::STATISTICA;

    [ComVisible(true)]
    [Guid("c9e2a123-3d45-11d4-9ff4-00c04fa0d540")]
    public interface ISelectionCondition
    {   
      bool Enabled
      { 
        get;
        set;
       } // property

      bool SelectAll
      { 
        get;
        set;
       } // property

      string IncludeExpression
      { 
        get;
        set;
       } // property

      string ExcludeExpression
      { 
        get;
        set;
       } // property
       
      string IncludeList
      { 
        get;
        set;
       } // property
       
      string ExcludeList
      { 
        get;
        set;
       } // property
    }
}
