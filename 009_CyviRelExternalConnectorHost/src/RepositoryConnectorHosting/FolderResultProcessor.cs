/*
 * Collects the responses to folder data requests and passes each one to the base processor. Along
 * the way, every successful response that carries object data is also recorded in Objects as an
 * object version response. Convert hands the stored responses and the context to a caller-supplied
 * converter and yields what it returns. ThrowIfFailed checks every stored response for read
 * access.
 */
namespace CyviRel.ExternalConnectorHost.RepositoryConnectorHosting
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using CyviRel.Common.Types.Acl;
    using CyviRel.Extensibility.ExternalRepositories;

    /// <summary>
    /// Result processor with special support for folder data operations.
    /// </summary>
    class FolderResultProcessor<TMFilesResult> 
        : ResultProcessorBase<FolderIdentity, FolderDataResponse, TMFilesResult>
    {
        /// <summary>
        /// Stored objects from the results.
        /// </summary>
        public List<ObjectVersionDataResponse> Objects { get; private set; } = new List<ObjectVersionDataResponse>();

        /// <inheritDoc/>
        public override void AddRange(IEnumerable<FolderDataResponse> results)
        {
            // AddRange needs the context to be set before any results are added, so a missing
            // context fails before anything is stored.
            if (this.Context == null)
                throw new InvalidOperationException();

            foreach (var result in results)
            {
                // Add the objects if present.
                if (result.Successful
                    && result.Result.ObjectData != null)
                {
                    // The new identity combines the requested folder identity with the returned
                    // object identity through ToObjectVersionIdentity.
                    var objectData = result.Result.ObjectData;
                    this.Objects.Add
                    (
                        new ObjectVersionDataResponse
                        (
                            ExtensionMethods.ToObjectVersionIdentity
                            (
                                result.RequestedIdentity,
                                objectData.Identity
                            ),
                            objectData
                        )
                    );
                }

                // Add the base class information.
                this.Add(result);
            }

        }

        /// <inheritdoc />
        public override IEnumerable<TMFilesResult> Convert(
            Func<IEnumerable<FolderDataResponse>, RepositoryConnectorContext, IEnumerable<TMFilesResult>> converter
        )
        {
            // The converter receives this processor itself as the sequence of stored responses.
            // Zip stops at the shorter sequence, so if 3 responses are stored and the converter
            // returns 4 results, only 3 are yielded.
            foreach (var result in
                converter.Invoke(this, this.Context)
                .Zip(this, (cyvirelResult, connectorResult) => new { ConnectorResult = connectorResult, CyviRelResult = cyvirelResult })
                )
            {
                yield return result.CyviRelResult;
            }
        }

        /// <inheritdoc />
        public override void ThrowIfFailed(ErrorHelper.OnError onError)
        {
            foreach (var result in this)
            {
                // Each stored response is checked as a read operation, and onError is passed
                // through unchanged.
                ErrorHelper.ThrowIfFailed(result, ObjectAccess.Read, onError);
            }
        }
    }

}
