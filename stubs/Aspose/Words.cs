// Stand-in for the paid Word document library (see README): a Word file (Office Open XML) read and written through
// DocumentFormat.OpenXml: its custom properties, document variables and fields. Fields that show a custom property
// (DOCPROPERTY) or a variable (DOCVARIABLE) are updated from them; other fields (IF among them) keep their results.
// There is no page layout to rebuild.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Xml;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using Aspose.Words.Fields;
using Aspose.Words.Properties;
using CustomProperties = DocumentFormat.OpenXml.CustomProperties;
using VariantTypes = DocumentFormat.OpenXml.VariantTypes;
using W = DocumentFormat.OpenXml.Wordprocessing;

namespace Aspose.Words
{
	public enum LoadFormat
	{
		Doc,
		Dot,
		DocPreWord60,
		Docx,
		Docm,
		Dotx,
		Dotm,
		FlatOpc,
		WordML,
	}

	public static class FileFormatUtil
	{
		/// <summary>The extension of a format; one with none of its own throws ArgumentException.</summary>
		public static string LoadFormatToExtension(LoadFormat format)
		{
			switch (format)
			{
				case LoadFormat.Doc: return ".doc";
				case LoadFormat.Dot: return ".dot";
				case LoadFormat.Docx: return ".docx";
				case LoadFormat.Docm: return ".docm";
				case LoadFormat.Dotx: return ".dotx";
				case LoadFormat.Dotm: return ".dotm";
				case LoadFormat.FlatOpc: return ".xml";
				default: throw new ArgumentException("The format has no extension of its own: " + format, nameof(format));
			}
		}
	}

	public class FieldOptions
	{
		public CultureInfo PreProcessCulture { get; set; }
	}

	/// <summary>The document's text, over body, headers and footers.</summary>
	public class Range
	{
		private readonly Document document;

		internal Range(Document document)
		{
			this.document = document;
		}

		public IEnumerable<Field> Fields => document.ReadFields();
	}

	/// <summary>A Word file: only the Office Open XML formats can be read (the binary ones throw).</summary>
	public class Document
	{
		private readonly MemoryStream stream;
		private readonly WordprocessingDocument package;

		public Document(string fileName)
		{
			stream = Package.Read(fileName);
			package = WordprocessingDocument.Open(stream, true);
			CustomDocumentProperties = new CustomDocumentProperties(package);
			Variables = new VariableCollection(package);
		}

		public CustomDocumentProperties CustomDocumentProperties { get; }
		public VariableCollection Variables { get; }
		public FieldOptions FieldOptions { get; } = new FieldOptions();
		public Range Range => new Range(this);

		public void UpdateFields()
		{
			foreach (var field in ReadFields())
				field.Update();
		}

		/// <summary>No layout is kept: nothing to rebuild.</summary>
		public void UpdatePageLayout()
		{
		}

		public void Save(string fileName)
		{
			Package.Write(package, stream, fileName);
		}

		/// <summary>The text parts of the document: the body, then the headers and footers.</summary>
		private IEnumerable<OpenXmlElement> Parts()
		{
			var main = package.MainDocumentPart;
			yield return main.Document;
			foreach (var header in main.HeaderParts)
				yield return header.Header;
			foreach (var footer in main.FooterParts)
				yield return footer.Footer;
		}

		/// <summary>The fields of each part: its simple ones (fldSimple), then its complex ones (begin, code, separate, result, end).</summary>
		internal IEnumerable<Field> ReadFields()
		{
			var fields = new List<Field>();
			foreach (var part in Parts())
			{
				foreach (var simple in part.Descendants<W.SimpleField>())
					fields.Add(new Field(this, simple.Instruction?.Value ?? "", simple.Descendants<W.Text>().ToList()));

				Field.Builder current = null;
				foreach (var run in part.Descendants<W.Run>())
				{
					var fieldChar = run.GetFirstChild<W.FieldChar>();
					if (fieldChar?.FieldCharType?.Value == W.FieldCharValues.Begin)
						current = new Field.Builder();
					else if (current != null && fieldChar?.FieldCharType?.Value == W.FieldCharValues.Separate)
						current.InResult = true;
					else if (current != null && fieldChar?.FieldCharType?.Value == W.FieldCharValues.End)
					{
						fields.Add(new Field(this, current.Code.ToString(), current.Result));
						current = null;
					}
					else if (current != null && !current.InResult)
						foreach (var code in run.Elements<W.FieldCode>())
							current.Code.Append(code.Text);
					else if (current != null)
						current.Result.AddRange(run.Elements<W.Text>());
				}
			}
			return fields;
		}

		/// <summary>The text a field of the given code shows now, or null where its result is not computed here.</summary>
		internal string Evaluate(FieldType type, string name)
		{
			if (type == FieldType.FieldDocProperty)
			{
				var property = CustomDocumentProperties[name];
				return property == null ? null : Convert.ToString(property.Value, FieldOptions.PreProcessCulture ?? CultureInfo.CurrentCulture);
			}
			if (type == FieldType.FieldDocVariable)
				return Variables[name];
			return null;
		}
	}

	/// <summary>The document's variables (name, text), kept in its settings.</summary>
	public class VariableCollection : IEnumerable<KeyValuePair<string, string>>
	{
		private readonly WordprocessingDocument package;

		internal VariableCollection(WordprocessingDocument package)
		{
			this.package = package;
		}

		private IEnumerable<W.DocumentVariable> Items =>
			package.MainDocumentPart.DocumentSettingsPart?.Settings?.GetFirstChild<W.DocumentVariables>()?.Elements<W.DocumentVariable>()
			?? Enumerable.Empty<W.DocumentVariable>();

