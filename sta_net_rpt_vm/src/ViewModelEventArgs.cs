using System;

namespace AlreRen.STATISTICA.Solution.ReportingTable.ViewModel
{
    /// <summary>What a command asks of the model: the method and the object it acts on.</summary>
    public class ViewModelEventArgsParameters
    {
        public Methods Method { get; set; }
        public object Parameters { get; set; }
    }

    /// <summary>The OK command's request, which also says whether the output is shown.</summary>
    public class ViewModelEventArgsParameterForSummary : ViewModelEventArgsParameters
    {
        public bool ShowSpreadsheet { get; set; }
    }

    /// <summary>The event argument a command hands to IModel.EventHandlerCall.</summary>
    public class ViewModelEventArgs : EventArgs
    {
        public ViewModelEventArgs(ViewModelEventArgsParameters parameters)
        {
            Parameters = parameters;
        }

        public ViewModelEventArgsParameters Parameters { get; private set; }
    }

    /// <summary>The SVB text recorded for a data-miner node (ReportingTableDialog.MacroText).</summary>
    public class MacroEventArgs : EventArgs
    {
        public string MacroText { get; set; }
    }
}
