/*
 * Declares the settings a PI compressed-data node exposes over COM: four string arrays (servers,
 * users, pwds, tags), start and stop dates held as text, NumPointsFlag with NumPoints, Direction
 * and Bdry as ints, an optional filterExpr gated by filterExprFlag, the Show, goodOnly and
 * mergeResults settings, and a Macro string. Every member is a plain read/write property, so the
 * interface fixes only names, types and COM identity, not validation or defaults.
 */
using System;
using System.Runtime.InteropServices;
using STATISTICA;


namespace AlreRen.DataMinerNodes.ViewModel.Nodes.DataManagement
{
    /// <summary>
    /// The fixed Guid is this interface's COM identity, and early-bound COM clients also rely on
    /// the declared member order. Keep the Guid and add new members only at the end.
    /// </summary>
    [ComVisible(true)]
    [Guid("c9e2a2d0-3d45-11d4-9ff4-00c04fa0d540")]
    public interface IPICompressedDataSpecifications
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

        //     BOOL NumPointsFlag;
        bool NumPointsFlag
        {
            set; get;
        }

        //     int NumPoints;
        int NumPoints
        {
            set; get;
        }

        //     int Direction;
        int Direction
        {
            set; get;
        }

        //     int Bdry;
        int Bdry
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

        //     BOOL MergeResults;
        bool mergeResults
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
