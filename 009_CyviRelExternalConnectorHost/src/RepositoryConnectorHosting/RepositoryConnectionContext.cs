/*
 * Bundles what one operation on a repository connection needs: the connection id, the cached
 * connection wrapper, the host and the call context. The declarations and the native converter are
 * read through from the connection and the host. LightweightIdentityMapper lets callers pass small
 * target identities around and then map them back to the full source objects.
 */
using System.Linq;

namespace CyviRel.ExternalConnectorHost.RepositoryConnectorHosting
{
    public class RepositoryConnectionContext
    {
        public string ConnectionId { get; }
        public CacheableConnection Connection { get; }

        public CallContext CallContext { get; }

        public MappedRepositoryConnectorDeclaration MappedDeclaration => Connection.MappedDeclaration;
        public CyviRel.Extensibility.ExternalRepositories.RepositoryConnectorDeclaration Declaration  => Connection.Declaration;

        public bool CanUserSeeAllObjects { get; }

        public RepositoryConnectorHost Host { get; }

        public INativeConverter NativeConverter => this.Host.NativeConverter;

        public RepositoryConnectionContext(string connectionId, CacheableConnection connection, RepositoryConnectorHost host, CallContext callContext)
        {
            this.ConnectionId = connectionId;
            this.Connection = connection;
            this.CallContext = callContext;
            this.Host = host;
            // This is computed once from the call context, and it is true only for background
            // users.
            this.CanUserSeeAllObjects = this.CallContext.IsBackgroundUser();
        }
    }

    /// <summary>
    /// Mapper to identify source objects based on smaller (cheaper to serialize/move across app domains) identity.
    /// </summary>
    internal class LightweightIdentityMapper<TSource, TTarget>
    {
        System.Collections.Generic.Dictionary<TTarget, TSource> targetToSource = new System.Collections.Generic.Dictionary<TTarget, TSource>();
        
        public LightweightIdentityMapper(
                    System.Collections.Generic.IEnumerable<TSource> source,
                    System.Func<TSource, TTarget> toTarget)
        {
            foreach (var item in source)
            {
                // When two items map to the same target, the later one overwrites the earlier one,
                // so each identity appears once and resolves to the last source that produced it.
                this.targetToSource[toTarget(item)] = item;
            }
            this.TargetIdentities = this.targetToSource.Keys.ToList();
        }

        public System.Collections.Generic.List<TTarget> TargetIdentities { get; }

        public TSource GetSource(TTarget target)
        {
            // The dictionary indexer throws KeyNotFoundException for an identity that did not come
            // from the source sequence.
            return this.targetToSource[target];
        }
    }
}
