using CyviRelAPI;
using CyviRel.Web.Service.Structs;
using Newtonsoft.Json;
using System;
using System.Configuration;
using System.Web;

namespace GARTANO.js {
	/// <summary>
	/// Writes M-Files C# enumeration classes to js file for utilization in JavaScript
	/// </summary>
    public class EnumerationsJs : IHttpHandler {
		/// <summary>
		/// All the required info HERE
		/// </summary>
		/// <param name="context">Entire context</param>
		public void ProcessRequest(HttpContext context) {

			context.Response.ContentType = "text/javascript";
			// Output is a JavaScript call MFNamespace('GARTANO.Enumerations', {...}); with the
			// JSON object as argument.
			context.Response.Output.Write("MFNamespace('GARTANO.Enumerations', ");

			JsonWriter writer = new JsonTextWriter(context.Response.Output);
			// A missing or false "Minified" setting gives indented output; Convert.ToBoolean
			// throws on values other than true or false.
			if (Convert.ToBoolean(ConfigurationManager.AppSettings["Minified"]) == false) { writer.Formatting = Formatting.Indented; }
			writer.WriteStartObject();

			WriteEnum(writer, typeof(GalreNixType));
			WriteEnum(writer, typeof(MFBuiltInPropertyDef));
			WriteEnum(writer, typeof(MFFolderContentItemType));
			WriteEnum(writer, typeof(GalreNixFunction));
			WriteEnum(writer, typeof(MFFullTextSearchFlags));
			WriteEnum(writer, typeof(MFBuiltInObjectType));
			WriteEnum(writer, typeof(MFAutomaticValueType));
			WriteEnum(writer, typeof(MFBuiltInView));
			WriteEnum(writer, typeof(MFBuiltInValueList));
			WriteEnum(writer, typeof(MFObjectVersionFlag));
			WriteEnum(writer, typeof(MFPermission));
			WriteEnum(writer, typeof(GroupingInfo));
			WriteEnum(writer, typeof(MFACLMode));
			WriteEnum(writer, typeof(MFPredefinedSearchFilterType));
			WriteEnum(writer, typeof(MFFolderUIStateLocationType));
			WriteEnum(writer, typeof(MFFolderListingColumnFlags));
			WriteEnum(writer, typeof(MFFolderListingViewMode));
			WriteEnum(writer, typeof(MFFolderListingItemGroupingMode));
			WriteEnum(writer, typeof(MFFolderColumnId));
			WriteEnum(writer, typeof(MFExternalDBRefreshType));
			WriteEnum(writer, typeof(MFAssignmentType));
			WriteEnum(writer, typeof(MFFileInformationType));
			WriteEnum(writer, typeof(MFFolderDefType));
			WriteEnum(writer, typeof(MFSpecialObjectFlag));
			WriteEnum(writer, typeof(MFObjectCapabilityFlag));
			// MFFolderDefType is written twice, giving a duplicate property name in the object.
			WriteEnum(writer, typeof(MFFolderDefType));
			WriteEnum(writer, typeof(MFObjVerVersionType));
			WriteEnum(writer, typeof(MFWOPIActionType));

			writer.WriteEndObject();
			context.Response.Output.Write(");");
		}

		/// <summary>
		/// Writes the enumeration as a JSON object of names and values
		/// </summary>
		/// <param name="writer">Writes to this JSON</param>
		/// <param name="enumType">The type where to start</param>
		public void WriteEnum(JsonWriter writer, Type enumType) {
			string javaScriptCoreName = enumType.Name;
			writer.WritePropertyName(javaScriptCoreName);
			writer.WriteStartObject();

			foreach (var enumValue in Enum.GetValues(enumType)) {
				// The cast only routes the value through GalreNixType for the int conversion; the
				// name still comes from enumType.
				var asType = (GalreNixType)enumValue;
				// Strips the type name prefix, e.g. GalreNixTypeText in GalreNixType becomes "Text"; a
				// member shorter than the type name throws.
				string asString = Enum.GetName(enumType, asType).Substring(javaScriptCoreName.Length);

				writer.WritePropertyName(asString);
				writer.WriteValue((int)asType);
			}

			writer.WriteEndObject();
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
