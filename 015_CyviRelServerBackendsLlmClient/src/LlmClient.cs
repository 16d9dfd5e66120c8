/*
 * Turns each ILlmService call into a JSON POST through AbstractClient's PostJsonAsync. Before the
 * base class takes a configuration, Configure gives it the camelCase serializer settings when it
 * has none. StartValueListIndexOperationAsync gives the ID that later ValueListIndexAsync batches
 * and the completing request carry.
 */
using CyviRel.ServerBackends.Client.Http;
using CyviRel.ServerBackends.Llm.Client.Extract;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using Newtonsoft.Json.Serialization;
using System.Threading;
using System.Threading.Tasks;

namespace CyviRel.ServerBackends.Llm.Client
{
    /// <summary>
    /// HTTP client of the cloud LLM service (login, retry on 401 and health probe come from <see cref="AbstractClient"/>).
    /// JSON is camelCase with enums as camelCase names; unset fields are left out.
    /// </summary>
    public class LlmClient : AbstractClient, ILlmService
    {
        public LlmClient(HttpClientConfiguration configuration)
            : base(configuration)
        {
        }

        public override void Configure(HttpClientConfiguration configuration)
        {
            base.Configure(ApplySerializationSettings(configuration));
        }

        private static HttpClientConfiguration ApplySerializationSettings(HttpClientConfiguration configuration)
        {
            // Settings the caller already set are kept as they are, and a null configuration is
            // passed on unchanged.
            if (configuration != null && configuration.JsonSerializerSettings == null)
            {
                var settings = new JsonSerializerSettings
                {
                    NullValueHandling = NullValueHandling.Ignore,
                    ContractResolver = new CamelCasePropertyNamesContractResolver(),
                };
                settings.Converters.Add(new StringEnumConverter(new CamelCaseNamingStrategy()));
                configuration.JsonSerializerSettings = settings;
            }
            return configuration;
        }

        public Task<ExtractResponse> ExtractAsync(ExtractRequest request, CancellationToken cancellationToken)
        {
            return PostJsonAsync<ExtractRequest, ExtractResponse>("/extract", request, true, cancellationToken);
        }

        public async Task<string> StartValueListIndexOperationAsync(CancellationToken cancellationToken)
        {
            // The body is an empty JSON object, "{}", because the start call needs no fields; only
            // the answer's OperationId is returned.
            var response = await PostJsonAsync<object, ValueListIndexOperation>("/valuelist/start", new object(), true, cancellationToken);
            return response.OperationId;
        }

        public Task ValueListIndexAsync(ValueListIndexRequest request, CancellationToken cancellationToken)
        {
            // The answer is parsed as a ValueListIndexOperation but returned only as a plain Task,
            // so callers learn only that the call completed.
            return PostJsonAsync<ValueListIndexRequest, ValueListIndexOperation>("/valuelist/index", request, true, cancellationToken);
        }
    }
}
