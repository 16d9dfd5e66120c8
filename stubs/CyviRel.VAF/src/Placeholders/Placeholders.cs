// Stand-in for the vault application framework (see README): placeholder templates. 022 hands these types to
// scripts (its VafModule); no member is called.
namespace CyviRel.VAF.Placeholders
{
	public class PlaceholderTemplate
	{
	}

	public class PlaceholderTemplateParser
	{
	}

	public class PlaceholderTemplateSettings
	{
	}
}
