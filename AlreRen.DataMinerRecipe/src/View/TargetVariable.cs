namespace AlreRen.DataMinerRecipe.View 
{
    using System.Windows.Forms;
    using STATISTICA;
    using System.Runtime.InteropServices;
    using AlreRen.DataMinerRecipe.Core;

    /// <summary>
    /// This class provides the functionality for the target variables.
    /// </summary>
    [ComVisible(false)]
    public class TargetVariable : StepTabBase
    {
        /// <summary>
        /// Initializes a new instance of the TargetVariable class.
        /// </summary>
        public TargetVariable() 
        {
        }
    }
}
