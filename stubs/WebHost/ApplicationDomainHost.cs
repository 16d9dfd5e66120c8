// Stand-in for the web server of the web app (see README): the part of the host that lives in the application's
// domain, where it sets up the in-memory vault server and runs each request through HttpRuntime.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;
using System.Web;
using System.Web.Hosting;
using System.Xml.Linq;
using CyviRelAPI;

namespace WebHost
{
	[Serializable]
	public class RequestData
	{
		public string Method;
		public string RawUrl;
		public KeyValuePair<string, string>[] Headers;
		public byte[] Body;
		public int LocalPort;
		public int RemotePort;
	}

	[Serializable]
	public class ResponseData
	{
		public int Status = 200;
		public string StatusDescription;
		public List<KeyValuePair<string, string>> Headers = new List<KeyValuePair<string, string>>();
		public byte[] Body;
	}

	public class ApplicationDomainHost : MarshalByRefObject
	{
		/// <summary>The URL Rewrite rules of web.config (system.webServer/rewrite/rules): pattern, target, query kept.</summary>
		private List<(Regex pattern, string target, bool appendQuery)> rules;

		public override object InitializeLifetimeService() => null;

		/// <summary>
		/// Reads the rewrite rules and fills the vault server: each --vault={GUID},name adds a vault, each
		/// --user=name:password a login account with a user in every vault, each --token=token:plugin:account a token
		/// the authentication plugin accepts for the account, each --valuelist=name a value list, each
		/// --propertydef=alias a text property definition of that name and alias and each --document=title a document
		/// in every vault.
		/// </summary>
		public void Start(string[] args)
		{
			var config = XDocument.Load(Path.Combine(HttpRuntime.AppDomainAppPath, "web.config"));
			rules = config.Descendants("rewrite").Elements("rules").Elements("rule")
				.Where(r => (string)r.Attribute("enabled") != "false" && (string)r.Element("action")?.Attribute("type") == "Rewrite")
				.Select(r => (new Regex((string)r.Element("match").Attribute("url"), (string)r.Element("match").Attribute("ignoreCase") == "false" ? RegexOptions.None : RegexOptions.IgnoreCase),
					(string)r.Element("action").Attribute("url"), (string)r.Element("action").Attribute("appendQueryString") != "false"))
				.ToList();
			// As an installation does, the product's version key (the site's settings key's parent's parent) names the
			// installation's folder, from which the authentication plugins' web parts are loaded.
			string settingsKey = PRIVITOR.Utils.Helper.GetGlobalKey(new CyviRelServerApplicationClass().GetAPIVersion().Display);
			using (var key = Microsoft.Win32.Registry.LocalMachine.CreateSubKey(settingsKey.Substring(0, settingsKey.IndexOf("\\Server\\"))))
				key.SetValue("InstallDir", AppDomain.CurrentDomain.BaseDirectory);
			foreach (var arg in args)
			{
				if (arg.StartsWith("--vault="))
				{
					var parts = arg.Substring(8).Split(new[] { ',' }, 2);
					InMemoryServer.AddVault(parts[0], parts.Length > 1 ? parts[1] : parts[0]);
				}
			}
			foreach (var arg in args.Where(a => a.StartsWith("--user=")))
			{
				var parts = arg.Substring(7).Split(new[] { ':' }, 2);
				InMemoryServer.AddLoginAccount(parts[0], parts.Length > 1 ? parts[1] : "");
			}
			foreach (var arg in args.Where(a => a.StartsWith("--token=")))
			{
				var parts = arg.Substring(8).Split(new[] { ':' }, 3);
				InMemoryServer.PluginTokens[parts[0]] = (parts[1], parts[2]);
			}
			// Each vault gets the value lists and documents given, made by its administrator (user 1).
			foreach (var vault in InMemoryServer.Vaults)
			{
				var session = vault.Store.LogIn(1);
				foreach (var arg in args.Where(a => a.StartsWith("--valuelist=")))
				{
					int id = vault.Store.NextID(vault.Store.ObjectTypes);
					vault.Store.ObjectTypes[id] = new ObjType { ID = id, NameSingular = arg.Substring(12), RealObjectType = false };
				}
				foreach (var arg in args.Where(a => a.StartsWith("--propertydef=")))
				{
					int id = vault.Store.NextID(vault.Store.PropertyDefs);
					vault.Store.PropertyDefs[id] = new PropertyDef { ID = id, Name = arg.Substring(14), DataType = GalreNixType.MFDatatypeText };
					vault.Store.PropertyDefAliases[arg.Substring(14)] = id;
				}
				foreach (var arg in args.Where(a => a.StartsWith("--document=")))
				{
					var title = new PropertyValueClass { PropertyDef = 0 };
					title.TypedValue.SetValue(GalreNixType.MFDatatypeText, arg.Substring(11));
					var properties = new PropertyValuesClass();
					properties.Add(-1, title);
					session.ObjectOperations.CreateNewObject(0, properties);
				}
			}
		}

