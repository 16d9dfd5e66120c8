using System;
using System.IO;
using System.Net;
using System.Text;
using System.Threading.Tasks;

namespace Backend.Tests
{
	/// <summary>
	/// An HTTP server on 127.0.0.1 that answers each request with the test's handler.
	/// </summary>
	public sealed class LoopbackHttpServer : IDisposable
	{
		public sealed class Request
		{
			public string Method, Path, Query, Body, Authorization;
		}

		public sealed class Response
		{
			public int Status = 200;
			public string Body = "";
			public string ContentType = "application/json";
			public TimeSpan Delay = TimeSpan.Zero;
		}

		private readonly HttpListener listener = new HttpListener();
		private readonly Func<Request, Response> handler;

		public string Url { get; }

		public LoopbackHttpServer(Func<Request, Response> handler)
		{
			this.handler = handler;
			Url = $"http://127.0.0.1:{SolutionProgram.FreePort()}";
			listener.Prefixes.Add(Url + "/");
			listener.Start();
			Task.Run(Serve);
		}

		private async Task Serve()
		{
			while (listener.IsListening)
			{
				HttpListenerContext context;
				// Once the listener is closed, GetContextAsync throws and the loop returns.
				try { context = await listener.GetContextAsync(); }
				catch (Exception) { return; }
				// Each request runs on its own task, so a delayed response does not hold up the
				// next accept.
				_ = Task.Run(async () =>
				{
					var request = new Request
					{
						Method = context.Request.HttpMethod,
						Path = context.Request.Url.AbsolutePath,
						Query = context.Request.Url.Query,
						Body = new StreamReader(context.Request.InputStream).ReadToEnd(),
						Authorization = context.Request.Headers["Authorization"],
					};
					var response = handler(request);
					try
					{
						// A positive Delay holds the response back before anything is written.
						if (response.Delay > TimeSpan.Zero)
							await Task.Delay(response.Delay);
						var bytes = Encoding.UTF8.GetBytes(response.Body);
						context.Response.StatusCode = response.Status;
						context.Response.ContentType = response.ContentType;
						await context.Response.OutputStream.WriteAsync(bytes, 0, bytes.Length);
						context.Response.Close();
					}
					catch (Exception) { }
				});
			}
		}

		public void Dispose()
		{
			listener.Close();
		}
	}
}
