/*
 * Handles object data responses for one connector operation. Convert needs a context and, when
 * locations are required, asks the host to set them on the stored results. It then converts the
 * results and checks each successful object version response against the object type that was
 * requested. Convert is an iterator, so the context check, the location fetch and the type checks
 * only run once the caller starts enumerating.
 */
namespace CyviRel.ExternalConnectorHost.RepositoryConnectorHosting
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using CyviRel.Common.Types.Acl;
    using CyviRel.Extensibility.ExternalRepositories;

    /// <summary>
    /// Special processor class for object data operations.
    /// </summary>
    /// <typeparam name="TConnectorIdentity">The connector identity used in the requests.</typeparam>
    /// <typeparam name="TConnectorResult">The connector response to a single request.</typeparam>
    /// <typeparam name="TMFilesResult">The corresponding hosted result object.</typeparam>
    internal class ObjectDataResultProcessor<TConnectorIdentity, TConnectorResult, TMFilesResult>
        : ResultProcessorBase<TConnectorIdentity, TConnectorResult, TMFilesResult>
        where TConnectorResult
            : class
            , IResponse
    {
        /// <summary>
        /// LocationRequired is set once, in the constructor, and decides whether Convert fetches
        /// locations.
        /// </summary>
        protected LocationRequired LocationRequired { get; private set; }

        /// <inheritDoc />
        internal ObjectDataResultProcessor(LocationRequired locationRequired)
        {
            this.LocationRequired = locationRequired;
        }

        /// <inheritdoc />
        public override IEnumerable<TMFilesResult> Convert(
            Func<IEnumerable<TConnectorResult>, RepositoryConnectorContext, IEnumerable<TMFilesResult>> converter
        )
        {
            if (this.Context == null)
                throw new InvalidOperationException();

            // Only LocationRequired.Yes triggers the fetch, and it finishes before the converter
            // runs.
            if (this.LocationRequired == LocationRequired.Yes)
                // Fetch the data if needed.
                this.FetchLocations();

            // Each converted result is paired with the stored connector result at the same
            // position. The pairing stops at the shorter of the two sequences.
            var results = converter.Invoke(this, this.Context)
                .Zip(this, (cyvirelResult, connectorResult) => new { ConnectorResult = connectorResult, CyviRelResult = cyvirelResult });

            foreach (var result in results)
            {
                // Only pairs whose result is ObjectVersionData and whose request is an
                // ObjectVersionIdentity are checked. All other pairs pass through unchanged.
                if(result.ConnectorResult.Result is ObjectVersionData dataRequest && result.ConnectorResult.RequestedIdentity is ObjectVersionIdentity requestIdentity)
                {
                    // A type mismatch counts as an error only on a successful response. For
                    // example, asking for type "A" and getting back type "B" throws, with the
                    // returned type as the first format argument and the requested type as the
                    // second.
                    if(dataRequest.Identity.Type != requestIdentity.Type && result.ConnectorResult.Successful)
                    {
                        throw new ApplicationException
                        (
                            string.Format
                            (
                                ErrorStrings.UnexpectedObjectTypeChange,
                                dataRequest.Identity.Type,
                                requestIdentity.Type
                            )
                        );
                    }
                }

                // Results already yielded stay with the caller even if a later pair throws.
                yield return result.CyviRelResult;
            }
        }

        /// <inheritdoc />
        public override void ThrowIfFailed(ErrorHelper.OnError onError)
        {
            foreach (var result in this)
            {
                ErrorHelper.ThrowIfFailed(result, ObjectAccess.Read, onError);
            }
        }

        private void FetchLocations()
        {
            // Passes the context and this processor's stored results to the host, which sets their
            // locations.
            RepositoryConnectorHost.EnsureLocationsAreSet(this.Context, this);
        }
    }
}
