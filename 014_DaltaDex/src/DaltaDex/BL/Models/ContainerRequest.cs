/*
 * Turns an incoming HTTP request into the values later code needs. One constructor takes a
 * container access token, URL-decodes it, Base64-decodes it, reads the first 16 bytes as the vault
 * GUID and picks up an optional extension filter header. The other classifies bootstrapper
 * requests by path, method and an ecosystem-operation header. It then requires an Authorization
 * header and extracts the bearer token, the server or forwarded host, the computer name and the
 * WOPI source. Without Authorization it marks the response and throws. Both constructors set
 * AbsoluteUrlRoot from the same context.
 */
using DaltaDex.BL.Enums;
using DaltaDex.BL.Services;
using DaltaDex.Helpers;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.Logging;
using Microsoft.Net.Http.Headers;
using System.Text.RegularExpressions;

namespace DaltaDex.BL.Models
{
    public class ContainerRequest
    {
        private static readonly ILogger log = Logging.CreateLogger("ContainerRequest");

        public string AuthorizationToken { get; set; }
        public System.Guid VaultGUID { get; set; }
        public string ContainerAccessToken { get; set; }
        public string HostName { get; set; }
        public string ServerAddress { get; set; }
        public string ClientName { get; set; }
        /// <summary>
        /// Holds the X-WOPI-WopiSrc header with any query string cut off at the first '?'.
        /// </summary>
        public string WOPISrcHeaderValue { get; set; }

        /// <summary>
        /// Stays None unless the HttpContext-only constructor recognises a bootstrapper request.
        /// </summary>
        public BootstrapRequestType RequestType { get; set; }
        public string AbsoluteUrlRoot { get; set; }
        public List<string> FileExtensionFilterList { get; set; } // V-2.0
        public HttpContext HttpContextObject { get; set; }
        public ContainerRequest(string accessToken, HttpContext httpContext)
        {
            // A null or empty token is rejected before any decoding, and the exception thrown is a
            // general Exception rather than an unauthorized one.
            if (string.IsNullOrEmpty(accessToken))
            {
                log.LogInformation("Container Access Token is missing");
                throw new Exception("Invalid Container Access Token");
            }

            log.LogInformation($"<ContainerRequest><BeforeDecode><AccessToken>:<{accessToken.ToPartiallyMasked()}>");
            ContainerAccessToken = accessToken.UrlDecode();
            log.LogInformation($"<ContainerRequest><AfterDecode><AccessToken>:<{ContainerAccessToken?.ToPartiallyMasked()}>");

            // FromBase64String throws FormatException when the URL-decoded token is not valid
            // Base64, so a malformed token fails construction here.
            var requestData = System.Convert.FromBase64String(ContainerAccessToken);
            // Only the first 16 bytes are kept because the Guid(byte[]) constructor needs exactly
            // 16. A token that decodes to fewer than 16 bytes makes that constructor throw
            // ArgumentException.
            requestData = requestData.Take(16).ToArray();

            VaultGUID = new System.Guid(requestData);

            HttpContextObject = httpContext;
            AbsoluteUrlRoot = Utilities.GetAbsoluteUrlRoot(httpContext);
            RequestType = BootstrapRequestType.None;

            // X-WOPI-FileExtensionFilterList - V 2.0 Client- specifies file extension filters for Open and Save dialogs
            // For eg - .docx,.xlsx,.pptx
            if (httpContext.Request.Headers.TryGetValue("X-WOPI-FileExtensionFilterList", out var fileExtensionFilterListHeaderValue))
            {
                // The list is split on commas without trimming, so '.docx, .xlsx' yields '.docx'
                // and ' .xlsx' with a leading space. It stays null when the header is absent.
                FileExtensionFilterList = new List<string>(fileExtensionFilterListHeaderValue.ToString().Split(','));
            }
        }

