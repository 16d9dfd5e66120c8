using System.Collections.Generic;
using System.Linq;
using CyviRel.Extensibility.Terminologies;

namespace CyviRel.ExternalConnectorHost.TerminologyProviderHosting
{
	/// <summary>Looks up the terms related to a term in a thesaurus.</summary>
	public static class TermHelper
	{
		/// <summary>The terms that relate to the base term by one of the given relations, each once, in the thesaurus's order.</summary>
		public static List<Term> GetTerms(string baseTerm, TermRelationFlags flags, Thesaurus thesaurus)
		{
			var terms = new List<Term>();
			if (baseTerm == null || thesaurus == null || !thesaurus.Relations.TryGetValue(baseTerm, out var relations))
				return terms;
			foreach (var relation in relations.Where(r => (r.Key & flags) != 0))
			{
				foreach (var name in relation.Value.Where(name => terms.All(term => term.Name != name)))
					terms.Add(new Term(name, relation.Key));
			}
			return terms;
		}
	}
}
