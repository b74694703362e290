using ScriptCs;
using ScriptCs.Contracts;
using System;
using System.Collections.Generic;

namespace RoslynEngine
{
    /// <summary>
    /// Script host whose _Ambients dictionary backs the generated global properties, so scripts
    /// read and write host values through it.
    /// </summary>
    public class RE_ScriptHost: ScriptHost
    {
        public RE_ScriptHost(IScriptPackManager scriptPackManager, ScriptEnvironment environment, Dictionary<string, Object> _dict) : base(scriptPackManager, environment)
        {
            _Ambients = _dict;
        }
        public Dictionary<string, Object> _Ambients { get; private set; }
    }
}