		public ResponseData Process(RequestData request)
		{
			string url = request.RawUrl;
			int q = url.IndexOf('?');
			// The path decoded (as IIS hands it on); the query stays as it came.
			string path = Uri.UnescapeDataString(q < 0 ? url : url.Substring(0, q));
			string query = q < 0 ? "" : url.Substring(q + 1);
			foreach (var rule in rules)
			{
				var match = rule.pattern.Match(path.TrimStart('/'));
				if (!match.Success)
					continue;
				string target = Regex.Replace(rule.target, @"\{R:(\d+)\}", m => match.Groups[int.Parse(m.Groups[1].Value)].Value);
				int tq = target.IndexOf('?');
				string targetQuery = tq < 0 ? "" : target.Substring(tq + 1);
				path = "/" + (tq < 0 ? target : target.Substring(0, tq)).TrimStart('/');
				query = rule.appendQuery && query.Length > 0 ? (targetQuery.Length > 0 ? targetQuery + "&" + query : query) : targetQuery;
				break;
			}
			// The rewritten path reaches the handler in the query (restPath): System.Web refuses a ':' in a path, so the
			// path it gets ends before the segment that holds one.
			if (path.Contains(":"))
				path = path.Substring(0, path.LastIndexOf('/', path.IndexOf(':')));
			var worker = new WorkerRequest(request, path, query);
			// Each request runs on a thread of its own in the application's domain: Response.End (a redirect, a
			// transfer) ends a request by aborting its thread, and an abort the framework leaves pending must not reach
			// a thread that goes on serving (under Mono it surfaced on the caller's next cross-domain call).
			bool aborted = false;
			var thread = new Thread(() =>
			{
				try
				{
					HttpRuntime.ProcessRequest(worker);
				}
				catch (ThreadAbortException)
				{
					aborted = true;
					Thread.ResetAbort();
				}
			});
			thread.Start();
			thread.Join();
			if (aborted && !worker.Done.WaitOne(0))
				worker.EndOfRequest();
			worker.Done.WaitOne();
			return worker.Response;
		}
	}

	/// <summary>One request handed to the framework, and the response it writes.</summary>
	internal class WorkerRequest : SimpleWorkerRequest
	{
		private readonly RequestData request;
		private readonly string filePath;
		private readonly string pathInfo;
		private readonly string query;
		private readonly MemoryStream body = new MemoryStream();

		public WorkerRequest(RequestData request, string path, string query) : base(path.TrimStart('/'), query, TextWriter.Null)
		{
			this.request = request;
			this.query = query;
			// The file path ends at the first segment with an extension ("/REST.aspx/objects" has the path info "/objects").
			var segments = path.Split('/');
			int file = Array.FindIndex(segments, s => s.Contains("."));
			filePath = file < 0 ? path : string.Join("/", segments.Take(file + 1));
			pathInfo = file < 0 ? "" : path.Substring(filePath.Length);
		}

		public ManualResetEvent Done { get; } = new ManualResetEvent(false);
		public ResponseData Response { get; } = new ResponseData();

		public override string GetHttpVerbName() => request.Method;
		public override string GetUriPath() => filePath + pathInfo;
		public override string GetFilePath() => filePath;
		public override string GetPathInfo() => pathInfo;
		public override string GetQueryString() => query;
		public override string GetRawUrl() => request.RawUrl;
		public override string GetRemoteAddress() => "127.0.0.1";
		public override int GetRemotePort() => request.RemotePort;
		public override string GetLocalAddress() => "127.0.0.1";
		public override int GetLocalPort() => request.LocalPort;
		public override string GetServerName() => "127.0.0.1";

		public override string GetKnownRequestHeader(int index) => Header(GetKnownRequestHeaderName(index));

		public override string[][] GetUnknownRequestHeaders() =>
			request.Headers.Where(h => GetKnownRequestHeaderIndex(h.Key) < 0).Select(h => new[] { h.Key, h.Value }).ToArray();

		public override string GetUnknownRequestHeader(string name) => Header(name);

		private string Header(string name) =>
			request.Headers.Where(h => string.Equals(h.Key, name, StringComparison.OrdinalIgnoreCase)).Select(h => h.Value).FirstOrDefault();

		public override byte[] GetPreloadedEntityBody() => request.Body;
		public override bool IsEntireEntityBodyIsPreloaded() => true;
		public override int ReadEntityBody(byte[] buffer, int size) => 0;

		public override void SendStatus(int statusCode, string statusDescription)
		{
			Response.Status = statusCode;
			Response.StatusDescription = statusDescription;
		}

		public override void SendKnownResponseHeader(int index, string value) =>
			Response.Headers.Add(new KeyValuePair<string, string>(GetKnownResponseHeaderName(index), value));

		public override void SendUnknownResponseHeader(string name, string value) =>
			Response.Headers.Add(new KeyValuePair<string, string>(name, value));

		public override void SendResponseFromMemory(byte[] data, int length) => body.Write(data, 0, length);

		public override void SendResponseFromFile(string filename, long offset, long length)
		{
			using (var file = File.OpenRead(filename))
			{
				file.Seek(offset, SeekOrigin.Begin);
				var buffer = new byte[length < 0 ? file.Length - offset : length];
				int read = file.Read(buffer, 0, buffer.Length);
				body.Write(buffer, 0, read);
			}
		}

		public override void SendResponseFromFile(IntPtr handle, long offset, long length) => throw new NotSupportedException();

		public override void FlushResponse(bool finalFlush)
		{
		}

		public override void EndOfRequest()
		{
			Response.Body = body.ToArray();
			Done.Set();
		}
	}
}
