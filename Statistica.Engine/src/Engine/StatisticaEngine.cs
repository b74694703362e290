using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Threading;
using Statistica.Utilities;
using YamlDotNet.Serialization;

namespace Statistica.Engine 
{	
	/// <summary>
	/// Client for one engine server process. Every operation goes through ExecuteEngine, which can
	/// restart a dead engine when AutoRestart is set and InitOpts is present. Instances are not
	/// synchronized, and the async overloads swap OpCancellationFunc on the shared instance.
	/// </summary>
	public class StatisticaEngine : IDisposable 
	{
		private StatServer statServer;

		private const string INITIALIZE_VERB = "initialize";
		private const string RUN_VERB = "run";
		private const string IMPERSONATE_VERB = "impersonate";
		private const string REVERT_VERB = "revert";
		private const string CACHE_VERB = "cache";
		private const string UNCACHE_VERB = "uncache";
		private const string SETENV_VERB = "setenv";
		private const string SETCWD_VERB = "setcwd";

		internal const int DEFAULT_OP_TIMEOUT = 30000; // 30 seconds
		internal const int DEFAULT_INIT_TIMEOUT = 60000; // 60 seconds

		private bool disposed = false;

		#region Properties

		private SimpleLogger Logger { get; set; }

		/// <summary>
		/// Initialization options. Initialization is only done when Initialize is executed.
		/// </summary>
		/// <value>The initialize options/</value>
		public InitializationOptions InitOpts { get; set; }

		/// <summary>
		/// If the engine stops responding or terminates, restart a new instance automatically.
		/// </summary>
		/// <value><c>true</c> if auto restart; otherwise, <c>false</c>.</value>
		public bool AutoRestart { get; set; } = true;

		/// <summary>
		/// The timeout milliseconds for operations on the StatisticaEngine after its been initialized - overriden by passing a timeout value to those operations.
		/// </summary>
		/// <value>The timeout milliseconds.</value>
		public int OpTimeoutMillis { get; set; } = DEFAULT_OP_TIMEOUT;

		/// <summary>
		/// The timeout milliseconds to wait for engine startup and shutdown.
		/// </summary>
		/// <value>The timeout milliseconds.</value>
		public int InitTimeoutMillis { get; set; } = DEFAULT_INIT_TIMEOUT;

		/// <summary>
		/// Optional function run before each engine execution, to allow early termination of operations.
		/// </summary>
		public Func<bool> OpCancellationFunc { get; set; }

		#endregion

		private StatisticaEngine(Builder builder) 
		{
			this.Logger = builder.Logger;
			if (this.Logger == null) {
				this.Logger = new NullLogger();
			}

			this.InitOpts = builder.InitOpts;
			this.AutoRestart = builder.AutoRestart;
			this.OpTimeoutMillis = builder.OpTimeoutMillis;
			this.InitTimeoutMillis = builder.InitTimeoutMillis;
			this.OpCancellationFunc = builder.OpCancellationFunc;
		}

		#region Builder Construction
		public static Builder NewBuilder() {
			return new Builder();
		}

		public class Builder
		{
			internal SimpleLogger Logger;
			internal Statistica.Engine.InitializationOptions.Builder initOptsBuilder;

			internal InitializationOptions InitOpts { get; set; }
			internal int OpTimeoutMillis { get; set; } = StatisticaEngine.DEFAULT_OP_TIMEOUT;
			internal int InitTimeoutMillis { get; set; } = StatisticaEngine.DEFAULT_INIT_TIMEOUT;
			internal bool AutoRestart { get; set; } = true;
			internal Func<bool> OpCancellationFunc { get; set; }

			internal Builder()
			{
				// The nested initialization-options builder gets a reference back to this builder.
				this.initOptsBuilder = new InitializationOptions.Builder(this);
			}

			public StatisticaEngine Build() 
			{
				return new StatisticaEngine(this);
			}

