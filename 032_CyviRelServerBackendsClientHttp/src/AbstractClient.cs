using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Threading;
using System.Threading.Tasks;

namespace CyviRel.ServerBackends.Client.Http
{
	/// <summary>
	/// The abstract client.
	/// </summary>
	public abstract class AbstractClient : IHttpClient, IDisposable
	{
		/// <summary>
		/// The configuration.
		/// </summary>
		private HttpClientConfiguration configuration;

		/// <summary>
		/// The disposed.
		/// </summary>
		private bool disposed = false;

		/// <summary>
		/// Gets the cloud endpoint.
		/// </summary>
		/// <value>The cloud endpoint.</value>
		public string CloudEndpoint => configuration.Endpoint;

		/// <summary>
		/// Gets the client.
		/// </summary>
		/// <value>The client.</value>
		protected HttpClient Client { get; private set; }

		/// <summary>
		/// Gets a value indicating whether [invalid credentials].
		/// </summary>
		/// <value><c>true</c> if [invalid credentials]; otherwise, <c>false</c>.</value>
		protected bool InvalidCredentials { get; private set; }

		/// <summary>
		/// Initializes a new instance of the <see cref="AbstractClient" /> class.
		/// </summary>
		/// <param name="configuration">The configuration.</param>
		public AbstractClient(HttpClientConfiguration configuration)
		{
			// Configure is virtual, so an override runs here before any derived constructor body
			// has run.
			Configure(configuration);
		}

		/// <summary>
		/// Configures the specified configuration.
		/// </summary>
		/// <param name="configuration">The configuration.</param>
		public virtual void Configure(HttpClientConfiguration configuration)
		{
			// Each required setting is checked before anything is replaced, so a failed call
			// leaves the previous configuration and client in place.
			if (configuration == null)
			{
				throw new ArgumentNullException(nameof(configuration));
			}

			if (configuration.VaultGuid == null)
			{
				throw new ArgumentNullException(nameof(configuration.VaultGuid));
			}

			if (configuration.ClientId == null)
			{
				throw new ArgumentNullException(nameof(configuration.ClientId));
			}

			if (configuration.ClientSecret == null)
			{
				throw new ArgumentNullException(nameof(configuration.ClientSecret));
			}

			if (configuration.Endpoint == null)
			{
				throw new ArgumentNullException(nameof(configuration.Endpoint));
			}

			if (configuration.ApiKey == null)
			{
				throw new ArgumentNullException(nameof(configuration.ApiKey));
			}

			// A copy is stored, so later changes to the caller's object or its header dictionary
			// have no effect on this client. A missing timeout becomes 60 seconds.
			this.configuration = new HttpClientConfiguration
			{
				Endpoint = configuration.Endpoint,
				VaultGuid = configuration.VaultGuid,
				ClientId = configuration.ClientId,
				ClientSecret = configuration.ClientSecret,
				ApiKey = configuration.ApiKey,
				Timeout = configuration.Timeout ?? TimeSpan.FromSeconds(60),
				RequestHeaders = configuration.RequestHeaders == null ? new Dictionary<string, string>() : new Dictionary<string, string>(configuration.RequestHeaders),
				SerialNumber = configuration.SerialNumber,
				CloudManagementApiServerGuid = configuration.CloudManagementApiServerGuid,
				JsonSerializerSettings = configuration.JsonSerializerSettings,
				LoginRequestBodyFormat = configuration.LoginRequestBodyFormat,
			};
			// New settings may carry new credentials, so a login refusal recorded earlier no
			// longer blocks requests.
			InvalidCredentials = false;

			// Disposing the old client also drops its bearer token, so the next call gets 401 and
			// logs in again.
			Client?.Dispose();

			// Client that uses configured timeout.
			this.Client = new HttpClient(new TimeoutHandler
			{
				DefaultTimeout = this.configuration.Timeout.Value,
				InnerHandler = new HttpClientHandler(),
			})
			{
				// Timeout is handled by the above handler.
				Timeout = Timeout.InfiniteTimeSpan,
			};

			// Client can have additional request headers, if needed.
			InjectCustomRequestHeaders(Client);
		}

		/// <summary>
		/// An endpoint or API key that is empty or whitespace passes the null checks in Configure
		/// but still counts as not configured here.
		/// </summary>
		public virtual bool IsConfigured()
		{
			return Client != null
				&& configuration != null
				&& !string.IsNullOrWhiteSpace(CloudEndpoint)
				&& !string.IsNullOrWhiteSpace(configuration.ApiKey);
		}

