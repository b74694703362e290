/*
 * Holds an interpolated-data node's settings for COM. It has the same four string arrays and
 * start/stop text as the compressed and summary variants, a SampItvl string gated by SampItvlFlag,
 * an int Obs, and an optional filterExpr gated by filterExprFlag, plus Show, goodOnly and Macro.
 * Only names and types are fixed here; checking values is the implementation's job.
 */
using System;
using System.Runtime.InteropServices;
using STATISTICA;


namespace AlreRen.DataMinerNodes.ViewModel.Nodes.DataManagement
{
    [ComVisible(true)]
    [Guid("c9e2a2d5-3d45-11d4-9ff4-00c04fa0d540")]
    public interface IPIInterpolatedDataSpecifications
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
            // SampItvlFlag and SampItvl are linked only by name. Any rule that one requires the
            // other lives in the implementation.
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

        //     BOOL FilterExprFlag;
        bool filterExprFlag
        {
            set; get;
        }

        //     String FilterExpr;
        string filterExpr
        {
            set; get;
        }

        //     int Show;
        int Show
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
