/*
 * Runs a correlation through the DataMinerBase engine. It points the engine at a correlation data
 * miner file under the application's data miner directory and reports the basic statistics
 * analysis identifier.
 */
using STATISTICA;
using AlreRen.DataMinerRecipe.Core;
using AlreRen.DataMinerRecipe.View;
namespace AlreRen.DataMinerRecipe.Engine.DataMiner
{
    [System.Runtime.InteropServices.ComVisible(false)]
    public class CorrelationMatrix : DataMinerBase
    {
        public CorrelationMatrix(ref ProjectProperties pp)
        {
            this.ProjectProperties = pp;
        }
        /// <summary>
        /// Joins the application path, the data miner directory name and the correlation file name
        /// with backslashes. The id argument is not read, so every identifier gives the same path.
        /// </summary>
        internal override string DataMinerFilePath(AnalysisIdentifier id)
        {
            return ProjectProperties.Application.Path + @"\" + ApplicationResource.ID_STATISTICA_DataMiner_DirectoryName
                    + @"\" + ConstantResource.ID_DataMinerFile_Correlation;
        }
        protected override object AnalysisID
        {
            get
            {
                return AnalysisIdentifier.aiBasicStatistics;
            }
            set
            {
                base.AnalysisID = value;
            }
        }
    }
}
