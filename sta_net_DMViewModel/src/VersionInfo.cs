using System.Reflection;

// General Information about an assembly is controlled through the following 
// set of attributes. Change these attribute values to modify the information
// associated with an assembly.
[assembly: AssemblyVersion("14.1.0.0")]
[assembly: AssemblyProduct("STATISTICA")]
[assembly: AssemblyTrademark("STATISTICA End-User Programmable Applications (EPA)")]
[assembly: AssemblyCulture("")]
