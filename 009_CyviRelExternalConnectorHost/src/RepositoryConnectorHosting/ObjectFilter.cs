namespace CyviRel.ExternalConnectorHost.RepositoryConnectorHosting
{
    using System.Collections.Generic;
    using System.Linq;
    using CyviRel.Common.Types.Acl;
    using CyviRel.ExternalConnectorHost.ApplicationHosting.CrossDomain;
    using CyviRel.Extensibility.ExternalRepositories;
    using ExternalRepositories = CyviRel.Extensibility.ExternalRepositories;

    public class ObjectFilter
    {
        /// <summary>
        /// Filtering options by object type.
        /// </summary>
        private readonly Dictionary<string, ObjectTypeFilteringOptions> typesToFilteringOptions = new Dictionary<string, ObjectTypeFilteringOptions>();
        
        private bool IsEnabled { get; set; }

        public ObjectFilter(string connectionId, RemoteRef<RepositoryConnectorDeclaration> declaration, ConnectionInfo connectionInfo)
        {
            // NeverFiltered turns off every filter method, which then return "not excluded" or
            // pass the input through unchanged.
            this.IsEnabled = !connectionInfo.FilteringCapabilities.HasFlag(FilteringCapabilities.NeverFiltered);
            if (!this.IsEnabled)
                return;

            foreach (var objectType in declaration.Target.ObjectTypes)
            {
                if (objectType.FilteringOptions != null && objectType.FilteringOptions.Any())
                {
                    var hasWhitelist = objectType.Whitelist != null && objectType.Whitelist.Any();
                    // When the connection filters per type itself, only types with an allow list
                    // are kept, because the allow list still has to be applied here.
                    var needsFiltering =
                        // No filtering capabilities support, filtering "client side"
                        // Don't add whitelist only types now, no filter options for them. 
                        !connectionInfo.FilteringCapabilities.HasFlag(FilteringCapabilities.PerObjectType) || hasWhitelist;

                    // Types are keyed by external type name; two object types with the same name
                    // make Add throw.
                    if (needsFiltering)
                        this.typesToFilteringOptions.Add
                        (
                            key: objectType.ExternalType,
                            value: new ObjectTypeFilteringOptions(objectType.FilteringOptions, objectType.Whitelist)
                        );
                }
            }
        }
        public ObjectFilter(MappedRepositoryConnectorDeclaration declaration, ConnectionInfo connectionInfo)
        {
            this.IsEnabled = !connectionInfo.FilteringCapabilities.HasFlag(FilteringCapabilities.NeverFiltered);
            if (!this.IsEnabled)
                return;

            foreach (var objectType in declaration.ObjectTypeNameMap.Values)
            {
                if (objectType.Filter != null && objectType.Filter.Enabled)
                {
                    // && binds tighter than ||, so this reads as "no per-type support, or a
                    // non-empty allow list".
                    var needsFiltering =
                        // No filtering capabilities support, filtering "client side"
                        !connectionInfo.FilteringCapabilities.HasFlag(FilteringCapabilities.PerObjectType) ||
                        // Don't add whitelist only types now, no filter options for them.
                        objectType.Filter.Whitelist != null && objectType.Filter.Whitelist.Any();

                    if (needsFiltering)
                        this.typesToFilteringOptions.Add(objectType.ExternalType, objectType.Filter);
                }
            }
        }

        public class InitialResponseInfo<TResponse>
            where TResponse : IResponse
        {
            public ObjectVersionIdentity ObjectVersionIdentity { get; set; }

            /// <summary>
            /// Response from the connector.
            /// </summary>
            public TResponse InitialResponse { get; set; }
        }

        public bool NeedToEnsureFilterForObjects(IEnumerable<ObjectIdentity> ids)
        {
            if (!this.IsEnabled)
                return false;

            // If ANY id is for a type we are interested to filter,
            // EnsureFilter needs to be called later.
            if (ids.Any(id => this.TryGetFilteringOptions(id.Type, out _)))
                return true;

            return false;
        }

        public bool ShouldObjectBeExcluded(ExternalRepositories.ObjectVersionData objectData)
        {
            if (!this.IsEnabled)
                return false;

            if (this.TryGetFilteringOptions(objectData.Identity.Type, out var filteringOptions))
            {
                bool shouldExcludeByFileFilter = ShouldObjectBeExcludedByFileFilter(objectData, filteringOptions);

                if (shouldExcludeByFileFilter)
                    return true;
            }

            return false;
        }

        /// <summary>
        /// Replaces the filtered object responses with 
        /// responses that have error type as notfound.
        /// </summary>
        /// <param name="responses">Responses to preprocess.</param>
        /// <returns>Responses with filtered items replaced with notfound responses.</returns>
        public IEnumerable<ObjectVersionDataResponse> ReplaceFilteredObjectsWithNotFound(IEnumerable<ObjectVersionDataResponse> responses)
        {
            foreach (var response in responses)
            {
                // Only successful responses are examined; failed ones pass through unchanged.
                if (this.IsEnabled 
                    && response.Successful
                    && ShouldObjectBeExcluded(response.Result))
                {
                    // Return a notfound response.
                    // Uses the requested ID type so that the host thinks the repository did not recognize this ID.
                    yield return new ObjectVersionDataResponse(response.RequestedIdentity, ErrorType.NotFound);
                }
                else
                {
                    yield return response; ;
                }
            }
        }

        public void EnsureRenameOperationAllowed(ObjectVersionIdentity objectVersion, string newExtension)
        {
            if (!this.IsEnabled)
                return;

            // A rename is rejected when the new extension would get the object filtered out, so a
            // visible object cannot be made hidden by renaming it.
            if(this.TryGetFilteringOptions(objectVersion.Type, out var filteringOptions))
            {
                if (filteringOptions.ShouldExcludeByExtension(newExtension))
                    throw new System.InvalidOperationException(ErrorStrings.RenamingObjectWouldResultInFiltering);
            }
        }

        /// <summary>
        /// Replaces the filtered object responses with 
        /// responses that have error type as notfound.
        /// </summary>
        /// <typeparam name="TIdentity">The type of object identity.</typeparam>
        /// <typeparam name="TResponse">The type of object response.</typeparam>
        /// <param name="ctx">The operation context.</param>
        /// <param name="context">The repository connector context.</param>
        /// <param name="initialResponseInfos">Responses to preprocess.</param>
        /// <param name="filteredObjectFunc">
        /// Function to call to create an object 
        /// that has been filtered. This function receives the 
        /// identity that is being filtered.
        ///</param>
        /// <returns>Responses with filtered items replaced.</returns>
        public IEnumerable<TResponse> ReplaceFilteredResponses<TIdentity, TResponse>
        (
            CallContext ctx,
            RepositoryConnectorContext context,
            IEnumerable<InitialResponseInfo<TResponse>> initialResponseInfos,
            System.Func<TIdentity, TResponse> filteredObjectFunc
        )
            where TIdentity : Identity
            where TResponse : IResponse
        {
            if (!this.IsEnabled)
            {
                foreach (var item in initialResponseInfos)
                {
                    yield return item.InitialResponse;
                }
            }
            else
            {
                // Fetch the actual objectversiondatas to see whether the filter should be applied.
                var objectDatas = ObjectSourceHelper.GetObjectDataAndCheckAccess
                (
                    ctx,
                    initialResponseInfos.Select(item => item.ObjectVersionIdentity),
                    new Extensibility.Hosting.ExternalRepositories.HostObjectVersionDataRequest(
                        context.Declaration.Target,
                        context.MappedDeclaration.Types,
                        context.MappedDeclaration.Properties
                    ),
                    ObjectAccess.None,
                    context
                ).ToList();

                // Map to dictionary.
                var objectDataResponsesById = objectDatas.ToDictionary
                (
                    id => id.RequestedIdentity
                );

                // initialResponseInfos is enumerated twice, once for the fetch and once here, so
                // it must give the same items each time.
                foreach (var initialResponseInfo in initialResponseInfos)
                {
                    if (!objectDataResponsesById.TryGetValue(initialResponseInfo.ObjectVersionIdentity, out var dataResponseForObject))
                        throw new System.InvalidOperationException("ID was not found from responses.");

                    if (!(initialResponseInfo.InitialResponse.RequestedIdentity is TIdentity requestedIdentity))
                        throw new System.ArgumentException(nameof(requestedIdentity));

                    // Any other failure keeps the original connector response.
                    if(!dataResponseForObject.Successful && dataResponseForObject.Error.Type == ExternalRepositories.ErrorType.NotFound)
                    {
                        //The user cannot access the object
                        yield return filteredObjectFunc.Invoke(requestedIdentity);

                    }
                    else 
                    {
                        yield return initialResponseInfo.InitialResponse;
                    }
                }
            }
        }

        private bool ShouldObjectBeExcludedByFileFilter(ExternalRepositories.ObjectVersionData objectData, ObjectTypeFilteringOptions filteringOptionsForType)
        {
            // Objects without files are never excluded by the file filter.
            if (objectData.ObjectVersionInfo.Files == null)
                return false;

            // One matching file is enough to exclude the whole object.
            foreach (var file in objectData.ObjectVersionInfo.Files)
            {
                var extension = this.GetExtensionWithoutPeriod(file.Name);
                if (filteringOptionsForType.ShouldExcludeByExtension(extension)) 
                    return true;
            }

            return false;
        }

        /// <summary>
        /// Text after the last period, e.g. "a.b.TXT" gives "TXT" and "readme" gives an empty
        /// string; the case is left unchanged here.
        /// </summary>
        private string GetExtensionWithoutPeriod(string fileName)
        {
            // Find only the extension without the file name
            int i = fileName.Length - 1;
            for (; i >= 0; i--)
            {
                if (fileName[i] == '.')
                    break;
            }

            string extension = string.Empty;
            if (i >= 0)
            {
                extension = fileName.Substring(i + 1);
            }

            return extension;
        }

        private bool TryGetFilteringOptions(string type, out ObjectTypeFilteringOptions options)
        {
            if (this.typesToFilteringOptions.TryGetValue(type, out options))
                return true;

            // "*" is a fallback used only when the type has no entry of its own.
            if (this.typesToFilteringOptions.TryGetValue("*", out options))
                return true;

            options = null;
            return false;
        }
    }
}
