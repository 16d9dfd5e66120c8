using CyviRel.VAF.Configuration.JsonMapping;
using CyviRelAPI;

namespace ElraNor
{
	/// <summary>
	/// A value-based JSON mapper that has a vault object available.
	/// </summary>
	public interface IVaultDependentJsonValueMapper
		: IJsonValueMapper
	{
		/// <summary>
		/// Settable so the vault can be supplied to the mapper before it maps values that depend on
		/// it.
		/// </summary>
		Vault Vault { get; set; }
	}
}
