namespace GARTANO
{
    public partial class RedirectLogin
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
    }
}
