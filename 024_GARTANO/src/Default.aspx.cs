/*
 * Code-behind for the default page; its load handler does nothing, so the page comes from markup
 * alone.
 */
namespace GARTANO
{
    using System;
    using System.Web.UI.WebControls;
    using CyviRel.Web.Service.Structs;
    using PRIVITOR;
    using PRIVITOR.Utils;
    using static PRIVITOR.Utils.Extensions;
    using CyviRelAPI;
    using Newtonsoft.Json;
    using SUtils = PRIVITOR.Utils;

    public class Default : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
        }
    }
}
