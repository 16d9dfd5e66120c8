// Stand-in for the cloud LLM service (see README), which can't be had: an HttpListener on 127.0.0.1 answering the
// calls of 015's LlmClient. Login takes the API key the stand-in was started with and gives a bearer token; the
// value-list index operations keep the items sent, per vault; an extraction reads the request's files as text and
// suggests, for each described property, the value written after the property's name ("Name: value"), and for a
// lookup property the indexed items of its value list that the text names, more confidently the more often named.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using CyviRel.ServerBackends.Common.Model;
using CyviRel.ServerBackends.Llm.Client.Extract;
using CyviRel.ServerBackends.Llm.Client.Model;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using Newtonsoft.Json.Serialization;

namespace LlmCloudService
{
	public sealed class LlmCloudServer : IDisposable
	{
		private static readonly JsonSerializerSettings JsonSettings = new JsonSerializerSettings
		{
			NullValueHandling = NullValueHandling.Ignore,
			ContractResolver = new CamelCasePropertyNamesContractResolver(),
			Converters = { new StringEnumConverter(new CamelCaseNamingStrategy()) },
		};

		private readonly HttpListener listener = new HttpListener();
		private readonly string apiKey;
		private readonly object sync = new object();
		/// <summary>Issued tokens and the vault each was issued for.</summary>
		private readonly Dictionary<string, string> tokens = new Dictionary<string, string>();
		/// <summary>Open index operations: their vault and the items sent so far.</summary>
		private readonly Dictionary<string, (string Vault, List<ValueListIndexRequest.ValueListItem> Items)> operations =
			new Dictionary<string, (string, List<ValueListIndexRequest.ValueListItem>)>();
		private Thread thread;

		public LlmCloudServer(int port, string apiKey)
		{
			this.apiKey = apiKey;
			this.Endpoint = $"http://127.0.0.1:{port}";
			this.listener.Prefixes.Add(this.Endpoint + "/");
		}

		public string Endpoint { get; }

		/// <summary>Each vault's value-list index: the items of its last completed operation.</summary>
		public Dictionary<string, List<ValueListIndexRequest.ValueListItem>> ValueListIndex { get; } =
			new Dictionary<string, List<ValueListIndexRequest.ValueListItem>>(StringComparer.OrdinalIgnoreCase);

		public void Start()
		{
			this.listener.Start();
			this.thread = new Thread(this.Serve) { IsBackground = true, Name = "LlmCloudServer" };
			this.thread.Start();
		}

		public void Dispose()
		{
			this.listener.Close();
		}

		private void Serve()
		{
			while (this.listener.IsListening)
			{
				HttpListenerContext context;
				try
				{
					context = this.listener.GetContext();
				}
				catch (Exception)
				{
					return;
				}
				ThreadPool.QueueUserWorkItem(_ => this.Answer(context));
			}
		}

		private void Answer(HttpListenerContext context)
		{
			var response = context.Response;
			try
			{
				string body;
				using (var reader = new StreamReader(context.Request.InputStream, Encoding.UTF8))
					body = reader.ReadToEnd();
				var (status, answer) = this.Route(context.Request.HttpMethod, context.Request.Url.AbsolutePath, context.Request.Headers["Authorization"], body);
				response.StatusCode = status;
				var bytes = Encoding.UTF8.GetBytes(answer ?? "");
				response.ContentType = "application/json";
				response.OutputStream.Write(bytes, 0, bytes.Length);
			}
			catch (Exception ex)
			{
				response.StatusCode = 500;
				var bytes = Encoding.UTF8.GetBytes(ex.Message);
				response.OutputStream.Write(bytes, 0, bytes.Length);
			}
			finally
			{
				response.Close();
			}
		}

		private (int Status, string Body) Route(string method, string path, string authorization, string body)
		{
			if (method == "GET" && path == "/up")
				return (200, "\"OK\"");
			if (method != "POST")
				return (404, null);
			if (path == "/login")
				return this.LogIn(body);
			string vault;
			lock (this.sync)
				if (authorization == null || !authorization.StartsWith("Bearer ") || !this.tokens.TryGetValue(authorization.Substring(7), out vault))
					return (401, null);
			switch (path)
			{
				case "/valuelist/start":
					var operationId = Guid.NewGuid().ToString();
					lock (this.sync)
						this.operations[operationId] = (vault, new List<ValueListIndexRequest.ValueListItem>());
					return (200, Serialize(new ValueListIndexOperation { OperationId = operationId }));
				case "/valuelist/index":
					return this.Index(vault, JsonConvert.DeserializeObject<ValueListIndexRequest>(body, JsonSettings));
				case "/extract":
					return (200, Serialize(this.Extract(vault, JsonConvert.DeserializeObject<ExtractRequest>(body, JsonSettings))));
				default:
					return (404, null);
			}
		}

		private (int, string) LogIn(string body)
		{
			var login = JsonConvert.DeserializeObject<Dictionary<string, string>>(body);
			if (login == null || !login.TryGetValue("apiKey", out var key) || key != this.apiKey)
				return (401, null);
			var token = Guid.NewGuid().ToString("N");
			lock (this.sync)
				this.tokens[token] = login.TryGetValue("vaultGuid", out var vault) ? vault ?? "" : "";
			return (200, token);
		}

