/*
 * Serves the password reset page. On load it fills in the localized title, labels and button text,
 * and puts the HTML-encoded username from the query string into the instructions. On submit it
 * checks that both password fields match and that username, expiration and hash are in the query
 * string. It then connects to the server as the logged-on Windows user and resets the password for
 * the vault found from the request URI. Errors appear in litError; on success the inputs are
 * hidden and a confirmation replaces the instructions.
 */
namespace GARTANO
{
    using System;
    using System.Web;
    using CyviRelAPI;
    using MivaLia;
    using PRIVITOR;
    using PRIVITOR.Utils;

    public partial class NewPassword : System.Web.UI.Page
    {
        public LogicContext LogicContext;

        protected void Page_Load(object sender, EventArgs e)
        {
            LogicContext = LogicContext.Acquire(Context);

            string username = Request.QueryString["username"];
            if (username == null) username = "";
            // The username comes straight from the query string and is written into a Literal, so
            // it is HTML-encoded.
            litInstructions.Text = string.Format(CyviRel.Web.Service.I18n.GetString("NewPassword.Instructions"), HttpUtility.HtmlEncode(username));
            litTitle.Text = CyviRel.Web.Service.I18n.GetString("NewPassword.Title");
            lblNewPassword.Text = CyviRel.Web.Service.I18n.GetString("NewPassword.NewPassword");
            lblConfirmPassword.Text = CyviRel.Web.Service.I18n.GetString("NewPassword.ConfirmPassword");
            btnNewPassword.Text = Server.HtmlDecode(CyviRel.Web.Service.I18n.GetString("NewPassword.ChangePassword"));
        }
        protected void NewPassword_Click(object sender, EventArgs e)
        {
            // litError also holds the validation state: clearing it here and testing it below
            // decides whether the reset runs and whether the success view is shown.
            litError.Text = "";

            string applicationPassword = txtNewPassword.Text;
            string password = txtConfirmPassword.Text;

            if (!applicationPassword.Equals(password))
            {
                litError.Text = CyviRel.Web.Service.I18n.GetString("ChangePasswordDialog.NewPasswordsNotEqualError");
            }

            string username = Request.QueryString["username"];
            string expiration = Request.QueryString["expiration"];
            string hash = Request.QueryString["hash"];

            if (string.IsNullOrEmpty(username) || string.IsNullOrEmpty(expiration) || string.IsNullOrEmpty(hash))
            {
                litError.Text = CyviRel.Web.Service.I18n.GetString("Alerts.CannotBeEmpty");
            }
            // Both checks run before this return, so when both fail, the missing-parameter message
            // is the one shown.
            if (!string.IsNullOrEmpty(litError.Text))
            {
                return;
            }

            try
            {
                CyviRelServerApplicationClass app = new CyviRelServerApplicationClass();
                app.Connect(MFAuthType.MFAuthTypeLoggedOnWindowsUser, System.Type.Missing, System.Type.Missing, System.Type.Missing, LogicContext.Options.ProtocolSequence, LogicContext.Options.Server, LogicContext.Options.Endpoint, "", true);

                string vaultGuid = Helper.GetVaultByURI(LogicContext, Request);

                app.LoginAccountOperations.ResetPasswordEx(username, expiration, hash, applicationPassword, vaultGuid);
            }
            catch (System.Exception ex)
            {
                RESTError error = new RESTError("Path", "GET", ex);
                // Line breaks in the error message become br tags so they show in the Literal.
                string errorMessage = error.Message.Replace("\n", "<br />");
                litError.Text = errorMessage;
            }

            if (string.IsNullOrEmpty(litError.Text))
            {
                txtNewPassword.Text = "";
                txtConfirmPassword.Text = "";
                rowNewPassword.Visible = false;
                rowConfirmPassword.Visible = false;
                btnNewPassword.Visible = false;

                litTitle.Text = "";
                litInstructions.Text = CyviRel.Web.Service.I18n.GetString("NewPassword.NewPasswordSet");

                rowInstructions.HorizontalAlign = System.Web.UI.WebControls.HorizontalAlign.Center;
            }
        }
    }
}
