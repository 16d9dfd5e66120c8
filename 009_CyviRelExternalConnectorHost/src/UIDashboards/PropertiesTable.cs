using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Runtime.Serialization;

namespace CyviRel.ExternalConnectorHost.UIDashboards
{
	/// <summary>
	/// Serialized to JSON and injected into an embedded HTML template to render a property table.
	/// </summary>
	[DataContract]
	public class PropertiesTable
	{
		/// <summary>
		/// Table Title
		/// ...setting a title will produce a header table cell with title text and a close 'x'
		///</summary>
		[DataMember(EmitDefaultValue = false)]
		public string Title { get; set; }

		/// <summary>
		/// Width in pixels of the <table> element.
		/// </summary>
		[DataMember(EmitDefaultValue = false)]
		public int? Width { get; set; }

		/// <summary>
		/// Height in pixels of the <table> element.
		/// </summary>
		[DataMember(EmitDefaultValue = false)]
		public int? Height { get; set; }

		/// <summary>
		/// Signals that the browser window is allowed to be resized within set
		/// limits by the user
		///....implemented by resizable https://api.jqueryui.com/resizable/
		/// </summary>
		[DataMember(EmitDefaultValue = true)]
		public bool Resizable { get; set; }

		[DataMember]
		public Dictionary<string, string> Properties { get; private set; } = new Dictionary<string, string>();
		public string GetHtml()
		{
            var assembly1 = typeof(PropertiesTable).Assembly;
			string htmlContents;
			string scriptName = ("CyviRel.ExternalConnectorHost.UIDashboards.PropertiesTable" + ".html");
			using ( StreamReader sr = new StreamReader(assembly1.GetManifestResourceStream(scriptName)) )
				htmlContents = sr.ReadToEnd();

			// The template must contain the %PROPERTIES_TABLE_DATA% marker; every occurrence is
			// replaced with this object's JSON.
			return htmlContents.Replace("%PROPERTIES_TABLE_DATA%", JsonConvert.SerializeObject(this));
		}
	}
}
