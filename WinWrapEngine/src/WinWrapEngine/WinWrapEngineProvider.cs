using Statistica.Scripting;
using System.Collections.Generic;

namespace WinWrapEngine
{
    /// <summary>
    /// WinWrap engine provider.
    /// </summary>
    public class WinWrapEngineProvider : IScriptEngineFactory
    {
        /// <summary>
        /// Construction and Initialize do no work, so the config argument is ignored.
        /// </summary>
        public WinWrapEngineProvider() { }

        /// <summary>
        /// Gets the provider name.
        /// </summary>
        /// <value>
        /// The display name.
        /// </value>
        public string Name => "WinWrap";
        
        /// <summary>
        /// Initializes the engine provider.
        /// </summary>
        /// <param name="config">The engine configuration.</param>
        public void Initialize(string config = null)
        {
        }
        
        /// <summary>
        /// Gets the provider engines.
        /// </summary>
        /// <value>
        /// The engines.
        /// </value>
        public IEnumerable<EngineInfo> Engines => new List<EngineInfo>()
        {
            new EngineInfo()
            {
                // The Engines getter builds a new list on every read, so callers never share or
                // mutate one cached set. SVB claims both .SVB and .SVX extensions; R claims only
                // .R.
                Name = "SVB",
                Extensions = new List<string>() {".SVB",".SVX"},
                Icon = 0xEEF2,
                SupportedMappings = new List<string>()
            },

            new EngineInfo()
            {
                Name = "R",
                Extensions = new List<string>() { ".R" },
                Icon = 0xEEF3,
                SupportedMappings = new List<string>()
            }

        };


        /// <summary>
        /// Creates the new engine instance.
        /// </summary>
        /// <param name="Name">The engine name.</param>
        /// <param name="Host">The engine host.</param>
        /// <returns>IScriptEngine.</returns>
        public IScriptEngine CreateEngine(string Name, object Host)
        {
            // The requested name is passed through unchecked, so any string, including null or one
            // not listed in Engines, reaches the engine constructor. Each call returns a separate
            // instance.
            return new WinWrapEngine(Name, Host);
        }

        /// <summary>
        /// Releases the engine instance.
        /// </summary>
        /// <param name="engine">The engine instance.</param>
        public void ReleaseEngine(IScriptEngine engine)
        {
        }
    }
}
