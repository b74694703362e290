using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using SPCLib;
using TalreRix;
using System;

namespace SYRANIX
{
    internal static class modStation
    {
        public static Station FindStation(ObjectManager OM, string name)
        {
            Station tStn;
            int stn_count;

            // Search through all stations trying to figure out which has this name or a name like it.
            stn_count = OM.Stations.Count;
            // The Stations collection is indexed from 1, so the loop runs 1 through Count
            // inclusive.
            for (int stn_iter = 1; stn_iter <= stn_count; stn_iter++)
            {
                tStn = OM.Stations[stn_iter];
                // CompareMethod.Text makes the match ignore case, and the first matching station
                // is returned.
                if (Strings.StrComp(tStn.Name, name, CompareMethod.Text) == 0)
                {
                    return tStn;
                }
            }

            return null;
        }

        public static void ValidateStation(ObjectManager OM, Station src_stn, CLogger oLogger)
        {
            Station tStation;
            oLogger.CurrentItemObject = src_stn;

            // Test to see if this property exists in this system file.
            tStation = FindStation(OM, src_stn.Name);
            if (tStation is null)
            {
                oLogger.AddToLog(My.Resources.Resources.str238, CLogger.eLOG_LEVEL.LOG_LEVEL_INFO);
            }
            else
            {
                oLogger.AddToLog(My.Resources.Resources.str239, CLogger.eLOG_LEVEL.LOG_LEVEL_INFO);
            }
        }

        public static bool CopyStation(ObjectManager OM, Station src_stn, CLogger oLogger)
        {
            Station tStn;
            bool stationExisted;
            // Starts false, so only a run that reaches the end of the try returns true.
            var ret_val = default(bool);
            StationCreateInfo StnProp;
            ProjectData.ClearProjectError();
            try
            {
                oLogger.CurrentItemObject = src_stn;

                // Test to see if this property exists in this system file.
                tStn = FindStation(OM, src_stn.Name);
                // Stays true when a station with this name already exists and becomes false only
                // when a new one is added below.
                stationExisted = true;
                StnProp = new StationCreateInfoClass();
                if (tStn is null)
                {
                    stationExisted = false;
                    StnProp.AuditLogReason = modLogging.g_AuditLoggingReason;
                    StnProp.Name = src_stn.Name;
                    tStn = OM.Stations.AddEx(StnProp);
                }

                oLogger.AddToLog(My.Resources.Resources.str206, CLogger.eLOG_LEVEL.LOG_LEVEL_INFO);

                // If this was a creation, add a log entry to indicate it.
                CssSPC cspc = modSupport.GetSPC(OM);
                // The audit entry is written only when stationExisted is false, which happens only when
                // the station was just added above; an existing station gets no entry.
                if (!stationExisted)
                    cspc.AddLogEntry("create", "", "station", Conversions.ToString(tStn.ID), "", "",
                                                  "", "", 0, 0, tStn.Name);
                ret_val = true;
            }
            catch (Exception e)
            {
                ProjectData.SetProjectError(e);
                oLogger.AddException(Information.Err());
                ProjectData.ClearProjectError();
            }

            return ret_val;
        }
    }
}
