/*
 * Declares the COM interfaces for the MultipleDependent nonparametric node. An enum names the
 * output document. The node interface carries weight, selection condition, home and output type,
 * and the specification interface holds summary and box-whisker options plus the variable list.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows;
using System.Xml.Serialization;

namespace AlreRen.DataMinerNodes.ViewModel.Nodes.Modules.Nonparametrics
{
    namespace MultipleDependent
    {
        /// <summary>
        /// COM sees these values as integers, so keep their order.
        /// </summary>
        [ComVisible(true), Guid("b24736e4-95c9-41fa-b925-80af375a8a87")]
        public enum MultipleDependentOutputDocumentTypes
        {
            /// <summary>
            /// scNone sits at position 0 and stands for no selected output document; scSummary
            /// follows at 1.
            /// </summary>
            scNone,
            scSummary,
        };

        [ComVisible(true), Guid("c9e2a49e-3d45-11d4-9ff4-00c04fa0d540")]
        public interface IMultipleDependent
        {
            Weight Weight { get; set; }
            SelectionCondition SelectionCondition { get; set; }
            /// <summary>
            /// Specifications is get-only, so scripts change options on the returned object and
            /// cannot assign a new one.
            /// </summary>
            AlreRen.DataMinerNodes.ViewModel.Nodes.Modules.Nonparametrics.MultipleDependent.MultipleDependentSpec Specifications { get; }
            AlreRen.DataMinerNodes.ViewModel.Home Home { get; }
            MultipleDependentOutputDocumentTypes OutputDocumentType { get; set; }
        }

        [ComVisible(true), Guid("c9e2a49d-3d45-11d4-9ff4-00c04fa0d540")]
        public interface IMultipleDependentSpec
        {
            /// <summary>
            /// The four BWPlotType flags pick one box style; nothing here enforces exclusivity.
            /// </summary>
            bool BoxWhisker { get; set; }

            bool Summary { get; set; }

            string Variables { get; set; }

            bool BWPlotTypeMedianQR { get; set; }

            bool BWPlotTypeMeanSESD { get; set; }

            bool BWPlotTypeMeanSDSD { get; set; }

            bool BWPlotTypeMeanSESE { get; set; }
        }
    }
}
