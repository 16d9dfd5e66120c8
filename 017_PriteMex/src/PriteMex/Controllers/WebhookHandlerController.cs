using CyviRel;
using Microsoft.AspNetCore.Cors;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using Microsoft.Extensions.Logging;
using static PriteMex.Helpers.Utilities;
using Google.Protobuf.Collections;
using Google.Protobuf;
using PriteMex.BL.Services;
using Microsoft.AspNetCore;

namespace PriteMex.Controllers
{
    /// <summary>
    /// All routes sit under "webhook". DisableCors keeps the global "CorsPolicy" from applying to
    /// these actions.
    /// </summary>
    [ApiController]
    [Route("webhook")] //localhost/webhook --> endpoint
    [DisableCors]
    public class WebhookHandlerController : ControllerBase
    {
        private readonly ILogger<WebhookHandlerController> logger;
        private readonly HttpContext httpContext;

        /// <summary>
        /// Controllers are created per request, so the captured HttpContext is the context of the
        /// current request.
        /// </summary>
        public WebhookHandlerController(ILogger<WebhookHandlerController> logger, IHttpContextAccessor httpContextAccessor)
        {
            this.logger = logger;
            this.httpContext = httpContextAccessor.HttpContext;
        }

        [HttpGet, Route("verify")] // Endpoint url = http://<webserver-domain>:port>/webhook/verify
        public Task<IActionResult> PingAsync()
        {
            // Health check that returns 200 with a fixed body and makes no vault call.
            IActionResult respondWithPong = Ok("OK 200");
            return Task.FromResult(respondWithPong);
        }




        /// <summary>
        /// Route to get hit by host to call the Anonymous Extension.
        /// Used for M-Files Cloud and Connected Cloud vaults.
        /// Endpoint url = http://<domain>:<port>/webhook/<vaultguid>/<methodname>
        /// </summary>
        /// <param name="vaultGuid">Guid of the vault</param>
        /// <param name="methodName">Name of the Anonymous Extension Method (From the GetAnonmyousExtensionMethodAsync function)<</param>
        /// <returns>Content of anonymous extension</returns>
        [AcceptVerbs("GET", "POST")]
        [Route("{vaultguid}/{methodname}")] // Endpoint url = http://<webserver-domain>:port>/webhook/vaultguid/<methodname>
        public async Task<IActionResult> GetAnonymousExtensionMethodAsync(string vaultGuid, string methodName)
        {
            //For cloud and connected cloud Host will hit our endpoint Port 443 (HTTPS)
            // So in case of HOST is the endpoint we have to route corectly to the same.

            var response = await GetAnonymousExtensionWithHostMethodAsync(methodName);

            return response;
        }

        /// <summary>
        /// Method which is the endpoint hit from the server to call the Anonymous Extension.
        /// </summary>
        /// <param name="methodName">Name of the Anonymous Extension Method</param>
        /// <returns>Content of anonymous extension</returns>
        [AcceptVerbs("GET", "POST")]
        [Route("{methodname}")]
        public async Task<IActionResult> GetAnonymousExtensionWithHostMethodAsync(string methodName)
        {
            try
            {
                logger?.LogDebug("GetAnonymousExtensionWithHostMethodAsync");

                //The domain of the host making the HTTP request,
                //one example is https://vault.example/ which would mean that hostName would be "vault.example"

                string vaultHostName = httpContext.Request.Headers["X-Forwarded-Host"].ToString();
                // X-Forwarded-Host is preferred because behind a reverse proxy Host names the
                // proxy. The raw Host header is the fallback, and the resulting name is sent as
                // VaultDns.
                if (string.IsNullOrWhiteSpace(vaultHostName))
                {
                    vaultHostName = httpContext.Request.Headers["Host"];
                }
                // The name of the Anonyomous Extension Method    
                string methodNameToCallInVault = methodName;
                // The HTTP method of the incoming request.
                string httpMethod = httpContext.Request.Method;

                // For example, path "/webhook/m1" and query "?a=1" give "/webhook/m1?a=1".
                string httpPath = httpContext.Request.Path + httpContext.Request.QueryString;

                // Construct the headers object so that we can forward them as-is
                RepeatedField<NamedValue> httpHeadersFromNet
                   = Helpers.HttpHelper.ExtractHttpHeaders(httpContext.Request.Headers);
                // Construct the body object so that we can forward it as-is
                ByteString httpBodyFromNet = await Helpers.HttpHelper.ExtractHttpBodyAsync(httpContext);

                ByteString responseBody;
                RepeatedField<NamedValue> responseHeaders;

                // This call is synchronous, so the request waits here for the gRPC reply.
                BaseService.ExecuteAnonymousExtensionMethod(
                    vaultHostName,
                    methodNameToCallInVault,
                    httpMethod,
                    httpPath,
                    httpHeadersFromNet,
                    httpBodyFromNet,
                    out responseBody,
                    out responseHeaders);

                // Used when the vault sends no Content-Type header.
                var retContentType = "text/plain; charset=utf-8";

                if (responseHeaders != null)
                {
                    foreach (NamedValue headerToForward in responseHeaders)
                    {
                        // Headers are appended, so a key that is repeated keeps every value.
                        if (!string.IsNullOrWhiteSpace(headerToForward.Key))
                        {
                            httpContext.Response.Headers.Append(headerToForward.Key, headerToForward.Value.Data.Text);
                        }
                        // If Content-Type appears more than once, the last one wins and becomes
                        // the content type of the File result.
                        if (headerToForward.Key.Equals("Content-Type", StringComparison.InvariantCultureIgnoreCase))
                        {
                            retContentType = headerToForward.Value.Data.Text;
                        }
                    }
                }


                // The whole response body is buffered into an array before it is sent.
                return File(responseBody.ToByteArray(), retContentType);

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
}