			/// <summary>
			/// If Initialize throws, the engine is disposed so the started server process is
			/// released before the exception is rethrown.
			/// </summary>
			public StatisticaEngine BuildAndInitialize() 
			{
				StatisticaEngine engine = new StatisticaEngine(this);
				try {
					engine.Initialize();
					return engine;
				}
				catch (Exception) 
				{
					engine.Dispose();
					throw;
				}
			}

			/// <summary>
			/// Add a logger to the StatisticaEngine.
			/// </summary>
			/// <param name="logger">A SimpleLogger instance.</param>
			public Builder WithLogger(SimpleLogger logger) 
			{
				this.Logger = logger;
				return this;
			}

			/// <summary>
			/// Set the initialization options to use for starting the Statistica Engine.
			/// </summary>
			/// <param name="initOpts">Init opts.</param>
			public Builder WithInitializationOptions(InitializationOptions initOpts) 
			{
				this.InitOpts = initOpts;
				return this;
			}

			/// <summary>
			/// Get the builder for the initialization options to use for starting the Statistica Engine.
			/// </summary>
			public InitializationOptions.Builder AddInitializationOpts()
			{
				return initOptsBuilder;	
			}

			/// <summary>
			/// Sets the operation timeout milliseconds.
			/// </summary>
			/// <param name="opTimeoutMillis">Milliseconds to wait for a operation to exit.</param>
			public Builder WithOpTimeoutMillis(int opTimeoutMillis) 
			{
				this.OpTimeoutMillis = opTimeoutMillis;
				return this;
			}

			/// <summary>
			/// Sets the initialization timeout milliseconds.
			/// </summary>
			/// <param name="initTimeoutMillis">Milliseconds to wait for the engine to start.</param>
			public Builder WithInitTimeoutMillis(int initTimeoutMillis) 
			{
				this.InitTimeoutMillis = initTimeoutMillis;
				return this;
			}

			/// <summary>
			/// Set a user-supplied function to be invoked before each engine operation. 
			/// </summary>
			/// <param name="opCancellationFunc">User provided callback function.</param>
			/// <remarks>Could be used to allow user to cancel any Engine operation.</remarks>
			public Builder WithOpCancellationFunc(Func<bool> opCancellationFunc) 
			{
				this.OpCancellationFunc = opCancellationFunc;
				return this;
			}

			/// <summary>
			/// Restart the engine if it has stopped responding.
			/// </summary>
			/// <param name="autoRestart">If set to <c>true</c> auto restart.</param>
			public Builder WithAutoRestart(bool autoRestart) 
			{
				this.AutoRestart = autoRestart;
				return this;
			}
		}
		#endregion

		/// <summary>
		/// Initialize the Statistica Engine with the supplied initialization options.
		/// Must be called to start the engine before other interactions with it.
		/// </summary>
		/// <returns>Execution result from initialization operation.</returns>
		/// <exception cref="Statistica.Engine.EngineException">Thrown if the initialization options have not supplied before the method is called.</exception>
		public ExecutionResult Initialize(InitializationOptions initializationOptions) 
		{
			InitOpts = initializationOptions;
			return Initialize();
		}

