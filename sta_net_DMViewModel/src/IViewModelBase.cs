namespace AlreRen.DataMinerNodes.ViewModel
{
    /// <summary>
    /// The interface that ViewModelBase names for its serialization and change-notification helpers;
    /// nothing calls through it.
    /// </summary>
    public interface IViewModelBase : System.ComponentModel.INotifyPropertyChanged
    {
    }
}
