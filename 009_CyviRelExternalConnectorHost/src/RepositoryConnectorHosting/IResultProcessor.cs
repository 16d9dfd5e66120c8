using System;
using System.Collections.Generic;

namespace CyviRel.ExternalConnectorHost.RepositoryConnectorHosting
{
	/// <summary>Collects a connector's answers for a request, checks them and converts them to the server's results.</summary>
	internal interface IResultProcessor<TConnectorIdentity, TConnectorResult, TMFilesResult>
	{
		IReadOnlyCollection<TConnectorResult> Results { get; }

		void SetContext(RepositoryConnectorContext context);

		void AddRange(IEnumerable<TConnectorResult> results);

		void ThrowIfFailed(ErrorHelper.OnError onError);

		IEnumerable<TMFilesResult> Convert(Func<IEnumerable<TConnectorResult>, RepositoryConnectorContext, IEnumerable<TMFilesResult>> converter);
	}
}
