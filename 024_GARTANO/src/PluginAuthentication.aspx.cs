/*
 * On load, adds an X-Extensions header listing GARTANO and IML when Helper.GetRequestParameter
 * finds no X-Extensions value for the request.
 */
namespace GARTANO
{
    using System;
    using PRIVITOR.Utils;
    public class PluginAuthentication : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(Helper.GetRequestParameter(Context, "X-Extensions", "extensions")))
            {
                Context.Request.Headers.Add("X-Extensions", "GARTANO,IML");
            }
        }
    }
}
