/*
 * COM-visible settings for writing data to an Hdfs location: a server id, a path, and boolean
 * switches for delimiter, headers, value representation and case delimiter. These follow the local
 * export settings.
 */
using System;
using System.Runtime.InteropServices;

namespace AlreRen.DataMinerNodes.ViewModel.Nodes.DataManagement
{
    [ComVisible(true), Guid("c9e2a506-3d45-11d4-9ff4-00c04fa0d540")]
    public interface IHdfsExportDataSpecifications
    {
        /// <summary>
        /// The server is chosen by an int id, and the path is a separate string, so the two are set
        /// independently and can disagree.
        /// </summary>
        int ServerID { get; set; }
        string HdfsExportPath { get;set; }
        bool ExportDataTab { get; set; }
        bool ExportDataComma { get; set; }
        bool ExportDataSpace { get; set; }
        bool ExportDataSemicolon { get; set; }
        bool ExportDataOther { get; set; }
        string ExportDataOtherText { get; set; }
        bool ExportDataVariableNamesToFirstRow { get; set; }
        bool ExportDataIncludeLongVariableName { get; set; }
        bool ExportDataCaseNamesToFirstColumn { get; set; }
        bool ExportDataUseTextLabels { get; set; }
        bool ExportDataUseNumbers { get; set; }
        bool ExportDataUseDisplayFormatting { get; set; }
        bool ExportDataUseEnglishFormatting { get; set; }
        /// <summary>
        /// Case-delimiter choices are four separate flags plus an Other text, so more than one can
        /// be true at once.
        /// </summary>
        bool ExportCaseDelimiterUnix { get; set; }
        bool ExportCaseDelimiterWindows { get; set; }
        bool ExportCaseDelimiterMac { get; set; }
        bool ExportCaseDelimiterOther { get; set; }
        string ExportCaseDelimiterOtherText { get; set; }
    }
}
