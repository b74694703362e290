using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using Statistica.Engine;
using Xunit;

namespace EngineClient.Tests
{
    public class EngineClientTests : IDisposable
    {
        readonly string dir = Path.Combine(Path.GetTempPath(), "EngineClientTests-" + Guid.NewGuid().ToString("N"));

        public EngineClientTests()
        {
            Directory.CreateDirectory(dir);
        }

        public void Dispose()
        {
            Directory.Delete(dir, true);
        }

        // stat.exe, in its own output folder of the same configuration as this test.
        static readonly string StatExe = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory,
            "../../../../stat/bin", new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory).Name, "stat.exe"));

        static StatisticaEngine Start()
        {
            return StatisticaEngine.NewBuilder().AddInitializationOpts().WithEnginePath(StatExe).Done().BuildAndInitialize();
        }

        // The stat.exe child of this process (the client keeps its process private).
        static int EnginePid()
        {
            int self = Process.GetCurrentProcess().Id;
            foreach (var dir in Directory.GetDirectories("/proc"))
            {
                int pid;
                if (!int.TryParse(Path.GetFileName(dir), out pid))
                    continue;
                try
                {
                    string stat = File.ReadAllText(dir + "/stat");
                    int ppid = int.Parse(stat.Substring(stat.LastIndexOf(')') + 2).Split(' ')[1]);
                    string cmd = File.ReadAllText(dir + "/cmdline");
                    if (ppid == self && cmd.Contains("stat.exe") && cmd.Contains("listen"))
                        return pid;
                }
                catch (IOException) { }
            }
            return -1;
        }

        // Prints what the engine process sees to stat.exe's stdout, which comes back in the result.
        static string WriteScript(string dir)
        {
            string path = Path.Combine(dir, "hello.py");
            File.WriteAllText(path, "from System import Console, Environment\n" +
                "Console.WriteLine(\"GREETING=%s cwd=%s\" % (Environment.GetEnvironmentVariable(\"GREETING\"), Environment.CurrentDirectory))\n");
            return path;
        }

        [Fact]
        public void Starts_stat_exe_listening_on_its_pipe()
        {
            using (var engine = Start())
            {
                Assert.True(engine.IsReady());
                Assert.NotEqual(-1, EnginePid());
            }
        }

        [Fact]
        public void Runs_a_script_through_the_engine()
        {
            string script = WriteScript(dir);
            using (var engine = Start())
            {
                ExecutionResult result = engine.Run(RunOptions.NewBuilder(script).Build());
                Assert.Equal(0, result.ReturnCode);
                Assert.Contains("GREETING=None cwd=", result.LogEntries);
            }
        }

        [Fact]
        public void Env_var_and_working_directory_set_over_the_pipe_reach_the_script()
        {
            WriteScript(dir);
            using (var engine = Start())
            {
                engine.SetEnvVar("GREETING", "hello there");
                engine.SetEngineWorkingDirectory(dir);
                // relative run object: found only in the new working directory
                ExecutionResult result = engine.Run(RunOptions.NewBuilder("hello.py").Build());
                Assert.Contains("GREETING=hello there cwd=" + dir, result.LogEntries);
            }
        }

        [Fact]
        public void A_failing_command_throws_with_the_engines_code()
        {
            using (var engine = Start())
            {
                var ex = Assert.Throws<EngineExecutionException>(() => engine.SetEngineWorkingDirectory("/no/such/dir"));
                Assert.NotEqual(0, ex.ExecutionResult.ReturnCode);
                Assert.True(engine.IsReady());
            }
        }

        [Fact]
        public void Gets_the_engine_version()
        {
            using (var engine = Start())
            {
                Assert.Matches(@"^\d+\.\d+\.\d+\.\d+$", engine.GetVersionString());
                Assert.Equal(4, engine.GetVersion().Length);
            }
        }

        [Fact]
        public void Restarts_stat_exe_after_it_was_killed()
        {
            using (var engine = Start())
            {
                int first = EnginePid();
                Process.GetProcessById(first).Kill();
                Process.GetProcessById(first).WaitForExit(5000);
                Assert.False(engine.IsReady());

                Assert.Equal(0, engine.SetEngineWorkingDirectory(dir).ReturnCode);
                Assert.True(engine.IsReady());
                Assert.NotEqual(first, EnginePid());
            }
        }

        [Fact]
        public void Older_StatServer_api_talks_to_the_same_listener()
        {
            using (var server = new Statistica.Utilities.StatServer(StatExe, null, new string[0]))
            {
                Assert.True(server.Alive);
                Assert.Equal(0, server.SendMessageAndGetReply("setcwd " + dir, 30000));
            }
        }

        [Fact]
        public void Run_options_quote_paths_with_spaces_and_send_parameters_as_flow_yaml()
        {
            var opts = RunOptions.NewBuilder("my script.py")
                .WithParameters(new Dictionary<string, string> { { "a", "1" }, { "b", "x" } }).Build();
            Assert.Equal("\"my script.py\" --parameters \"{a: 1, b: x}\"", opts.ToString());
        }
    }
}