		public virtual async Task<Tuple<bool, string>> HealthCheckAsync()
		{
			return await HealthCheckAsync(CancellationToken.None);
		}

		/// <summary>
		/// Never throws for a failed probe. Any exception becomes a false result with the innermost
		/// exception's message.
		/// </summary>
		public virtual async Task<Tuple<bool, string>> HealthCheckAsync(CancellationToken cancellationToken)
		{
			try
			{
				bool isHealthy = await IsUpAsync(cancellationToken);
				if (isHealthy)
				{
					return Tuple.Create(true, "OK");
				}

				return Tuple.Create(false, "Could not contact remote service.");
			}
			catch (Exception e)
			{
				return Tuple.Create(false, $"Could not contact remote service: {e.GetBaseException().Message}");
			}
		}

		protected virtual void InjectCustomRequestHeaders(HttpClient client)
		{
			// Headers already on the client are kept. A configured header with the same name is
			// skipped, not overwritten.
			if (configuration.RequestHeaders.Count > 0 && client.DefaultRequestHeaders != null)
			{
				foreach (var requestHeader in configuration.RequestHeaders)
				{
					if (client.DefaultRequestHeaders.Contains(requestHeader.Key))
					{
						// We don't force overriding of headers.
						continue;
					}

					client.DefaultRequestHeaders.Add(requestHeader.Key, requestHeader.Value);
				}
			}
		}

		/// <summary>
		/// Retries the on unauthorized asynchronous.
		/// </summary>
		/// <typeparam name="T">The type to be returned.</typeparam>
		/// <param name="fRetryable">The function that will be invoked.</param>
		/// <param name="cancellationToken"></param>
		/// <returns>An awaitable for typed response.</returns>
		/// <exception cref="HttpClientException"></exception>
		protected async Task<T> RetryOnUnauthorizedAsync<T>(
			Func<Task<T>> fRetryable, CancellationToken cancellationToken)
		{
			// Once a login has been refused with 401, every call fails at once until Configure is
			// called again.
			if (InvalidCredentials)
			{
				throw new HttpClientException(HttpStatusCode.Unauthorized, "Unauthorized.");
			}
			try
			{
				return await fRetryable.Invoke().ConfigureAwait(false);
			}
			catch (HttpClientException e) when (e.StatusCode == HttpStatusCode.Unauthorized)
			{
				// Only one retry is made. A second 401 from the retried call goes to the caller
				// unchanged.
				await GetTokenAsync(cancellationToken);
				return await fRetryable.Invoke().ConfigureAwait(false);
			}
			catch (OperationCanceledException e)
			{
				// Only cancellation thrown by the first attempt is mapped here. Cancellation from
				// the login or the retry escapes this block unchanged.
				throw new HttpClientException(HttpStatusCode.ServiceUnavailable, "Remote Service Unavailable", e);
			}
		}

		/// <summary>
		/// Gets the asynchronous.
		/// </summary>
		/// <typeparam name="T">The type to be returned.</typeparam>
		/// <param name="path">The path.</param>
		/// <param name="responseTransformer">The response transformer.</param>
		/// <param name="cancellationToken"></param>
		/// <returns>An awaitable for typed response.</returns>
		protected async Task<T> GetAsync<T>(
			string path, Func<HttpResponseMessage, T> responseTransformer, CancellationToken cancellationToken)
		{
			return await GetAsync(
				path, response => Task.FromResult(responseTransformer.Invoke(response)),
				transformUnsuccessfulCalls: false, cancellationToken);
		}

		/// <summary>
		/// Gets the json asynchronous.
		/// </summary>
		/// <typeparam name="T">The type to be returned.</typeparam>
		/// <param name="path">The path.</param>
		/// <param name="responseTransformer">The response transformer.</param>
		/// <param name="transformUnsuccessfulCalls">if set to <c>true</c> [transform unsuccessful calls].</param>
		/// <param name="cancellationToken"></param>
		/// <returns>An awaitable for typed response.</returns>
		protected async Task<T> GetAsync<T>(
			string path, Func<HttpResponseMessage, Task<T>> responseTransformer,
			bool transformUnsuccessfulCalls = false, CancellationToken cancellationToken = default)
		{
			// The same guard is used by the POST and DELETE paths.
			if (!IsConfigured())
			{
				throw new HttpClientException("Client has not been configured.");
			}

			return await RetryOnUnauthorizedAsync(async () =>
			{
				// The response is disposed when the transformer returns, so the transformer must
				// read any content it needs before then.
				using (var response = await Client.GetAsync(CloudEndpoint + path, cancellationToken))
				{
					return await HandleResponseAsync(response, transformUnsuccessfulCalls, responseTransformer);
				}
			}, cancellationToken);
		}

