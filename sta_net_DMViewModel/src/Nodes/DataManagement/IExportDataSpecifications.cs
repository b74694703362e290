/*
 * COM-visible export settings: a target path, a cell range, and many boolean switches for
 * delimiter, file format, headers, value representation, line ending and text encoding. Every
 * member is a plain property, so the interface enforces no exclusivity and no range. An
 * implementing class holds the values, and COM clients set them one at a time.
 */
using System;
using System.Runtime.InteropServices;

namespace AlreRen.DataMinerNodes.ViewModel.Nodes.DataManagement
{
    [ComVisible(true), Guid("c9e2a2e4-3d45-11d4-9ff4-00c04fa0d540")]
    public interface IExportDataSpecifications
    {
        string ExportDataPathName { get; set; }
        /// <summary>
        /// The begin and end bounds are plain ints with no ordering rule here, so the interface
        /// does not reject a begin above its end.
        /// </summary>
        int ExportDataBegCol { get; set; }
        int ExportDataEndCol { get; set; }
        int ExportDataBegRow { get; set; }
        int ExportDataEndRow { get; set; }
        /// <summary>
        /// Delimiter choices are separate booleans, and ExportDataOther sits beside the free text
        /// in ExportDataOtherText, so more than one choice can be true at once.
        /// </summary>
        bool ExportDataTab { get; set; }
        bool ExportDataComma { get; set; }
        bool ExportDataSpace { get; set; }
        bool ExportDataSemicolon { get; set; }
        bool ExportDataOther { get; set; }
        string ExportDataOtherText { get; set; }
        bool ExportDataExcel { get; set; }
        bool ExportDataExcelFormatting { get; set; }
        bool ExportDataXML { get; set; }
        bool ExportDataSAS { get; set; }
        bool ExportDataSPSS { get; set; }
        bool ExportDataMTW { get; set; }
        bool ExportDataJMP { get; set; }
        bool ExportDataVariableNamesToFirstRow { get; set; }
        bool ExportDataIncludeLongVariableName { get; set; }
        bool ExportDataHeaders { get; set; }
        bool ExportDataCaseNamesToFirstColumn { get; set; }
        bool ExportDataUseTextLabels { get; set; }
        bool ExportDataUseNumbers { get; set; }
        bool ExportDataUseDisplayFormatting { get; set; }
        bool ExportDataUseEnglishFormatting { get; set; }
        /// <summary>
        /// Line-ending choices follow the same pattern as the delimiters: one flag per ending, plus
        /// an Other flag with its own text in ExportDataOtherTextRow.
        /// </summary>
        bool ExportDataCRLF { get; set; }
        bool ExportDataCR { get; set; }
        bool ExportDataLFCR { get; set; }
        bool ExportDataLF { get; set; }
        bool ExportDataOtherRow { get; set; }
        string ExportDataOtherTextRow { get; set; }
        bool IsExportDataLikeExcel { get; set; }
        /// <summary>
        /// The three encoding choices are independent booleans, and nothing here forces a single
        /// one.
        /// </summary>
        bool ExportDataANSI { get; set; }
        bool ExportDataUTF8 { get; set; }
        bool ExportDataUTF8B { get; set; }
        bool ExportDataCalculateRange { get; set; }
        bool ExportSTALocal { get; set; }
        bool ExportSTAEnterprise { get; set; }
        bool ExportDataSTASpreadSheet { get; set; }
        bool VersioningOn { get; set; }
        bool ExportDataText { get; set; }
        bool ExportDataSBDF { get; set; }
        bool AppendDateToFileName { get; set; }
        bool AppendTimeToFileName { get; set; }
    }
}
