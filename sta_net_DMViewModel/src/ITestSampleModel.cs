/*
 * Declares a non-COM contract with three methods that share an (object val, ViewModelEventArgs)
 * parameter list, named for selecting one variable, selecting codes and the OK command of a test
 * sample.
 */
namespace AlreRen.DataMinerNodes.ViewModel
{
    using System.Runtime.InteropServices;
    using global::STATISTICA;
    
    /// <summary>
    /// ComVisible(false) leaves this interface out of the COM type information even though the
    /// sibling interfaces are exposed.
    /// </summary>
    [ComVisible(false)]
    public interface ITestSampleModel
    {
      //---------------------------------------------------------------------------
      void event_SelectOneVariablesTestSample(object val, ViewModelEventArgs viewModelEventArgs);
      //-------------------------------------------------------------------------------------
      void event_SelectCodesTestSample(object val, ViewModelEventArgs viewModelEventArgs);
      //-------------------------------------------------------------------------------------
      void event_OkCommandTestSample(object val, ViewModelEventArgs viewModelEventArgs);
    }
}
