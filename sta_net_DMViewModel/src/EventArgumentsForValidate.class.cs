using System.Xml.Serialization;
using AlreRen.STATISTICA.NET.Include;

namespace AlreRen.DataMinerNodes.ViewModel
{
    /// <summary>
    /// This class is used with the SetFocusOnControl action. This class provides the name of a method name in the UserControl to call
    /// and the arguments to call it with. This is for internal use only.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public class EventArgumentsForValidate
    {
        /// <summary>
        /// Used with the SetFocusOnControl action. The method name is resolved on the UserControl
        /// and called with Arguments.
        /// </summary>
        public string MethodToCall { get; set; }
        public object Arguments { get; set; }
    }
}
