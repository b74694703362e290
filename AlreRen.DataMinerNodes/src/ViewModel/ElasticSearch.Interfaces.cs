/*
 * Declares the COM-visible contracts of an Elasticsearch text-mining node. These are an enum of
 * output document types, a root interface that hands out specification and result objects plus a
 * Home object, and two interfaces of plain settings properties. Each COM-exposed type carries a
 * fixed GUID so its COM identity does not change between builds. Handlers for dialogs and value
 * conversions sit in a separate events interface that is kept out of COM.
 */
using Newtonsoft.Json;
using AlreRen.DataMinerNodes.Model;
using System;
using System.Windows;
using System.Windows.Controls;

namespace AlreRen.DataMinerNodes.ViewModel
{
    /// <summary>
    /// Values are given explicitly because COM clients receive the numbers, so adding or reordering
    /// members must keep 0, 1 and 2 unchanged.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(true)]
    [System.Runtime.InteropServices.GuidAttribute("80A29533-A51D-4CD5-9C26-C4E17466D5AF")]
    public enum ElasticSearchOutputDocumentTypes
    {
        scSaveFrequenciesAndConcepts = 0,
        scFrequencyMatrix = 1,
        scNone = 2
    }

    [System.Runtime.InteropServices.ComVisible(true)]
    [System.Runtime.InteropServices.GuidAttribute("c9e2a0ba-3d45-11d4-9ff4-00c04fa0d540")]
    public interface IElasticSearch
    {
        /// <summary>
        /// Specifications and Results are getter-only, so they cannot be replaced through this
        /// interface; only OutputDocumentType can be assigned here.
        /// </summary>
        ElasticSearchSpecifications Specifications
        { get; }

        ElasticSearchResults Results
        { get; }

        Home Home
        { get; }

        ElasticSearchOutputDocumentTypes OutputDocumentType
        { get; set; }
    }

    [System.Runtime.InteropServices.ComVisible(true)]
    [System.Runtime.InteropServices.GuidAttribute("c9e2a0b8-3d45-11d4-9ff4-00c04fa0d540")]
    public interface IElasticSearchResults
    {
        /// <summary>
        /// Every member is a get/set pair, so a COM client can read and write each result option on
        /// its own. All are flags except one double and one int.
        /// </summary>
        bool Inverse
        { get; set; }
        bool Raw
        { get; set; }
        double MinimumPercentofFilesWordOccurs
        { get; set; }
        int MaximumNumberOfIndexedWords
        { get; set; }
        bool FrequencyMatrix
        { get; set; }
        bool SelectedWords
        { get; set; }
        bool PerformDecomposition
        { get; set; }
        bool ScreePlot
        { get; set; }
        bool SingularValues
        { get; set; }
        bool DocumentScore
        { get; set; }
        bool Coefficient
        { get; set; }
        bool Importance
        { get; set; }
        bool Residuals
        { get; set; }
        bool PMML
        { get; set; }
    }

    [System.Runtime.InteropServices.ComVisible(true)]
    [System.Runtime.InteropServices.GuidAttribute("c9e2a0b6-3d45-11d4-9ff4-00c04fa0d540")]
    public interface IElasticSearchSpecifications
    {
        /// <summary>
        /// Settings fall into groups: the connection (URL, index, user name), the text source
        /// (files, spreadsheet or existing index), bulk indexing with its retry and timeout limits,
        /// and analysis options with their stop-word and synonym files.
        /// </summary>
        bool ESAnalyze
        { get; set; }
        bool ESDeploy
        { get; set; }
        string ESUrl
        { get; set; }
        string ESIndex
        { get; set; }
        string ESUserName
        { get; set; }    
        bool GetTextFromFile
        { get; set; }
        string FilesDir
        { get; set; }
        string FileTypes
        { get; set; }
        bool GetTextFromSpreadsheet
        { get; set; }
        string Variables
        { get; set; }
        bool GetFromExistingIndex
        { get; set; }
        string ESType
        { get; set; }
        string DocumentIds
        { get; set; }
        string DocumentFields
        { get; set; }
        int BackoffRetries
        { get; set; }
        int BackoffTime
        { get; set; }
        int DegofParalellism
        { get; set; }
        int BulkRequestSize
        { get; set; }
        bool DeleteIndex
        { get; set; }
        bool OverwriteIndex
        { get; set; }
        int RequestTimeout
        { get; set; }
        bool StandardAnalysis
        { get; set; }
        bool CustomAnalysis
        { get; set; }
        int StemmingLanguage
        { get; set; }
        bool NoStopList
        { get; set; }
        bool StandardStopList
        { get; set; }
        bool CustomStopList
        { get; set; }
        string StopWordsFile
        { get; set; }
        bool CombineSynonyms
        { get; set; }
        string SynonymsFile
        { get; set; }
        string CustomAnalysisSpec
        { get; set; }
        string DownstreamVariables
        { get; set; }
    }


    /// <summary>
    /// This interface defines outgoing events that ActiveX control can call in response
    /// to specific user actions
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public interface IElasticSearchEvents
    {
        string ViewValue(string value);

        string Parse(string value);

        /// <summary>
        /// These methods use the (object, EventArgs) signature of the standard EventHandler
        /// delegate, so they can be subscribed directly to control events.
        /// </summary>
        void event_FileOpenDialog(object sender, EventArgs e);

        void event_StopWordFileOpenDialog(object sender, EventArgs e);

        void event_SynonymFileOpenDialog(object sender, EventArgs e);

        void event_SelectDownstreamVariablesDialog(object sender, EventArgs e);
    }
}
