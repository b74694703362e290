using ScriptCs;
using ScriptCs.Contracts;
using System;
using System.Collections.Generic;

namespace RoslynEngine
{
    /// <summary>
    /// Hands one shared globals dictionary to every script host it creates, so writes from the
    /// script reach the engine that built the factory.
    /// </summary>
    class RE_Factory : IScriptHostFactory
    {
        private Dictionary<string, Object> m_globals;
        public RE_Factory(Dictionary<string, Object> gdict)
        {
            m_globals = gdict;
        }
        public IScriptHost CreateScriptHost(IScriptPackManager scriptPackManager, string[] scriptArgs)
        {
            var scriptEnvironment = new ScriptEnvironment(scriptArgs);
            // The dictionary is passed by reference, not copied, so the engine sees values the
            // script sets.
            return new RE_ScriptHost(scriptPackManager, scriptEnvironment, m_globals);
        }
    }
}
