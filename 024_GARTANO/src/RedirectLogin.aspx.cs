/*
 * Prepares three values for the redirect-to-login page: whether all characters are encoded,
 * whether minified scripts are used, and the query string to pass on.
 */
namespace GARTANO
{
    using System.Configuration;
    public partial class RedirectLogin : System.Web.UI.Page
    {
        public string redirectURLWithUriEncodedValue = "";
        protected bool IsAllCharactersEncodeEnabled = false;
        public bool minified = false;
        protected void Page_Load(object sender, System.EventArgs e)
        {
            // A missing or unparsable EncodeAllCharacters setting leaves the flag false.
            bool.TryParse(ConfigurationManager.AppSettings["EncodeAllCharacters"], out IsAllCharactersEncodeEnabled);
            minified = ConfigurationManager.AppSettings["Minified"] == "true";
            string urlMinified = Request["minifiedJs"];
            // A minifiedJs value of true or false overrides the Minified app setting; any other
            // value leaves the setting in effect.
            if (urlMinified == "true")
            {
                minified = true;
            }
            else if (urlMinified == "false")
            {
                minified = false;
            }
            redirectURLWithUriEncodedValue = Request.QueryString.ToString();
            // With a non-blank query string, the url value is re-encoded and followed by the
            // parameters that Helper marks as redirectable; a blank query string is kept as it is.
            if (!string.IsNullOrEmpty(redirectURLWithUriEncodedValue.Trim()))
            {
                string redirectableParamsForURL = PRIVITOR.Utils.Helper.GetRedirectableParamsForURL(Request, true);
                string redirectURLStr = Request.QueryString["url"];
                redirectURLStr = "url=" + PRIVITOR.Utils.Helper.UrlEncode(redirectURLStr);
                if (string.IsNullOrEmpty(redirectableParamsForURL))
                {
                    redirectURLWithUriEncodedValue = redirectURLStr;
                }
                else
                {
                    redirectURLWithUriEncodedValue = string.Format("{0}&{1}", redirectURLStr, redirectableParamsForURL);
                }
            }
        }
    }
}
