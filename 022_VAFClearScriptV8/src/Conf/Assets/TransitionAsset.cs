/*
 * Declares TransitionAsset as an internal class with no members.
 */
namespace VAF.ClearScriptV8.Conf.Assets
{
	using CyviRel.VAF.Configuration;

	class TransitionAsset
	{
	}
}
