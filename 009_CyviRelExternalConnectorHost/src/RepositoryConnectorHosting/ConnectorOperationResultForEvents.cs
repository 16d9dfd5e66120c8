/*
 * Sorts connector responses for event consumers into objects that were definitely updated and
 * objects that may have changed, following the operation context's handling mode. Both lists are
 * filled once in the constructor.
 */
using CyviRel.Extensibility.ExternalRepositories;
using System;
using System.Collections.Generic;
using System.Linq;

namespace CyviRel.ExternalConnectorHost.RepositoryConnectorHosting
{
	public class ConnectorOperationResultForEvents<TResponse> : IConnectorOperationResultForEvents<TResponse>
		where TResponse : class, IResponse
	{
		public IEnumerable<TResponse> UpdatedObjects => updatedObjects;
		public IEnumerable<TResponse> PotentiallyChangedObjects => potentiallyUpdatedObjects;
		public ConnectorOperationForEvents Operation { get; }
		public Type ResponseType => typeof(TResponse);

		private List<TResponse> updatedObjects = new List<TResponse>();
		private List<TResponse> potentiallyUpdatedObjects = new List<TResponse>();

		public ConnectorOperationResultForEvents(OperationContextForEvents operationContext, IEnumerable<TResponse> responses)
		{
			this.Operation = operationContext.Operation;
			// Here successful responses count as updated and failed ones as potentially changed.
			// In connector-result mode every response goes to the potentially changed list and the
			// updated list stays empty.
			if (operationContext.ObjectResultHandling == OperationContextForEvents.ResultingObjectHandling.AssumeObjectsUpdateIfOperationSucceeded)
			{
				updatedObjects.AddRange(responses.Where(response => response.Successful));
				potentiallyUpdatedObjects.AddRange(responses.Where(response => !response.Successful));
			}
			else if (operationContext.ObjectResultHandling == OperationContextForEvents.ResultingObjectHandling.ObjectsChangedBasedOnConnectorResult)
			{
				potentiallyUpdatedObjects.AddRange(responses);
			}
			else
			{
				// Any other handling mode fails at construction, before any lists are exposed.
				throw new ArgumentException("Unknown value for specifying how the objects should be treated.");
			}
		}
	}
}