		/// <summary>
		/// Initialize this instance with supplied initialization options.
		/// </summary>
		/// <returns>Execution result from initialization operation.</returns>
		/// <exception cref="Statistica.Engine.EngineException">Thrown if the initialization options have not supplied before the method is called.</exception>
		public ExecutionResult Initialize() 
		{
			if (InitOpts == null) 
			{
				throw new EngineException("The InitializationOptions must be set before initializing the StatisticaEngine");
			}
			// The new server is started before the old one is disposed. If startup throws, the
			// previous statServer is left untouched.
			StatServer newServer = new StatServer(Logger);

			// One deadline covers startup, initialize and setcwd together. Each step gets only
			// what is left of InitTimeoutMillis.
			MultistepTimeout m = new MultistepTimeout(InitTimeoutMillis, true);

			try {
				newServer.StartServer(InitOpts, m.RemainingMillis, OpCancellationFunc);
			}
			catch (Exception) 
			{
				newServer.Dispose();
				throw;
			}
			if (statServer != null)
				statServer.Dispose();

			statServer = newServer;

			try 
			{
				ExecutionResult returnOpResult = ExecuteEngine(INITIALIZE_VERB, InitOpts.GetInitializeCommandLine(), m.RemainingMillis);

				// The working directory is set only after initialize succeeds. Its output is
				// appended to the initialize result.
				if (!string.IsNullOrEmpty(InitOpts.WorkingDirectory)) {
					returnOpResult.Append(ExecuteEngine(SETCWD_VERB, InitOpts.WorkingDirectory, m.RemainingMillis));

				}

				return returnOpResult;
			} 

			catch (Exception) 
			{
				statServer.Dispose();
				statServer = null;
				throw;
			}
		}

		/// <summary>
		/// Run the Statistica Engine synchronously.
		/// </summary>
		/// <returns>Execution result from run operation.</returns>
		/// <param name="runOpts">RunOptions for the run operation.</param>
		public ExecutionResult Run(RunOptions runOpts)
		{
			return ExecuteEngine(RUN_VERB, runOpts.ToString(), OpTimeoutMillis);
		}

		/// <summary>
		/// Run the Statistica Engine Async with the provided CancellationToken.
		/// </summary>
		/// <returns>The execution result async.</returns>
		/// <param name="runOpts">RunOptions.</param>
		/// <param name="token">Cancellation Token.</param>
		public async Task<ExecutionResult> RunAsync(RunOptions runOpts, CancellationToken token)
		{
			// Replaces the cancellation callback with one that throws OperationCanceledException
			// once the token is cancelled. The previous callback is restored when the run
			// finishes. Concurrent calls on the same instance overwrite each other's callback.
			Func<bool> oldCancellationCallback = OpCancellationFunc;
			this.OpCancellationFunc = () =>  { token.ThrowIfCancellationRequested(); return false; };
			try {
				return await RunAsync (runOpts);
			} finally {
				this.OpCancellationFunc = oldCancellationCallback;
			}
		}
			
		/// <summary>
		/// Run the Statistica Engine Async.
		/// </summary>
		/// <returns>The execution result async.</returns>
		/// <param name="runOpts">RunOptions.</param>
		public async Task<ExecutionResult> RunAsync(RunOptions runOpts)
		{
			return await Task.Run(() => {
				return Run(runOpts);
			});
		}

		/// <summary>
		/// Initialize and then run the Statistica Engine synchronously.
		/// </summary>
		/// <returns>Execution result from initialization and run operations.</returns>
		/// <param name="initOpts">InitializationOptions</param>
		/// <param name="runOpts">RunOptions for the run operation.</param>
		public ExecutionResult InitializeAndRun(InitializationOptions initOpts, RunOptions runOpts)
		{
			ExecutionResult initResult = Initialize(initOpts);
			// Run is attempted only when initialization returned 0. In practice a nonzero code
			// throws EngineExecutionException before this point.
			if (initResult.ReturnCode == 0) {
				initResult.Append(Run(runOpts));
			}

			return initResult;
		}

		/// <summary>
		/// Initialize and run the Statistica Engine Async.
		/// </summary>
		/// <returns>The execution result async.</returns>
		/// <param name="initOpts">InitializationOptions.</param>
		/// <param name="runOpts">RunOptions.</param>
		public async Task<ExecutionResult> InitializeAndRunAsync(InitializationOptions initOpts, RunOptions runOpts)
		{
			return await Task.Run(() => {
				return InitializeAndRun(initOpts, runOpts);
			});
		}

