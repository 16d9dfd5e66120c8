/*
 * Configuration entry pairing a property definition with multiline script code; the editor labels
 * each entry by its property.
 */
using CyviRel.VAF.Configuration;
using System.Runtime.Serialization;

namespace VAF.ClearScriptV8
{
	[DataContract]
	[JsonConfEditor(NameMember = "PropertyDef")]
	public class PropertyCalculation
	{
		[DataMember]
		[MFPropertyDef]
		public MFIdentifier PropertyDef { get; set; }

		[DataMember]
		[MultilineTextEditor]
		public string Code { get; set; }
	}
}
