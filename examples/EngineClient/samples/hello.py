# Run by stat.exe's IronPython engine: prints what the engine process sees to stat.exe's stdout,
# which the client hands back in the run's result.
from System import Console, Environment
Console.WriteLine("GREETING=%s cwd=%s" % (Environment.GetEnvironmentVariable("GREETING"), Environment.CurrentDirectory))