		/// <summary>
		/// Initialize and run the Statistica Engine Async with the provided CancellationToken.
		/// </summary>
		/// <returns>The execution result async.</returns>
		/// <param name="initOpts">Init opts.</param>
		/// <param name="runOpts">Run opts.</param>
		/// <param name="token">Cancellation Token.</param>
		public async Task<ExecutionResult> InitializeAndRunAsync(InitializationOptions initOpts, RunOptions runOpts, CancellationToken token)
		{
			Func<bool> oldCancellationCallback = OpCancellationFunc;
			this.OpCancellationFunc = () =>  { token.ThrowIfCancellationRequested(); return false; };
			try {
				return await InitializeAndRunAsync (initOpts, runOpts);
			} finally {
				this.OpCancellationFunc = oldCancellationCallback;
			}
		}

		/// <summary>
		/// Sets an environment variable in the Statistica Engine process.
		/// </summary>
		/// <returns>Execution result from set environment variable operation.</returns>
		/// <param name="name">Environment variable name.</param>
		/// <param name="value">Environment variable value.</param>
		public ExecutionResult SetEnvVar(string name, string value)
		{
			// Dictionary.Add with a null name throws before anything is sent to the engine.
			Dictionary<string, string> vars = new Dictionary<string, string>();
			vars.Add(name, value);
			return SetEnvVars(vars);
		}

		/// <summary>
		/// Sets multiple environment variables in the Statistica Engine process.
		/// </summary>
		/// <returns>Execution result this request.</returns>
		/// <param name="envVars">Environment variables to add, where the key has the variable name and the value the variable value.</param>
		public ExecutionResult SetEnvVars(IDictionary<string, string> envVars)
		{
			// Environment variables are sent as a single YAML flow-style mapping on the setenv
			// command line. Trimming removes the serializer's trailing newline so it doesn't end
			// up in the command.
			var sb = new YamlDotNet.Serialization.SerializerBuilder()
				.WithEventEmitter(next => new YamlFlowEmitter(next));
			var serializer = sb.Build();

			string yamlVars = serializer.Serialize(envVars).Trim(); // Remove trailing newlines if they got in there

			return ExecuteEngine(SETENV_VERB, yamlVars, OpTimeoutMillis);
		}

		/// <summary>
		/// Change the current working directory of the Statistica Engine
		/// </summary>
		/// <param name="workingDirectory">Working directory.</param>
		public ExecutionResult SetEngineWorkingDirectory(string workingDirectory)
		{
			return ExecuteEngine(SETCWD_VERB, workingDirectory, OpTimeoutMillis); 
		}

		/// <summary>
		/// Attempts to impersonate the specified user for the remainder of the engine's session.
		/// </summary>
		/// <param name="user">The user to impersonate.</param>
		public ExecutionResult Impersonate(string user)
		{
			return ExecuteEngine(IMPERSONATE_VERB, user, OpTimeoutMillis);
		}

		/// <summary>
		/// Reverts any impersonation in effect. Has no effect if no impersonation is in effect.
		/// </summary>
		public ExecutionResult Revert()
		{
			// Revert takes no argument, and the trailing space left by the format is trimmed in
			// ExecuteEngine.
			return ExecuteEngine(REVERT_VERB, "", OpTimeoutMillis);
		}

		/// <summary>
		/// Caches data from a data object to the engine's process memory.
		/// </summary>
		/// <param name="objectPath">Object path.</param>
		public ExecutionResult Cache(string objectPath)
		{
			return ExecuteEngine(CACHE_VERB, objectPath, OpTimeoutMillis);
		}

		/// <summary>
		/// Uncaches data from a previously cached data object.
		/// </summary>
		/// <param name="objectPath">Object path.</param>
		public ExecutionResult Uncache(string objectPath)
		{
			return ExecuteEngine(UNCACHE_VERB, objectPath, OpTimeoutMillis);
		}

		/// <summary>
		/// Gets the version string of the Statistica Engine.
		/// </summary>
		/// <returns>Version information string from the engine.</returns>
		public string GetVersionString()
		{
			// Calls straight to statServer with no EnsureStatServer check, so it throws
			// NullReferenceException before Initialize or after Dispose. The same holds for
			// GetVersion and the wait methods.
			return statServer.GetVersionString(OpTimeoutMillis);
		}

