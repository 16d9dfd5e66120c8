using System.Web;

namespace GARTANO.Net35_Wrappers
{
    public class ScriptResourceHandler : HttpHandlerWrapperBase
    {
        // Please do NOT specify the version, because they will be different on different servers.
        // Even version is correct, the dll may be corrupted.
        // Version=3.5.0.0
        public ScriptResourceHandler() :
            base("System.Web.Handlers.ScriptResourceHandler, System.Web.Extensions, Version=3.5.0.0, Culture=neutral, PublicKeyToken=31BF3856AD364E35")
        {

        }
    }

}
