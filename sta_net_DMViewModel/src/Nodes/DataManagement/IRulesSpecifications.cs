/*
 * Rules node settings exposed over COM. They cover the variables to copy as one string, several
 * output and trace switches, TreatMDAsError, OutputErrorVariable and an int MaxErrorCount. The
 * rule text sits in Rules, alongside a RulesSource choice. RulesSource, declared below, is
 * COM-visible with its own Guid, so its numeric values are part of the marshalled contract.
 */
using System;
using System.Runtime.InteropServices;
using STATISTICA;


namespace AlreRen.DataMinerNodes.ViewModel.Nodes.DataManagement
{
    [ComVisible(true)]
    [Guid("c9e2a31a-3d45-11d4-9ff4-00c04fa0d540")]
    public interface IRulesSpecifications
    {
        //     String VariablesToCopy;
        string VariablesToCopy
        {
            set; get;
        }

        //     BOOL OutputSpreadsheetForDownstreamAnalysis;
        bool OutputSpreadsheetForDownstreamAnalysis
        {
            set; get;
        }

        //     BOOL OutputSpreadsheet;
        bool OutputSpreadsheet
        {
            set; get;
        }

        //     BOOL OutputRulesSummary;
        bool OutputRulesSummary
        {
            set; get;
        }

        //     BOOL GenerateTraceWorkbook;
        bool GenerateTraceWorkbook
        {
            set; get;
        }

        //     BOOL GenerateTraceXML;
        bool GenerateTraceXML
        {
            set; get;
        }

        //     BOOL GenerateRulesXML;
        bool GenerateRulesXML
        {
            set; get;
        }

        //     BOOL TreatMDAsError;
        bool TreatMDAsError
        {
            set; get;
        }

        //     BOOL OutputErrorVariable;
        bool OutputErrorVariable
        {
            set; get;
        }

        //     int MaxErrorCount;
        int MaxErrorCount
        {
            // MaxErrorCount is a signed int, and nothing here rules out zero or negative values.
            // The implementation decides what they mean.
            set; get;
        }

        RulesSource RulesSource
        {
            set; get;
        }

        //     String Rules;
        string Rules
        {
            set; get;
        }
    }

    [ComVisible(true)]
    [Guid("e8c19078-58fc-48b2-be57-6bc658a11ef0")]
    public enum RulesSource
    {
        scEmbeddedRules = 0,
        scLinkedRules = 1,
        // names used by sta_net_DMModel; values not confirmed
        Advisor = 2,
        Expert = 3
    }
}
