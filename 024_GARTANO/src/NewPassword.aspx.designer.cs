namespace GARTANO
{
    public partial class NewPassword
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm formNewPassword;
        protected global::System.Web.UI.WebControls.Table tblNewPassword;
        protected global::System.Web.UI.WebControls.TableRow mfilesLogo;
        protected global::System.Web.UI.WebControls.TableRow newPasswordTitle;
        protected global::System.Web.UI.WebControls.Literal litTitle;
        protected global::System.Web.UI.WebControls.TableRow rowInstructions;
        protected global::System.Web.UI.WebControls.Literal litInstructions;
        protected global::System.Web.UI.WebControls.TableRow rowNewPassword;
        protected global::System.Web.UI.WebControls.Label lblNewPassword;
        protected global::System.Web.UI.WebControls.TextBox txtNewPassword;
        protected global::System.Web.UI.WebControls.TableRow rowConfirmPassword;
        protected global::System.Web.UI.WebControls.Label lblConfirmPassword;
        protected global::System.Web.UI.WebControls.TextBox txtConfirmPassword;
        protected global::System.Web.UI.WebControls.TableRow reset;
        protected global::System.Web.UI.WebControls.Button btnNewPassword;
        protected global::System.Web.UI.WebControls.Literal litError;
    }
}
