using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Runtime.InteropServices;
using STATISTICA;


namespace AlreRen.DataMinerNodes.ViewModel.Nodes.DataPreperation
{
    /// <summary>
    /// Recode node. Recodes has only a getter; callers edit the returned list in place.
    /// </summary>
    [ComVisible(true)]
    [Guid("c9e2a113-3d45-11d4-9ff4-00c04fa0d540")]
    public interface IRecode
    {
        /// <summary>List of RecodeItem. Support System.Collection.IList interface. Create RecodeItem and use Add and Remove functions to modify the List.</summary>
        IList Recodes { [Description("List of RecodeItem. Support System.Collection.IList interface. Create RecodeItem and use Add and Remove functions to modify the List.")] get; }

        Home Home { get; }

        /// <summary>Returns 'Text to Recode' attribute of RecodeItem as Array.</summary>
        object RecodeItemTextOnArray { get; set; }

        /// <summary>Returns 'Visiblity Filter' attribute of RecodeItem as Array.</summary>
        object RecodeItemVisibilityDetailsArray { get; set; }

        /// <summary>Returns 'Create New Variables' attribute of RecodeItem as Array.</summary>
        object RecodeItemCreateNewVariableArray { get; set; }

        /// <summary>Returns 'Source' attribute of RecodeItem as Array.</summary>
        object RecodeItemVariableNameArray { get; set; }

        /// <summary>Returns 'New' attribute of RecodeItem as Array.</summary>
        object RecodeItemNewVariableArray { get; set; }

        /// <summary>Returns 'Recode Items List' attribute of RecodeItem as Array.</summary>
        object RecodeItemConditionsArray { get; set; }
    }
}