		private (int, string) Index(string vault, ValueListIndexRequest request)
		{
			lock (this.sync)
			{
				if (request?.OperationId == null || !this.operations.TryGetValue(request.OperationId, out var operation) || operation.Vault != vault)
					return (404, null);
				if (request.ValueListItems != null)
					operation.Items.AddRange(request.ValueListItems);
				if (request.OperationComplete)
				{
					this.ValueListIndex[vault] = operation.Items;
					this.operations.Remove(request.OperationId);
				}
				return (200, Serialize(new ValueListIndexOperation { OperationId = request.OperationId }));
			}
		}

		private ExtractResponse Extract(string vault, ExtractRequest request)
		{
			var started = DateTime.UtcNow;
			var texts = (request.Files ?? new List<ExtractFile>())
				.Where(f => f.Content != null && !f.Content.Contains((byte)0))
				.Select(f => (f.Name, Text: Encoding.UTF8.GetString(f.Content)))
				.ToList();
			List<ValueListIndexRequest.ValueListItem> index;
			lock (this.sync)
				index = this.ValueListIndex.TryGetValue(vault, out var items) ? items.ToList() : new List<ValueListIndexRequest.ValueListItem>();

			var suggestions = new List<PropertySuggestion>();
			foreach (var property in request.Properties ?? new List<PropertyDescription>())
				foreach (var (name, text) in texts)
					suggestions.AddRange(Suggest(property, name, text, index));
			return new ExtractResponse
			{
				RequestId = Guid.NewGuid().ToString(),
				Suggestions = suggestions,
				Metrics = new PromptMetrics
				{
					Model = "loopback stand-in",
					InvocationCount = 1,
					PromptTokens = texts.Sum(t => t.Text.Split((char[])null, StringSplitOptions.RemoveEmptyEntries).Length),
					CompletionTokens = suggestions.Count,
					RequestTimeMillis = (long)(DateTime.UtcNow - started).TotalMilliseconds,
				},
			};
		}

		private static IEnumerable<PropertySuggestion> Suggest(PropertyDescription property, string fileName, string text, List<ValueListIndexRequest.ValueListItem> index)
		{
			var labelled = Regex.Match(text, "^\\s*" + Regex.Escape(property.Name ?? "") + "\\s*:\\s*(.+?)\\s*$", RegexOptions.Multiline | RegexOptions.IgnoreCase);
			string value = labelled.Success ? labelled.Groups[1].Value : null;
			PropertySuggestion Make(double confidence, string reasoning) => new PropertySuggestion
			{
				Id = property.Id,
				Name = property.Name,
				DataType = property.DataType,
				ValueListId = property.ValueListId,
				Confidence = confidence,
				Reasoning = reasoning,
			};

			if (property.DataType == PropertyDataType.Lookup || property.DataType == PropertyDataType.MultiValueLookup)
			{
				var items = index.Where(i => i.ValueListId == property.ValueListId).ToList();
				if (items.Count == 0)
				{
					if (value != null)
					{
						var byText = Make(0.9, $"\"{property.Name}: {value}\" in {fileName}");
						byText.TextData = value;
						yield return byText;
					}
					yield break;
				}
				foreach (var item in items)
				{
					int mentions = Regex.Matches(text, "\\b" + Regex.Escape(item.Name) + "\\b", RegexOptions.IgnoreCase).Count;
					if (mentions == 0)
						continue;
					var suggestion = Make(1 - Math.Pow(0.5, mentions + 1), $"{item.Name} named {mentions} time(s) in {fileName}");
					suggestion.ValueListItemId = item.ValueListItemId;
					yield return suggestion;
				}
				yield break;
			}

			if (value == null)
				yield break;
			var found = Make(0.9, $"\"{property.Name}: {value}\" in {fileName}");
			switch (property.DataType)
			{
				case PropertyDataType.Integer when long.TryParse(value, out var integer):
					found.IntegerData = integer;
					break;
				case PropertyDataType.Real when double.TryParse(value, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out var real):
					found.RealData = real;
					break;
				case PropertyDataType.Date:
				case PropertyDataType.Time:
				case PropertyDataType.Timestamp:
					if (!DateTime.TryParse(value, System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.AdjustToUniversal, out var date))
						yield break;
					found.DateData = date;
					break;
				case PropertyDataType.Boolean:
					var yes = new[] { "yes", "true" }.Contains(value.ToLowerInvariant());
					if (!yes && !new[] { "no", "false" }.Contains(value.ToLowerInvariant()))
						yield break;
					found.BooleanData = yes;
					break;
				case PropertyDataType.Text:
				case PropertyDataType.MultiLineText:
					found.TextData = value;
					break;
				default:
					yield break;
			}
			yield return found;
		}

		private static string Serialize(object value) => JsonConvert.SerializeObject(value, JsonSettings);
	}
}
