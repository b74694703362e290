using System;
using System.Collections.Generic;

namespace RoslynEngine
{
    /// <summary>
    /// Script host whose _Ambients dictionary backs the generated global properties, so scripts
    /// read and write host values through it. Roslyn scripting runs with it as the globals object.
    /// </summary>
    public class RE_ScriptHost
    {
        public RE_ScriptHost(Dictionary<string, Object> _dict)
        {
            _Ambients = _dict;
        }
        public Dictionary<string, Object> _Ambients { get; private set; }
    }
}
