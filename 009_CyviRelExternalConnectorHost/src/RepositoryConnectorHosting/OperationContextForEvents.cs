namespace CyviRel.ExternalConnectorHost.RepositoryConnectorHosting
{
    /// <summary>
    /// Defines the operation type used when deciding how we handle generating M-Files events 
    /// after a method on an <see cref="CyviRel.Extensibility.ExternalRepositories.IRepositoryConnector"/> is called.
    /// </summary>
    public class OperationContextForEvents
    {
        /// <summary>
        /// The operation to consider while raising the M-Files event.
        /// </summary>
        public ConnectorOperationForEvents Operation { get; }

        /// <summary>
        /// How the resulting objects are supposed to be affected by the operation.
        /// </summary>
        public ResultingObjectHandling ObjectResultHandling { get; }

        /// <summary>
        /// The operation to consider while raising the M-Files event.
        /// </summary>
        /// <param name="operation">The operation.</param>
        public OperationContextForEvents(ConnectorOperationForEvents operation)
        {
            this.Operation = operation;
            // Only check-in assumes the objects changed when it succeeds; every other operation
            // relies on the connector's result.
            if (operation == ConnectorOperationForEvents.CheckIn)
            {
                // In some connectors, checkins may not return the new version. Update nevertheless.
                this.ObjectResultHandling = ResultingObjectHandling.AssumeObjectsUpdateIfOperationSucceeded;
            }
            else
            {
                this.ObjectResultHandling = ResultingObjectHandling.ObjectsChangedBasedOnConnectorResult;
            }
        }

        /// <summary>
        /// How the resulting objects are supposed to be affected by the operation.
        /// </summary>
        public enum ResultingObjectHandling
        {
            /// <summary>
            /// <para>Abide the <see cref="CyviRel.Extensibility.ExternalRepositories.IResponse"/> wrapped inside</para>
            /// the result to see whether objects were actually changed.
            /// </summary>
            ObjectsChangedBasedOnConnectorResult,
            /// <summary>
            /// Assume objects are updated if it the operation succeeded.
            /// </summary>
            AssumeObjectsUpdateIfOperationSucceeded
        }
    }
}
