/*
 * Wraps the gRPC default call invoker so that outgoing calls carry a remote-call flag, a new
 * activity ID and, when one is set, the session ID. Cookies the server returns are replayed on
 * later calls. When the caller gives no headers, CreateMetadataForCall builds them, adding the
 * stored cookies. CreateCall then fills in any of the three fixed headers that are still missing.
 * On the async unary path, ProcessResponseHeadersAsync stores each set-cookie entry in the shared
 * Cookies dictionary that CreateMetadataForCall reads back. Failures caught on the call, header
 * and stream-reading paths are rethrown through the CyviRelException helpers.
 */
using CyviRel.Common.Definitions;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;

namespace CyviRel.ClientLib
{
	/// <summary>
	/// Call invoker that adds session, activity and remote-call headers to every call. It also
	/// remembers server cookies and maps RPC failures to CyviRelException.
	/// </summary>
	internal class CyviRelCallInvoker : Grpc.Core.DefaultCallInvoker
	{
		/// <summary>
		/// Keyed by cookie name, so a later set-cookie with the same name replaces the earlier
		/// value. The dictionary is concurrent, so parallel calls can store and read cookies at the
		/// same time.
		/// </summary>
		private ConcurrentDictionary<string, Cookie> Cookies { get; } = new ConcurrentDictionary<string, Cookie>();

		public CyviRelCallInvoker(Grpc.Core.Channel channel) : base(channel)
		{
		}

		/// <summary>
		/// Each header is added only when it is absent, so values already supplied by the caller or
		/// by CreateMetadataForCall win. Keys ending in -bin are gRPC binary headers and take byte
		/// arrays. That is why the raw session bytes are used, and why the activity ID is the 16
		/// bytes of a new Guid, created once for each call that lacks one.
		/// </summary>
		protected override Grpc.Core.CallInvocationDetails<TRequest, TResponse> CreateCall<TRequest, TResponse>(Grpc.Core.Method<TRequest, TResponse> method, string host, Grpc.Core.CallOptions options)
		{
			// Default CallOptions can have null headers, so an empty collection is needed before
			// anything can be added.
			if (options.Headers == null)
			{
				options = options.WithHeaders(new Grpc.Core.Metadata());
			}

			if (options.Headers.All(h => h.Key != "cyvirel-is-remote-call"))
			{
				options.Headers.Add("cyvirel-is-remote-call", "true");
			}

			if (SessionId != null)
			{
				if (options.Headers.All(h => h.Key != "cyvirel-session-id-bin"))
				{
					options.Headers.Add("cyvirel-session-id-bin", SessionId);
				}
			}

			if (options.Headers.All(h => h.Key != "cyvirel-activity-id-bin"))
			{
				options.Headers.Add("cyvirel-activity-id-bin", Guid.NewGuid().ToByteArray());
			}
			return base.CreateCall(method, host, options);
		}

		/// <summary>
		/// Cookies are sent only when the caller passes no headers, because only then is
		/// CreateMetadataForCall used. The response headers of a blocking call are never read, so
		/// cookies are not updated on this path.
		/// </summary>
		public override TResponse BlockingUnaryCall<TRequest, TResponse>(Grpc.Core.Method<TRequest, TResponse> method, string host, Grpc.Core.CallOptions options, TRequest request)
		{
			try
			{
				if (options.Headers == null)
				{
					options = options.WithHeaders(CreateMetadataForCall());
				}

				var response = base.BlockingUnaryCall(method, host, options, request);
				return response;
			}
			catch (Grpc.Core.RpcException grpcEx)
			{
				// TryFrom yields null for failures it cannot map; in that case the original
				// RpcException is rethrown unchanged, keeping its stack.
				CyviRelGrpcException mfEx = CyviRelGrpcException.TryFrom(grpcEx);
				if (mfEx != null)
					throw new CyviRelException(mfEx.Message, mfEx);
				else
					throw;
			}
		}

		public override Grpc.Core.AsyncUnaryCall<TResponse> AsyncUnaryCall<TRequest, TResponse>(Grpc.Core.Method<TRequest, TResponse> method, string host, Grpc.Core.CallOptions options, TRequest request)
		{
			if (options.Headers == null)
			{
				options = options.WithHeaders(CreateMetadataForCall());
			}

			// The headers task and the response task are wrapped separately. The first stores
			// cookies; the second maps errors and disposes the call once the response has arrived.
			var baseCall = base.AsyncUnaryCall(method, host, options, request);
			var responseHeaders = ProcessResponseHeadersAsync(baseCall.ResponseHeadersAsync);
			var response = ProcessResponseAsync(baseCall);
			return new Grpc.Core.AsyncUnaryCall<TResponse>(response, responseHeaders, baseCall.GetStatus, baseCall.GetTrailers, baseCall.Dispose);
		}

		public override Grpc.Core.AsyncServerStreamingCall<TResponse> AsyncServerStreamingCall<TRequest, TResponse>(Grpc.Core.Method<TRequest, TResponse> method, string host, Grpc.Core.CallOptions options, TRequest request)
		{
			// Headers are always rebuilt here, so any headers passed in options are replaced by
			// the cookie, session and activity set.
			options = options.WithHeaders(CreateMetadataForCall());
			var baseCall = base.AsyncServerStreamingCall(method, host, options, request);
			return new Grpc.Core.AsyncServerStreamingCall<TResponse>
				(
					new CyviRelAsyncStreamReader<TResponse>(baseCall.ResponseStream),
					baseCall.ResponseHeadersAsync.ContinueWith((System.Threading.Tasks.Task<Grpc.Core.Metadata> t) => CyviRelException.Wrap(t)),
					() => baseCall.GetStatus(),
					() => baseCall.GetTrailers(),
					() => baseCall.Dispose()
				);
		}
		public byte[] SessionId { get; set; }

