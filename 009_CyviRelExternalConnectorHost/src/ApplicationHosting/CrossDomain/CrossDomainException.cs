/*
 * Stands in for an exception from another application domain whose real type cannot be rebuilt
 * here. It keeps the replaced exception's message, inner exception and HResult, and records its
 * original type name. Its stack trace is the one captured where the exception was thrown. Clean
 * swaps a SerializationException for the exception held in the current thread's
 * CrossDomainExceptionStorage frame, when there is one, and Format renders that result.
 */
using System;
using System.Runtime.Serialization;
using CyviRel.Extensibility.Hosting.Common;
using CyviRel.Extensibility.Hosting.Common.Exceptions;

namespace CyviRel.ExternalConnectorHost.ApplicationHosting.CrossDomain
{
	/// <summary>
	/// An exception thrown when exception cannot be rebuild in the caller app domain.
	/// </summary>
	/// <remarks>
	/// The stack trace has been improved with the another exception that failed serialization.
	/// The exception reported by the <see cref="Exception.InnerException"/> is the exception
	/// which failed deserialization.
	/// </remarks>
	[Serializable]
	internal class CrossDomainException : Exception
	{
		private string stackTraceOverride;

		public override string StackTrace
		{
			get
			{
				// The override is set only by the public constructor, so an instance rebuilt by
				// deserialization falls back to the base trace.
				if (!string.IsNullOrEmpty(this.stackTraceOverride))
					return this.stackTraceOverride;

				return base.StackTrace;
			}
		}

		public string OriginalExceptionType { get; private set; }

		public static bool DeserializeDynamicExceptions { get; set; }

		protected CrossDomainException(SerializationInfo info, StreamingContext context)
			: base(info, context)
		{
			// This key is the one ExceptionSurrogate adds while serializing, so the name written
			// on the far side is read back here.
			this.OriginalExceptionType = info.GetString("CrossDomainException::OriginalExceptionType");
		}

		public CrossDomainException(Exception replacedException, HostSerializableStackTrace stackTrace)
			: base(replacedException.Message, replacedException.InnerException)
		{
			this.OriginalExceptionType = HostExceptionHelper.GetExceptionTypeName(replacedException, GetExceptionTypeName);
			this.stackTraceOverride = stackTrace.ToString();
			this.HResult = replacedException.HResult;
		}

		public static string Format(Exception ex)
		{
			return Clean(ex).ToString();
		}

		public static Exception Clean(Exception ex)
		{
			var serializationFailure = ex as SerializationException;
			if (serializationFailure == null)
				return ex;

			Exception deserializedException;
			if (!CrossDomainExceptionStorage.TryGetException(serializationFailure, out deserializedException))
				return ex;

			return deserializedException;
		}

		public override string ToString()
		{
			return HostExceptionHelper.ToString(this, GetExceptionTypeName);
		}

		private static string GetExceptionTypeName(Exception ex)
		{
			// Because the original type name is reported here, ToString shows the replaced type
			// rather than CrossDomainException.
			var crossDomainException = ex as CrossDomainException;
			if (crossDomainException != null)
				return crossDomainException.OriginalExceptionType;

			return ex.GetType().FullName;
		}

	}
}
