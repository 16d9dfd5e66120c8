// Stand-in for the web server of the web app (see README): IIS can't be had and Debian's xsp4 crashes at start, so
// this host serves a System.Web application on 127.0.0.1 through the framework's own hosting, applies the
// application's URL rewrite rules as IIS's URL Rewrite module does, and sets up the in-memory vault server that the
// application reaches through the vault API stand-in.
//   mono WebHost.exe --port=7780 --root=024_GARTANO --vault={GUID},Sample --user=alice:secret
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Threading;
using System.Web.Hosting;

namespace WebHost
{
	public static class Program
	{
		public static int Main(string[] args)
		{
			string port = Argument(args, "port") ?? "7780";
			string root = Path.GetFullPath(Argument(args, "root") ?? ".");
			// The framework loads the host's class into the application's domain from the application's bin folder.
			string self = typeof(Program).Assembly.Location;
			string copy = Path.Combine(root, "bin", Path.GetFileName(self));
			if (!File.Exists(copy) || File.GetLastWriteTimeUtc(copy) != File.GetLastWriteTimeUtc(self))
				File.Copy(self, copy, true);
			var host = (ApplicationDomainHost)ApplicationHost.CreateApplicationHost(typeof(ApplicationDomainHost), "/", root);
			host.Start(args);

			var listener = new HttpListener();
			string prefix = $"http://127.0.0.1:{port}/";
			listener.Prefixes.Add(prefix);
			listener.Start();
			Console.WriteLine("Listening on " + prefix);
			while (listener.IsListening)
			{
				var context = listener.GetContext();
				ThreadPool.QueueUserWorkItem(_ => Serve(host, context));
			}
			return 0;
		}

		private static string Argument(string[] args, string name) =>
			args.Where(a => a.StartsWith("--" + name + "=")).Select(a => a.Substring(name.Length + 3)).LastOrDefault();

		private static void Serve(ApplicationDomainHost host, HttpListenerContext context)
		{
			var request = context.Request;
			var response = context.Response;
			try
			{
				var body = new MemoryStream();
				request.InputStream.CopyTo(body);
				var call = new RequestData
				{
					Method = request.HttpMethod,
					RawUrl = request.RawUrl,
					Headers = request.Headers.AllKeys.Select(k => new KeyValuePair<string, string>(k, request.Headers[k])).ToArray(),
					Body = body.ToArray(),
					LocalPort = request.LocalEndPoint.Port,
					RemotePort = request.RemoteEndPoint?.Port ?? 0,
				};
				var answer = host.Process(call);
				response.StatusCode = answer.Status;
				response.StatusDescription = answer.StatusDescription ?? "";
				foreach (var header in answer.Headers)
				{
					if (string.Equals(header.Key, "Content-Length", StringComparison.OrdinalIgnoreCase) || string.Equals(header.Key, "Transfer-Encoding", StringComparison.OrdinalIgnoreCase))
						continue;
					response.AppendHeader(header.Key, header.Value);
				}
				response.ContentLength64 = answer.Body.Length;
				response.OutputStream.Write(answer.Body, 0, answer.Body.Length);
			}
			catch (Exception ex)
			{
				// A request HttpListener answered itself (411 for a PUT without a length) has no response left to write.
				Console.Error.WriteLine(ex);
				try
				{
					response.StatusCode = 500;
					response.Close();
				}
				catch (ObjectDisposedException)
				{
				}
				return;
			}
			response.Close();
		}
	}
}
