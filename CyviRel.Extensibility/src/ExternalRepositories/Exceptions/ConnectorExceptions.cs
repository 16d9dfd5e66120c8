/*
 * Defines the exceptions a connector throws so the host can tell failures apart by their ErrorType
 * rather than by exception class. Each subclass fixes one ErrorType, and its constructors pass it
 * with the message and inner exception to ConnectorException. The ErrorType, and the Kind of an
 * authentication failure, cross serialization boundaries: GetObjectData writes each as an int
 * under its property name, and the protected serialization constructors read them back under the
 * same name.
 */
using System;
using System.Runtime.Serialization;

namespace CyviRel.Extensibility.ExternalRepositories.Exceptions
{
	/// <summary>An error of a connector, of a kind the host acts on.</summary>
	[Serializable]
	public class ConnectorException : Exception
	{
		/// <summary>
		/// With no message, the ErrorType's enum name becomes the message, so ErrorType.NotFound
		/// gives the message "NotFound".
		/// </summary>
		public ConnectorException(ErrorType errorType) : this(errorType, errorType.ToString())
		{
		}

		public ConnectorException(ErrorType errorType, string message) : base(message)
		{
			this.ErrorType = errorType;
		}

		public ConnectorException(ErrorType errorType, string message, Exception innerException) : base(message, innerException)
		{
			this.ErrorType = errorType;
		}

		protected ConnectorException(SerializationInfo info, StreamingContext context) : base(info, context)
		{
			// Reads the int that GetObjectData stored under the same key; renaming the property
			// changes the key on both sides at once.
			this.ErrorType = (ErrorType)info.GetInt32(nameof(this.ErrorType));
		}

		public ErrorType ErrorType { get; }

		public override void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			base.GetObjectData(info, context);
			// The enum is stored as an int, and the serialization constructor casts it back to
			// ErrorType.
			info.AddValue(nameof(this.ErrorType), (int)this.ErrorType);
		}
	}

	[Serializable]
	public class NotFoundException : ConnectorException
	{
		public NotFoundException(string message) : base(ErrorType.NotFound, message)
		{
		}

		public NotFoundException(string message, Exception innerException) : base(ErrorType.NotFound, message, innerException)
		{
		}

		protected NotFoundException(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}
	}

	[Serializable]
	public class AccessDeniedException : ConnectorException
	{
		/// <summary>
		/// Chains to the one-argument base constructor, so the message is the name of
		/// ErrorType.AccessDenied.
		/// </summary>
		public AccessDeniedException() : base(ErrorType.AccessDenied)
		{
		}

		public AccessDeniedException(string message) : base(ErrorType.AccessDenied, message)
		{
		}

		public AccessDeniedException(string message, Exception innerException) : base(ErrorType.AccessDenied, message, innerException)
		{
		}

		protected AccessDeniedException(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}
	}

	public enum AuthenticationFailureKind
	{
		Unspecified = 0,
		EitherAuthenticationTimeoutOrWrongCredentials = 1,
	}

	[Serializable]
	public class AuthenticationFailedException : ConnectorException
	{
		public AuthenticationFailedException() : base(ErrorType.AuthenticationFailed)
		{
		}

		public AuthenticationFailedException(string message) : base(ErrorType.AuthenticationFailed, message)
		{
		}

		public AuthenticationFailedException(string message, Exception innerException) : base(ErrorType.AuthenticationFailed, message, innerException)
		{
		}

		protected AuthenticationFailedException(SerializationInfo info, StreamingContext context) : base(info, context)
		{
			// Kind is written by this class's GetObjectData after the base data, so it is read
			// here after the base constructor has restored ErrorType.
			this.Kind = (AuthenticationFailureKind)info.GetInt32(nameof(this.Kind));
		}

		/// <summary>
		/// No constructor sets Kind, so it stays Unspecified (0) unless the thrower assigns it
		/// after construction.
		/// </summary>
		public AuthenticationFailureKind Kind { get; set; }

		public override void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			base.GetObjectData(info, context);
			info.AddValue(nameof(this.Kind), (int)this.Kind);
		}
	}

	[Serializable]
	public class CancelledException : ConnectorException
	{
		public CancelledException(string message) : base(ErrorType.Canceled, message)
		{
		}

		public CancelledException(string message, Exception innerException) : base(ErrorType.Canceled, message, innerException)
		{
		}

		protected CancelledException(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}
	}

	/// <summary>The object exists but the user can't see it.</summary>
	[Serializable]
	public class InvisibleException : ConnectorException
	{
		public InvisibleException(string message) : base(ErrorType.InvisibleObject, message)
		{
		}

		public InvisibleException(string message, Exception innerException) : base(ErrorType.InvisibleObject, message, innerException)
		{
		}

		protected InvisibleException(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}
	}

	/// <summary>A lock the user held on an object was taken over.</summary>
	[Serializable]
	public class LockOverriddenException : ConnectorException
	{
		/// <summary>
		/// The error kind and the message are both fixed; no constructor takes a message or an
		/// inner exception.
		/// </summary>
		public LockOverriddenException() : base(ErrorType.Modification, "The lock of the object was overridden.")
		{
		}

		protected LockOverriddenException(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}
	}
}
