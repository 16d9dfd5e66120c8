namespace GARTANO
{
    public partial class GARTANOMaster
    {
        protected global::System.Web.UI.HtmlControls.HtmlInputHidden hdnUserName;
        protected global::System.Web.UI.HtmlControls.HtmlInputHidden hdnDomain;
        protected global::System.Web.UI.HtmlControls.HtmlInputHidden hdnAccountName;
        protected global::System.Web.UI.HtmlControls.HtmlInputHidden hdnLoginHint;
        protected global::System.Web.UI.HtmlControls.HtmlInputHidden hdnCanonicalBaseURL;
        protected global::System.Web.UI.HtmlControls.HtmlInputHidden hdnCanonicalBaseURLVNext;
        protected global::System.Web.UI.HtmlControls.HtmlInputHidden hdnCurrentUrl;
        protected global::System.Web.UI.WebControls.ContentPlaceHolder MainContent;
    }
}
