/*
 * Sets up a cross tabulation run through DataMinerBase. Three percentage flags, each starting at
 * the add-in's True value, are exposed as internal properties. Dictionary packs them into a
 * key/value collection, and DataMinerFilePath points at a cross tabulation data miner file. The
 * analysis identifier it reports is the basic statistics one.
 */
using System.Collections.Generic;
using STATISTICA;
using AlreRen.DataMinerRecipe.Core;
using AlreRen.DataMinerRecipe.View;
namespace AlreRen.DataMinerRecipe.Engine.DataMiner
{
    [System.Runtime.InteropServices.ComVisible(false)]
    public class CrossTabulation : DataMinerBase
    {
        /// <summary>
        /// The flags are ints that hold the add-in's True constant, not bool values.
        /// </summary>
        private int m_PercentagesOfTotalCount = STATISTICAFunctionsAddIn.True;
        private int m_PercentagesOfRowCounts = STATISTICAFunctionsAddIn.True;
        private int m_PercentagesOfColumnCounts = STATISTICAFunctionsAddIn.True;

        public CrossTabulation(ref ProjectProperties pp)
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
        /// <summary>
        /// Builds a new collection on each call from the current flag values and ignores key. A
        /// change made through the properties therefore shows up on the next call.
        /// </summary>
        protected override KeyValueCustomCollection Dictionary(object key)
        {
            KeyValueCustomCollection retval = new KeyValueCustomCollection();
            retval.Add("PercentagesOfTotalCount", PercentagesOfTotalCount);
            retval.Add("PercentagesOfRowCounts", PercentagesOfRowCounts);
            retval.Add("PercentagesOfColumnCounts", PercentagesOfColumnCounts);
            return retval;
        }
        /// <summary>
        /// Uses the same backslash-joined path as the correlation engine, with the cross tabulation
        /// file name instead. The id argument is not read.
        /// </summary>
        internal override string DataMinerFilePath(AnalysisIdentifier id)
        {
            return ProjectProperties.Application.Path + @"\" + ApplicationResource.ID_STATISTICA_DataMiner_DirectoryName
                    + @"\" + ConstantResource.ID_DataMinerFile_CrossTabulation;
        }
        internal int PercentagesOfTotalCount
        {
            get { return m_PercentagesOfTotalCount; }
            set { m_PercentagesOfTotalCount = value; }
        }
        internal int PercentagesOfRowCounts
        {
            get { return m_PercentagesOfRowCounts; }
            set { m_PercentagesOfRowCounts = value; }
        }
        internal int PercentagesOfColumnCounts
        {
            get { return m_PercentagesOfColumnCounts; }
            set { m_PercentagesOfColumnCounts = value; }
        }
    }
}
