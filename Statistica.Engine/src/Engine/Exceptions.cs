using System;
using System.Diagnostics.Eventing.Reader;

namespace Statistica.Engine
{
	/// <summary>
	/// Base class for all exceptions that will be thrown by the Engine.
	/// </summary>
	public class EngineException : Exception
	{
		public EngineException() { }

		public EngineException(string message, Exception cause) : base(message, cause) { }
		public EngineException(string message) : base(message) { }
	}
	/// <summary>
	/// Exception thrown when an attempt to execute a command on the StatisticaEngine resulted in a failure of execution.
	/// </summary>
	public class EngineExecutionException : EngineException
	{
		/// <summary>
		/// Returns an object encapsulating the result of execution.
		/// </summary>
		public ExecutionResult ExecutionResult { get; private set; }

		/// <param name="executionResult">The result of the execution on the Engine.</param>
		public EngineExecutionException(ExecutionResult executionResult) : base(executionResult.ErrorMessages)
		{
			// ErrorMessages is read before this assignment, so a null executionResult throws
			// NullReferenceException in the base constructor call, not here. The message is the
			// error text after any warnings block was removed.
			ExecutionResult = executionResult;
		}

		/// <param name="executionResult">The result of the execution on the Engine.</param>
		/// <param name="cause">Underlying cause for the failure.</param>
		public EngineExecutionException(ExecutionResult executionResult, Exception cause) : base(executionResult.ErrorMessages, cause)
		{
			// Same as the single-argument form; the cause is passed on as the inner exception.
			ExecutionResult = executionResult;
		}
	}
	/// <summary>
	/// Exception thrown when an attempt to execute a command on the StatisticaEngine resulted in a timeout.
	/// </summary>
	public class EngineNotRespondingException : EngineException
	{
		/// <summary>
		/// Carries no ExecutionResult, only an optional message and cause.
		/// </summary>
		public EngineNotRespondingException() { }
		public EngineNotRespondingException(string message, Exception cause) : base(message, cause) { }
		public EngineNotRespondingException(string message) : base(message) { }
	}
}
