/*
 * Renders its key/value pairs as a two-column HTML table inside an XML fragment for a dashboard,
 * with the table-level Style entries applied as inline styles. Rows follow the dictionary's
 * enumeration order.
 */
using CyviRel.VAF.Configuration.Domain.Dashboards;
using System.Collections.Generic;
using System.Xml;

namespace CyviRel.ExternalConnectorHost.GroundLink
{
	/// <summary>
	/// A dashboard part that lists property-value -pairs in a table.
	/// </summary>
	public class PropertyValueTable : Dictionary<string, string>, IDashboardContent
	{
		/// <summary>
		/// Table style.
		/// </summary>
		public Dictionary<string, string> Style { get; }
			= new Dictionary<string, string>
		{
			{ "border", "0px" },
			{ "color", "#333" },
			{ "margin", "12px 0px" },
			{ "font-size", "12px" }
		};

		/// <inheritdoc />
		public XmlDocumentFragment Generate(XmlDocument xml)
		{
			var fragment = xml.CreateDocumentFragment();

			// An empty dictionary returns an empty fragment, so no table element appears at all.
			if (Count == 0)
				return fragment;

			var table = xml.CreateElement("table");
			fragment.AppendChild(table);

			foreach (var style in Style)
				DashboardHelper.AddStyle(table, style.Key, style.Value);

			// Generate the table.
			var tableBody = xml.CreateElement("tbody");
			table.AppendChild(tableBody);

			foreach (var kvp in this)
			{
				var row = xml.CreateElement("tr");
				tableBody.AppendChild(row);

				var propertyCell = xml.CreateElement("td");
				DashboardHelper.AddStyle(propertyCell, "padding-right", "6px");
				row.AppendChild(propertyCell);
				// InnerText sets text content, so a key or value containing markup characters is
				// shown as text rather than parsed as elements.
				propertyCell.InnerText = kvp.Key;

				var valueCell = xml.CreateElement("td");
				row.AppendChild(valueCell);
				valueCell.InnerText = kvp.Value;
			}

			return fragment;
		}
	}
}