		/// <summary>
		/// Takes the first name=value pair in a Set-Cookie value: the name stops at '=', ';' or
		/// whitespace, and the value runs to the next ';'. For "sid=abc; Path=/" it yields name
		/// "sid" and value "abc", and the later attributes are ignored.
		/// </summary>
		static readonly Regex CookieParser = new Regex(@"(?<name>[^=;\s]+)[=](?<value>[^;]+)", RegexOptions.Compiled);

		// Cookie that has been received from the server, concise
		// version of Grpc.Core.Metadata.Entry
		private struct Cookie
		{
			public string Name { get; set; }
			public string Value { get; set; }
		}

		private Grpc.Core.Metadata UpdateCookies(Grpc.Core.Metadata metadata)
		{
			UpdateCookies(metadata.Where(entry => entry.Key == "set-cookie"));
			return metadata;
		}

		// Updates the set of received cookies from the given
		// set of Set-Cookie header entries
		private void UpdateCookies(IEnumerable<Grpc.Core.Metadata.Entry> cookies)
		{
			// Just update the cookies set
			foreach (var entry in cookies)
			{
				var newCookie = ParseCookie(entry);
				// The update delegate ignores the old value, so the newest cookie always replaces
				// it.
				Cookies.AddOrUpdate(newCookie.Name, newCookie, (string key, Cookie old) => newCookie);
			}
		}

		private static Cookie ParseCookie(Grpc.Core.Metadata.Entry entry)
		{
			var match = CookieParser.Match(entry.Value);
			if (!match.Success)
			{
				// A value with no name=value pair throws here; on the async path,
				// ProcessResponseHeadersAsync turns this into a CyviRel exception.
				throw new ArgumentException(entry.Value, "entry");
			}

			// With only named groups in the pattern, .NET numbers them in order, so group 1 is the
			// name and group 2 is the value.
			return new Cookie()
			{
				Name = match.Groups[1].Value,
				Value = match.Groups[2].Value,
			};
		}

		/// <summary>
		/// Failures, including a malformed cookie, surface as CyviRel exceptions through the
		/// headers task.
		/// </summary>
		private async Task<Grpc.Core.Metadata> ProcessResponseHeadersAsync(Task<Grpc.Core.Metadata> responseHeaders)
		{
			try
			{
				var responseHeadersAwaited = await responseHeaders;
				UpdateCookies(responseHeadersAwaited);
				return responseHeadersAwaited;
			}
			catch (Exception ex)
			{
				throw CyviRelException.Create(ex);
			}
		}

		private static async Task<TResponse> ProcessResponseAsync<TResponse>(Grpc.Core.AsyncUnaryCall<TResponse> baseCall)
		{
			try
			{
				var response = await baseCall;
				return response;
			}
			catch (Exception ex)
			{
				throw CyviRelException.Create(ex);
			}
			finally
			{
				// Runs after both success and failure, so the call's resources are released as
				// soon as the response has been awaited.
				baseCall.Dispose();
			}
		}

		// Creates new options that contain the cookies, session ID
		// (if present), and in-proc header
		private Grpc.Core.Metadata CreateMetadataForCall()
		{
			var result = new Grpc.Core.Metadata();
			// Each cookie is written as name=value followed by "; ", for example "a=1; b=2; ". The
			// header is left out when no cookies have been stored. The order follows the
			// dictionary's enumeration and is not fixed.
			var cookieFieldVal = "";
			foreach (var cookie in Cookies.Values)
				cookieFieldVal += cookie.Name + "=" + cookie.Value + "; ";
			if(cookieFieldVal.Length > 0)
				result.Add("cookie", cookieFieldVal);

			if (result.All(h => h.Key != "cyvirel-is-remote-call"))
			{
				result.Add("cyvirel-is-remote-call", "true");
			}

			if (SessionId != null)
			{
				if (result.All(h => h.Key != "cyvirel-session-id-bin"))
				{
					result.Add("cyvirel-session-id-bin", SessionId);
				}
			}

			if (result.All(h => h.Key != "cyvirel-activity-id-bin"))
			{
				result.Add("cyvirel-activity-id-bin", Guid.NewGuid().ToByteArray());
			}

			return result;
		}

		/// <summary>
		/// Wraps a response stream so errors raised while reading become CyviRel exceptions.
		/// Current passes straight through to the inner reader.
		/// </summary>
		public class CyviRelAsyncStreamReader<TItem> : Grpc.Core.IAsyncStreamReader<TItem>
		{
			public Grpc.Core.IAsyncStreamReader<TItem> Inner { get; }

			public CyviRelAsyncStreamReader(Grpc.Core.IAsyncStreamReader<TItem> inner)
			{
				// A null inner reader is rejected at construction, so MoveNext and Current never
				// need to check for it.
				if (inner == null)
					throw new ArgumentNullException(nameof(inner));
				Inner = inner;
			}

			public async Task<bool> MoveNext(CancellationToken cancellationToken)
			{
				try
				{
					var result = await Inner.MoveNext(cancellationToken);
					return result;
				}
				catch (Exception ex)
				{
					throw CyviRelException.Create(ex);
				}
			}

			public TItem Current => Inner.Current;
		}
	}
}
