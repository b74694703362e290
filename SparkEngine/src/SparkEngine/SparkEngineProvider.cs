using Statistica.Scripting;
using System;
using System.Collections.Generic;

namespace SparkEngine
{
    /// <summary>
    /// Engine provider -- head class for registering engine 
    /// languages.
    /// </summary>
    public class SparkEngineProvider : IScriptEngineFactory
    {
        /// <summary>
        /// Constructor for the SparkEngineProvider class.
        /// </summary>
        public SparkEngineProvider()
        {
        }

        /// <summary>
        /// Gets the name(s) of the application(s) that this engine factory
        /// can create an engine for.
        /// </summary>
        public String Name
        {
            get
            {
                // This is the provider's display name, distinct from the engine name "Spark
                // Scala".
                return "Spark: Scala";
            }
        }

        /// <summary>
        /// Initialization method.
        /// </summary>
        /// <param name="config">Configuration settings.</param>
        public void Initialize(String config = null)
        {
            // no initialization needed
        }

        /// <summary>
        /// Gets list of engine information for all offered programming
        /// languages.
        /// </summary>
        public IEnumerable<EngineInfo> Engines
        {
            get
            {
                // A new list is built on each read; its engine Name must match the string checked
                // in CreateEngine.
                return new List<EngineInfo>() { new EngineInfo()
                    { Name = "Spark Scala", Extensions = new List<string>() { ".scala", ".sc"}, Icon = 0xEEE8, SupportedMappings = new List<string>() }
                };
            }
        }

        /// <summary>
        /// Creates an engine for the given language.
        /// </summary>
        /// <param name="Name">Name of the engine.</param>
        /// <param name="Host">Host object.</param>
        /// <returns>The created engine.</returns>
        public IScriptEngine CreateEngine(String Name, Object Host)
        {
            // The comparison is ordinal and case-sensitive, so only the exact name "Spark Scala"
            // listed in Engines is accepted.
            if(Name != "Spark Scala")
            {
                throw new ArgumentException(Properties.Resources.ERROR_UNSUPPORTED_LANGUAGE);
            }
            else
            {
                // OR-ing keeps whatever protocols the process already allows and adds TLS 1.1 and
                // 1.2; assigning them alone would switch off others. This is process-wide and runs
                // on every engine creation, before the engine can open a connection.
                System.Net.ServicePointManager.SecurityProtocol = System.Net.ServicePointManager.SecurityProtocol | System.Net.SecurityProtocolType.Tls12 | System.Net.SecurityProtocolType.Tls11;
                return new SparkEngine(Host);
            }
        }

        /// <summary>
        /// Release engine.
        /// </summary>
        /// <param name="engine">Engine to release.</param>
        public void ReleaseEngine(IScriptEngine engine)
        {
            // no code needed
        }
    }
}
