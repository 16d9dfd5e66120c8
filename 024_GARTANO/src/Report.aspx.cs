/*
 * Points the page's ReportViewer at a report server URL and report path taken from the "server"
 * and "path" query parameters, after attaching a new credentials object to the server report. If
 * either parameter is missing, or setup throws, a message goes into the error element instead, and
 * exception text is HTML-encoded first.
 */
using GARTANO.ReportAuthentication;
using Microsoft.Reporting.WebForms;
using System;
using System.Security.Cryptography;
using System.Web.UI;
using System.Web.UI.WebControls;
using MivaLia;
using PRIVITOR.Utils;

namespace GARTANO
{
    public class Report : Page
    {
        public LogicContext LogicContext;
        protected ScriptManager ScriptManager1;
        protected System.Web.UI.HtmlControls.HtmlGenericControl error;
        protected ReportViewer ReportViewer1;

        protected void Page_Load(object sender, EventArgs e)
        {

            // Setup runs only on the initial request, not on postbacks from the viewer.
            if (!Page.IsPostBack)
            {
                try
                {
                    error.InnerHtml = "";
                    var serverUrl = Request.QueryString["server"];
                    var path = Request.QueryString["path"];
                    var serverReport = this.ReportViewer1.ServerReport;
                    
                    var credentials = LogicContext.Acquire(System.Web.HttpContext.Current).Vault.DataSetOperations.GetReportAccessCredentials();
                    
                    var reportCredentials = new MFReportServerCredentials();
                    // Credentials are attached before the parameter check, so they are set even
                    // when server or path is missing.
                    this.ReportViewer1.ServerReport.ReportServerCredentials = reportCredentials;

                    if (string.IsNullOrEmpty(path) || string.IsNullOrEmpty(serverUrl))
                    {
                        error.InnerHtml = "Invalid Server or ReportURL";
                    }
                    else
                    {
                        serverReport.ReportServerUrl = new Uri(serverUrl);
                        serverReport.ReportPath = path;
                    }

                }
                catch (Exception ex)
                {
                    error.InnerHtml = Helper.HtmlEncode(ex.Message);
                }
            }
        }
    }

}
