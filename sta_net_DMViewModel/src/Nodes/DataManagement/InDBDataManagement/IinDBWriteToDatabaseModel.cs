/*
 * Defines one interface whose only member is a method that implementations supply to handle an
 * event.
 */
using System;

namespace AlreRen.DataMinerNodes.ViewModel.Nodes.DataManagement.InDBDataManagement
{
    using System;
    using System.Runtime.InteropServices;

    using global::STATISTICA;

    /// <summary>
    /// UI handler hidden from COM.
    /// </summary>
    [ComVisible(false)]
    public interface IInDBWriteToDatabaseModel
    {
        /// <summary>
        /// The signature matches System.EventHandler, so an implementation's method can be
        /// subscribed directly to plain events.
        /// </summary>
        void Variables(object sender, EventArgs e);
    }
}
