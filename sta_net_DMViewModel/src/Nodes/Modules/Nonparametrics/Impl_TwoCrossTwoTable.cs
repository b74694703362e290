/*
 * Declares the COM interfaces for a 2×2 table node whose four cell counts are entered directly in
 * the specification, with no variable list. It adds an output document enum and a node interface
 * with home, output type and a read-only specifications object. The specification holds the counts
 * and a summary switch.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows;
using System.Xml.Serialization;

namespace AlreRen.DataMinerNodes.ViewModel.Nodes.Modules.Nonparametrics
{
    namespace TwoCrossTwoTable
    {
        // DefinedEnums
        [ComVisible(true), Guid("be0b889c-722b-48b9-8373-e472e3743c64")]
        public enum TwoCrossTwoTableOutputDocumentTypes
        {
            scNone,
            scSummaryTable,
        };


        // Impl interfaces
        [ComVisible(true), Guid("c9e2a49b-3d45-11d4-9ff4-00c04fa0d540")]
        public interface ITwoCrossTwoTable
        {
            /// <summary>
            /// No Weight or SelectionCondition is declared on this node interface, which fits a
            /// spec that holds raw counts and no case variables.
            /// </summary>
            AlreRen.DataMinerNodes.ViewModel.Nodes.Modules.Nonparametrics.TwoCrossTwoTable.TwoCrossTwoTableSpec Specifications { get; }
            AlreRen.DataMinerNodes.ViewModel.Home Home { get; }
            TwoCrossTwoTableOutputDocumentTypes OutputDocumentType { get; set; }
        }

        [ComVisible(true), Guid("c9e2a49a-3d45-11d4-9ff4-00c04fa0d540")]
        public interface ITwoCrossTwoTableSpec
        {
            /// <summary>
            /// Cell counts of the 2×2 table by row then column; counts are expected to be
            /// non-negative.
            /// </summary>
            int TwoByTwoElement11 { get; set; }
            int TwoByTwoElement12 { get; set; }
            int TwoByTwoElement21 { get; set; }
            int TwoByTwoElement22 { get; set; }

            bool Summary { get; set; }
        }
    }
}
