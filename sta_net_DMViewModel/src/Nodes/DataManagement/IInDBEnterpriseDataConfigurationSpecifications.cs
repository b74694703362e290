/*
 * COM-visible settings: a configuration path, a spreadsheet switch, a row limit held as an int,
 * and a database kind.
 */
using System;
using System.Runtime.InteropServices;

namespace AlreRen.DataMinerNodes.ViewModel.Nodes.DataManagement
{
    [ComVisible(true), Guid("c9e2a338-3d45-11d4-9ff4-00c04fa0d540")]
    public interface IInDBEnterpriseDataConfigurationSpecifications
    {
        string DataConfigurationPath { get; set; }
        bool CreateSpreadsheet { get; set; }
        int MaxRows { get; set; }
        /// <summary>
        /// An unset DatabaseType has the value 0, which is scAutoDetermine.
        /// </summary>
        DBType DatabaseType { get; set; }
    }
}
