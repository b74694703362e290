/*
 * COM-visible spreadsheet import settings: a path, a worksheet index, a cell range and four
 * booleans.
 */
using System;
using System.Runtime.InteropServices;

namespace AlreRen.DataMinerNodes.ViewModel.Nodes.DataManagement
{
    [ComVisible(true), Guid("c9e2a2cb-3d45-11d4-9ff4-00c04fa0d540")]
    public interface IImportXLSSpecifications
    {
        string ImportXLSPathName { get; set; }
        int ImportXLSWorksheetsIndex { get; set; }
        /// <summary>
        /// The worksheet index is an int, while the range bounds are strings, so the bounds can
        /// hold non-numeric text and must be converted by the reader.
        /// </summary>
        string ImportXLSBegCol { get; set; }
        string ImportXLSEndCol { get; set; }
        string ImportXLSBegRow { get; set; }
        string ImportXLSEndRow { get; set; }
        bool ImportXLSVariableNameFromFirstRow { get; set; }
        bool ImportXLSCaseNameFromFirstColumn { get; set; }
        bool ImportXLSDontCreateTextLabels { get; set; }
        bool ImportXLSCalculateRange { get; set; }
    }
}
