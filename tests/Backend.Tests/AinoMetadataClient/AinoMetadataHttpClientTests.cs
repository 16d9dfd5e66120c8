/*
 * Tests AinoMetadataHttpClient against FakeService, a LoopbackHttpServer that records every
 * request. It hands out numbered bearer tokens at /login and answers other routes through a
 * replaceable Route delegate, but only for a live token; /up skips the token check. The tests set
 * Route or RefuseLogin, or clear LiveTokens, to shape the answers. They then check the recorded
 * requests and the login count for call order, payloads, login and retry behaviour, timeouts,
 * error bodies and the health probe.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using CyviRel.AinoMetadataClient;
using CyviRel.AinoMetadataClient.Model.Batch;
using CyviRel.AinoMetadataClient.Model.Job;
using CyviRel.AinoMetadataClient.Model.RateLimiting;
using CyviRel.AinoMetadataClient.Model.ValueList;
using CyviRel.ServerBackends.Client.Http;
using CyviRel.ServerBackends.Common.Model;
using Newtonsoft.Json.Linq;
using Xunit;

namespace Backend.Tests.AinoMetadataClient
{
	/// <summary>
	/// Drives AinoMetadataHttpClient (007 on 032's AbstractClient) against a metadata service on 127.0.0.1.
	/// </summary>
	public class AinoMetadataHttpClientTests
	{
		/// <summary>
		/// The service: /login hands out bearer tokens, every other route wants a live one.
		/// </summary>
		private sealed class FakeService : IDisposable
		{
			/// <summary>
			/// The handler runs for every request and answers /login itself; it passes /up, and
			/// other paths holding a live token, to Route.
			/// </summary>
			public readonly LoopbackHttpServer Server;
			/// <summary>
			/// The handler and the tests lock on this list and on LiveTokens before they use them.
			/// </summary>
			public readonly List<LoopbackHttpServer.Request> Requests = new List<LoopbackHttpServer.Request>();
			public readonly HashSet<string> LiveTokens = new HashSet<string>();
			/// <summary>
			/// The number of logins so far; the handler increments it atomically, and it numbers
			/// the tokens.
			/// </summary>
			public int Logins;
			/// <summary>
			/// When set, /login answers 401 and gives no token.
			/// </summary>
			public bool RefuseLogin;
			/// <summary>
			/// By default every route answers with a successful JSON body.
			/// </summary>
			public Func<LoopbackHttpServer.Request, LoopbackHttpServer.Response> Route = r => new LoopbackHttpServer.Response { Body = "{\"success\":true}" };

			public FakeService()
			{
				Server = new LoopbackHttpServer(request =>
				{
					lock (Requests) Requests.Add(request);
					if (request.Path == "/login")
					{
						if (RefuseLogin)
							return new LoopbackHttpServer.Response { Status = 401 };
						// Interlocked.Increment returns the new count, so the first login gives
						// "token-1" and the second "token-2".
						var token = "token-" + Interlocked.Increment(ref Logins);
						lock (LiveTokens) LiveTokens.Add(token);
						return new LoopbackHttpServer.Response { Body = token, ContentType = "text/plain" };
					}
					if (request.Path == "/up")
						return Route(request);
					// Strips the "Bearer " prefix, so "Bearer token-1" is looked up as "token-1";
					// a missing header or an unknown token gets 401, which makes the client log
					// in.
					lock (LiveTokens)
						if (request.Authorization == null || !LiveTokens.Contains(request.Authorization.Substring("Bearer ".Length)))
							return new LoopbackHttpServer.Response { Status = 401 };
					return Route(request);
				});
			}

			/// <summary>
			/// Each call makes a new client for the server's URL; Timeout stays null unless a test
			/// gives one.
			/// </summary>
			public AinoMetadataHttpClient Client(TimeSpan? timeout = null) => new AinoMetadataHttpClient(new HttpClientConfiguration
			{
				Endpoint = Server.Url,
				VaultGuid = "{5D8F1C9A-0000-4000-8000-000000000001}",
				ClientId = "client",
				ClientSecret = "secret",
				ApiKey = "key",
				Timeout = timeout,
			});

			public void Dispose() => Server.Dispose();
		}

		[Fact]
		public async Task EachRouteIsCalledWithItsMethodPathAndData()
		{
			using var service = new FakeService();
			// One canned success body per path; an unknown path gets the plain success.
			service.Route = request => new LoopbackHttpServer.Response
			{
				Body = request.Path switch
				{
					"/batch/create" => "{\"success\":true,\"batchId\":\"b1\"}",
					"/batch/status" => "{\"success\":true,\"batchStatus\":{\"batchId\":\"b1\",\"batchSize\":2,\"jobStates\":{\"inProgress\":2}}}",
					"/batch/results" => "{\"success\":true,\"jobResults\":[{\"jobId\":\"j1\",\"suggestions\":[{\"id\":7,\"dataType\":\"text\",\"textData\":\"Invoice\",\"confidence\":0.9}]}]}",
					"/job/status" => "{\"success\":true,\"status\":{\"jobId\":\"j1\",\"state\":\"completed\",\"vaultState\":\"fetched\"}}",
					"/job/results" => "{\"success\":true,\"jobResults\":{\"jobId\":\"j1\",\"errorCode\":\"noText\"}}",
					"/job/create" => "{\"success\":true,\"successfulJobs\":[{\"jobId\":\"j1\",\"objVer\":{\"type\":0,\"id\":12,\"version\":3}}]}",
					"/ratelimit/status" => "{\"success\":true,\"status\":{\"currentInquiryCount\":5,\"maxInquiryCount\":10}}",
					"/valuelistitem/start" => "{\"success\":true,\"operationId\":\"6f1c2b7e-8a44-4d1e-9a55-2f3e9e0c4b11\"}",
					"/valuelistitem/create" => "{\"success\":true,\"indexTime\":42}",
					_ => "{\"success\":true}",
				}
			};
			using var client = service.Client();
			var none = CancellationToken.None;

			// The calls go in this order, and that order is checked against the recorded requests
			// below.
			Assert.Equal("b1", (await client.CreateBatchAsync(new CreateBatchRequest { Configuration = new BatchConfiguration() }, none)).BatchId);
			var jobs = await client.AddJobsToBatchAsync(new CreateJobsRequest
			{
				BatchId = "b1",
				Jobs = new List<Job> { new Job { ObjVer = new ObjVer { Type = 0, ID = 12, Version = 3 }, ClassId = 1 } }
			}, none);
			Assert.Equal(12, jobs.SuccessfulJobs.Single().ObjVer.ID);
			Assert.Equal(2, (await client.GetBatchStatusAsync(new GetBatchStatusRequest { BatchId = "b1" }, none)).BatchStatus.JobStates[JobState.InProgress]);
			var results = await client.GetBatchResultsAsync(new GetBatchResultsRequest { BatchId = "b1", Limit = 5 }, none);
			Assert.Equal("Invoice", results.JobResults.Single().Suggestions.Single().TextData);
			var status = await client.GetJobStatusAsync(new GetJobStatusRequest { BatchId = "b1", JobId = "j1" }, none);
			Assert.Equal(JobState.Completed, status.Status.State);
			Assert.Equal(CyviRel.AinoMetadataClient.Model.ExtractionErrorCode.NoText,
				(await client.GetJobResultsAsync(new GetJobResultsRequest { BatchId = "b1", JobId = "j1" }, none)).JobResults.ErrorCode);
			Assert.True((await client.ReportJobVaultStatusAsync(new ReportJobVaultStatusRequest
			{
				BatchId = "b1",
				JobVaultStatusReports = new List<JobVaultStatus> { new JobVaultStatus { JobId = "j1", VaultState = JobVaultState.Success } }
			}, none)).Success);
			Assert.True((await client.CancelBatchAsync(new CancelBatchRequest { BatchId = "b1" }, none)).Success);
			Assert.Equal(5, (await client.GetRateLimitStatusAsync(new GetRateLimitStatusRequest(), none)).Status.CurrentInquiryCount);
			var operation = await client.StartValueListOperationAsync(new StartValueListOperationRequest(), none);
			Assert.Equal(42, (await client.AddValueListItemsAsync(new ValueListIndexRequest
			{
				OperationId = operation.OperationId,
				ValueListItems = new[] { new ValueListItem { ValueListId = 3, ValueListItemId = 4, Name = "Finance" } }
			}, none)).IndexTime);
			Assert.True((await client.EndValueListOperationAsync(new EndValueListOperationRequest { OperationId = operation.OperationId }, none)).Success);

			// The first call met a 401 and logged in once; every call then went with that token.
			Assert.Equal(1, service.Logins);
			// The login body carries the configured ClientId and ClientSecret as "clientId" and
			// "secret".
			var login = JObject.Parse(service.Requests.First(r => r.Path == "/login").Body);
			Assert.Equal("client", (string)login["clientId"]);
			Assert.Equal("secret", (string)login["secret"]);
			// The first attempt came before token-1 existed, so it is left out; the twelve calls
			// that remain are the sends with token-1, in call order.
			var calls = service.Requests.Where(r => r.Path != "/login" && r.Authorization == "Bearer token-1").ToList();
			Assert.Equal(new[]
			{
				"POST /batch/create", "POST /job/create", "GET /batch/status", "GET /batch/results", "GET /job/status", "GET /job/results",
				"POST /job/report", "POST /batch/cancel", "GET /ratelimit/status", "POST /valuelistitem/start", "POST /valuelistitem/create", "POST /valuelistitem/end"
			}, calls.Select(r => r.Method + " " + r.Path));

			// GET requests carry the request as a query string; POST requests as camelCase JSON with string enums.
			Assert.Equal("?BatchId=b1&Limit=5&VaultApplicationVersion=", calls[3].Query);
			// calls[6] is the job report; JobVaultState.Success is written as "success".
			Assert.Equal("success", (string)JObject.Parse(calls[6].Body)["jobVaultStatusReports"][0]["vaultState"]);
			Assert.Equal("Finance", (string)JObject.Parse(calls[10].Body)["valueListItems"][0]["name"]);
		}

		[Fact]
		public async Task ExpiredTokenIsRenewedOnceAndRefusedLoginLatches()
		{
			using var service = new FakeService();
			using var client = service.Client();
			// The first call meets a 401 and logs in once.
			await client.CancelBatchAsync(new CancelBatchRequest { BatchId = "b1" }, CancellationToken.None);
			Assert.Equal(1, service.Logins);

			// The token expires: the next call meets a 401, logs in afresh and is sent again with the new token.
			lock (service.LiveTokens) service.LiveTokens.Clear();
			Assert.True((await client.CancelBatchAsync(new CancelBatchRequest { BatchId = "b1" }, CancellationToken.None)).Success);
			Assert.Equal(2, service.Logins);
			// The last recorded request is the retry, sent with the token from the second login.
			Assert.Equal("Bearer token-2", service.Requests.Last().Authorization);

			// A refused login marks the credentials invalid: later calls fail at once, sending nothing.
			lock (service.LiveTokens) service.LiveTokens.Clear();
			service.RefuseLogin = true;
			// The refused login makes the call throw HttpClientException with 401.
			var refused = await Assert.ThrowsAsync<HttpClientException>(() => client.CancelBatchAsync(new CancelBatchRequest(), CancellationToken.None));
			Assert.Equal(System.Net.HttpStatusCode.Unauthorized, refused.StatusCode);
			// The request count after the refusal; the next call must not add to it.
			int sent = service.Requests.Count;
			var latched = await Assert.ThrowsAsync<HttpClientException>(() => client.CancelBatchAsync(new CancelBatchRequest(), CancellationToken.None));
			Assert.Equal(System.Net.HttpStatusCode.Unauthorized, latched.StatusCode);
			Assert.Equal(sent, service.Requests.Count);
		}

		[Fact]
		public async Task SlowAnswerTimesOut()
		{
			using var service = new FakeService();
			// The answer is delayed by 5 seconds against a 300 ms client timeout, so the call
			// throws TimeoutException.
			service.Route = r => new LoopbackHttpServer.Response { Body = "{\"success\":true}", Delay = TimeSpan.FromSeconds(5) };
			using var client = service.Client(TimeSpan.FromMilliseconds(300));
			await Assert.ThrowsAsync<TimeoutException>(() => client.GetBatchStatusAsync(new GetBatchStatusRequest { BatchId = "b1" }, CancellationToken.None));
		}

		[Fact]
		public async Task ErrorBodyIsHandedBackAsTheResponse()
		{
			using var service = new FakeService();
			// A 429 with a JSON body does not throw; the body is read into the response, with its
			// Success, Message and HttpStatusCode.
			service.Route = r => new LoopbackHttpServer.Response { Status = 429, Body = "{\"success\":false,\"message\":\"quota used\",\"httpStatusCode\":429}" };
			using var client = service.Client();
			var response = await client.CreateBatchAsync(new CreateBatchRequest(), CancellationToken.None);
			Assert.False(response.Success);
			Assert.Equal("quota used", response.Message);
			Assert.Equal(429, response.HttpStatusCode);
		}

		[Fact]
		public async Task HealthProbeAsksUp()
		{
			using var service = new FakeService();
			// An empty 200 from /up gives (true, "OK"); the only request recorded is /up, because
			// /up needs no token and so no login happens.
			service.Route = r => new LoopbackHttpServer.Response { Body = "" };
			using var client = service.Client();
			Assert.Equal(Tuple.Create(true, "OK"), await client.HealthCheckAsync());
			Assert.Equal("/up", service.Requests.Single().Path);

			// A 503 gives false and a message that begins with the contact failure text.
			service.Route = r => new LoopbackHttpServer.Response { Status = 503 };
			var (healthy, message) = await client.HealthCheckAsync();
			Assert.False(healthy);
			Assert.StartsWith("Could not contact remote service:", message);
		}
	}
}