		/// <summary>
		/// Gets the version of the Statistica Engine as an array of integers.
		/// </summary>
		/// <returns>The version components.</returns>
		public int[] GetVersion()
		{
			return statServer.GetVersion(OpTimeoutMillis);
		}

		/// <summary>
		/// Returns true if the StatisticaEngine has been initialized successfully.
		/// </summary>
		/// <returns><c>true</c> if engine has been initialized and is in ready state; otherwise, <c>false</c>.</returns>
		public bool IsReady() 
		{
			return statServer != null && statServer.Ready;
		}

		/// <summary>
		/// Waits for the Statistica Engine to exit.
		/// </summary>
		/// <param name="timeoutMillis">Timeout milliseconds to wait for the engine to exit.</param>
		/// <remarks> Use this method if you've told the engine to shut down, but want to make sure it finishes before proceeding with other work.</remarks>
		public void WaitForEngine(int timeoutMillis) 
		{
			statServer.WaitForEngine(timeoutMillis);
		}

		/// <summary>
		/// Tries to wait for a certain amount of time for the engine to exit.
		/// </summary>
		/// <returns><c>true</c>, if for engine exited within timeout milliseconds, <c>false</c> otherwise.</returns>
		/// <param name="timeoutMillis">Timeout milliseconds.</param>
		/// <remarks> This is a non-throwing version of WaitForEngine.</remarks>
		public bool TryWaitForEngine(int timeoutMillis) 
		{
			return statServer.TryWaitForEngine(timeoutMillis);
		}

		// Versions of Execute that are protected by the auto-restart logic (ensure that engine is restarted if not responding)

		// Protected version of Execute
		private ExecutionResult ExecuteEngine(string verb, string args, int timeoutMillis)
		{
			EnsureStatServer();
			int returnCode =  statServer.Execute(string.Format("{0} {1}", verb, args).Trim(), timeoutMillis, OpCancellationFunc);

			var result = new ExecutionResult(returnCode, statServer.GetStdOut(true), statServer.GetStdErr(true));

			if(returnCode != 0)
			{
				throw new EngineExecutionException(result);
			}

			return result;

		}			

		/// <summary>
		/// Throws if the engine was never initialized or was cleared after a failed Initialize.
		/// When the server is not ready, it re-runs Initialize with the stored InitOpts, but only
		/// if AutoRestart is on.
		/// </summary>
		private void EnsureStatServer() 
		{
			if (statServer == null) 
			{
				throw new EngineException("The Statistica Server has not been initialized/started");
			}

			if (statServer.Ready == false) 
			{
				if (AutoRestart && InitOpts != null) 
				{
					Logger.Log(LogLevel.WARN, "StatisticaEngine: The Statistica Engine is not responding. Attempting to start a new instance.");
					// The restart uses InitTimeoutMillis, not the caller's operation timeout. Any
					// exception Initialize throws propagates unchanged.
					Initialize();

					if (statServer == null || statServer.Ready == false) 
					{
						throw new EngineNotRespondingException("The Statistica Server was not responding and could not be restarted");
					}

					Logger.Log(LogLevel.INFO, "StatisticaEngine: Successfully started a new instance of the Statistica Engine");

				} else {
					throw new EngineNotRespondingException("The Statistica Server is not responding");
				}
			}
		}

		/// <summary>
		/// Only the managed statServer is released, and only once. There is no finalizer, so
		/// disposing is always true.
		/// </summary>
		protected virtual void Dispose(bool disposing) {
			if (!disposed) 
			{
				if (disposing) 
				{
					if (statServer != null) 
					{
						statServer.Dispose();
					}
					statServer = null;
				}
				disposed = true;
			}
		}

		public void Dispose() 
		{
			Dispose(true);
		}
	}
}
