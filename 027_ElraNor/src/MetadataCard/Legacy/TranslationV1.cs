/*
 * One localizable string entry; the converters treat a blank Key as an untranslated plain value.
 */
using CyviRel.VAF.Configuration;
using ElraNor.MetadataCard.Legacy.Json;
using Newtonsoft.Json;

namespace ElraNor.MetadataCard.Legacy
{
	/// <summary>
	/// String translation.
	/// </summary>
	public class TranslationV1
	{
		public string Key { get; set; }

		public string Value { get; set; }
	}
}
