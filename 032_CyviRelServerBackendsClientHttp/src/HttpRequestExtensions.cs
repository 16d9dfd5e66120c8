using System;
using System.Net.Http;

namespace CyviRel.ServerBackends.Client.Http
{
	/// <summary>
	/// Timeout extensions for <see cref="HttpRequestMessage"/> class.
	/// </summary>
	public static class HttpRequestExtensions
	{
		/// <summary>
		/// A per-request timeout is kept in the request's property bag under this key.
		/// </summary>
		private const string TimeoutPropertyKey = "RequestTimeout";

		/// <summary>
		/// Sets a per-request timeout for a HttpRequestMessage.
		/// </summary>
		/// <param name="request">HttpRequestMessage.</param>
		/// <param name="timeout">Timeout.</param>
		public static void SetTimeout(this HttpRequestMessage request, TimeSpan? timeout)
		{
			if (request == null)
			{
				throw new ArgumentNullException(nameof(request));
			}

			// A null timeout is stored as a null value. GetTimeout then returns null and the
			// handler default applies.
			request.Properties[TimeoutPropertyKey] = timeout;
		}

		/// <summary>
		/// Gets a per-request timeout for a HttpRequestMessage.
		/// </summary>
		/// <param name="request">HttpRequestMessage.</param>
		/// <returns>Timeout value.</returns>
		public static TimeSpan? GetTimeout(this HttpRequestMessage request)
		{
			if (request == null)
			{
				throw new ArgumentNullException(nameof(request));
			}

			// A missing key or a value that is not a TimeSpan both count as no per-request
			// timeout.
			if (request.Properties.TryGetValue(TimeoutPropertyKey, out var timeout) && timeout is TimeSpan timeSpan)
			{
				return timeSpan;
			}

			return null;
		}
	}
}
