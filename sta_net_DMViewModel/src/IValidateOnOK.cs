/*
 * Declares a non-COM contract whose single bool Validate() has the same signature as
 * IViewModelMainBase.Validate, so one public method can satisfy both.
 */
namespace AlreRen.DataMinerNodes.ViewModel
{
    using System.Runtime.InteropServices;

    [ComVisible(false)]
    public interface IValidateOnOK
    {
        bool Validate();
    }
}
