using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Net.Http;

namespace CyviRel.ServerBackends.Client.Http
{
	/// <summary>
	/// The abstract client configuration.
	/// </summary>
	public class HttpClientConfiguration
	{
		/// <summary>
		/// Gets or sets the endpoint.
		/// </summary>
		/// <value>The endpoint.</value>
		public string Endpoint { get; set; }

		/// <summary>
		/// Gets or sets the vault guid.
		/// </summary>
		/// <value>The vault guid.</value>
		public string VaultGuid { get; set; }

		/// <summary>
		/// Gets or sets the client identifier.
		/// </summary>
		/// <value>The client identifier.</value>
		public string ClientId { get; set; }

		/// <summary>
		/// Gets or sets the client secret.
		/// </summary>
		/// <value>The client secret.</value>
		public string ClientSecret { get; set; }

		/// <summary>
		/// Gets or sets the API key.
		/// </summary>
		/// <value>The API key.</value>
		public string ApiKey { get; set; }

		/// <summary>
		/// Gets or sets the timeout.
		/// </summary>
		/// <value>The timeout.</value>
		public TimeSpan? Timeout { get; set; }

		/// <summary>
		/// The HTTP request headers that will be sent in HTTP requests.
		/// </summary>
		public IDictionary<string, string> RequestHeaders { get; set; }

		/// <summary>
		/// Gets or sets the serial number of the license.
		/// </summary>
		public string SerialNumber { get; set; }

		/// <summary>
		/// Sent with the login request only when it is not null or whitespace.
		/// </summary>
		public string CloudManagementApiServerGuid { get; set; }

		/// <summary>
		/// Optional JSON.NET configuration.
		/// </summary>
		public JsonSerializerSettings JsonSerializerSettings { get; set; }

		/// <summary>
		/// The request body format to use in the "/login" request.
		/// This has default value as JSON, to support backward compability.
		/// </summary>
		public RequestBodyFormat LoginRequestBodyFormat { get; set; } = RequestBodyFormat.Json;
	}
}