		/// <summary>
		/// Gets the json asynchronous.
		/// </summary>
		/// <typeparam name="TRequest">The type of the request.</typeparam>
		/// <typeparam name="TResponse">The type of the response.</typeparam>
		/// <param name="path">The path.</param>
		/// <param name="requestBody">The request body.</param>
		/// <param name="transformUnsuccessfulCalls">if set to <c>true</c> [transform unsuccessful calls].</param>
		/// <param name="cancellationToken"></param>
		/// <returns>An awaitable for typed response.</returns>
		protected async Task<TResponse> GetJsonAsync<TRequest, TResponse>(
			string path, TRequest requestBody, bool transformUnsuccessfulCalls = false, CancellationToken cancellationToken = default)
		{
			// The request object is flattened into query parameters, because a GET request carries
			// no body.
			var urlWithRequestPropertiesAsQueryStringParameters = HttpClientUtilities.GetPathWithQueryString(path, requestBody);
			return await GetAsync(
				urlWithRequestPropertiesAsQueryStringParameters, async (response) =>
				{
					string responseJson = await response.Content.ReadAsStringAsync();
					return JsonConvert.DeserializeObject<TResponse>(responseJson, configuration.JsonSerializerSettings);
				},
				transformUnsuccessfulCalls,
				cancellationToken);
		}

		/// <summary>
		/// Posts the asynchronous.
		/// </summary>
		/// <param name="path">The path.</param>
		/// <param name="contentBuilder">The content builder.</param>
		/// <param name="cancellationToken"></param>
		/// <returns>An awaitable bool.</returns>
		protected async Task<bool> PostAsync(string path, Func<HttpContent> contentBuilder, CancellationToken cancellationToken)
		{
			return await PostAsync(path, contentBuilder, response => Task.FromResult(true), cancellationToken: cancellationToken);
		}

		/// <summary>
		/// Posts the asynchronous.
		/// </summary>
		/// <typeparam name="T">The type to be returned.</typeparam>
		/// <param name="path">The path.</param>
		/// <param name="contentBuilder">The content builder.</param>
		/// <param name="responseTransformer">The response transformer.</param>
		/// <param name="transformUnsuccessfulCalls">if set to <c>true</c> [transform unsuccessful calls].</param>
		/// <param name="cancellationToken"></param>
		/// <returns>An awaitable for typed response.</returns>
		protected async Task<T> PostAsync<T>(
			string path, Func<HttpContent> contentBuilder, Func<HttpResponseMessage, T> responseTransformer,
			bool transformUnsuccessfulCalls = false, CancellationToken cancellationToken = default)
		{
			return await PostAsync(path, contentBuilder, response => Task.FromResult(responseTransformer(response)),
				transformUnsuccessfulCalls, cancellationToken);
		}

		/// <summary>
		/// Posts the asynchronous.
		/// </summary>
		/// <typeparam name="T">The type to be returned.</typeparam>
		/// <param name="path">The path.</param>
		/// <param name="contentBuilder">The content builder.</param>
		/// <param name="responseTransformer">The response transformer.</param>
		/// <param name="transformUnsuccessfulCalls">if set to <c>true</c> [transform unsuccessful calls].</param>
		/// <param name="cancellationToken"></param>
		/// <returns>An awaitable for typed response.</returns>
		protected async Task<T> PostAsync<T>(
			string path, Func<HttpContent> contentBuilder, Func<HttpResponseMessage, Task<T>> responseTransformer,
			bool transformUnsuccessfulCalls = false, CancellationToken cancellationToken = default)
		{
			// The content builder runs once per attempt, so a retry after 401 sends freshly built
			// content.
			if (!IsConfigured())
			{
				throw new HttpClientException("Client has not been configured.");
			}

			return await RetryOnUnauthorizedAsync(async () =>
			{
				using (var response = await Client.PostAsync(CloudEndpoint + path, contentBuilder.Invoke(), cancellationToken))
				{
					return await HandleResponseAsync(response, transformUnsuccessfulCalls, responseTransformer);
				}
			}, cancellationToken);
		}

