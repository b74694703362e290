using System;
using System.Windows.Threading;
using System.Xml.Serialization;
using AlreRen.STATISTICA.NET.Include.ViewModel;

namespace AlreRen.STATISTICA.Solution.StepwiseModelBuilder.ViewModels
{
    /// <summary>
    /// Base of the Stepwise Model Builder's view model:
    /// change notification from the framework's ViewModelBase, the host window that dialogs are
    /// owned by (MainViewModel reads it as base.ContainerHWnD), and the dispatcher of the thread
    /// that created the view model, through which worker threads reach the dialog.
    /// </summary>
    public abstract class ViewModelBaseSMB : ViewModelBase
    {
        private readonly Dispatcher m_Dispatcher = Dispatcher.CurrentDispatcher;

        [XmlIgnore]
        internal IntPtr ContainerHWnD { get; set; }

        [XmlIgnore]
        public Dispatcher Dispatcher
        {
            get { return m_Dispatcher; }
        }
    }
}
