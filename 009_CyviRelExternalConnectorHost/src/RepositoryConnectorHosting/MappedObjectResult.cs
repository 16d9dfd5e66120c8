using CyviRel.Common.Types;
using CyviRel.Extensibility.ExternalRepositories;

namespace CyviRel.ExternalConnectorHost.RepositoryConnectorHosting
{
    /// <summary>
    /// Mapping of an object from the external repository to M-Files.
    /// </summary>
    public class MappedObjectResult
    {
        /// <summary>
        /// Mapped object.
        /// </summary>
        public ObjectVersionExWithProperties Mapped { get; private set; }

        /// <summary>
        /// Object received from the connector.
        /// </summary>
        public ObjectVersionData Connector { get; private set; }

        /// <summary>
        /// Pairs the mapped form with the connector's original object, so both stay reachable after
        /// mapping without looking the object up again.
        /// </summary>
        public MappedObjectResult(ObjectVersionExWithProperties mapped, ObjectVersionData connector)
        {
            Mapped = mapped;
            Connector = connector;
        }
    }
}
