// Stand-in for the SSRS ReportViewer web control (see README): a report server and its renderer can't be had, so the
// control keeps the report server's URL, the report's path and the credentials it is given, and shows the report as
// the report server's own page of it (URL access) in a frame.
using System;
using System.Net;
using System.Security.Principal;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Microsoft.Reporting.WebForms
{
	/// <summary>How the control authenticates to the report server.</summary>
	public interface IReportServerCredentials
	{
		WindowsIdentity ImpersonationUser { get; }
		ICredentials NetworkCredentials { get; }
		bool GetFormsCredentials(out Cookie authCookie, out string userName, out string password, out string authority);
	}

	/// <summary>A report on a report server: where it lies and how to reach it.</summary>
	public class ServerReport
	{
		public Uri ReportServerUrl { get; set; }
		public string ReportPath { get; set; }
		public IReportServerCredentials ReportServerCredentials { get; set; }

		/// <summary>The report server's URL of the report (URL access: the server's address and the report's path).</summary>
		public string GetUrl() =>
			ReportServerUrl == null || string.IsNullOrEmpty(ReportPath) ? null : ReportServerUrl.AbsoluteUri.TrimEnd('/') + "?" + HttpUtility.UrlPathEncode(ReportPath) + "&rs:Command=Render";
	}

	public class ReportViewer : WebControl
	{
		public ServerReport ServerReport { get; } = new ServerReport();

		protected override HtmlTextWriterTag TagKey => HtmlTextWriterTag.Div;

		protected override void RenderContents(HtmlTextWriter writer)
		{
			string url = ServerReport.GetUrl();
			if (url == null)
				return;
			writer.AddAttribute(HtmlTextWriterAttribute.Src, url);
			writer.AddAttribute(HtmlTextWriterAttribute.Title, ServerReport.ReportPath);
			writer.RenderBeginTag(HtmlTextWriterTag.Iframe);
			writer.RenderEndTag();
		}
	}
}
