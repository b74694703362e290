using System.Linq;

// globals are script properties; printed text comes back as a report, DownstreamDocument to the host
Console.WriteLine("Hello from " + ScriptLanguage + ", sum " + Enumerable.Range(1, 4).Sum());
DownstreamDocument = "result";