        public ContainerRequest(HttpContext httpContext)
        {
            HttpContextObject = httpContext;
            RequestType = BootstrapRequestType.None;
            // The path test is a substring match, so any path containing /wopibootstrapper counts,
            // whatever follows it.
            if (httpContext.Request.Path.ToUriComponent().Contains("/wopibootstrapper"))
            {
                if (httpContext.Request.Method == "GET")
                {
                    RequestType = BootstrapRequestType.Bootstrap;
                }
                else if(httpContext.Request.Method == "POST" && httpContext.Request.Headers.TryGetValue("X-WOPI-EcosystemOperation", out var ecosystemCommand))
                {
                    // Upper-casing and trimming lets ' get_root_container ' match. Any other
                    // command, or a POST without the header, leaves RequestType at None.
                    var command = ecosystemCommand.ToString().ToUpper().Trim();
                    RequestType = command.Equals("GET_NEW_ACCESS_TOKEN") ? BootstrapRequestType.NewAccessToken
                        : command.Equals("GET_ROOT_CONTAINER") ? BootstrapRequestType.RootContainer
                        : BootstrapRequestType.None;
                }
            }

            if(httpContext.Request.Headers.TryGetValue("Authorization", out var authHeader))
            {
                // Value is similar to "Bearer eyJhbGciOiJSUzI1NiI sXVCJ9.xxxxxxxxxxx.xxxxxxxxxx"
                AuthorizationToken = authHeader.ToString();
                // These default to empty strings, so they are never null once an Authorization
                // header exists, even when their own headers are missing.
                ServerAddress = string.Empty;
                HostName = string.Empty;
                ClientName = string.Empty;

                if(!string.IsNullOrEmpty(AuthorizationToken))
                {
                    // Every case-insensitive 'bearer ' occurrence is removed, so 'Bearer abc'
                    // becomes 'abc'.
                    AuthorizationToken = Regex.Replace(AuthorizationToken, "bearer ", string.Empty, RegexOptions.IgnoreCase);
                    log.LogInformation($"<Authorization> <Header is found value> : <{AuthorizationToken.ToPartiallyMasked()}>");
                }
                else
                {
                    log.LogInformation($"<Authorization> <Header is not found>");
                }

                if (httpContext.Request.Headers.TryGetValue("X-ServerAddress", out var serverAddressHeaderValue))
                {
                    ServerAddress = serverAddressHeaderValue.ToString();
                    HostName = ServerAddress;
                    if (HostName.StartsWith("https://"))
                    {
                        HostName = HostName.Replace("https://","");
                    }
                    else if (HostName.StartsWith("http://"))
                    {
                        HostName = HostName.Replace("http://", "");
                    }

                    log.LogInformation($"<X-ServerAddress> <Header is found value> : <{ServerAddress}>");
                }
                else if(httpContext.Request.Headers.TryGetValue("X-FORWARDED-HOST", out var forwardedHost))
                {
                    // The forwarded host is used only when X-ServerAddress is absent, and in that
                    // case ServerAddress stays empty.
                    HostName = forwardedHost.ToString();
                    log.LogInformation($"<X-ServerAddress> <Header is not found> <X-FORWARDED-HOST> <Header is found value> : <{HostName}>");
                }

                if (httpContext.Request.Headers.TryGetValue("X-ComputerName", out var computerName))
                {
                    ClientName = computerName.ToString();
                    log.LogInformation($"<X-ComputerName> <Header is found value> : {ClientName}");
                }
                else
                {
                    log.LogInformation("<X-ComputerName> <Header is not found>");
                }
                if (httpContext.Request.Headers.TryGetValue("X-WOPI-WopiSrc", out var wopiSrc))
                {
                    WOPISrcHeaderValue = wopiSrc.ToString();
                    log.LogInformation($"<X-WOPI-WopiSrc> <Header is found value> : {WOPISrcHeaderValue} ");

                    if (!string.IsNullOrEmpty(WOPISrcHeaderValue) && WOPISrcHeaderValue.Contains("?"))
                    {
                        // Keeps the part before the first '?', so 'a/files/1?access_token=x'
                        // becomes 'a/files/1'.
                        WOPISrcHeaderValue = WOPISrcHeaderValue.Split("?")[0];
                    }
                }
            }
            else
            {
                // The status is written to the response before throwing, so the response already
                // carries it when construction fails.
                BaseService.SetUnauthorizedStatus(httpContext);
                throw new UnauthorizedAccessException();
            }

            // This runs only after the header checks, so it is skipped whenever the constructor
            // throws for a missing Authorization header.
            AbsoluteUrlRoot = Utilities.GetAbsoluteUrlRoot(httpContext);
        }
    }
}
