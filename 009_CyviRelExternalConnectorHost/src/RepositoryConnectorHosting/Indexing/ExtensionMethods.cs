/*
 * Removes repeated entries from indexing lists, treating two items as the same when their
 * identities match under ObjectIdentity.EqualityComparer.
 */
using CyviRel.Extensibility.ExternalRepositories;
using System.Collections.Generic;

namespace CyviRel.ExternalConnectorHost.RepositoryConnectorHosting.Indexing
{
	internal static class ExtensionMethods
	{
		internal static IEnumerable<TResultObject> GetUniqueResults<TResultObject>( this IReadOnlyList<TResultObject> results)
			where TResultObject : IndexingResult
		{
			return results.GetUniqueObjectsStable( result => result.ObjectIdentity );
		}

		// Note: this implementation keeps the order
		internal static IEnumerable<TObject> GetUniqueObjectsStable<TObject>( this IReadOnlyList<TObject> objects, System.Func<TObject, ObjectVersionIdentity> getIdentity )
		{
			// Each later index overwrites the earlier one, so for an identity at positions 0 and 3
			// only objects[3] is yielded; the output follows the dictionary's enumeration of its
			// values.
			Dictionary<ObjectIdentity, int> id2index = new Dictionary<ObjectIdentity, int>( ObjectIdentity.EqualityComparer );
			for ( int i = 0; i < objects.Count; ++i )
			{
				id2index[ getIdentity( objects[i] ) ] = i;
			}

			foreach ( int ind in id2index.Values )
			{
				yield return objects[ ind ];
			}
		}
	}
}
