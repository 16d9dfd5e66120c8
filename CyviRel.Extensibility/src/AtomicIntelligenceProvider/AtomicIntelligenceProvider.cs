namespace CyviRel.Extensibility.AtomicIntelligenceProvider
{
	/// <summary>A provider other applications may ask by name.</summary>
	public interface IAtomicIntelligenceProvider
	{
		string NameAsAtomicProvider { get; }
	}
}
