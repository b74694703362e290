/*
 * Configures a DataMiner run that computes overlaid lift charts from all models: it points at a
 * fixed recipe file under the application's DataMiner directory, reports a fixed analysis
 * identifier, and passes one key/value pair into the global dictionary.
 */
using System.Collections.Generic;
using DICTIONARYLib;
using STATISTICA;

namespace AlreRen.DataMinerRecipe.Engine.DataMiner
{
    [System.Runtime.InteropServices.ComVisible(false)]
    public class OverlaidLiftCharts : DataMinerBase
    {
        private object m_Key = null;
        private object m_Value = null;

        public OverlaidLiftCharts(ref ProjectProperties pp)
        {
            ProjectProperties = pp;
        }

        internal override string DataMinerFilePath(AnalysisIdentifier id)
        {
             return this.ProjectProperties.Application.Path + "\\" +
                        View.ApplicationResource.ID_STATISTICA_DataMiner_DirectoryName + "\\" +
                        AlreRen.DataMinerRecipe.Core.ConstantResource.ID_STATISTICA_DataMinerFile_ComputeOverlayedLiftChartsFromAllModels;
        }

        internal override void SetGlobalDictionary(Dictionary dict)
        {
            // Both fields are passed by ref and stay null unless Key and Value are set first.
            dict.Set(ref m_Key, ref m_Value);
        }

        protected override object AnalysisID
        {
            get
            {
                // The getter ignores anything stored through the setter, which only forwards to
                // the base.
                return STATISTICA.AnalysisIdentifier.ID_STATISTICA_ComputeOverlayedLiftChartsComputeOverlayedLiftChart;
            }
            set
            {
                base.AnalysisID = value;
            }
        }

        internal object Key { get => m_Key; set => m_Key = value; }
        internal object Value { get => m_Value; set => m_Value = value; }
    }// end of class


}
