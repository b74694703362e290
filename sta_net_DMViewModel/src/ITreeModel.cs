/*
 * Declares a non-COM contract with one method, SelectVariablesForOutput, which takes the same
 * (object, ViewModelEventArgs) pair as the other handler interfaces here.
 */
namespace AlreRen.DataMinerNodes.ViewModel
{
    using System.Runtime.InteropServices;
    
    [ComVisible(false)]
    public interface ITreeModel
    {
      //---------------------------------------------------------------------------
        void SelectVariablesForOutput(object val, ViewModelEventArgs viewModelEventArgs);
     }
 }
