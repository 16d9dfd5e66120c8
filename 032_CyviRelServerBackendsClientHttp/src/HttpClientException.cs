using System;
using System.Net;
using System.Runtime.Serialization;

namespace CyviRel.ServerBackends.Client.Http
{
	/// <summary>
	/// The client exception.
	/// </summary>
	[Serializable]
	public class HttpClientException : Exception
	{
		/// <summary>
		/// Gets the status code.
		/// </summary>
		/// <value>The status code.</value>
		public HttpStatusCode StatusCode { get; }

		/// <summary>
		/// Initializes a new instance of the <see cref="HttpClientException"/> class.
		/// </summary>
		public HttpClientException() : this(HttpStatusCode.InternalServerError, "")
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="HttpClientException" /> class.
		/// </summary>
		/// <param name="message">The error message that explains the reason for the exception.</param>
		public HttpClientException(string message) : this(HttpStatusCode.InternalServerError, message)
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="HttpClientException" /> class.
		/// </summary>
		/// <param name="message">The error message that explains the reason for the exception.</param>
		/// <param name="innerException">The exception that is the cause of the current exception. If the
		/// <paramref name="innerException" /> parameter is not a null reference (Nothing in Visual Basic),
		/// the current exception is raised in a catch block that handles the inner exception.</param>
		public HttpClientException(string message, Exception innerException) : this(HttpStatusCode.InternalServerError, message, innerException)
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="HttpClientException"/> class.
		/// </summary>
		/// <param name="info">The <see cref="T:System.Runtime.Serialization.SerializationInfo" /> that holds the serialized object data about the exception being thrown.</param>
		/// <param name="context">The <see cref="T:System.Runtime.Serialization.StreamingContext" /> that contains contextual information about the source or destination.</param>
		protected HttpClientException(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="HttpClientException" /> class.
		/// </summary>
		/// <param name="statusCode">The status code.</param>
		/// <param name="message">The error message that explains the reason for the exception.</param>
		public HttpClientException(HttpStatusCode statusCode, string message) : this(statusCode, message, null)
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="HttpClientException" /> class.
		/// </summary>
		/// <param name="statusCode">The status code.</param>
		/// <param name="message">The error message that explains the reason for the exception.</param>
		/// <param name="innerException">The exception that is the cause of the current exception. If the
		/// <paramref name="innerException" /> parameter is not a null reference (Nothing in Visual Basic),
		/// the current exception is raised in a catch block that handles the inner exception.</param>
		public HttpClientException(
			HttpStatusCode statusCode, string message, Exception innerException
			) : base(message, innerException)
		{
			// Constructors without a status code use InternalServerError. The serialization
			// constructor leaves StatusCode at its default of 0.
			StatusCode = statusCode;
		}
	}
}
