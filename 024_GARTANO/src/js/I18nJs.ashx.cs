using CyviRel.Web.Service;
using Newtonsoft.Json;
using System;
using System.Configuration;
using System.Web;
using System.Web.Services;

namespace GARTANO.js {
	/// <summary>
	/// Writes I18n class data to js-file for utilization in JavaScript
	/// </summary>
	[WebService(Namespace = "http://webaccess.example/")]
	[WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]
	public class I18nJs : IHttpHandler {
		/// <summary>
		/// Serializes all the translations with JSON to GARTANO.I18n
		/// </summary>
		/// <param name="context">Entire context</param>
		public void ProcessRequest(HttpContext context) {

			context.Response.ContentType = "text/javascript";
			// Output is MFNamespace('GARTANO.I18n', {...}); wrapping all translated resources.
			context.Response.Output.Write("MFNamespace('GARTANO.I18n', ");
			JsonSerializer jsonSerializor = new JsonSerializer();
			JsonWriter writer = new JsonTextWriter(context.Response.Output);
			// Same "Minified" rule as the enumerations handler: missing or false gives indented
			// JSON.
			if (Convert.ToBoolean(ConfigurationManager.AppSettings["Minified"]) == false) {
				writer.Formatting = Formatting.Indented;
			}

			jsonSerializor.Serialize(writer, I18n.GetTranslations().TranslatedResources);

			context.Response.Output.Write(");");
		}

		/// <summary>
		/// Handler instances are not reused.
		/// </summary>
		public bool IsReusable {
			get {
				return false;
			}
		}
	}
}
