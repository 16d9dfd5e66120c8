/*
 * Carries one crawler batch: identities of new or changed objects, optional data for them,
 * identities of removed objects, and whether more data is available. Internal helpers drop
 * repeated identities and pair each remaining identity with its data. They also turn removals into
 * not-found call results, so removals can be handled like other call results, for example
 * partition filtering by original identity.
 */
using CyviRel.Common.Types;
using CyviRel.ExternalConnectorHost.RepositoryConnectorHosting.Indexing;

using CyviRel.Extensibility.ExternalRepositories;
using System.Collections.Generic;
using Extensions = CyviRel.ExternalConnectorHost.RepositoryConnectorHosting.Indexing.ExtensionMethods;

namespace CyviRel.ExternalConnectorHost.RepositoryConnectorHosting.Indexing
{
	public class RepositoryCrawlerResponse
	{
		public IReadOnlyList<ObjectVersionIdentity> NewAndModifiedObjects { get; set; } =
			new List<ObjectVersionIdentity>();

		public IReadOnlyList<ObjectVersionData> NewAndModifiedObjectsData { get; set; } =
			new List<ObjectVersionData>();

		public IReadOnlyList<ObjectIdentity> RemovedObjects { get; set; } =
			new List<ObjectIdentity>();

		public CrawlerResponse.CrawlerIteration Iteration { get; set; }

		public IndexerDataAvailability MoreDataAvailable { get; set; }

		/// <summary>
		/// Object data counts only when there is one data entry per identity; a missing or shorter
		/// data list means the identities are processed without data.
		/// </summary>
		public bool HasObjectData
		{
			get
			{
				return NewAndModifiedObjectsData != null &&
					NewAndModifiedObjects.Count == NewAndModifiedObjectsData.Count;
			}
		}

		internal IEnumerable<ObjectVersionIdentity> GetUniqueNewAndModifiedObjects()
		{
			return NewAndModifiedObjects.GetUniqueObjectsStable( identity => identity );
		}

		/// <summary>
		/// Walks the data list forward once and never rewinds, so it expects the data in the same
		/// order as the identities. Example: with identities A, B and data for B only, A scans past
		/// B without a match and gets null. B then also gets null, because the scan has already
		/// reached the end.
		/// </summary>
		internal IEnumerable<KeyValuePair<ObjectVersionIdentity, ObjectVersionData>> GetUniqueNewAndModifiedObjectsWithData()
		{
			int currentData = 0;
			foreach (var identity in GetUniqueNewAndModifiedObjects())
			{
				ObjectVersionData data = null;
				while ( currentData < NewAndModifiedObjectsData.Count && data == null )
				{
					var candidate = NewAndModifiedObjectsData[ currentData ];
					if ( ObjectVersionIdentity.EqualityComparer.Equals( identity, candidate.Identity ) )
					{
						data = candidate;
					}
					currentData++;
				}
				if ( data != null )
				{
					yield return new KeyValuePair<ObjectVersionIdentity,ObjectVersionData>( identity, data );
				}
				else
				{
					yield return new KeyValuePair<ObjectVersionIdentity, ObjectVersionData>( identity, null );
				}
			}
		}

		internal IEnumerable<ConnectorCallResult> GetRemovedObjectsAsCallResults(
			MappedRepositoryConnectorDeclaration declaration,
			string repositoryConnectionId )
		{
			foreach ( var objectIdentity in RemovedObjects )
			{
				// Removed objects have no version, so each one is treated as its latest version;
				// the current identity is left null and a NotFound error is attached, which marks
				// the result as a removal.
				var objectVersionIdentity = Extensibility.Hosting.ExternalRepositories.Latest.ObjectVersionIdentity( objectIdentity );
				var objectVersion = objectVersionIdentity.ToObjVer( declaration, repositoryConnectionId );
				var errorInfo = new ErrorInfo( ErrorType.NotFound, ErrorStrings.CrawlerReportedAsRemoved );
				var result = new ConnectorCallResult(
					objectVersion: objectVersion,
					originalObjectVersionIdentity: objectVersionIdentity,
					currentObjectVersionIdentity: null,
					modificationOrder: null,
					error: errorInfo );
				yield return result;
			}
		}
	}
}
