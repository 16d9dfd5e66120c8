/*
 * Routes each request to the REST handler that matches its restPath value and HTTP method; it
 * requires session state so that those handlers can use the session.
 */
namespace GARTANO
{
    using PRIVITOR;
    using System.Web;
    using System.Web.SessionState;

    public class PRIVITORRestHandler : IHttpHandler, IRequiresSessionState
    {
        public void ProcessRequest(HttpContext context)
        {
            // A restPath of a/b.aspx becomes /a/b before the lookup.
            string path = "/" + context.Request["restPath"];

            // A hacky way to allow request paths with extensions.
            if (path.EndsWith(".aspx"))
                path = path.Substring(0, path.LastIndexOf('.'));

            RestHandlerFactory.GetRestHandlerInfo(path, context.Request.HttpMethod, context).ProcessRequest(context);
        }

        public bool IsReusable
        {
            get { return false; }
        }
    }
}
