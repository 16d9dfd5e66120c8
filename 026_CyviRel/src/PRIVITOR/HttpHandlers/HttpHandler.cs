using System.Web;

namespace PRIVITOR.HttpHandlers
{
    /// <summary>The base of the site's own HTTP handlers (the log names the request for them).</summary>
    public abstract class HttpHandler : IHttpHandler
    {
        public virtual bool IsReusable => false;

        public abstract void ProcessRequest(HttpContext context);
    }
}
