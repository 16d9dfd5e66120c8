namespace VAF.ClearScriptV8.Conf.Assets
{
	using MFiles.VAF.Configuration;

	/// <summary>
	/// Placeholder type with no members yet.
	/// </summary>
	class TransitionAsset
	{
	}
}
