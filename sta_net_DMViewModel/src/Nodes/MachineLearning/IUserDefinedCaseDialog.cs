/*
 * Exposes a settable ObservableCollection of UserDefinedCaseItem, kept out of COM; an implementer
 * can have the whole collection replaced, not only edited.
 */
using System.Collections.ObjectModel;
using System.Runtime.InteropServices;
using System.Windows;
using System.Xml.Serialization;

namespace AlreRen.DataMinerNodes.ViewModel.Nodes.MachineLearning
{
    [ComVisible(false)]
    public interface IUserDefinedCaseDialog
    {
        System.Collections.ObjectModel.ObservableCollection<UserDefinedCaseItem> UserDefinedCaseItems { get; set; }
    }
}
