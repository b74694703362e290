/*
 * Configures a bivariate scatterplot DataMiner run with a fixed analysis identifier and a graph
 * type.
 */
using STATISTICA;

namespace AlreRen.DataMinerRecipe.Engine.DataMiner
{
    [System.Runtime.InteropServices.ComVisible(false)]
    public class ScatterPlot : DataMinerBase
    {
        private int m_GraphType = 0;

        public ScatterPlot(ref ProjectProperties pp)
        {
            ProjectProperties = pp;
        }

        protected override object AnalysisID
        {
            get
            {
                return AnalysisIdentifier.ID_STATISTICA_GPBivariateScatterplots;
            }
            set
            {
                base.AnalysisID = value;
            }
        }

        protected override Core.KeyValueCustomCollection Dictionary(object key)
        {
            // The key argument is not used; each call builds a new collection holding one
            // GraphType entry with the current value, 0 unless set.
            Core.KeyValueCustomCollection col = new Core.KeyValueCustomCollection();

            col.Add("GraphType", GraphType);
            return col;
        }

        internal int GraphType { get => m_GraphType; set => m_GraphType = value; }
    }// end of class
}
