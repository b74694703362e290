using System.Windows;
using System.Windows.Controls;
using AlreRen.DataMinerNodes.View;

namespace GenericCodeNode
{
    /// <summary>
    /// This class extends the basic behaviors of any AlreRen.DataMinerNodes.View.EditDataMinerNode
    /// class with access to the Parameters Mode button.
    /// </summary>
    public class EditDataMinerNodeForGCN : EditDataMinerNode
    {
        #region Member variables
        /// <summary>
        /// Parameters Mode button.
        /// </summary>
        internal Button _ParametersModeButton;
        #endregion Member variables

        #region Public methods
        /// <summary>
        /// Called when a template's tree has been created. Stores Template items.
        /// </summary>
        public override void OnApplyTemplate()
        {
            // The base template handling must run first; the button is looked up afterwards and
            // stays null if the template has no part with that name.
            base.OnApplyTemplate();

            // get Parameters Mode button.
            this._ParametersModeButton = GetTemplateChild("_ParametersModeButton") as Button;
        }
        #endregion
    }
}
