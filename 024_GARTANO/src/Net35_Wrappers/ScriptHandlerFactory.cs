using System.Web;
using System.Web.Script.Services;
using PRIVITOR.Utils;

namespace GARTANO.Net35_Wrappers
{
    public class ScriptHandlerFactory : HttpHandlerWrapperBase
    {
        // Please do NOT specify the version, because they will be different on different servers.
        // Even version is correct, the dll may be corrupted.
        // Version=3.5.0.0

        // Reference : http://msdn.microsoft.com/en-us/library/system.web.script.services.scripthandlerfactory.aspx

        public ScriptHandlerFactory() :
            base("System.Web.Script.Services.ScriptHandlerFactory, System.Web.Extensions, Version=3.5.0.0, Culture=neutral, PublicKeyToken=31BF3856AD364E35")
        {
        }

    }
}
