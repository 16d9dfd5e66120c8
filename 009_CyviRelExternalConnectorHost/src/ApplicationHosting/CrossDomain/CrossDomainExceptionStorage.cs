/*
 * Lets an exception that fails normal cross-domain serialization be rebuilt from a copy taken when
 * it was thrown. Each managed thread has a stack of frames. Callers bracket a call with Capture,
 * or Push and Pop, and the remote FirstChanceException handler writes serialized bytes into the
 * top frame through Set. TryGetException deserializes that frame with ExceptionBinder and wraps
 * the result in CrossDomainException. The binder falls back to CrossDomainException for types it
 * cannot find or construct.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.Threading;
using CyviRel.Extensibility.Hosting.Common;
using CyviRel.Extensibility.Hosting.Common.Exceptions;

namespace CyviRel.ExternalConnectorHost.ApplicationHosting.CrossDomain
{
	public class CrossDomainExceptionStorage : MarshalByRefObject
	{
		public static CrossDomainExceptionStorage Local { get; } = new CrossDomainExceptionStorage();

		/// <summary>
		/// Keyed by managed thread id; nested Capture calls on one thread push nested frames onto
		/// that thread's stack.
		/// </summary>
		private ConcurrentDictionary<int, Stack<ExceptionFrame>> ExceptionStates { get; }
			= new ConcurrentDictionary<int, Stack<ExceptionFrame>>();


		// Stores an empty frame for this threadId
		public void Push()
		{
			var currentThreadId = Thread.CurrentThread.ManagedThreadId;
			this.ExceptionStates.GetOrAdd(currentThreadId, i => new Stack<ExceptionFrame>())
				.Push(new ExceptionFrame());
		}

		// Removes the latest frame for this threadId
		public void Pop()
		{
			var stack = GetStack();
			if (stack == null || stack.Count <= 0)
				return;

			stack.Pop();
			// The emptied stack is removed so the dictionary keeps no entry for threads with no
			// active Capture.
			if (stack.Count == 0)
				this.ExceptionStates.TryRemove(Thread.CurrentThread.ManagedThreadId, out stack);
		}

		public void Capture(Action action)
		{
			this.Push();
			try
			{
				action();
			}
			finally
			{
				// Pop runs in finally so the stack stays balanced when the action throws; the
				// frame, and any exception stored in it, is gone once Capture returns.
				this.Pop();
			}
		}

		public T Capture<T>(Func<T> func)
		{
			this.Push();
			try
			{
				return func();
			}
			finally
			{
				this.Pop();
			}
		}

		public ExceptionFrame Get()
		{
			var stack = GetStack();
			// A stack found here is never empty, because Pop removes it as soon as it empties;
			// null means no Capture is active on this thread.
			return stack?.Peek();
		}

		public void Set(ExceptionFrame frame)
		{
			var stack = GetStack();
			// Set overwrites the existing top frame rather than pushing, so it does nothing
			// outside a Capture; a null frame clears it.
			stack?.Peek().CloneFrom(frame);
		}

		public static bool TryGetException(SerializationException serializationFailure, out Exception deserializedException)
		{
			var frame = Local.Get();
			if (!ExceptionFrame.HasData(frame))
			{
				deserializedException = null;
				return false;
			}

			var frameStackTrace = frame.StackTrace;
			if (serializationFailure != null)
			{
				var serializationStackTrace = new StackTrace(serializationFailure, true);
				// Skip(1) drops the first frame of the SerializationException's trace before it is
				// appended to the trace recorded at the throw site, giving one combined trace.
				frameStackTrace = frameStackTrace
					.AppendFrames(serializationStackTrace.GetFrames().Skip(1));
			}

			var exception = DeserializeException(frame);
			deserializedException = new CrossDomainException(exception, frameStackTrace);
			return true;
		}

		private Stack<ExceptionFrame> GetStack()
		{
			var currentThreadId = Thread.CurrentThread.ManagedThreadId;
			Stack<ExceptionFrame> stack;
			if (!this.ExceptionStates.TryGetValue(currentThreadId, out stack))
				stack = null;

			return stack;
		}

		private static Exception DeserializeException(ExceptionFrame exceptionFrame)
		{
			var formatter = new BinaryFormatter(null, new StreamingContext(StreamingContextStates.CrossAppDomain));
			// The static DeserializeDynamicExceptions switch decides whether the binder also
			// searches dynamic assemblies.
			formatter.Binder = new ExceptionBinder
			{
				DeserializeDynamicTypes = CrossDomainException.DeserializeDynamicExceptions
			};
			using (var buffer = new MemoryStream(exceptionFrame.Data))
			{
				return (Exception)formatter.Deserialize(buffer);
			}
		}
	}

	public class ExceptionBinder : SerializationBinder
	{
		[SuppressMessage(
			"Microsoft.Usage",
			"CA2241:ProvideCorrectArgumentsToFormattingMethods",
			Justification = "Concatenating for Type.GetType parameter for AssemblyQualifiedName.")]
		public override Type BindToType(string assemblyName, string typeName)
		{
			// With throwOnError false, an unresolvable assembly-qualified name yields null instead
			// of an exception.
			var exceptionType = Type.GetType(typeName + ", " + assemblyName, false);

			if (this.DeserializeDynamicTypes && exceptionType == null)
			{
				// SingleOrDefault throws if two loaded dynamic assemblies have the same full name.
				var assembly = AppDomain.CurrentDomain.GetAssemblies()
					.Where(a => a.IsDynamic && string.Equals(a.FullName, assemblyName, StringComparison.InvariantCulture))
					.SingleOrDefault();
				if (assembly != null)
				{
					exceptionType = assembly.DefinedTypes
						.Where(dt => dt.FullName.Equals(typeName, StringComparison.InvariantCulture))
						.SingleOrDefault();
				}
			}

			exceptionType = EnsureSerializable(exceptionType);

			// A type that cannot be found or constructed binds to CrossDomainException, whose
			// deserializing constructor reads the stored original type name.
			return exceptionType ?? typeof(CrossDomainException);
		}

		public bool DeserializeDynamicTypes { get; set; }

		private static readonly Type[] DeserializingContructorParameters =
			{
				typeof(SerializationInfo),
				typeof(StreamingContext)
			}; 

		private static readonly ParameterModifier[] NoParameterModifiers = new ParameterModifier[0];  

		/// <summary>
		/// A deserializing constructor is required for types implementing <see cref="ISerializable"/>
		/// </summary>
		/// <remarks>
		/// Otherwise deserialization will fail with an exception such as
		/// <code>The constructor to deserialize an object of type 'FieldAccessException' was not found.</code>
		/// </remarks>
		private static Type EnsureSerializable(Type typeCandidate)
		{
			if (typeCandidate == null)
				return null;

			var implementsISerializable = typeof(ISerializable).IsAssignableFrom(typeCandidate);
			if (implementsISerializable)
			{
		        var ctorinfo = typeCandidate.GetConstructor(
					BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance,
					Type.DefaultBinder,
					DeserializingContructorParameters,
					NoParameterModifiers
				);
				if (ctorinfo == null)
					return null;
			}

			return typeCandidate;
		}
	}


	[Serializable]
	public class ExceptionFrame
	{
		[SuppressMessage(
			"Microsoft.Performance",
			"CA1819:PropertiesShouldNotReturnArrays",
			Justification = "Array is a reasonable format for byte buffer.")]
		public byte[] Data { get; private set; }

		public HostSerializableStackTrace StackTrace { get; private set; }

		public ExceptionFrame()
		{
		}

		public ExceptionFrame(byte[] data, HostSerializableStackTrace stackTrace)
		{
			this.Data = data;
			this.StackTrace = stackTrace;
		}

		public void CloneFrom(ExceptionFrame frame)
		{
			// Only the references are copied, and a source without data resets both fields, so no
			// stack trace is kept without matching bytes.
			if (HasData(frame))
			{
				this.Data = frame.Data;
				this.StackTrace = frame.StackTrace;
			}
			else
			{
				this.Data = null;
				this.StackTrace = null;
			}
		}

		public static bool HasData(ExceptionFrame frame)
		{
			if (frame == null)
				return false;

			if (frame.Data == null)
				return false;
			return true;
		}
	}

	internal class ExceptionSurrogate : ISerializationSurrogate
	{
		/// <summary>
		/// Writes the exception's usual serialized fields plus its runtime type name, which
		/// CrossDomainException reads back if the binder substitutes it on the reading side.
		/// </summary>
		public void GetObjectData(object obj, SerializationInfo info, StreamingContext context)
		{
			var ex = (Exception)obj;

			ex.GetObjectData(info, context);
			info.AddValue("CrossDomainException::OriginalExceptionType", ex.GetType().FullName);
		}

		public object SetObjectData(
			object obj,
			SerializationInfo info,
			StreamingContext context,
			ISurrogateSelector selector)
		{
			// Only the writing side uses this surrogate; DeserializeException builds its formatter
			// without a surrogate selector.
			throw new NotSupportedException();
		}
	}
}
