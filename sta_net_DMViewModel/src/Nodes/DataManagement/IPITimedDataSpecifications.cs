/*
 * Timed-data node settings exposed over COM: the four shared string arrays, an int DateVariable
 * instead of start and stop dates, an optional filterExpr behind filterExprFlag, and Show,
 * DiscreteOnly, goodOnly and Macro. Each member is a plain get/set property.
 */
using System;
using System.Runtime.InteropServices;
using STATISTICA;


namespace AlreRen.DataMinerNodes.ViewModel.Nodes.DataManagement
{
    [ComVisible(true)]
    [Guid("c9e2a2df-3d45-11d4-9ff4-00c04fa0d540")]
    public interface IPITimedDataSpecifications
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

        //     int DateVariable;
        int DateVariable
        {
            // DateVariable is typed int, unlike the string-typed tags and dates in the other PI
            // settings.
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

        //     BOOL DiscreteOnly;
        bool DiscreteOnly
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
