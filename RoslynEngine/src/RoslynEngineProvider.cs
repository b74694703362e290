using Statistica.Scripting;
using System;
using System.Collections.Generic;
using System.Collections;
namespace RoslynEngine
{
    /// <summary>
    /// Implementation of IScriptEngineFactory interface for .NET
    /// the implementation exports single engine for Statistica.Scripting.
    /// Public and non-static methods are called by Interop assembly.
    /// Peculiarity of COM API that requires class to expose Name property and also Factory class with: Initialize, Engines and CreateEngine members. 
    /// </summary>
    public class RoslynEngineProvider : IScriptEngineFactory
    {
        /// <summary>
        /// Default constructor
        /// </summary>
        public RoslynEngineProvider() { }

        /// <summary>
        /// The host identifies this provider by this name.
        /// </summary>
        public string Name { get { return ".NET"; } }
        public void Initialize(string config = null){ }
        public IEnumerable<EngineInfo> Engines
        {
            get
            {
                List<EngineInfo> einfList = new List<EngineInfo>();
                // Exactly one engine is exported; its name must match the check in CreateEngine.
                einfList.Add(new EngineInfo(){ 
                        Name = "C#",
                        Extensions = new List<string> { ".csx", ".cs" },
                        Icon = 0xeef9,
                        SupportedMappings = new List<string>()
                    });

                return einfList;
            }
        }
        /// <summary>
        /// Only the name "C#" is accepted; any other name throws ArgumentException.
        /// </summary>
        public IScriptEngine CreateEngine(string Name, object Host)
        {
            /// throw if wrong name
            if (Name != "C#")
                throw new ArgumentException("RoslynEngine class only supports C# language");

            return new RoslynEngine(Host);
        }
        public void ReleaseEngine(IScriptEngine engine) { }
    }
}
