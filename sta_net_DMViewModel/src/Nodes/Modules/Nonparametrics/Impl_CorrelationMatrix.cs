/*
 * Declares the COM contracts for the nonparametric correlation matrix node. ICorrelationMatrix
 * exposes get-only Specifications and Home alongside a settable weight, selection condition and
 * output document type. ICorrelationMatrixSpec holds three coefficient flags together with
 * Summary, ComputeIndex, Pvalue and a Variables string.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows;
using System.Xml.Serialization;

namespace AlreRen.DataMinerNodes.ViewModel.Nodes.Modules.Nonparametrics
{
    namespace CorrelationMatrix
    {
        /// <summary>
        /// scNone is 0, scSpearmanRankR is 1, scGamma is 2 and scKendallTau is 3, so the last three
        /// appear in the same order as the SpearmanRank, Gamma and KendallTau flags in the spec
        /// interface.
        /// </summary>
        [ComVisible(true), Guid("c5570e18-3741-4115-a274-ed4d9b85774b")]
        public enum CorrelationMatrixOutputDocumentTypes
        {
            scNone,
            scSpearmanRankR,
            scGamma,
            scKendallTau
        };

        [ComVisible(true), Guid("c9e2a4a0-3d45-11d4-9ff4-00c04fa0d540")]
        public interface ICorrelationMatrix
        {
            Weight Weight { get; set; }
            SelectionCondition SelectionCondition { get; set; }
            AlreRen.DataMinerNodes.ViewModel.Nodes.Modules.Nonparametrics.CorrelationMatrix.CorrelationMatrixSpec Specifications { get; }
            AlreRen.DataMinerNodes.ViewModel.Home Home { get; }
            CorrelationMatrixOutputDocumentTypes OutputDocumentType { get; set; }
        }

        [ComVisible(true), Guid("c9e2a49f-3d45-11d4-9ff4-00c04fa0d540")]
        public interface ICorrelationMatrixSpec
        {
            bool SpearmanRank { get; set; }

            bool Gamma { get; set; }
            bool KendallTau { get; set; }

            bool Summary { get; set; }

            /// <summary>
            /// ComputeIndex is an int and Pvalue a double; neither has a range enforced here.
            /// </summary>
            int ComputeIndex { get; set; }

            double Pvalue { get; set; }

            string Variables { get; set; }
        }
    }
}
