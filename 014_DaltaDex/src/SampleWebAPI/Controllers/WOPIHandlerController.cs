/*
 * WOPI endpoints under the "wopi" route for shared files, locks, mobile container browsing,
 * bootstrapping and server information. Most actions first build a WOPIRequest or ContainerRequest
 * from the token, path data and current HttpContext, then pass it to a static service. When
 * building that request throws anything other than UnauthorizedAccessException, the response is
 * held back by a configurable delay before the exception is rethrown to the exception filter. CORS
 * is disabled here except on the discovery URL action.
 */
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Cors;
using DaltaDex;
using DaltaDex.BL.Services;
using DaltaDex.BL.Common;
using DaltaDex.BL.Models;
using DaltaDex.Helpers;
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Primitives;

namespace SampleWebAPI.Controllers
{
    [ApiController]
    [Route("wopi")]
    [DisableCors]
    public class WOPIHandlerController : ControllerBase
    {
        private readonly ILogger<WOPIHandlerController> _logger;
        /// <summary>
        /// Taken once at construction. ASP.NET Core creates a controller per request, so this is
        /// that request's context.
        /// </summary>
        private readonly HttpContext _httpContext;
        private int _responseDelayInSeconds = 10;

        public WOPIHandlerController(ILogger<WOPIHandlerController> logger, IHttpContextAccessor httpContextAccessor)
        {
            _logger = logger;
            _httpContext = httpContextAccessor.HttpContext;
            // The delay defaults to 10 seconds. The setting replaces it only when it parses as an
            // integer, so a missing key keeps the default.
            if (int.TryParse(Utilities.GetConfigSectionValue("ResponseDelayInSeconds"), out int delayInSeconds))
            {
                _responseDelayInSeconds = delayInSeconds;
            }
        }

        //Shared file WOPI methods
        [HttpGet]
        [Route("files/{filedata}/contents")]
        public async Task DownloadSharedFile(string filedata, string access_token)
        {
            var _request = await getWOPIRequest(filedata, access_token);
            SharedFileService.DownloadSharedFile(_request);
            return;
        }

        [HttpPost]
        [Route("files/{filedata}/contents")]
        [RequestSizeLimit(400000000)]
        public async Task UploadSharedFile()
        {
            string accessToken = string.Empty;
            string fileData = string.Empty;

            if (_httpContext.Request.Query.TryGetValue("access_token", out StringValues paramValue))
            {
                accessToken = paramValue.ToString();
            }

            // For "/wopi/files/abc/contents" the segments are "", "wopi", "files", "abc",
            // "contents", so "contents" is at index 4 and "abc" is taken. Without a "contents"
            // segment, the index becomes -2 and the file data stays empty.
            var pathSegments = _httpContext.Request.Path.ToString().Split("/");

            if (pathSegments.Length > 0)
            {
                var contentIndex = Array.IndexOf(pathSegments, "contents");
                var indexData = contentIndex - 1;
                fileData = indexData > -1 ? pathSegments[indexData] : string.Empty;
            }

            // Only a masked prefix of the token reaches the log. A token of 20 characters or fewer
            // shows as "^^^" alone.
            _logger.LogInformation($"<UploadSharedFile Entry> <filedata>:<{fileData}>, <accesstoken>:<{(accessToken ?? string.Empty).ToPartiallyMasked()}>");

            var _request = await getWOPIRequest(fileData, accessToken);
            SharedFileService.PutFile(_request);
            return;
        }

        [HttpGet]
        [Route("files/{filedata}")]
        public async Task<JsonResult> CheckFileInfo(string filedata, string access_token)
        {
            //Check Entity, FileID, GroupID, VersionID and Access Token           
            WOPIRequest _request = await getWOPIRequest(filedata, access_token);
            return new JsonResult(SharedFileService.GetSharedFileInfo(_request));
        }

        //Lock Operations - GetLock, Refreshlock, UnLock and PutRelativeFile
        [HttpPost]
        [Route("files/{filedata}")]
        public async Task HandleLock(string filedata, string access_token)
        {
            //Check Entity, FileID, GroupID, VersionID and Access Token   
            WOPIRequest _request = await getWOPIRequest(filedata, access_token);
            LockService.HandleLock(_request);
            return;
        }

