/*
 * Defines the scripting interfaces for a Cochran Q test node. An enum names the output document.
 * The node interface carries weight, selection condition, home, output type and a read-only
 * specifications object. The specification interface holds the summary switch, the two dichotomy
 * codes and the variable list.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows;
using System.Xml.Serialization;

namespace AlreRen.DataMinerNodes.ViewModel.Nodes.Modules.Nonparametrics
{
    namespace CochranQTest
    {
        /// <summary>
        /// COM passes these members as their integer positions, so scNone is 0 and scCochranQTest
        /// is 1. Inserting a member before either one would shift every stored value.
        /// </summary>
        [ComVisible(true), Guid("b4a89b91-290d-4b82-8c62-9745d01cc828")]
        public enum CochranQTestOutputDocumentTypes
        {
            scNone,
            scCochranQTest,
        };


        [ComVisible(true), Guid("c9e2a4ae-3d45-11d4-9ff4-00c04fa0d540")]
        public interface ICochranQTest
        {
            Weight Weight { get; set; }
            SelectionCondition SelectionCondition { get; set; }
            AlreRen.DataMinerNodes.ViewModel.Nodes.Modules.Nonparametrics.CochranQTest.CochranQTestSpec Specifications { get; }
            AlreRen.DataMinerNodes.ViewModel.Home Home { get; }
            CochranQTestOutputDocumentTypes OutputDocumentType { get; set; }
        }

        [ComVisible(true), Guid("c9e2a4ac-3d45-11d4-9ff4-00c04fa0d540")]
        public interface ICochranQTestSpec
        {
            bool SummaryCochranQTest { get; set; }
            /// <summary>
            /// Code1 and Code2 are the two values treated as the dichotomy; cases with other values
            /// do not fit either category.
            /// </summary>
            double Code1 { get; set; }
            double Code2 { get; set; }

            string Variables { get; set; }
        }
    }
}