		/// <summary>
		/// A 401 always throws, even when unsuccessful calls are to be transformed, so the retry in
		/// RetryOnUnauthorizedAsync can react to it.
		/// </summary>
		private async Task<T> HandleResponseAsync<T>(HttpResponseMessage response, bool transformUnsuccessfulCalls, Func<HttpResponseMessage, Task<T>> responseTransformer)
		{
			if (response.StatusCode == HttpStatusCode.Unauthorized)
			{
				throw new HttpClientException(HttpStatusCode.Unauthorized, "Unauthorized.");
			}

			Exception transformException = null;

			// With transformUnsuccessfulCalls, an error response can be returned as a value
			// instead of thrown.
			if (response.IsSuccessStatusCode || transformUnsuccessfulCalls)
			{
				try
				{
					return await responseTransformer.Invoke(response);
				}
				catch (Exception e)
				{
					transformException = e;
				}
			}

			// Failing responses or unsuccessful transformations all end up here.
			try
			{
				// Throws an exception if response is not success status. Never returns.
				response.EnsureSuccessStatusCode();

				// Reached only when the status was a success and the transformer threw, so
				// transformException is set here.
				throw new HttpClientException(response.StatusCode, transformException.Message, transformException);
			}
			catch (HttpRequestException e)
			{
				// The HTTP status of the response is kept in the thrown exception.
				throw new HttpClientException(response.StatusCode, e.Message, e);
			}
		}

		/// <summary>
		/// Posts the json asynchronous.
		/// </summary>
		/// <typeparam name="TRequest">The type of the request.</typeparam>
		/// <typeparam name="TResponse">The type of the response.</typeparam>
		/// <param name="path">The path.</param>
		/// <param name="requestBody">The request body.</param>
		/// <param name="transformUnsuccessfulCalls">if set to <c>true</c> [transform unsuccessful calls].</param>
		/// <param name="cancellationToken"></param>
		/// <returns>An awaitable for typed response.</returns>
		protected async Task<TResponse> PostJsonAsync<TRequest, TResponse>(
			string path, TRequest requestBody, bool transformUnsuccessfulCalls = false, CancellationToken cancellationToken = default)
		{
			return await PostAsync(path,
				() =>
				{
					return new StringContent(
						JsonConvert.SerializeObject(requestBody, configuration.JsonSerializerSettings),
						Encoding.UTF8,
						"application/json");
				},
				async response =>
				{
					string responseJson = await response.Content.ReadAsStringAsync();
					return JsonConvert.DeserializeObject<TResponse>(responseJson, configuration.JsonSerializerSettings);
				},
				transformUnsuccessfulCalls,
				cancellationToken);
		}

		/// <summary>
		/// Deletes the asynchronous.
		/// </summary>
		/// <param name="path">The path.</param>
		/// <param name="cancellationToken"></param>
		/// <returns>An awaitable bool.</returns>
		protected async Task<bool> DeleteAsync(string path, CancellationToken cancellationToken)
		{
			// Any successful status gives true. Failures throw from HandleResponseAsync.
			return await DeleteAsync<bool>(path, response =>
			{
				// Success returns true.
				return Task.FromResult(true);
			}, transformUnsuccessfulCalls: false, cancellationToken);
		}

		/// <summary>
		/// Deletes the asynchronous.
		/// </summary>
		/// <typeparam name="T">The type to be returned.</typeparam>
		/// <param name="path">The path.</param>
		/// <param name="responseTransformer">The response transformer.</param>
		/// <param name="cancellationToken"></param>
		/// <returns>An awaitable for typed response.</returns>
		protected async Task<T> DeleteAsync<T>(
			string path, Func<HttpResponseMessage, T> responseTransformer, CancellationToken cancellationToken)
		{
			return await DeleteAsync<T>(path, response => Task.FromResult(responseTransformer(response)), transformUnsuccessfulCalls: false, cancellationToken);
		}

		/// <summary>
		/// Deletes the asynchronous.
		/// </summary>
		/// <typeparam name="T">The type to be returned.</typeparam>
		/// <param name="path">The path.</param>
		/// <param name="responseTransformer">The response transformer.</param>
		/// <param name="transformUnsuccessfulCalls">if set to <c>true</c> [transform unsuccessful calls].</param>
		/// <param name="cancellationToken"></param>
		/// <returns>An awaitable for typed response.</returns>
		protected async Task<T> DeleteAsync<T>(
			string path, Func<HttpResponseMessage, Task<T>> responseTransformer,
			bool transformUnsuccessfulCalls = false, CancellationToken cancellationToken = default)
		{
			if (!IsConfigured())
			{
				throw new HttpClientException("Client has not been configured.");
			}

			return await RetryOnUnauthorizedAsync(async () =>
			{
				using (var response = await Client.DeleteAsync(CloudEndpoint + path, cancellationToken))
				{
					return await HandleResponseAsync(response, transformUnsuccessfulCalls, responseTransformer);
				}
			}, cancellationToken);
		}

