using System;
using System.Collections.Generic;

namespace CyviRel.Extensibility.Terminologies
{
	/// <summary>A term of a thesaurus and how it relates to the term it was found from.</summary>
	[Serializable]
	public class Term
	{
		public Term(string name, TermRelationFlags relation)
		{
			this.Name = name;
			this.Relation = relation;
		}

		public string Name { get; }
		public TermRelationFlags Relation { get; }

		/// <summary>A term of its own, identified by <paramref name="id"/> (a GUID).</summary>
		public Term(string id, string name)
		{
			this.Id = id;
			this.Name = name;
		}

		public string Id { get; }
	}

	/// <summary>Which relations of a term are followed.</summary>
	[Flags]
	public enum TermRelationFlags
	{
		None = 0,
		Synonym = 1,
		Broader = 2,
		Narrower = 4,
		Related = 8,
	}

	/// <summary>Terms and their relations: for a term, the terms it relates to by each relation.</summary>
	[Serializable]
	public class Thesaurus
	{
		public Dictionary<string, Dictionary<TermRelationFlags, List<string>>> Relations { get; } =
			new Dictionary<string, Dictionary<TermRelationFlags, List<string>>>(StringComparer.OrdinalIgnoreCase);

		/// <summary>The terms at the root of the thesaurus, each a type of suggestion.</summary>
		public List<Term> RootTypes { get; } = new List<Term>();

		public void AddRootTermsAsTypes(Term[] terms)
		{
			foreach (var term in terms)
			{
				this.RootTypes.Add(term);
				if (!this.Relations.ContainsKey(term.Name ?? term.Id))
					this.Relations[term.Name ?? term.Id] = new Dictionary<TermRelationFlags, List<string>>();
			}
		}
	}

	/// <summary>A connection's terminology.</summary>
	public interface ITerminology
	{
		Thesaurus Thesaurus { get; }
	}
}
