/*
 * Turns field metadata and mask properties into string dictionaries and a grouped map.
 * IsAggregatedField tells whether a field belongs to a radio group, and UpdateAggregatedField
 * files such a field under that group in a map the caller passes in. Because the update reads
 * RADIOGROUPNAME without checking for it, the check has to run first. The two Extract methods read
 * code-selection and variable-selection properties from an AmorphicObject and return them as
 * strings under fixed upper-case keys.
 */
using System;
using System.Collections.Generic;
using PropertyGridHelper;

namespace WorkspacePub
{
    partial class WorkspaceSupport
    {

        /// <summary>
        /// A field counts as aggregated only when its info is non-null and has a RADIOGROUPNAME
        /// key, so a null dictionary yields false rather than throwing.
        /// </summary>
        private static bool IsAggregatedField(Dictionary<string, string> fieldInfo)
        {
            bool result = false;
            if (fieldInfo != null && fieldInfo.ContainsKey("RADIOGROUPNAME"))
            {
                result = true;
            }
            return result;
        }

        /// <summary>
        /// Needs RADIOGROUPNAME, ORDER, DISPLAYNAME and STRUCTURE in subFieldInfo, or the indexer
        /// throws KeyNotFoundException; ORDER must also be a valid integer, or int.Parse throws.
        /// </summary>
        private static void UpdateAggregatedField(Dictionary<string, List<Tuple<string, string, string, string, int, bool>>> aggFieldMap, 
            Dictionary<string, string> subFieldInfo,
            string sPropertyName, string sWBInfo, bool bCurrValue)
        {
            string groupName = subFieldInfo["RADIOGROUPNAME"];
            int order = int.Parse(subFieldInfo["ORDER"]);
            string displayName = subFieldInfo["DISPLAYNAME"];
            // The placeholder display name "UNABLE TO RECONCILE" is replaced by the property name.
            if (displayName == "UNABLE TO RECONCILE")
            {
                displayName = sPropertyName;
            }
            string structureName = subFieldInfo["STRUCTURE"];

            // Tuple layout: property name, display name, structure, sWBInfo, order, current value.
            Tuple<string, string, string, string, int, bool> toTag = new Tuple<string, string, string, string, int, bool>
                (sPropertyName, displayName, structureName, sWBInfo, order, bCurrValue);

            // The group's list is created on its first member. Later calls only append, so entries
            // keep call order rather than ORDER order, and a repeated property is added again.
            if (!aggFieldMap.ContainsKey(groupName))
            {
                aggFieldMap.Add(groupName, new List<Tuple<string, string, string, string, int, bool>>());
            }
            aggFieldMap[groupName].Add(toTag);
        }

        private static Dictionary<string, string> ExtractCodeSelInfoFromMask(AmorphicObject maskObj)
        {
            Dictionary<string, string> results = new Dictionary<string, string>();
            string dialogTitle = maskObj["propCodeSelDialogTitle"] as string;
            // These unboxing casts throw if the property is null or of another type, while the
            // string reads through "as" just give null.
            int dsIndex = (int)maskObj["propCodeSelDSIndex"];
            string varSelVarToUse = maskObj["propCodeSelVarToUse"] as string;
            string varIndex = maskObj["propCodeSelVarIndex"] as string;
            // Absent counts and limits are stored as empty strings, so a caller cannot tell them
            // apart from blank values.
            string minCount = maskObj["propCodeSelMinCount"] != null ?
                maskObj["propCodeSelMinCount"].ToString() : "";
            string maxCount = maskObj["propCodeSelMaxCount"] != null ?
                maskObj["propCodeSelMaxCount"].ToString() : "";
            string minValue = maskObj["propCodeSelMinValue"] != null ?
                maskObj["propCodeSelMinValue"].ToString() : "";
            string maxValue = maskObj["propCodeSelMaxValue"] != null ?
                maskObj["propCodeSelMaxValue"].ToString() : "";

            results.Add("CODESELDIALOGTITLE", dialogTitle);
            results.Add("CODESELDSINDEX", dsIndex.ToString());
            results.Add("CODESELMINCOUNT", minCount);
            results.Add("CODESELMAXCOUNT", maxCount);
            results.Add("CODESELMINVALUE", minValue);
            results.Add("CODESELMAXVALUE", maxValue);
            results.Add("CODESELVARTOUSE", varSelVarToUse);
            results.Add("CODESELVARINDEX", varIndex);
            return results;
        }

        private static Dictionary<string, string> ExtractVarSelInfoFromMask(AmorphicObject maskObj)
        {
            Dictionary<string, string> results = new Dictionary<string, string>();
            // listCount sets how many per-list groups the loop below reads; zero or a negative
            // value adds none.
            int listCount = (int)maskObj["propVarSelListCount"];
            string dialogTitle = maskObj["propVarSelDialogTitle"] as string;
            bool allowOverlap = (bool)maskObj["propVarSelAllowOverlap"];
            int dsIndex = (int)maskObj["propVarSelDSIndex"];
            string inclusionList = maskObj["propVarSelInclusionList"] as string;

            results.Add("VARSELLISTCOUNT", listCount.ToString());
            results.Add("VARSELDIALOGTITLE", dialogTitle);
            results.Add("VARSELALLOWOVERLAP", allowOverlap.ToString());
            results.Add("VARSELINCLUSIONLIST", inclusionList);
            results.Add("VARSELDSINDEX", dsIndex.ToString());

            // VARSELRWMASK appears in the result only when the mask has that field, so readers of
            // the result must not assume the key exists.
            if (maskObj.HasField("propVarSelRWMask"))
            {
                results.Add("VARSELRWMASK", maskObj["propVarSelRWMask"] as string);
            }

            // Indexing starts at 1, so listCount 2 adds eight keys, VARSELLIST1CAPTION through
            // VARSELLIST2MEASURETYPE.
            for (int index = 1; index <= listCount; index++)
            {
                // MakeVariableName builds the property names to look up from labels such as
                // "Caption 1:".
                string sCaptionName = MakeVariableName(string.Format("Caption {0}:", index), false);
                string sMinVarName = MakeVariableName(string.Format("Min.Vars {0}:", index), false);
                string sMaxVarName = MakeVariableName(string.Format("Max.Vars {0}:", index), false);
                string sMeasureTypeName = MakeVariableName(string.Format("Measure Type {0}:", index), false);

                // A missing per-list value becomes an empty string instead of null.
                string caption = maskObj[sCaptionName] != null ? maskObj[sCaptionName].ToString() : "";
                string minVar = maskObj[sMinVarName] != null ? maskObj[sMinVarName].ToString() : "";
                string maxVar = maskObj[sMaxVarName] != null ? maskObj[sMaxVarName].ToString() : "";
                string measureType = maskObj[sMeasureTypeName] != null ? maskObj[sMeasureTypeName].ToString() : "";

                results.Add(string.Format("VARSELLIST{0}CAPTION", index), caption);
                results.Add(string.Format("VARSELLIST{0}MIN", index), minVar);
                results.Add(string.Format("VARSELLIST{0}MAX", index), maxVar);
                results.Add(string.Format("VARSELLIST{0}MEASURETYPE", index), measureType);

            }
            return results;
        }

    }
}
