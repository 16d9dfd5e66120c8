using System;
using PRIVITOR.Utils;

namespace GARTANO
{
    using System.Diagnostics.CodeAnalysis;

    using MivaLia;

    using WebAccessException = System.Web.HttpException;

    /// <summary>
    ///     The reset password.
    /// </summary>
    public class ResetPassword : System.Web.UI.Page
    {
        #region Fields

        
        protected System.Web.UI.HtmlControls.HtmlForm formResetPassword;

        /// <summary>
        ///     The tbl reset password.
        /// </summary>
        protected System.Web.UI.WebControls.Table tblResetPassword;

        /// <summary>
        ///     The m files logo.
        /// </summary>
        protected System.Web.UI.WebControls.TableRow mfilesLogo;

        /// <summary>
        ///     The forgot password title.
        /// </summary>
        protected System.Web.UI.WebControls.TableRow forgotPasswordTitle;

        /// <summary>
        ///     The lit title.
        /// </summary>
        protected System.Web.UI.WebControls.Literal litTitle;

        /// <summary>
        ///     The lit instructions.
        /// </summary>
        protected System.Web.UI.WebControls.Literal litInstructions;

        /// <summary>
        ///     The row username.
        /// </summary>
        protected System.Web.UI.WebControls.TableRow rowUsername;

        /// <summary>
        ///     The lbl username.
        /// </summary>
        protected System.Web.UI.WebControls.Label lblUsername;

        /// <summary>
        ///     The txt username.
        /// </summary>
        protected System.Web.UI.WebControls.TextBox txtUsername;

        /// <summary>
        ///     The lit entered username.
        /// </summary>
        protected System.Web.UI.WebControls.Literal litEnteredUsername;

        /// <summary>
        ///     The row or.
        /// </summary>
        protected System.Web.UI.WebControls.TableRow rowOr;

        /// <summary>
        ///     The lit or.
        /// </summary>
        protected System.Web.UI.WebControls.Literal litOr;

        /// <summary>
        ///     The row email.
        /// </summary>
        protected System.Web.UI.WebControls.TableRow rowEmail;

        /// <summary>
        ///     The lbl email address.
        /// </summary>
        protected System.Web.UI.WebControls.Label lblEmailAddress;

        /// <summary>
        ///     The txt email address.
        /// </summary>
        protected System.Web.UI.WebControls.TextBox txtEmailAddress;

        /// <summary>
        ///     The lit entered email address.
        /// </summary>
        protected System.Web.UI.WebControls.Literal litEnteredEmailAddress;

        /// <summary>
        ///     The reset button.
        /// </summary>
        protected System.Web.UI.WebControls.TableRow resetbutton;

        /// <summary>
        ///     The btn reset password.
        /// </summary>
        protected System.Web.UI.WebControls.Button btnResetPassword;

        #endregion

        #region Public Properties

        /// <summary>
        ///     Gets LogicContext.
        /// </summary>
        public LogicContext LogicContext;

        #endregion

        #region Methods

        /// <summary>
        ///     The page_ load.
        /// </summary>
        /// <param name="sender">
        ///     The sender.
        /// </param>
        /// <param name="e">
        ///     The e.
        /// </param>
        protected void Page_Load(object sender, System.EventArgs e)
        {
            this.LogicContext = LogicContext.Acquire(this.Context);
            // Any request with a username parameter goes to NewPassword.aspx with the whole query
            // string unchanged. Response.Redirect ends the request, so the host check and form
            // setup below never run for it.
            if (this.Request.QueryString["username"] != null)
            {
                this.Response.Redirect("NewPassword.aspx?" + this.Request.QueryString.ToString());
            }

            // Returns 403 whenever the options for the current host hide the forgot-password link,
            // so the form cannot be reached by typing its URL.
            if (!this.LogicContext.Options.DisplayForgotPasswordLink(Helper.GetCurrentHost(this.Context)))
            {
                throw new WebAccessException(403, "Forbidden");
            }

            // Localized texts are HTML-encoded because Literal and Label write their Text as raw
            // markup.
            this.litTitle.Text = Helper.HtmlEncode(CyviRel.Web.Service.I18n.GetString("PasswordReset.Title"));
            this.litInstructions.Text = Helper.HtmlEncode(CyviRel.Web.Service.I18n.GetString("PasswordReset.Instructions"));
            this.lblUsername.Text = Helper.HtmlEncode(CyviRel.Web.Service.I18n.GetString("PasswordReset.Username"));
            this.litOr.Text = Helper.HtmlEncode(CyviRel.Web.Service.I18n.GetString("PasswordReset.Or"));
            this.lblEmailAddress.Text = Helper.HtmlEncode(CyviRel.Web.Service.I18n.GetString("PasswordReset.EmailAddress"));
            // Button.Text is rendered as an attribute value, which ASP.NET encodes itself.
            this.btnResetPassword.Text = CyviRel.Web.Service.I18n.GetString("PasswordReset.ResetPassword");
        }

        /// <summary>
        ///     The reset password_ click.
        /// </summary>
        /// <param name="sender">
        ///     The sender.
        /// </param>
        /// <param name="e">
        ///     The event args.
        /// </param>
        protected void ResetPassword_Click(object sender, System.EventArgs e)
        {
            // Resolved with the forwarded host; it is sent with the reset request as the URL to
            // come back to.
            string postbackUrl = Helper.GetResolvedUrlWithForwardedHost();
            string username = this.txtUsername.Text;
            string emailAddress = this.txtEmailAddress.Text;

            // Nothing happens when both fields are empty; either one alone is enough to send a
            // request.
            if (string.IsNullOrEmpty(username) && string.IsNullOrEmpty(emailAddress))
            {
                return;
            }

            // Every failure is swallowed and the same confirmation is shown below. The page
            // therefore looks the same whether or not the request was created.
            try
            {
                CyviRelAPI.CyviRelServerApplicationClass mfilesAppServer = new CyviRelAPI.CyviRelServerApplicationClass();
                mfilesAppServer.Connect(CyviRelAPI.MFAuthType.MFAuthTypeLoggedOnWindowsUser, Type.Missing, Type.Missing, Type.Missing, this.LogicContext.Options.ProtocolSequence, this.LogicContext.Options.Server, this.LogicContext.Options.Endpoint, "", true);

                // The reset request is created in the vault named by the request URI.
                string targetvault = Helper.GetVaultByURI(this.LogicContext, this.Request);
                mfilesAppServer.LoginAccountOperations.CreatePasswordResetRequestEx(username, emailAddress, postbackUrl, true, targetvault);
            }
            catch (Exception)
            {
            }

            // The inputs and button are hidden so the form cannot be sent again from this page.
            // The instructions literal is reused for the confirmation text.
            this.litInstructions.Text = CyviRel.Web.Service.I18n.GetString("PasswordReset.RequestSent");
            this.rowOr.Visible = false;
            this.txtEmailAddress.Visible = false;
            this.txtUsername.Visible = false;
            this.btnResetPassword.Visible = false;
            this.rowUsername.Visible = false;
            this.rowEmail.Visible = false;
        }
        #endregion
    }
}
