/*
 * Declares the COM-visible in-database write node. One interface gives its Specifications and
 * Home. A second holds the variables as both a string and a string array, the destination table
 * name and type, overwrite and spreadsheet switches, MaxRows, and the downstream output choice.
 */
using System;
using System.Runtime.InteropServices;
using STATISTICA;


namespace AlreRen.DataMinerNodes.ViewModel.Nodes.DataManagement.InDBDataManagement
{
    [ComVisible(true)]
    [Guid("8cccdf22-7ea5-47e4-aa04-a70c3da45c33")]
    public interface IInDBWriteToDatabase
    {
        InDBWriteToDatabaseSpecifications Specifications { get; }
        Home Home { get; }
    }

    [ComVisible(true)]
    [Guid("8cccdf22-7ea5-47e4-aa04-a70c3da45c31")]
    public interface IInDBWriteToDatabaseSpecifications
    {
        string Variables { get; set; }
        string[] VariableList { get; set; }
        string DestinationTableName { get; set; }
        bool OverwriteExistingTable { get; set; }
        bool CreateSpreadsheet { get; set; }
        int MaxRows { get; set; }
        InDBWriteBackDestinationOptions DestinationType { get; set; }
        InDBWriteBackOutputOptions DownstreamOutput { get; set; }
    }
    /// <summary>
    /// Both enums start at 1, so a zero-initialised value matches no named member.
    /// </summary>
    [ComVisible(true)]
    [Guid("8d12d709-4458-49ea-ab7b-12f217cacc99")]
    public enum InDBWriteBackDestinationOptions
    {
        PersistentTable = 1,
        TempTable = 2
    }
    [ComVisible(true)]
    [Guid("853f33c1-968e-4077-a9bb-75a4f4bb9851")]
    public enum InDBWriteBackOutputOptions
    {
        UpstreamQuery = 1,
        TableQuery = 2
    }

}
