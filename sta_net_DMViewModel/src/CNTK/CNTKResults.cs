/*
 * Defines the COM-visible results settings used by the classification and regression view models.
 * It adds one flag for parameter-value output to ResultsBase and raises a change notification on
 * every set.
 */
using System.Runtime.InteropServices;
using AlreRen.DataMinerNodes.ViewModel.Support;

namespace AlreRen.DataMinerNodes.ViewModel.CNTK
{
    [ComVisible(true)]
    [Guid("c9e2a51c-3d45-11d4-9ff4-00c04fa0d540")]
    [ClassInterface(ClassInterfaceType.None)]
    public class CNTKResults: ResultsBase, ICNTKResults
    {
        private bool m_bGenerateParameterValuesOutput;

        public bool GenerateParameterValuesOutput
        {
            get { return m_bGenerateParameterValuesOutput; }
            set
            {
                m_bGenerateParameterValuesOutput = value;
                OnPropertyChanged("GenerateParameterValuesOutput");
            }
        }
    }
}
