/*
 * Results settings for the support vector machine node. It marks itself as SVM, always serializes
 * and shows the PMML 4.2 option, and adds a command that asks the model to save predictions and
 * residuals.
 */
using System;
using System.Xml.Serialization;
using System.Web;
using System.Windows;
using System.Windows.Baml2006;
using System.Runtime.InteropServices;
using AlreRen.STATISTICA.NET.Include.Command;

namespace AlreRen.DataMinerNodes.ViewModel.Nodes.MachineLearning
{
    [ClassInterface(ClassInterfaceType.None), Guid("C9E2A181-3D45-11d4-9FF4-00C04FA0D540")]
	[System.Runtime.InteropServices.ComVisible(true)]
    public class SNNSupportVectorMachineResults : SNNResults, ISNNSupportVectorMachineResults
    {
        #region Overridden virtual methods in DataMiningViewModelMainBase
        public override bool IsSupportVectorMachine
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// Returning true makes XmlSerializer always write PMML4_2 for this model.
        /// </summary>
        public override bool ShouldSerializePMML4_2()
        {
            return true;
        }

        #endregion

        #region for Online Help

        [XmlIgnoreAttribute()]
        public override Visibility PMML4_2IsVisible
        {
            get { return Visibility.Visible; }
            // The value is ignored; only the change notification is raised.
            set
            {
                this.OnPropertyChanged("PMML4_2IsVisible");
            }
        }

        #endregion

        public override void WireCommands(object pMainParametersObject)
        {
            // The command is created after base wiring, so it stays null until WireCommands runs.
            base.WireCommands(pMainParametersObject);
            this.SavePredictionsAndResidualsCmd = new RelayCommand(new Action<object>(SavePredictionsAndResidualsButton));
        }
        #region Commands and corresponding event handlers

        [XmlIgnoreAttribute()]
        public RelayCommand SavePredictionsAndResidualsCmd { get; private set; }
        public void SavePredictionsAndResidualsButton(object val)
        {
            // Acts only when wired to an SVM node that has a model. The model interface is cast to
            // the SVM model interface, and the cast throws if it is another type.
            if (this.ParametersObject != null && this.ParametersObject is SNNSupportVectorMachine && this.ModelInterface != null)
            {
                ((ISNNSupportVectorMachineModel)this.ModelInterface)._Parameters_SavePredictionsAndResiduals(val, new ViewModelEventArgs(this.ParametersObject));
            }
        }
        #endregion
    }
}
