/*
 * Copies one tab's parameter field values from a Data Miner node into a new dictionary, picking
 * the tab by name or ID; a null node or parameters object, or no matching tab, gives an empty
 * dictionary.
 */
using System;
using System.Collections.Generic;
using System.Dynamic;
using System.IO.Compression;
using System.Net.Sockets;
using System.Security.Authentication;
using System.Collections.Concurrent;
using Statistica.Scripting;
using STATISTICADataMiner;
using YamlDotNet.Serialization;
using YamlDotNet.Serialization.NamingConventions;

namespace SparkEngine
{
    public partial class SparkEngine : IScriptEngine, IEngineEvents
        {
        Dictionary<String, object> GetSparkTabData(DataMinerNode pThisNode, string sTabName)
            {
            Dictionary<string, object> parameterizerData = new Dictionary<string, object>();
            if (pThisNode != null && pThisNode.ParametersObject != null)
                {
                // Accessed through dynamic, so NodeData, Tabs and the tab members are resolved at
                // run time.
                dynamic nodeData = ((dynamic)pThisNode.ParametersObject).NodeData;
                foreach (var tab in nodeData.Tabs)
                    {
                    // Case-insensitive, so "Options" matches a tab name or ID of "OPTIONS".
                    if (String.Compare(tab.TabName, sTabName, true) == 0 || String.Compare(tab.TabID, sTabName, true) == 0)
                        {
                        foreach (var pair in tab.Parameters.FieldValues)
                            {
                            // Add throws if a key repeats within the tab's field values.
                            parameterizerData.Add(pair.Key, pair.Value);
                            }
                        // Only the first matching tab is copied.
                        break;
                        }
                    }
                }
            return parameterizerData;
            }
        }
    }
