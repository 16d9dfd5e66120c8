// Stand-in for the AI vault-app framework (see README): the dashboards' HTML components (a titled panel, tables,
// text) with inline styles, and the palette they use.
using System.Collections.Generic;
using System.Linq;
using System.Net;

namespace CyviRel.AIVaultAppFramework.Dashboards.Components
{
	public static class Colors
	{
		public const string NightSky5 = "#f2f3f5";
		public const string NightSky20 = "#ccd0d7";
	}

	/// <summary>An HTML element with inline styles.</summary>
	public abstract class HtmlComponent
	{
		private readonly List<KeyValuePair<string, string>> styles = new List<KeyValuePair<string, string>>();

		public HtmlComponent WithStyle(string name, string value)
		{
			styles.Add(new KeyValuePair<string, string>(name, value));
			return this;
		}

		protected string StyleAttribute => styles.Count == 0 ? "" : $" style=\"{WebUtility.HtmlEncode(string.Join(";", styles.Select(s => s.Key + ":" + s.Value)))}\"";

		/// <summary>The element's HTML, or null where it has nothing to show.</summary>
		public abstract string GetHtml();
	}

	public class TextNode : HtmlComponent
	{
		public TextNode(string text)
		{
			Text = text;
		}

		public string Text { get; }

		public override string GetHtml() => $"<span{StyleAttribute}>{WebUtility.HtmlEncode(Text ?? "")}</span>";
	}

	public class TableCell : HtmlComponent
	{
		public HtmlComponent Content { get; set; }
		/// <summary>The row's last cell (it closes the row's right edge).</summary>
		public bool IsLastCell { get; set; }

		public override string GetHtml() => $"<td{StyleAttribute}>{Content?.GetHtml()}</td>";
	}

	public class TableRow : HtmlComponent
	{
		public List<TableCell> Cells { get; set; } = new List<TableCell>();

		public override string GetHtml() => $"<tr{StyleAttribute}>{string.Concat(Cells.Select(c => c.GetHtml()))}</tr>";
	}

	public class Table : HtmlComponent
	{
		public List<TableRow> Rows { get; set; } = new List<TableRow>();

		public override string GetHtml() => Rows.Count == 0 ? null : $"<table{StyleAttribute}>{string.Concat(Rows.Select(r => r.GetHtml()))}</table>";
	}

	public class Panel : HtmlComponent
	{
		public string Title { get; set; }
		public HtmlComponent Contents { get; set; }

		public override string GetHtml()
		{
			var inner = Contents?.GetHtml();
			if (inner == null && string.IsNullOrEmpty(Title))
				return null;
			return $"<div class=\"panel\"{StyleAttribute}><h3>{WebUtility.HtmlEncode(Title ?? "")}</h3>{inner}</div>";
		}
	}
}
