using CyviRel.Extensibility.Terminologies;

namespace CyviRel.Extensibility.Framework.Terminologies
{
	/// <summary>A terminology built in memory: its thesaurus holds the terms added to it.</summary>
	public class TerminologyRaw : ITerminology
	{
		public Thesaurus Thesaurus { get; } = new Thesaurus();
	}
}
