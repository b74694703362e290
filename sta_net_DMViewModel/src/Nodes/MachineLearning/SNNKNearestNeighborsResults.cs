/*
 * Results view model for the k-nearest-neighbors node. It reports itself as k-nearest-neighbors
 * and adds a command that passes the save-predictions-and-residuals request to the model.
 */
using AlreRen.STATISTICA.NET.Include.Command;
using AlreRen.STATISTICA.NET.Include.Support;
using System;
using System.Xml.Serialization;
using AlreRen.DataMinerNodes.ViewModel.Support;

namespace AlreRen.DataMinerNodes.ViewModel.Nodes.MachineLearning
{
    #region GUID
    [System.Runtime.InteropServices.ComVisible(true)]
    [System.Runtime.InteropServices.Guid("c9e2a190-3d45-11d4-9ff4-00c04fa0d540")]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    #endregion
    public class SNNKNearestNeighborsResults : SNNResults, ISNNKNearestNeighborsResults
    {
        override public bool IsKNearestNeighbors
        {
            get
            {
                return true;
            }
        }
        public override void WireCommands(object pMainParametersObject)
        {
            base.WireCommands(pMainParametersObject);

            // Created after the base wiring; the handler reads ParametersObject and ModelInterface
            // only when it runs.
            SavePredictionsAndResidualsCmd = new RelayCommand(SavePredictionsAndResidualsButton);
        }
        [XmlIgnore]
        public RelayCommand SavePredictionsAndResidualsCmd { get; private set; }
        public void SavePredictionsAndResidualsButton(object val)
        {
            // Forwards only when wired to an SNNKNearestNeighbors and a model exists. The model
            // interface is expected to implement ISNNKNearestNeighborsModel.
            if (ParametersObject != null && ParametersObject is SNNKNearestNeighbors)
            {
                if (ModelInterface != null)
                    (((object)ModelInterface) as ISNNKNearestNeighborsModel)._Parameters_SavePredictionsAndResiduals(val, new ViewModelEventArgs(ParametersObject));
            }
        }
    }
}
