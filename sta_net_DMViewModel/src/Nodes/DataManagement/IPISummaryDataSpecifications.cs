/*
 * Summary-data node settings exposed over COM. They include the shared server, user, pwds and tag
 * arrays, start and stop text, and the SampItvlFlag/SampItvl/Obs group also found in the
 * interpolated variant. SummaryType and CalculationBasis follow as plain ints, then goodOnly and
 * Macro. Unlike the compressed and interpolated variants, it has no filter-expression pair.
 */
using System;
using System.Runtime.InteropServices;
using STATISTICA;


namespace AlreRen.DataMinerNodes.ViewModel.Nodes.DataManagement
{
    [ComVisible(true)]
    [Guid("c9e2a2da-3d45-11d4-9ff4-00c04fa0d540")]
    public interface IPISummaryDataSpecifications
    {
        //     String[]  Servers;
        string[] servers
        {
            set; get;
        }

        //     String[]  Users;
        string[] users
        {
            set; get;
        }

        //     String[]  Pwds;
        string[] pwds
        {
            set; get;
        }

        //     String[]  Tags;
        string[] tags
        {
            set; get;
        }

        //     String StartDate;
        string startDate
        {
            set; get;
        }

        //     String StopDate;
        string stopDate
        {
            set; get;
        }

        //     BOOL SampItvlFlag;
        bool SampItvlFlag
        {
            set; get;
        }

        //     String SampItvl;
        string SampItvl
        {
            set; get;
        }

        //     int Obs;
        int Obs
        {
            set; get;
        }

        //     int SummaryType;
        int SummaryType
        {
            // SummaryType and CalculationBasis are raw ints with no enum here, so the code that
            // reads them defines the valid codes.
            set; get;
        }

        //     int CalculationBasis;
        int CalculationBasis
        {
            set; get;
        }

        //     BOOL GoodOnly;
        bool goodOnly
        {
            set; get;
        }

        //     LPCTSTR Macro;
        string Macro
        {
            set; get;
        }
    }
}