        //Resolve Discovery Url - Not WOPI Method only for CyviRel use
        [HttpGet]
        [Route("discoveryurl")]
        [EnableCors("CorsPolicy")]
        public JsonResult ResolveDiscoveryURL(string discoveryURL, bool isInternalURL)
        {
            return new JsonResult(DiscoveryUrlService.ResolveDiscoveryURL(discoveryURL, isInternalURL));
        }

        /// <summary>
        /// Awaiting the delay frees the thread while the response waits. "throw;" then rethrows the
        /// original exception with its stack trace. Authorization failures skip the delay and
        /// surface at once.
        /// </summary>
        private async Task<WOPIRequest> getWOPIRequest(string filedata, string access_token)
        {
            try
            {
                return new WOPIRequest(access_token, filedata, _httpContext);
            }
            catch (Exception ex)
            {
                if (!(ex is UnauthorizedAccessException))
                {
                    await Task.Delay(_responseDelayInSeconds * 1000);
                }
                throw;
            }
        }
        
        [HttpGet]
        [Route("ecosystem")]
        public async Task<JsonResult> CheckEcoSystem(string access_token)
        {
            // The request is built first, so a failure in its constructor ends the action, with
            // the same delay, before the service runs.
            var _request = await getWOPIContainerRequest(access_token);
            return new JsonResult(MobileService.CheckEcosystem());
        }

        [HttpGet]
        [Route("ecosystem/root_container_pointer")]
        public async Task<JsonResult> GetRootContainer(string access_token)
        {
            //Check Entity, VaultID and Access Token            
            var _request = await getWOPIContainerRequest(access_token);
            return new JsonResult(MobileService.GetRootContainerInfo(_request));
        }
        
        [HttpGet]
        [HttpPost]
        [Route("wopibootstrapper")]
        public async Task<JsonResult> Bootstrap()
        {
            //Check Entity, VaultID and Access Token            
            var _request = await getWOPIContainerRequest();
            return new JsonResult(MobileService.HandleBootstrap(_request));
        }

        [HttpGet]
        [Route("containers/{containerid}")]
        public async Task<JsonResult> CheckContainerInfo(string containerid, string access_token)
        {
            //Check Entity, VaultID and Access Token            
            var _request = await getWOPIContainerRequest(access_token);
            return new JsonResult(MobileService.GetContainerInfo(_request));
        }

        [HttpGet]
        [Route("containers/{containerid}/children")]
        public async Task<JsonResult> EnumerateChildren(string containerid, string access_token)
        {
            //Check EntityTypeID, VaultID and Access Token            
            var _request = await getWOPIContainerRequest(access_token);
            // The container id from the route goes only to GetContainerContent. The request object
            // itself is built from the token and context.
            return new JsonResult(MobileService.GetContainerContent(_request, containerid));
        }

        private async Task<ContainerRequest> getWOPIContainerRequest()
        {
            try
            {
                return new ContainerRequest(_httpContext);
            }
            catch (Exception ex)
            {
                if (!(ex is UnauthorizedAccessException))
                {
                    await Task.Delay(_responseDelayInSeconds * 1000);
                }
                throw;
            }
        }

        //Container API
        private async Task<ContainerRequest> getWOPIContainerRequest(string access_token)
        {
            try
            {
                return new ContainerRequest(access_token, _httpContext);
            }
            catch (Exception ex)
            {
                if (!(ex is UnauthorizedAccessException))
                {
                    await Task.Delay(_responseDelayInSeconds * 1000);
                }
                throw;
            }
        }

        [HttpGet]
        [Route("version")]
        public JsonResult GetServerVersion()
        {
            // The version and protocol endpoints build no request, so they never incur the failure
            // delay.
            return new JsonResult(BaseService.GetServerVersion());
        }


        [HttpGet]
        [Route("authenticationprotocols")]
        public JsonResult GetAuthenticationProtocols()
        {
            return new JsonResult(BaseService.GetAuthenticationProtocols(_httpContext));
        }
    }
}