		/// <summary>The text of the named variable (null where there is none); setting adds a variable that is not there.</summary>
		public string this[string name]
		{
			get => Items.FirstOrDefault(v => v.Name?.Value == name)?.Val?.Value;
			set
			{
				var variable = Items.FirstOrDefault(v => v.Name?.Value == name);
				if (variable == null)
				{
					var settingsPart = package.MainDocumentPart.DocumentSettingsPart ?? package.MainDocumentPart.AddNewPart<DocumentSettingsPart>();
					if (settingsPart.Settings == null)
						settingsPart.Settings = new W.Settings();
					var variables = settingsPart.Settings.GetFirstChild<W.DocumentVariables>() ?? settingsPart.Settings.AppendChild(new W.DocumentVariables());
					variable = variables.AppendChild(new W.DocumentVariable { Name = name });
				}
				variable.Val = value;
			}
		}

		public IEnumerator<KeyValuePair<string, string>> GetEnumerator() =>
			Items.Select(v => new KeyValuePair<string, string>(v.Name?.Value, v.Val?.Value)).ToList().GetEnumerator();

		IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
	}
}

namespace Aspose.Words.Fields
{
	public enum FieldType
	{
		FieldNone,
		FieldDocProperty,
		FieldDocVariable,
		FieldIf,
		FieldOther,
	}

	/// <summary>A field: its code and the text runs of its result.</summary>
	public class Field
	{
		private readonly Document document;
		private readonly string code;
		private readonly List<W.Text> result;

		internal Field(Document document, string code, List<W.Text> result)
		{
			this.document = document;
			this.code = code;
			this.result = result;
		}

		internal sealed class Builder
		{
			public System.Text.StringBuilder Code { get; } = new System.Text.StringBuilder();
			public List<W.Text> Result { get; } = new List<W.Text>();
			public bool InResult { get; set; }
		}

		/// <summary>The field's kind, by the first word of its code.</summary>
		public FieldType Type
		{
			get
			{
				switch (Words.FirstOrDefault()?.ToUpperInvariant())
				{
					case null: return FieldType.FieldNone;
					case "DOCPROPERTY": return FieldType.FieldDocProperty;
					case "DOCVARIABLE": return FieldType.FieldDocVariable;
					case "IF": return FieldType.FieldIf;
					default: return FieldType.FieldOther;
				}
			}
		}

		/// <summary>The code's words; a quoted argument is one word.</summary>
		private IEnumerable<string> Words =>
			System.Text.RegularExpressions.Regex.Matches(code, "\"([^\"]*)\"|(\\S+)").Cast<System.Text.RegularExpressions.Match>()
				.Select(m => m.Groups[1].Success ? m.Groups[1].Value : m.Groups[2].Value);

		public string GetFieldCode() => code;

		/// <summary>Puts the field's current value into its result (the first text run; the others are emptied).</summary>
		public void Update()
		{
			var value = document.Evaluate(Type, Words.Skip(1).FirstOrDefault());
			if (value == null || result.Count == 0)
				return;
			result[0].Text = value;
			result[0].Space = SpaceProcessingModeValues.Preserve;
			foreach (var text in result.Skip(1))
				text.Text = "";
		}
	}
}

namespace Aspose.Words.Properties
{
	/// <summary>A custom property of the document; its value is typed (text, number, date, yes/no).</summary>
	public class DocumentProperty
	{
		private readonly CustomProperties.CustomDocumentProperty element;

		internal DocumentProperty(CustomProperties.CustomDocumentProperty element)
		{
			this.element = element;
		}

		public string Name => element.Name?.Value;

		public object Value
		{
			get
			{
				var value = element.FirstChild;
				switch (value)
				{
					case VariantTypes.VTBool b: return XmlConvert.ToBoolean(b.Text);
					case VariantTypes.VTInt32 i: return int.Parse(i.Text, CultureInfo.InvariantCulture);
					case VariantTypes.VTDouble d: return double.Parse(d.Text, CultureInfo.InvariantCulture);
					case VariantTypes.VTFileTime t: return DateTime.Parse(t.Text, CultureInfo.InvariantCulture, DateTimeStyles.AdjustToUniversal);
					default: return value?.InnerText ?? "";
				}
			}
			set
			{
				OpenXmlElement typed;
				switch (value)
				{
					case bool b: typed = new VariantTypes.VTBool(b ? "true" : "false"); break;
					case int i: typed = new VariantTypes.VTInt32(i.ToString(CultureInfo.InvariantCulture)); break;
					case double d: typed = new VariantTypes.VTDouble(d.ToString("R", CultureInfo.InvariantCulture)); break;
					case DateTime t: typed = new VariantTypes.VTFileTime(t.ToUniversalTime().ToString("yyyy-MM-dd'T'HH:mm:ss'Z'", CultureInfo.InvariantCulture)); break;
					default: typed = new VariantTypes.VTLPWSTR(Convert.ToString(value, CultureInfo.CurrentCulture)); break;
				}
				element.RemoveAllChildren();
				element.AppendChild(typed);
			}
		}
	}

	public class CustomDocumentProperties : IEnumerable<DocumentProperty>
	{
		private readonly WordprocessingDocument package;

		internal CustomDocumentProperties(WordprocessingDocument package)
		{
			this.package = package;
		}

		private IEnumerable<DocumentProperty> Items =>
			package.CustomFilePropertiesPart?.Properties?.Elements<CustomProperties.CustomDocumentProperty>().Select(p => new DocumentProperty(p))
			?? Enumerable.Empty<DocumentProperty>();

		/// <summary>The named property, or null where there is none.</summary>
		public DocumentProperty this[string name] => Items.FirstOrDefault(p => p.Name == name);

		public IEnumerator<DocumentProperty> GetEnumerator() => Items.ToList().GetEnumerator();

		IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
	}
}