		/// <summary>
		/// Gets the token asynchronous.
		/// </summary>
		/// <param name="cancellationToken"></param>
		/// <returns>An awaitable that represents whether the token was retrieved successfully.</returns>
		/// <exception cref="HttpClientException"></exception>
		private async Task<bool> GetTokenAsync(CancellationToken cancellationToken)
		{
			bool success = false;

			// After a login refused with 401 no new login is attempted. Returning false makes the
			// caller's retry run without a new token.
			if (InvalidCredentials)
			{
				return success;
			}

			// A separate client with no bearer header and no TimeoutHandler is used, so the login
			// is bounded only by the HttpClient default timeout.
			using (var client = new HttpClient())
			{
				// Client can have additional request headers, if needed.
				InjectCustomRequestHeaders(client);

				var body = new Dictionary<string, string>
				{
					{ "clientId", configuration.ClientId },
					{ "secret", configuration.ClientSecret },
					{ "vaultGuid", configuration.VaultGuid },
					{ "apiKey", configuration.ApiKey },
					{ "serialNumber", configuration.SerialNumber }
				};

				// This field is sent only when it has a value. The other fields are always sent,
				// even when null.
				if (!string.IsNullOrWhiteSpace(configuration.CloudManagementApiServerGuid))
				{
					body["cloudManagementApiServerGuid"] = configuration.CloudManagementApiServerGuid;
				}

				HttpContent content;
				if (configuration.LoginRequestBodyFormat == RequestBodyFormat.Json)
				{
					content = new StringContent(JsonConvert.SerializeObject(body, configuration.JsonSerializerSettings), Encoding.UTF8, "application/json");
				}
				else if (configuration.LoginRequestBodyFormat == RequestBodyFormat.FormUrlEncoded)
				{
					content = new FormUrlEncodedContent(body);
				}
				else
				{
					// With RequestBodyFormat.None no login request is sent, and the retry runs
					// with the existing token.
					return success;
				}

				try
				{
					using (var response = await client.PostAsync(CloudEndpoint + "/login", content, cancellationToken))
					{
						try
						{
							response.EnsureSuccessStatusCode();
						}
						catch (HttpRequestException e)
						{
							// Only 401 marks the credentials as invalid. Other failures allow a
							// later login attempt.
							if (response.StatusCode == HttpStatusCode.Unauthorized)
							{
								InvalidCredentials = true;
							}
							throw new HttpClientException(response.StatusCode, e.Message, e);
						}
						// The whole response body is used as the token, unparsed.
						var token = await response.Content.ReadAsStringAsync();
						// The token is set as a default header on the shared client, so it applies
						// to all later requests until Configure replaces the client.
						this.Client.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", token);

						success = true;
					}
				}
				catch (Exception e)
				{
					// A timeout of this login client arrives as an exception whose inner exception
					// is OperationCanceledException. That case is reported as 503.
					if (e.InnerException is OperationCanceledException)
					{
						throw new HttpClientException(HttpStatusCode.ServiceUnavailable, "Remote Service Unavailable", e);
					}
					throw;
				}
			}

			return success;
		}

		private async Task<bool> IsUpAsync(CancellationToken cancellationToken)
		{
			// This probe bypasses the configured timeout and sends no bearer token. An error
			// status throws, so the method never returns false.
			using (var client = new HttpClient())
			{
				// Client can have additional request headers, if needed.
				InjectCustomRequestHeaders(client);

				using (var response = await client.GetAsync(CloudEndpoint + "/up", cancellationToken))
				{
					// Throws an exception if HTTP error occurs.
					response.EnsureSuccessStatusCode();
					return true;
				}
			}
		}

		/// <summary>
		/// Finalizes an instance of the <see cref="AbstractClient"/> class.
		/// </summary>
		~AbstractClient()
		{
			Dispose(false);
		}

		/// <summary>
		/// Performs application-defined tasks associated with freeing, releasing, or resetting unmanaged resources.
		/// </summary>
		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// Releases unmanaged and - optionally - managed resources.
		/// </summary>
		/// <param name="disposing">A value indicating whether this instance is disposing.</param>
		protected virtual void Dispose(bool disposing)
		{
			// Dispose can be called more than once. Only the first call does any work.
			if (disposed)
			{
				return;
			}

			// During finalization other managed objects may already be finalized, so the client is
			// disposed only from Dispose().
			if (disposing)
			{
				Client?.Dispose();
			}

			disposed = true;
		}
	}
}
