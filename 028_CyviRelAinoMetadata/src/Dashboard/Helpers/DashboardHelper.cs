using CyviRel.AinoMetadata.Dashboard.Models;
using CyviRel.AIVaultAppFramework.Dashboards.Icons;

namespace CyviRel.AinoMetadata.Dashboard.Helpers
{
	/// <summary>
	/// Maps connection states to the icon and text shown on the dashboard.
	/// </summary>
	public static class DashboardHelper
	{
		/// <summary>
		/// Gets the HTML element for the connection icon.
		/// </summary>
		/// <param name="connectionStatus">The connection status.</param>
		/// <returns>The element.</returns>
		public static Microsoft.AspNetCore.Html.HtmlString GetConnectionIcon(ConnectionStatus connectionStatus)
		{
			// Any status not listed here, including values added later, falls back to the grey
			// icon.
			var iconName = connectionStatus switch
			{
				ConnectionStatus.Online => Icons.CircleGreen,
				ConnectionStatus.Offline => Icons.CircleRed,
				ConnectionStatus.OnlineNotAuthenticated => Icons.CircleYellow,
				_ => Icons.CircleGrey
			};
			return new Microsoft.AspNetCore.Html.HtmlString(IconHelper.GetIconAsHtml(iconName).ToHtmlString());
		}

		/// <summary>
		/// Gets a text representing the connection status.
		/// </summary>
		/// <param name="connectionStatus">The connection status.</param>
		/// <returns>The text.</returns>
		public static string GetConnectionStatusText(ConnectionStatus connectionStatus)
		{
			return connectionStatus switch
			{
				ConnectionStatus.Online => "Connected",
				ConnectionStatus.Offline => "Disconnected",
				ConnectionStatus.OnlineNotAuthenticated => "Invalid API Key",
				_ => "Unknown"
			};
		}
	}
}
