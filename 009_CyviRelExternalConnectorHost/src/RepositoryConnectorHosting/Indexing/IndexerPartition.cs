/*
 * Splits objects among parallel indexers: a partition keeps only objects whose identity hash,
 * taken modulo PartitionCount, equals its PartitionId. The three Accept overloads apply that
 * filter lazily to plain identities, call results and keyed pairs. With a single partition they
 * pass everything through untouched. Partitions compare equal by id and count, so two instances
 * that describe the same slice are interchangeable.
 */
using CyviRel.Extensibility.ExternalRepositories;
using System;
using System.Collections.Generic;

namespace CyviRel.ExternalConnectorHost.RepositoryConnectorHosting.Indexing
{
	public class IndexerPartition
	{
		/// <summary>
		/// The one-partition case, in which every object is accepted.
		/// </summary>
		public static readonly IndexerPartition Single = new IndexerPartition( 0, 1 );

		public uint PartitionId { get; private set; }
		public uint PartitionCount { get; private set; }

		public IndexerPartition( CyviRel.Common.Types.IndexerPartition partition )
			: this( partition.PartitionId, partition.PartitioningRule.PartitionCount )
		{
		}

		/// <summary>
		/// Valid ids run from 0 to partitionCount - 1; with a count of 3, ids 0, 1 and 2 are
		/// allowed and 3 throws.
		/// </summary>
		public IndexerPartition( uint partitionId, uint partitionCount )
		{
			if ( partitionId < 0 || partitionId >= partitionCount )
			{
				throw new ArgumentException( "The partition id must be between zero and partition cound inclusive." );
			}
			if ( partitionCount < 1 )
			{
				throw new ArgumentException( "The minimum number of partitions is one." );
			}
			this.PartitionId = partitionId;
			this.PartitionCount = partitionCount;
		}

		public IEnumerable<ObjectVersionIdentity> Accept( IEnumerable<ObjectVersionIdentity> content )
		{
			// Skips hashing when there is one partition, because every object would land in
			// partition 0 anyway.
			if ( PartitionCount == 1 )
			{
				foreach ( var obj in content )
				{
					yield return obj;
				}
				yield break;
			}
			foreach ( var obj in content )
			{
				if ( IsAccepted( obj ) )
				{
					yield return obj;
				}
			}
		}

		public IEnumerable<ConnectorCallResult> Accept( IEnumerable<ConnectorCallResult> content )
		{
			if ( PartitionCount == 1 )
			{
				foreach ( var obj in content )
				{
					yield return obj;
				}
				yield break;
			}
			foreach ( var obj in content )
			{
				if ( IsAccepted( GetIdentity( obj ) ) )
				{
					yield return obj;
				}
			}
		}

		public IEnumerable<KeyValuePair<TObjectIdentity,TData>> Accept<TObjectIdentity, TData>( IEnumerable<KeyValuePair<TObjectIdentity, TData>> content )
			where TObjectIdentity : ObjectIdentity
		{
			if ( PartitionCount == 1 )
			{
				foreach ( var obj in content )
				{
					yield return obj;
				}
				yield break;
			}
			foreach ( var obj in content )
			{
				if ( IsAccepted( obj.Key ) )
				{
					yield return obj;
				}
			}
		}

		public override bool Equals( object obj )
		{
			if ( this == obj )
			{
				return true;
			}
			var castObj = obj as IndexerPartition;
			if ( castObj == null )
			{
				return false;
			}
			return this.PartitionId == castObj.PartitionId &&
				this.PartitionCount == castObj.PartitionCount;
		}

		public override int GetHashCode()
		{
			return PartitionId.GetHashCode() * 23 + PartitionCount.GetHashCode();
		}

		/// <summary>
		/// Falls back to the original identity when there is no current one, as with results built
		/// for removed objects, so every result can still be assigned a partition.
		/// </summary>
		private ObjectIdentity GetIdentity( ConnectorCallResult result )
		{
			if ( result.CurrentObjectVersionIdentity != null )
			{
				return result.CurrentObjectVersionIdentity;
			}
			else
			{
				return result.OriginalObjectVersionIdentity;
			}
		}

		/// <summary>
		/// Casting the hash to uint makes negative hashes usable: a hash of -1 becomes 4294967295,
		/// and 4294967295 % 3 is 0, so with three partitions that object goes to partition 0.
		/// </summary>
		private bool IsAccepted( ObjectIdentity identity )
		{
			return ( uint )ObjectIdentity.EqualityComparer.GetHashCode( identity ) % PartitionCount == this.PartitionId;
		}
	}
}
