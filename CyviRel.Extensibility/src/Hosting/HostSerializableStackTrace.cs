using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Text;

namespace CyviRel.Extensibility.Hosting.Common
{
	/// <summary>
	/// A stack trace as text frames, which crosses domain boundaries where <see cref="StackTrace"/> can't.
	/// </summary>
	[Serializable]
	public class HostSerializableStackTrace
	{
		private readonly List<string> frames;

		/// <summary>The current thread's stack, skipping the given number of frames above the caller.</summary>
		public HostSerializableStackTrace(int skipFrames, bool fileLineInformation)
			: this(new StackTrace(skipFrames + 1, fileLineInformation).GetFrames())
		{
		}

		private HostSerializableStackTrace(IEnumerable<StackFrame> stackFrames)
		{
			this.frames = (stackFrames ?? Enumerable.Empty<StackFrame>()).Select(Format).ToList();
		}

		private HostSerializableStackTrace(List<string> frames)
		{
			this.frames = frames;
		}

		/// <summary>This trace followed by the given frames.</summary>
		public HostSerializableStackTrace AppendFrames(IEnumerable<StackFrame> stackFrames) =>
			new HostSerializableStackTrace(this.frames.Concat(new HostSerializableStackTrace(stackFrames).frames).ToList());

		public string GetStackTrace() => this.ToString();

		public override string ToString() => string.Join(Environment.NewLine, this.frames);

		private static string Format(StackFrame frame)
		{
			var method = frame.GetMethod();
			var text = new StringBuilder("   at ");
			if (method != null)
			{
				text.Append(method.DeclaringType?.FullName).Append('.').Append(method.Name).Append('(')
					.Append(string.Join(", ", method.GetParameters().Select(p => p.ParameterType.Name + " " + p.Name))).Append(')');
			}
			if (frame.GetFileName() != null)
				text.Append(" in ").Append(frame.GetFileName()).Append(":line ").Append(frame.GetFileLineNumber());
			return text.ToString();
		}
	}
}

namespace CyviRel.Extensibility.Hosting.Common.Exceptions
{
	/// <summary>
	/// Exceptions that must cross application domains: every exception of the chain must be serializable there.
	/// </summary>
	public static class HostExceptionHelper
	{
		/// <summary>Is an exception of the chain (inner and aggregated ones included) of a type that can't be serialized?</summary>
		public static bool HasNonSerializableException(Exception exception) =>
			Chain(exception).Any(ex => !ex.GetType().IsSerializable);

		/// <summary>
		/// The exception with each exception that can't be serialized replaced by one that keeps its
		/// type name, message, stack trace and HRESULT.
		/// </summary>
		public static Exception ConvertToAppDomainSafeException(Exception exception)
		{
			if (exception == null)
				return null;
			if (exception is AggregateException aggregate)
			{
				var inner = aggregate.InnerExceptions.Select(ConvertToAppDomainSafeException).ToArray();
				return aggregate.GetType().IsSerializable && inner.SequenceEqual(aggregate.InnerExceptions)
					? exception : new AggregateException(aggregate.Message, inner);
			}
			var convertedInner = ConvertToAppDomainSafeException(exception.InnerException);
			if (exception.GetType().IsSerializable && convertedInner == exception.InnerException)
				return exception;
			return new AppDomainSafeException($"{exception.GetType().FullName}: {exception.Message}{Environment.NewLine}{exception.StackTrace}", convertedInner, exception.HResult);
		}

		public static string GetExceptionTypeName(Exception exception, Func<Exception, string> getTypeName) => getTypeName(exception);

		/// <summary>As <see cref="Exception.ToString"/>, with the type names the function gives.</summary>
		public static string ToString(Exception exception, Func<Exception, string> getTypeName)
		{
			var text = new StringBuilder(getTypeName(exception));
			if (!string.IsNullOrEmpty(exception.Message))
				text.Append(": ").Append(exception.Message);
			if (exception.InnerException != null)
				text.Append(" ---> ").Append(ToString(exception.InnerException, getTypeName))
					.Append(Environment.NewLine).Append("   --- End of inner exception stack trace ---");
			if (exception.StackTrace != null)
				text.Append(Environment.NewLine).Append(exception.StackTrace);
			return text.ToString();
		}

		[Serializable]
		private class AppDomainSafeException : Exception
		{
			public AppDomainSafeException(string message, Exception inner, int hresult) : base(message, inner)
			{
				this.HResult = hresult;
			}

			protected AppDomainSafeException(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context)
			{
			}
		}

		private static IEnumerable<Exception> Chain(Exception exception)
		{
			if (exception == null)
				yield break;
			yield return exception;
			var inner = exception is AggregateException aggregate ? aggregate.InnerExceptions : (IEnumerable<Exception>)new[] { exception.InnerException };
			foreach (var ex in inner.SelectMany(Chain))
				yield return ex;
		}
	}
}
