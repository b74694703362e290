// Members of CStepwiseAnalysisModel that the logistic marginal run (CMarginalAnalysisModel.LogisticCox,
// DoLogisticMarginalAnalysis) uses. They keep the
// model-building report of the run: the marginal results processed after each run, written to the
// report, and the report saved to (mode 2) or read back from (mode 3) the temporary folder.
namespace AlreRen.STATISTICA.Solution.StepwiseModelBuilder.Models
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.IO;
    using System.Linq;
    using System.Windows.Data;
    using System.Xml.Serialization;

    public partial class CStepwiseAnalysisModel
    {
        private List<string> m_lBuildReport = new List<string>();
        private const string BuildReportFileName = "SMBBuildReport.xml";

        [XmlIgnore]
        public CollectionViewSource CollectionViewSouceBuildReport { get; set; }

        [XmlIgnore]
        public ICollectionView dataViewBuildReport { get; set; }

        /// <summary>
        /// Set while a backward elimination is reported.
        /// </summary>
        [XmlIgnore]
        public bool IsBackward { get; set; }

        /// <summary>
        /// When set, only the report lines of this variable are written.
        /// </summary>
        [XmlIgnore]
        public string filterVariable { get; set; }

        [XmlIgnore]
        public int NumberOfVariablesInModel
        {
            get { return Count; }
        }

        /// <summary>
        /// The lines of the model-building report.
        /// </summary>
        [XmlIgnore]
        public List<string> BuildReport
        {
            get { return m_lBuildReport; }
        }

        /// <summary>
        /// Adds the marginal results to the report under sTitle (and the model sModel): every result
        /// when bAll, else only the one with the smallest p-value.
        /// </summary>
        public void ProcessMarginalAnalysis(CMarginalAnalysisModel marginal, bool bAll, string sTitle, string sModel = "", bool bBackward = false)
        {
            IsBackward = bBackward;
            m_lBuildReport.Add(string.IsNullOrEmpty(sModel) ? sTitle : sTitle + ": " + sModel);
            IEnumerable<CMarginalAnalysis> rows = bAll ? marginal : marginal.OrderBy(m => m.m_dChi2Prob).Take(1);
            foreach (CMarginalAnalysis m in rows)
            {
                m_lBuildReport.Add(string.Format("{0}\t{1}\t{2:F4}\t{3:F4}", m.m_sVarName, m.m_sEffect, m.m_dEstimate, m.m_dChi2Prob));
            }
        }

        /// <summary>
        /// Writes the marginal results of sMethod on sSample to the report, with the number of
        /// variables in the model when given; filterVariable limits the lines to one variable.
        /// </summary>
        public void WriteMarginalAnalysis(CMarginalAnalysisModel marginal, string sSample, string sMethod, bool bBackward = false, int iVariablesInModel = 0)
        {
            IsBackward = bBackward;
            m_lBuildReport.Add(iVariablesInModel > 0 ? string.Format("{0}; {1} ({2})", sSample, sMethod, iVariablesInModel) : string.Format("{0}; {1}", sSample, sMethod));
            foreach (CMarginalAnalysis m in marginal.Where(m => string.IsNullOrEmpty(filterVariable) || m.m_sVarName == filterVariable))
            {
                m_lBuildReport.Add(string.Format("{0}\t{1}\t{2:F4}", m.m_sVarName, m.m_sEffect, m.m_dChi2Prob));
            }
        }

        /// <summary>
        /// Mode 2 saves the report to the temporary folder; mode 3 reads the saved report back.
        /// </summary>
        public void ReadWriteXML(int iMode)
        {
            string path = Path.Combine(SingletonObject.SingletonObjectInstance.TemporaryDirectory ?? Path.GetTempPath(), BuildReportFileName);
            XmlSerializer serializer = new XmlSerializer(typeof(List<string>));
            if (iMode == 2)
            {
                using (StreamWriter writer = new StreamWriter(path))
                    serializer.Serialize(writer, m_lBuildReport);
            }
            else if (iMode == 3 && File.Exists(path))
            {
                using (StreamReader reader = new StreamReader(path))
                    m_lBuildReport = (List<string>)serializer.Deserialize(reader);
            }
        }

        /// <summary>
        /// A copy of the model's variables and report that later changes to this model do not reach
        /// (the rows go through the same XmlSerializer that saves the project).
        /// </summary>
        public CStepwiseAnalysisModel DeepCopy()
        {
            XmlSerializer serializer = new XmlSerializer(typeof(CStepwiseAnalysisModel));
            CStepwiseAnalysisModel copy;
            using (MemoryStream stream = new MemoryStream())
            {
                serializer.Serialize(stream, this);
                stream.Position = 0;
                copy = (CStepwiseAnalysisModel)serializer.Deserialize(stream);
            }
            copy.m_lBuildReport = new List<string>(m_lBuildReport);
            copy.ssModelSummary = ssModelSummary;
            return copy;
        }
    }
}
