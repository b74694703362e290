/*
 * Binds the basic statistics analysis to the DataMinerBase engine. The constructor stores the
 * project properties, and AnalysisID reports the basic statistics identifier.
 */
using STATISTICA;
using AlreRen.DataMinerRecipe.Core;
namespace AlreRen.DataMinerRecipe.Engine.DataMiner
{
    [System.Runtime.InteropServices.ComVisible(false)]
    public class BasicStatistics : DataMinerBase
    {
        public BasicStatistics(ProjectProperties pp)
        {
            this.ProjectProperties = pp;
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
