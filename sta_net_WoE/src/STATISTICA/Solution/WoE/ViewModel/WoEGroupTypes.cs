// How the WoE groupings are named in the predictor list, numbered for the tree analysis and read back
// (Specifications, for WoEModel's group updates and importance tables).
using System;
using Messages = AlreRen.STATISTICA.Solution.Resources.WoE.Messages;

namespace AlreRen.STATISTICA.Solution.WoE.ViewModel
{
    public static class WoEGroupTypes
    {
        /// <summary>
        /// The grouping of a name: the localized names of the predictor list and the fixed names of
        /// PredictorResults.GetGroupTypeString are both read; anything else is None.
        /// </summary>
        public static GroupType FromName(string name)
        {
            if (string.IsNullOrEmpty(name))
                return GroupType.None;
            if (name == Messages.ID_WOE_CUSTOM || name == "Custom") return GroupType.Custom;
            if (name == Messages.ID_WOE_MONOTONE || name == "Monotone") return GroupType.Monotone;
            if (name == Messages.ID_WOE_NORESTRICTIONS || name == "No restrictions") return GroupType.NoRestrictions;
            if (name == Messages.ID_WOE_ONEMINANDONEMAX || name == "One min and one max") return GroupType.OneMinandOneMax;
            if (name == Messages.ID_WOE_ONEMINORMAX || name == "One min or max") return GroupType.OneMaxorMin;
            return GroupType.None;
        }

        /// <summary>The localized name of a grouping, as the predictor list and the group details show it.</summary>
        public static string Name(GroupType type)
        {
            switch (type)
            {
                case GroupType.Custom: return Messages.ID_WOE_CUSTOM;
                case GroupType.Monotone: return Messages.ID_WOE_MONOTONE;
                case GroupType.NoRestrictions: return Messages.ID_WOE_NORESTRICTIONS;
                case GroupType.OneMinandOneMax: return Messages.ID_WOE_ONEMINANDONEMAX;
                case GroupType.OneMaxorMin: return Messages.ID_WOE_ONEMINORMAX;
                default: return string.Empty;
            }
        }

        /// <summary>
        /// The index the tree analysis takes in WOEPredictorImportanceGroups (CreateGroupTypePredsLists
        /// sends m - 1 for its passes): -1 no restrictions, 0 custom, 1 monotone, 2 one min or max,
        /// 3 one min and one max.
        /// </summary>
        public static int ITreesIndex(GroupType type)
        {
            switch (type)
            {
                case GroupType.Custom: return 0;
                case GroupType.Monotone: return 1;
                case GroupType.OneMaxorMin: return 2;
                case GroupType.OneMinandOneMax: return 3;
                default: return -1;
            }
        }

        /// <summary>The grouping of the integers 1 to 5 WoEUpdateGroups tries (the GroupType values); else None.</summary>
        public static GroupType FromInteger(int value)
        {
            return value >= 1 && value <= 5 ? (GroupType)value : GroupType.None;
        }
    }
}
