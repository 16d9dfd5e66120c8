// Stand-in for the AI vault-app framework's dashboard icons (see README): the icons its callers name, drawn as
// inline SVG (well-formed XML, as the dashboards are).
using System.Collections.Generic;

namespace CyviRel.AIVaultAppFramework.Dashboards.Icons
{
	public static class Icons
	{
		public const string CircleGreen = "circle-green";
		public const string CircleRed = "circle-red";
		public const string CircleYellow = "circle-yellow";
		public const string CircleGrey = "circle-grey";
	}

	/// <summary>An icon's markup.</summary>
	public class IconHtml
	{
		private readonly string html;

		public IconHtml(string html)
		{
			this.html = html;
		}

		public string ToHtmlString() => this.html;

		public override string ToString() => this.html;
	}

	public static class IconHelper
	{
		private static readonly Dictionary<string, string> colors = new Dictionary<string, string>
		{
			{ Icons.CircleGreen, "#2e7d32" },
			{ Icons.CircleRed, "#c62828" },
			{ Icons.CircleYellow, "#f9a825" },
			{ Icons.CircleGrey, "#9e9e9e" },
		};

		/// <summary>The named icon; an unknown name draws a grey circle.</summary>
		public static IconHtml GetIconAsHtml(string iconName)
		{
			if (!colors.TryGetValue(iconName ?? "", out var color))
				color = colors[Icons.CircleGrey];
			return new IconHtml($"<svg xmlns=\"http://www.w3.org/2000/svg\" class=\"icon {iconName}\" width=\"12\" height=\"12\" viewBox=\"0 0 12 12\"><circle cx=\"6\" cy=\"6\" r=\"5\" fill=\"{color}\" /></svg>");
		}
	}
}
