using Google.Protobuf;
using Google.Protobuf.Collections;
using CyviRel;
using PriteMex.BL.Common;
using Microsoft.Extensions.Logging;
using static PriteMex.Helpers.Utilities;

namespace PriteMex.BL.Services
{
    public class BaseService
    {
        private static readonly Lazy<ILogger> log = Logging.CreateLogger("BaseService");

        #region Extension Function

        public const string CYVIREL_SESSION_HEADER = "cyvirel-session-id-bin";
        public const string CYVIREL_IS_REMOTE_CALL_HEADER = "cyvirel-is-remote-call";

        /// <summary>
        /// Executes the Anonymous Extension Method at the Vault
        /// </summary>
        /// <param name="vaultDns">The URL of Vault</param>
        /// <param name="methodName">The name of anonymous method to be executed</param>
        /// <param name="httpMethod">The HTTP method</param>
        /// <param name="queryString">The query string </param>
        /// <param name="httpHeaders">The http header keyValue pairs</param>
        /// <param name="requestBody">Data send in Request</param>
        /// <param name="responseBody">Data send back in Response</param>
        /// <param name="responseHttpHeaders">KeyValue pair of Headers send back</param>
        public static void ExecuteAnonymousExtensionMethod(
            string vaultDns,
            string methodName,
            string httpMethod,
            string queryString,
            RepeatedField<NamedValue> httpHeaders,
            ByteString requestBody,
            out ByteString responseBody,
            out RepeatedField<NamedValue> responseHttpHeaders)
        {
            // Only header names are logged, not their values. A null header list logs as empty.
            log.Value.LogDebug("ExecuteAnonymousExtensionMethod:\nDNS: {0}\nMethod: {1}\nHTTPMethod: {2}\nQuery: {3}\nHeaders: {4}\nBody: {5}\n", vaultDns, methodName, httpMethod, queryString, string.Join(", ", httpHeaders?.Select(header => header.Key) ?? Enumerable.Empty<string>()), requestBody);

            // HttpPath receives the queryString argument, which the controller fills with the
            // request path plus query.
            var request = new ExecuteAnonymousExtensionMethodRequest()
            {
                RequestBody = requestBody,
                VaultDns = vaultDns,
                MethodIdentifier = methodName,
                HttpPath = queryString,
                HttpHeaders = { httpHeaders },
                HttpMethod = httpMethod,
            };
            // This is a blocking call. The first call here also creates the gRPC client from
            // Settings.GRPCHostUrl.
            var response = CyviRelGRPC.Client.Value.VaultExtensionMethodsClient.ExecuteAnonymousExtensionMethod(request);

            // A null response leaves both outputs null, and callers have to handle that.
            responseBody = response?.ResponseBody;
            responseHttpHeaders = response?.ResponseHttpHeaders;
            log.Value.LogDebug("ExecuteAnonymousExtensionMethod response:\nResponse Body: {0}\nResponse Headers: {1}\n", responseBody, string.Join(", ", responseHttpHeaders?.Select(header => header.Key) ?? Enumerable.Empty<string>()));
        }
        #endregion
    }
}
