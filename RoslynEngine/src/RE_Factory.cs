/*
 * Hands one ambient-values dictionary, uncopied, to every script host it creates.
 */
using System;
using System.Collections.Generic;

namespace RoslynEngine
{
    class RE_Factory
    {
        private Dictionary<string, Object> m_globals;
        public RE_Factory(Dictionary<string, Object> gdict)
        {
            m_globals = gdict;
        }
        public RE_ScriptHost CreateScriptHost()
        {
            // Script setters therefore write straight into the caller's dictionary.
            return new RE_ScriptHost(m_globals);
        }
    }
}
