/*
 * Lists database kinds exposed to COM, each with an explicit integer value, so the mapping does
 * not depend on declaration order.
 */
using System;
using System.Runtime.InteropServices;

namespace AlreRen.DataMinerNodes.ViewModel.Nodes.DataManagement
{
    [ComVisible(true), Guid("542a6729-0e91-4574-9181-f6b085482e23")]
    public enum DBType
    {
        /// <summary>
        /// Zero is the default value of any enum, so an unset DBType field reads as
        /// scAutoDetermine.
        /// </summary>
        scAutoDetermine = 0,
        scSQLServer = 1,
        scOracle = 2,
        scMySQL = 3,
        scTeradata = 4,
        scAccess = 5,
        scHive = 6,
        scStaOLEDB = 7,
        scApacheSpark = 8,
        // names used by sta_net_DMModel; values not confirmed
        SQLAnywhere = 9,
        PostgreSql = 10,
        Sybase = 11,
        Snowflake = 12
    }
}
