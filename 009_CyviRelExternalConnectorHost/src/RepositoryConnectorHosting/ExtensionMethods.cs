using System;
using System.Collections.Generic;
using System.Linq;
using CyviRel.Common.Types;
using CyviRel.Native.Core.Exceptions;
using PropertyValueCollection = CyviRel.Common.Types.PropertyValueCollection;
using CyviRel.Extensibility.Authentication;
using ExtensionAuthenticationSpecialUserType = CyviRel.Common.Types.ExtensionAuthenticationSpecialUserType;
using CyviRel.Extensibility.ExternalRepositories;
using CyviRel.Extensibility.ExternalRepositories.Exceptions;
using CyviRel.Extensibility.Hosting.ExternalRepositories;
using CyviRel.ExternalConnectorHost.RepositoryConnectorHosting.Indexing;

namespace CyviRel.ExternalConnectorHost.RepositoryConnectorHosting {
    /// <summary>
    /// Contains extension methods.
    /// </summary>
    public static class ExtensionMethods {
        /// <summary>
        /// Separator between "repository connection type" and "object type" in an M-Files object ID.
        /// </summary>
        internal const char ObjectTypeSeparator = '!';

        /// <summary>
        /// Disposes the results.
        /// </summary>
        /// <param name="results">The results to dispose.</param>
        public static void Dispose(this IndexingResults<FileDataIndexingResult> results)
        {
          if (results == null)
            return;

          Dispose(results.LastSeenVersion);

          if (results.Results == null)
            return;

          foreach (var result in results.Results)
            Dispose(result);
        }

        /// <summary>
        /// Disposes the results.
        /// </summary>
        /// <param name="results">The results to dispose.</param>
        public static void Dispose(this IndexingResults<MetadataIndexingResult> results)
        {
          if (results == null)
            return;

          Dispose(results.LastSeenVersion);

          if (results.Results == null)
            return;

          foreach (var result in results.Results)
            Dispose(result);
        }

        /// <summary>
        /// Disposes the results.
        /// </summary>
        /// <param name="results">The results to dispose.</param>
        public static void Dispose(this IndexingResults<CombinedIndexingResult> results)
        {
          if (results == null)
            return;

          Dispose(results.LastSeenVersion);

          if (results.Results == null)
            return;

          foreach (var result in results.Results)
            Dispose(result);
        }

        /// <summary>
        /// Disposes the result.
        /// </summary>
        /// <param name="result">The result to dispose.</param>
        public static void Dispose(this FileDataIndexingResult result)
        {
          if (result == null)
            return;

          if (result.File == null)
            return;

          Dispose(result.File.LogicalVersion);
        }

        /// <summary>
        /// Disposes the result.
        /// </summary>
        /// <param name="result">The result to dispose.</param>
        public static void Dispose(this MetadataIndexingResult result)
        {
          if (result == null)
            return;

          if (result.Object == null)
            return;

          Dispose(result.Object.VersionForMIX);
        }

        /// <summary>
        /// Disposes the result.
        /// </summary>
        /// <param name="result">The result to dispose.</param>
        public static void Dispose(this CombinedIndexingResult result)
        {
          if (result == null)
            return;

          if (result.Object == null)
            return;

          result.Object.ObjectData = null;
          Dispose(result.Object.IndexMetadata.VersionForIX);
          result.Object.IndexMetadata = null;          
        }
        
        /// <summary>
        /// Disposes the timestamp.
        /// </summary>
        /// <param name="timestamp">The timestamp to dispose.</param>
        public static void Dispose(this LogicalTimestamp timestamp) {
            if (timestamp == null)
                return; // nothing to dispose.

            if (timestamp.Value == null)
                return;

            if (timestamp.Value.String == null)
                return;

            // Remove the contents of the timestamp.
            timestamp.Value.String.Timestamp = null;
        }

        /// <summary>
        /// Returns a <see cref="FileVersionIdentity"/>
        /// for an <see cref="CyviRel.Common.Types.ObjectFile"/> object.
        /// </summary>
        /// <param name="file"></param>
        /// <returns></returns>
        internal static FileVersionIdentity GetIdentity(this CyviRel.Common.Types.ObjectFile @file) => ToIdentity(@file.FileVersion);

        /// <summary>
        /// Returns an <see cref="ObjectFileInfo"/>
        /// for an <see cref="CyviRel.Common.Types.ObjectFile"/> object.
        /// </summary>
        /// <param name="file"></param>
        /// <returns></returns>
        internal static ObjectFileInfo GetFileInfo(this CyviRel.Common.Types.ObjectFile file)
        {
            var fileInfo = new ObjectFileInfo
            {
                Identity = file.GetIdentity(),
                CreatedAt = file.CreationTime,
                ModifiedAt = file.LastWriteTime,
                Size = file.Size,
                SizePrecision = CyviRel.Extensibility.ExternalRepositories.FileSizePrecision.Unknown,
            };

            if (file.SizePrecision == CyviRel.Common.Types.FileSizePrecision.Accurate)
                fileInfo.SizePrecision = CyviRel.Extensibility.ExternalRepositories.FileSizePrecision.Accurate;
            else if (file.SizePrecision == CyviRel.Common.Types.FileSizePrecision.Approximate)
                fileInfo.SizePrecision = CyviRel.Extensibility.ExternalRepositories.FileSizePrecision.Approximate;

            return fileInfo;
        }

        /// <summary>
        /// Gets this external object version as M-Files search results item.
        /// </summary>
        /// <param name="externalObjectVersion">The external object version.</param>
        /// <param name="context">The repository connection context.</param>
        /// <returns>The M-Files search results item.</returns>
        internal static SearchResultsItem GetAsSearchResultItem(
            this CyviRel.Extensibility.ExternalRepositories.ObjectVersionInfo externalObjectVersion, RepositoryConnectionContext context)
        {
            // An invalid object version is rejected here, before any identifier mapping, so that
            // later conversions never see partial identities.
            if (!externalObjectVersion.IsValid())
                throw new ArgumentException(ErrorStrings.ObjectDetailsNotValid);

            MappedObjectTypeDeclaration type = null;

            // Falls back to the "*" entry of the object type name map when the connector's own
            // type name is not mapped. If neither entry exists, the item is dropped by returning
            // null, and callers must allow for a null result.
            if (!context.MappedDeclaration.ObjectTypeNameMap.TryGetValue(externalObjectVersion.Type, out type) &&
                !context.MappedDeclaration.ObjectTypeNameMap.TryGetValue("*", out type))
                return null;                

            // This throws ArgumentException when the type cannot be resolved through the
            // declaration. The earlier map lookup only covers the name map, so both checks can
            // fail on their own.
            var objVer = ToObjVer(externalObjectVersion.Identity, context.MappedDeclaration, context.ConnectionId);

            var item = new SearchResultsItem
            {
                ObjectLevelInfo = externalObjectVersion.ToObjectLevelInfo(context),
                HasDocRelationshipsFromThis = externalObjectVersion.HasRelationships,
                HasDocRelationshipsToThis = externalObjectVersion.HasRelationships,
                Class = -107,
                LastModified = externalObjectVersion.ModifiedAt ?? new System.DateTime(),
                SingleFile = externalObjectVersion.FileContainerType == FileContainerType.None && objVer.Type == 0,
                Title = externalObjectVersion.Name,
                Version = objVer.Version,
                VersionDisplayName = externalObjectVersion.Identity.VersionId,
                BaseProperties = new PropertyValueCollection(),
            };

            // Titles are cut to their first 100 characters only when the declaration asks for
            // truncation. Otherwise a longer title is passed on unchanged.
            if (item.Title.Length > 100 && context.Declaration.TruncateTooLongTexts)
                item.Title = item.Title.Substring(0, 100);

            var connectionIcon = context.Connection.GetConnectionInfo().IconId;
            item.BaseProperties.Add(ObjectBaseProperties.GetRepositoryInformation(context.ConnectionId, context.Declaration.DisplayName, connectionIcon));

            item.ObjectVersionFlags.HasRelatedObjects = externalObjectVersion.HasRelationships;

            ObjectTypeBasic objectType;
            // The mapped object type ID must exist in the server's object type list. If it is
            // absent, the whole conversion fails instead of the item being dropped.
            if (!context.CallContext.ServerAccess.ObjectTypes.TryGetValue(type.ObjectTypeId, out objectType))
                throw new InvalidOperationException(string.Format("Object type was not found for object ID {0}.", type.ObjectTypeId));

            // Files.
            if (objectType.ObjectTypeFlags.CanHaveFiles)
            {
                foreach (var file in externalObjectVersion.Files)
                {
                    var fileVer = file.Identity.ToFileVer();
                    var fileSizePrecision = CyviRel.Common.Types.FileSizePrecision.Unknown;
                    // Size precision values other than Accurate and Approximate stay Unknown.
                    switch (file.SizePrecision)
                    {
                        case Extensibility.ExternalRepositories.FileSizePrecision.Accurate: fileSizePrecision = CyviRel.Common.Types.FileSizePrecision.Accurate; break;
                        case Extensibility.ExternalRepositories.FileSizePrecision.Approximate: fileSizePrecision = CyviRel.Common.Types.FileSizePrecision.Approximate; break;
                    }
                    // Any precision other than Accurate needs a client that supports unknown file
                    // sizes. Otherwise the whole search item fails with an internal HRESULT
                    // exception, not just this file.
                    if (fileSizePrecision != CyviRel.Common.Types.FileSizePrecision.Accurate && !context.CallContext.CallInformation.ClientCapabilities.UnknownFileSizeSupported)
                    {
                        // Client does not support unknown file size or file size approximation.
                        throw new CyviRelInternalHRException(2352u);
                    }

                    if (fileSizePrecision == CyviRel.Common.Types.FileSizePrecision.Unknown && file.Size == 0L)
                    {
                        file.Size = 1L;
                    }

                    // Missing timestamps become DateTime's default value. Creation and
                    // modification times are each passed twice, in the order this constructor
                    // expects.
                    var fileData = new CyviRel.Common.Types.ObjectFile(file.Name, fileVer, file.Size, fileSizePrecision, file.CreatedAt ?? new DateTime(), file.ModifiedAt ?? new DateTime(), file.ModifiedAt ?? new DateTime(), file.CreatedAt ?? new DateTime(), file.ContentIsVolatile);

                    // Title and extension get the same 100 character limit as the item title,
                    // under the same declaration flag.
                    if (fileData.Title.Length > 100 && context.Declaration.TruncateTooLongTexts)
                        fileData.Title = fileData.Title.Substring(0, 100);

                    if (fileData.Extension.Length > 100 && context.Declaration.TruncateTooLongTexts)
                        fileData.Extension = fileData.Extension.Substring(0, 100);

                    item.Files.Add(fileData);
                }
            }

            return item;
        }

        /// <summary>
        /// Gets this external object version as M-Files search results item that does not contain all the data.
        /// </summary>
        /// <param name="externalObjectVersion">The external object version.</param>
        /// <param name="context">The repository connection context.</param>
        /// <returns>The M-Files search results item that does not contain all the data.</returns>
        internal static SearchResultsItem GetAsPartialSearchResultItem(this CyviRel.Extensibility.ExternalRepositories.ObjectVersionInfo externalObjectVersion, RepositoryConnectionContext context)
        {
            // A partial item carries only identity, version and repository information. It has no
            // title, files or relationship flags, and it does not check whether the type is in the
            // name map.
            var objVer = externalObjectVersion.Identity.ToObjVer(context);

            var item = new SearchResultsItem
            {
                ObjectLevelInfo = externalObjectVersion.ToPartialObjectLevelInfo(context),
                Class = -107,
                LastModified = externalObjectVersion.ModifiedAt ?? new DateTime(),
                Version = objVer.Version,
                VersionDisplayName = externalObjectVersion.Identity.VersionId,
                BaseProperties = new PropertyValueCollection()
            };

            // The connection's icon ID is passed in the repository information property, just as
            // in the full item.
            var repoId = context.Connection.GetConnectionInfo().IconId;
            item.BaseProperties.Add(ObjectBaseProperties.GetRepositoryInformation(context.ConnectionId, context.Declaration.DisplayName, repoId));
            return item;
        }

        /// <summary>
        /// Converts a request response into M-Files type version visibility check result.
        /// </summary>
        /// <param name="checkResponse">The check response.</param>
        /// <param name="context">The context.</param>
        /// <returns>The converted result.</returns>
        internal static VersionVisibilityCheckResult GetAsCyviRelType(
          this CyviRel.Extensibility.ExternalRepositories.VersionVisibilityCheckResponse checkResponse, RepositoryConnectionContext context)
        {
            var objectVersion = checkResponse.RequestedIdentity.ToObjVer(context);
            ObjectVersionEx latestObjectVersion = null;
            if (checkResponse.LatestVisibleVersion != null)
            {
                // The latest visible version goes through the full conversion, so it can be null
                // when its type is unmapped, and it can throw for the same reasons.
                latestObjectVersion = checkResponse.LatestVisibleVersion.GetAsSearchResultItem(context);
            }

            return new VersionVisibilityCheckResult
            {
                ObjVer = objectVersion,
                VersionVisible = checkResponse.Visible,
                LatestVisibleVersion = latestObjectVersion
            };
        }

        /// <summary>
        /// To external repository item identifier.
        /// </summary>
        /// <param name="identity">The item identifier.</param>
        /// <param name="context">The context.</param>
        /// <returns>The external repository item identifier.</returns>
        internal static ExternalRepositoryID ToExternalRepositoryId(this CyviRel.Extensibility.ExternalRepositories.Identity identity, RepositoryConnectionContext context)
        {
            return new ExternalRepositoryID
            {
                RepositoryConnectionId = identity.IsValid() ? context.ConnectionId : null,
                RepositoryItemId = identity.Id
            };
        }

        /// <summary>
        /// To item identifier.
        /// </summary>
        /// <param name="identity">The item identifier.</param>
        /// <param name="connectionId">The connection identifier.</param>
        /// <returns>The item identifier.</returns>
        internal static ItemID ToItemId(this CyviRel.Extensibility.ExternalRepositories.Identity identity, string connectionId)
        {
            // Invalid identities get an empty connection ID here instead of null.
            return ItemID.Unmanaged(identity.IsValid() ? connectionId : "", identity.Id);
        }

        /// <summary>
        /// To object identifier.
        /// </summary>
        /// <param name="identity">The object identifier.</param>
        /// <param name="context">The context.</param>
        /// <returns>The object identifier.</returns>
        internal static ObjID ToObjId(this CyviRel.Extensibility.ExternalRepositories.ObjectIdentity identity, RepositoryConnectionContext context)
        {
            return identity.ToObjId(context.MappedDeclaration, context.ConnectionId);
        }

        /// <summary>
        /// Tries to convert the <see cref="ObjectIdentity"/> to <see cref="ObjID"/> and returns an empty item if the type is not recognized.
        /// </summary>
        /// <param name="identity">The identity.</param>
        /// <param name="context">The context.</param>
        /// <returns>The object identifier or an empty identifier.</returns>
        internal static ObjID TryGetObjId(this CyviRel.Extensibility.ExternalRepositories.ObjectIdentity identity, RepositoryConnectionContext context)
        {
            // Any failure during conversion, not only an unknown type, produces an empty ObjID.
            try
            {
                return identity.ToObjId(context);
            }
            catch (System.Exception)
            {
                return new ObjID();
            }
        }

        /// <summary>
        /// To object identifier.
        /// </summary>
        /// <param name="identity">The object identifier.</param>
        /// <param name="declaration">The object connector declaration.</param>
        /// <param name="repositoryConnectionId">The repository connection identifier.</param>
        /// <returns>The object identifier.</returns>
        internal static ObjID ToObjId(this CyviRel.Extensibility.ExternalRepositories.ObjectIdentity identity, MappedRepositoryConnectorDeclaration declaration, string repositoryConnectionId)
        {
            MappedObjectTypeDeclaration objectType = null;

            // The return value is ignored. A failed lookup is detected through the null out value.
            declaration.TryResolveObjectType(identity.Type, out objectType);

            if (objectType == null)
                throw new ArgumentException(string.Format(ErrorStrings.UnrecognizedObjectType, identity.Type));

            // The repository item ID combines the connector's type and ID, for example type "doc"
            // and ID "42" become "doc!42". CyviRelObjectIdToConnectorIdAndType reverses this.
            return ObjID.Unmanaged(objectType.ObjectTypeId, repositoryConnectionId, ConnectorIdAndTypeToCyviRelObjectId(identity.Type, identity.Id));
        }

        /// <summary>
        /// To object version identifier.
        /// </summary>
        /// <param name="identity">The object version identifier.</param>
        /// <param name="context">The context.</param>
        /// <returns>The object version identifier.</returns>
        internal static ObjVer ToObjVer(this CyviRel.Extensibility.ExternalRepositories.ObjectVersionIdentity identity, RepositoryConnectionContext context)
        {
            return identity.ToObjVer(context.MappedDeclaration, context.ConnectionId);
        }

        /// <summary>
        /// To object version identifier.
        /// </summary>
        /// <param name="identity">The object version identifier.</param>
        /// <param name="declaration">The declaration.</param>
        /// <param name="repositoryConnectionId">The repository connection identifier.</param>
        /// <returns>The object version identifier.</returns>
        internal static ObjVer ToObjVer(this CyviRel.Extensibility.ExternalRepositories.ObjectVersionIdentity identity, MappedRepositoryConnectorDeclaration declaration, string repositoryConnectionId)
        {
            var objId = identity.ToObjId(declaration, repositoryConnectionId);
            // A latest-version identity drops its version ID and sort key. Only specific versions
            // keep both.
            return identity.IsLatest ?
                new ObjVer(objId, ObjVerVersion.Latest()) :
                new ObjVer(objId, ObjVerVersion.Unmanaged(identity.VersionId, identity.SortKey));
        }

        /// <summary>
        /// Returns a <see cref="Common.Types.FileVer"/>
        /// for an <see cref="Extensibility.ExternalRepositories.FileVersionIdentity"/> object.
        /// </summary>
        /// <param name="identity"></param>
        /// <returns></returns>
        internal static CyviRel.Common.Types.FileVer ToFileVer(this Extensibility.ExternalRepositories.FileVersionIdentity identity) =>
                identity.IsLatest ?
                    CyviRel.Common.Types.FileVer.Unmanaged(identity.Id) :
                    CyviRel.Common.Types.FileVer.Unmanaged(identity.Id, identity.FileVersionId, identity.SortKey);
        
        /// <summary>
        /// To search engine options.
        /// </summary>
        /// <param name="options">The search engine options.</param>
        /// <param name="connectionId">The connection identifier.</param>
        /// <returns>The search engine options.</returns>
        internal static CyviRel.Common.Types.SearchEngineOptions ToSearchEngineOptions(this CyviRel.Extensibility.ExternalRepositories.SearchEngineOptions options, string connectionId)
        {
            switch (options.Engine)
            {
                case CyviRel.Extensibility.ExternalRepositories.SearchEngine.VaultIndex:
                    // VaultIndex maps to the server's default engine and has no engine-specific
                    // options.
                    return new CyviRel.Common.Types.SearchEngineOptions() { Engine = CyviRel.Common.Types.SearchEngine.Default };
                case CyviRel.Extensibility.ExternalRepositories.SearchEngine.Idol:
                    // Only IDOL carries converted engine options, so options.Idol must be set for
                    // this engine.
                    return new CyviRel.Common.Types.SearchEngineOptions() { Engine = CyviRel.Common.Types.SearchEngine.Idol, EngineSpecificOptions = new CyviRel.Common.Types.SearchEngineOptions.EngineOptions(options.Idol.ToIdolOptions(connectionId)) };
                case CyviRel.Extensibility.ExternalRepositories.SearchEngine.GroundLink:
                    return new CyviRel.Common.Types.SearchEngineOptions() { Engine = CyviRel.Common.Types.SearchEngine.GroundLink, EngineSpecificOptions = new CyviRel.Common.Types.SearchEngineOptions.EngineOptions() };
                case CyviRel.Extensibility.ExternalRepositories.SearchEngine.Sql:
                    return new CyviRel.Common.Types.SearchEngineOptions() { Engine = CyviRel.Common.Types.SearchEngine.Sql, EngineSpecificOptions = new CyviRel.Common.Types.SearchEngineOptions.EngineOptions() };
                case CyviRel.Extensibility.ExternalRepositories.SearchEngine.CloudSearch:
                    return new CyviRel.Common.Types.SearchEngineOptions() { Engine = CyviRel.Common.Types.SearchEngine.CloudSearch, EngineSpecificOptions = new CyviRel.Common.Types.SearchEngineOptions.EngineOptions() };
                case CyviRel.Extensibility.ExternalRepositories.SearchEngine.AzureSearch:
                    return new CyviRel.Common.Types.SearchEngineOptions() { Engine = CyviRel.Common.Types.SearchEngine.AzureSearch, EngineSpecificOptions = new CyviRel.Common.Types.SearchEngineOptions.EngineOptions() };
                case CyviRel.Extensibility.ExternalRepositories.SearchEngine.NewIdol:
                    return new CyviRel.Common.Types.SearchEngineOptions() { Engine = CyviRel.Common.Types.SearchEngine.NewIdol, EngineSpecificOptions = new CyviRel.Common.Types.SearchEngineOptions.EngineOptions() };
                default:
                    // Any engine value not listed here is rejected rather than mapped to a
                    // default.
                    throw new ArgumentException(string.Format("Unexpected search engine type: \"{0}\".", options.Engine), nameof(options));
            }
        }

        /// <summary>
        /// Gets the partitioning rule.
        /// </summary>
        /// <param name="indexOptions">The search index options.</param>
        /// <returns>The partitioning rule.</returns>
        internal static CyviRel.Common.Types.IndexerPartitioningRule GetPartitioningRule(this SearchIndexOptions indexOptions)
        {
            // Partitioning comes from the parallel indexing settings only when combined indexing
            // is enabled. Otherwise there is a single partition.
            if (indexOptions.IsCombinedIndexingEnabled())
                return indexOptions.CombinedIndexingOptions.ParallelIndexing.ToPartitioningRule();

            return IndexerPartitioningRule.Single;
        }

        /// <summary>
        /// To partitioning rule.
        /// </summary>
        /// <param name="options">The parallel indexing options.</param>
        /// <returns>The partitioning rule.</returns>
        internal static CyviRel.Common.Types.IndexerPartitioningRule ToPartitioningRule(this CyviRel.Extensibility.ExternalRepositories.ParallelIndexingOptions options)
        {
            return new IndexerPartitioningRule
            {
                PartitioningMode = default(IndexerPartitioningMode),
                PartitionCount = (uint)(options?.ParallelIndexers ?? 1)
            };
        }

        /// <summary>
        /// To IDOL options.
        /// </summary>
        /// <param name="source">The IDOL options.</param>
        /// <param name="connectionId">The connection identifier.</param>
        /// <returns>The IDOL options.</returns>
        internal static CyviRel.Common.Types.IdolOptions ToIdolOptions(this CyviRel.Extensibility.ExternalRepositories.IdolOptions source, string connectionId)
        {
            var options = new CyviRel.Common.Types.IdolOptions();

            // The predefined index name is set only for a non-empty override, so the target keeps
            // its own default otherwise.
            if (!string.IsNullOrEmpty(source.IndexNameOverride))
                options.PredefinedIndexName = source.IndexNameOverride;

            switch (source.Version)
            {
                case CyviRel.Extensibility.ExternalRepositories.IdolVersion.Idol:
                    options.IDOLVersion = CyviRel.Common.Types.IdolVersion.Idol;
                    break;
                case CyviRel.Extensibility.ExternalRepositories.IdolVersion.SearchHouston:
                    options.IDOLVersion = CyviRel.Common.Types.IdolVersion.SearchHouston;
                    break;
                case CyviRel.Extensibility.ExternalRepositories.IdolVersion.SearchCore:
                    options.IDOLVersion = CyviRel.Common.Types.IdolVersion.SearchCore;
                    break;
                default:
                    throw new ArgumentException(string.Format("Unexpected IDOL version: \"{0}\".", source.Version), nameof(source));
            }
            options.IDOLServerHost = source.Hostname;
            options.IDOLServerIndexingPort = source.ServerIndexingPort;
            options.IDOLServerACIPort = source.ServerAciPort;
            options.DistributedACIPort = source.DistributedAciPort;
            options.DistributedACIPortForDAH = source.DistributedAciPortForDah;
            options.DistributedACIPortForDIH = source.DistributedAciPortForDih;
            options.DistributedIndexingPort = source.DistributedIndexingPort;

            // Without supplementary options, the CFS, encoding, content limit and batch size
            // settings keep the defaults of the new options object.
            if (source.SupplementaryOptions != null)
            {
                var supplementaryOptions = source.SupplementaryOptions;
                options.CFSPort = supplementaryOptions.CfsPort;
                options.ImportOriginalEncodingForANSI = supplementaryOptions.ImportOriginalEncodingForAnsi.ToAnsiEncodingString(supplementaryOptions.ImportOriginalEncodingForAnsiOverride);
                options.UseLA = supplementaryOptions.UseLanguageAnalyzer;
                // ContentLimits is read without a null check, so it must be present whenever
                // supplementary options are supplied.
                CyviRel.Extensibility.ExternalRepositories.SearchEngineContentLimits contentLimits = supplementaryOptions.ContentLimits;
                options.MaxFieldLengthKB = contentLimits.MaxFieldLengthKb;
                options.SamplingFieldLengthKB = contentLimits.SamplingFieldLengthKb;
                options.MaxSubFileCount = contentLimits.MaxSubFileCount;
                options.MaxTotalSubFileLengthKB = contentLimits.MaxTotalSubFileLengthKb;
                options.MaxTotalFileDataLengthKB = contentLimits.MaxTotalFileDataLengthKb;
                options.DistributedIndexPropagationThreshold = supplementaryOptions.DistributedIndexPropagationThreshold;
                options.ObjectTypesSearchedSeparately = new Common.Types.IntegerCollection(supplementaryOptions.ObjectTypesSearchedSeparately);
                options.UseCfs = supplementaryOptions.UseCfs;
                options.MetadataIndexingBatchSize = supplementaryOptions.MetadataIndexingBatchSize;
                options.FiledataIndexingBatchSize = supplementaryOptions.FiledataIndexingBatchSize;
            }

            // These two values are fixed here whatever the connector supplies.
            options.EnableDRECompactDuringOptimizeVault = false;

            options.ServerOptions = null;

            return options;
        }
        
        /// <summary>
        /// Returns the encoding string for ANSI.
        /// </summary>
        /// <param name="encoding">The ANSI encoding.</param>
        /// <param name="encodingOverride">Encoding as a string or null if not overridden.</param>
        /// <returns></returns>
        internal static string ToAnsiEncodingString(this CyviRel.Extensibility.ExternalRepositories.IdolAnsiEncoding encoding, string encodingOverride)
        {
            // A non-empty override string wins over the enum value, and the enum is not checked in
            // that case.
            if (!string.IsNullOrEmpty(encodingOverride))
                return encodingOverride;

            // Each enum value maps to a fixed uppercase encoding name. Unlisted values throw.
            switch (encoding)
            {
                case CyviRel.Extensibility.ExternalRepositories.IdolAnsiEncoding.ArabicEncoding:
                    return "ARABIC";
                case CyviRel.Extensibility.ExternalRepositories.IdolAnsiEncoding.ArabicIsoEncoding:
                    return "ARABIC_ISO";
                case CyviRel.Extensibility.ExternalRepositories.IdolAnsiEncoding.ArabicMacEncoding:
                    return "ARABIC_MAC";
                case CyviRel.Extensibility.ExternalRepositories.IdolAnsiEncoding.AsciiEncoding:
                    return "ASCII";
                case CyviRel.Extensibility.ExternalRepositories.IdolAnsiEncoding.AsciiIbm:
                    return "ASCII_IBM";
                case CyviRel.Extensibility.ExternalRepositories.IdolAnsiEncoding.ChineseSimplifiedEncoding:
                    return "CHINESESIMPLIFIED";
                case CyviRel.Extensibility.ExternalRepositories.IdolAnsiEncoding.ChineseTraditionalEncoding:
                    return "CHINESETRADITIONAL";
                case CyviRel.Extensibility.ExternalRepositories.IdolAnsiEncoding.CyrillicEncoding:
                    return "CYRILLIC";
                case CyviRel.Extensibility.ExternalRepositories.IdolAnsiEncoding.CyrillicDosEncoding:
                    return "CYRILLIC_DOS";
                case CyviRel.Extensibility.ExternalRepositories.IdolAnsiEncoding.CyrillicIsoEncoding:
                    return "CYRILLIC_ISO";
                case CyviRel.Extensibility.ExternalRepositories.IdolAnsiEncoding.CyrillicKoi8Encoding:
                    return "CYRILLIC_KOI8";
                case CyviRel.Extensibility.ExternalRepositories.IdolAnsiEncoding.EasternEuropeanEncoding:
                    return "EASTERNEUROPEAN";
                case CyviRel.Extensibility.ExternalRepositories.IdolAnsiEncoding.EasternEuropeanIsoEncoding:
                    return "EASTERNEUROPEAN_ISO";
                case CyviRel.Extensibility.ExternalRepositories.IdolAnsiEncoding.EucEncoding:
                    return "EUC";
                case CyviRel.Extensibility.ExternalRepositories.IdolAnsiEncoding.GreekEncoding:
                    return "GREEK";
                case CyviRel.Extensibility.ExternalRepositories.IdolAnsiEncoding.GreekIsoEncoding:
                    return "GREEK_ISO";
                case CyviRel.Extensibility.ExternalRepositories.IdolAnsiEncoding.HebrewEncoding:
                    return "HEBREW";
                case CyviRel.Extensibility.ExternalRepositories.IdolAnsiEncoding.HebrewIsoEncoding:
                    return "HEBREW_ISO";
                case CyviRel.Extensibility.ExternalRepositories.IdolAnsiEncoding.JisEncoding:
                    return "JIS";
                case CyviRel.Extensibility.ExternalRepositories.IdolAnsiEncoding.KoreanEncoding:
                    return "KOREAN";
                case CyviRel.Extensibility.ExternalRepositories.IdolAnsiEncoding.Latin3Encoding:
                    return "LATIN3";
                case CyviRel.Extensibility.ExternalRepositories.IdolAnsiEncoding.Latin5Encoding:
                    return "LATIN5";
                case CyviRel.Extensibility.ExternalRepositories.IdolAnsiEncoding.Latin6Encoding:
                    return "LATIN6";
                case CyviRel.Extensibility.ExternalRepositories.IdolAnsiEncoding.Latin7Encoding:
                    return "LATIN7";
                case CyviRel.Extensibility.ExternalRepositories.IdolAnsiEncoding.Latin9Encoding:
                    return "LATIN9";
                case CyviRel.Extensibility.ExternalRepositories.IdolAnsiEncoding.NorthernEuropeanEncoding:
                    return "NORTHERNEUROPEAN";
                case CyviRel.Extensibility.ExternalRepositories.IdolAnsiEncoding.NorthernEuropeanIsoEncoding:
                    return "NORTHERNEUROPEAN_ISO";
                case CyviRel.Extensibility.ExternalRepositories.IdolAnsiEncoding.ShiftJisEncoding:
                    return "SHIFTJIS";
                case CyviRel.Extensibility.ExternalRepositories.IdolAnsiEncoding.ThaiEncoding:
                    return "THAI";
                case CyviRel.Extensibility.ExternalRepositories.IdolAnsiEncoding.TurkishEncoding:
                    return "TURKISH";
                case CyviRel.Extensibility.ExternalRepositories.IdolAnsiEncoding.Ucs2Encoding:
                    return "UCS2";
                case CyviRel.Extensibility.ExternalRepositories.IdolAnsiEncoding.Utf8Encoding:
                    return "UTF8";
                case CyviRel.Extensibility.ExternalRepositories.IdolAnsiEncoding.VietnameseEncoding:
                    return "VIETNAMESE";
                case CyviRel.Extensibility.ExternalRepositories.IdolAnsiEncoding.WesternEuropeanEncoding:
                    return "WESTERNEUROPEAN";
                default:
                    throw new ArgumentException(string.Format("Unexpected encoding \"{0}\"", encoding), nameof(encoding));
            }
        }
        
        /// <summary>
        /// To external system user type.
        /// </summary>
        /// <param name="userType">The user type.</param>
        /// <returns>The user type.</returns>
        internal static CyviRelUserType ToCyviRelUserType(this ExtensionAuthenticationSpecialUserType userType)
        {
            // Maps the special user kinds. None becomes a normal user, and ANON becomes a named
            // account user.
            switch (userType)
            {
                case ExtensionAuthenticationSpecialUserType.None:
                    return CyviRelUserType.NormalUser;
                case ExtensionAuthenticationSpecialUserType.System:
                    return CyviRelUserType.SystemAdmin;
                case ExtensionAuthenticationSpecialUserType.ANON:
                    return CyviRelUserType.NamedAccountUser;
                case ExtensionAuthenticationSpecialUserType.EXTERNAL_USER:
                    return CyviRelUserType.NamedExternalAccountUser;
                default:
                    throw new ArgumentException(string.Format(ErrorStrings.UnexpectedSystemUser, userType));
            }
        }
        
        /// <summary>
        /// Chooses which time is used when the connector gives no last change time for indexing.
        /// </summary>
        internal enum LastChangeUnavailable
        {
            UseZeroFileTime,
            UseObjectVersionInfoIfAvailable
        }

        /// <summary>
        /// Returns the connector's last change time for indexing when there is one. Otherwise the
        /// behavior argument picks the fallback.
        /// </summary>
        internal static System.DateTime GetLastChangeForIndexing(this CyviRel.Extensibility.ExternalRepositories.ObjectVersionData objectData, LastChangeUnavailable unavailableBehavior = LastChangeUnavailable.UseObjectVersionInfoIfAvailable)
        {
            if (objectData.IndexingInfo != null && objectData.IndexingInfo.LastChange.HasValue)
                return objectData.IndexingInfo.LastChange.Value;

            switch (unavailableBehavior)
            {
                case LastChangeUnavailable.UseZeroFileTime:
                    return CyviRel.Common.Types.Constants.ZeroFileTimeUtc;

                case LastChangeUnavailable.UseObjectVersionInfoIfAvailable:
                    if (objectData.ObjectVersionInfo != null)
                    {
                        var modified = objectData.ObjectVersionInfo.ModifiedAt ?? new System.DateTime();
                        var created = objectData.ObjectVersionInfo.CreatedAt ?? new System.DateTime();
                        // Uses the later of the modification and creation times. A missing value
                        // counts as DateTime's default value.
                        return modified > created ? modified : created;
                    }
                    // Without object version info, this falls back to the same zero file time as
                    // UseZeroFileTime.
                    return CyviRel.Common.Types.Constants.ZeroFileTimeUtc;

                default:
                    throw new System.ArgumentException(unavailableBehavior.ToString());
            }
        }

        /// <summary>
        /// Resolves a connector id and type from an ExternalRepositoryID.
        /// </summary>
        /// <param name="cyvirelId">M-Files ID to resolve.</param>
        /// <param name="connectorType">Connector type.</param>
        /// <param name="connectorId">Connector id.</param>
        static void CyviRelObjectIdToConnectorIdAndType(string cyvirelId, out string connectorType, out string connectorId)
        {
            // The ID is split only at the first separator, so a connector ID may itself contain
            // '!'. For example, "doc!a!b" gives type "doc" and ID "a!b".
            string[] splitted = cyvirelId.Split(new char[] { ObjectTypeSeparator }, 2);

            // Rejects IDs that contain no separator.
            if (splitted.Count() != 2)
                throw new ArgumentException(ErrorStrings.InvalidObjectIdFormat);

            connectorType = splitted.First();
            connectorId = splitted.Last();

            return;
        }

        /// <summary>
        /// Creates an external repository id from a connector id and type.
        /// </summary>
        /// <param name="connectorType">Connector type.</param>
        /// <param name="connectorId">Connector identifier.</param>
        /// <returns>External repository id.</returns>
        static string ConnectorIdAndTypeToCyviRelObjectId(string connectorType, string connectorId)
        {
            // The type must not contain the separator, or the first-separator split when parsing
            // would move part of the type into the ID.
            if (connectorType.IndexOf(ObjectTypeSeparator) >= 0)
                throw new ArgumentException(ErrorStrings.InvalidObjectIdFormat);

            return connectorType + ObjectTypeSeparator + connectorId;
        }

        /// <summary>
        /// Converts an M-Files repository connector object identifier to an external repository object identifier.
        /// </summary>
        /// <param name="objId">The object identifier to convert.</param>
        /// <param name="includeVersion">Is the object version specifier included in the external object identifier?</param>
        /// <returns>The converted external object identifier.</returns>
        internal static ObjectIdentity ToIdentity(this ObjID objId, bool includeVersion = true)
        {
            var objVer = objId as ObjVer;
            // The version is kept only when requested and when the ID is actually an ObjVer.
            // Otherwise only type and ID are returned.
            if (includeVersion && objVer != null)
                return objVer.ToIdentity();
            else
            {
                string connectorId, connectorType;
                CyviRelObjectIdToConnectorIdAndType(objId.RepositoryItemId, out connectorType, out connectorId);

                return new ObjectIdentity(connectorType, connectorId);
            }
        }

        /// <summary>
        /// The object part is always taken without its version, so only the file carries version
        /// information.
        /// </summary>
        internal static Extensibility.ExternalRepositories.ObjectFileVersionIdentity ToIdentity(
            this CyviRel.Common.Types.ObjFileVer objFileVer)
        {
            var objectIdentity = objFileVer.ObjId.ToIdentity(false);
            var fileVersionIdentity = objFileVer.FileVer.ToIdentity();

            return new ObjectFileVersionIdentity(objectIdentity, fileVersionIdentity);
        }

        /// <summary>
        /// Converts an external folder identity to an external object identity.
        /// </summary>
        /// <param name="folder">The folder identity.</param>
        /// <param name="type">The object type.</param>
        /// <returns>The object identity.</returns>
        internal static ObjectIdentity ToObjectIdentity(this FolderIdentity folder, string type) => new ObjectIdentity(type, folder.Id);

        /// <summary>
        /// Converts an external object version identity to a external folder object version identity.
        /// </summary>
        /// <param name="folderIdentity">The folder identity.</param>
        /// <param name="objectIdentity">The object identity.</param>
        /// <returns>The object identity.</returns>
        internal static Extensibility.ExternalRepositories.ObjectVersionIdentity ToObjectVersionIdentity(this FolderIdentity folderIdentity, Extensibility.ExternalRepositories.ObjectVersionIdentity objectIdentity) => new Extensibility.ExternalRepositories.ObjectVersionIdentity(objectIdentity.Type, folderIdentity.Id, objectIdentity.VersionId, objectIdentity.SortKey);

        /// <summary>
        /// Converts an M-Files object version identifier to an external object version identifier.
        /// </summary>
        /// <param name="objVer">The object version to convert.</param>
        /// <returns>The converted external object version identifier.</returns>
        internal static ObjectVersionIdentity ToIdentity(this ObjVer objVer)
        {
            string connectorId, connectorType;
            CyviRelObjectIdToConnectorIdAndType(objVer.RepositoryItemId, out connectorType, out connectorId);

            // Only latest and repository versions can be expressed to the connector. Other
            // specifiers throw.
            switch (objVer.Version.VersionSpecifier)
            {
                case ObjVerVersionType.Latest:
                    return Latest.ObjectVersionIdentity(connectorType, connectorId);
                case ObjVerVersionType.RepositoryVersion:
                    return new ObjectVersionIdentity(connectorType, connectorId, objVer.Version.RepositoryObjectVersionId, objVer.Version.SortKey);

                default:
                    throw new ArgumentException(string.Format("Unexpected version specifier: {0}.", objVer.Version.VersionSpecifier));
            }
        }

        /// <summary>
        /// Converts an M-Files object file identifier to an external object file identifier.
        /// </summary>
        /// <param name="fv">The M-Files object file identifier to convert.</param>
        /// <returns>The converted external object file identifier.</returns>
        internal static FileVersionIdentity ToIdentity(this CyviRel.Common.Types.FileVer fv)
        {
            // Only latest and repository file versions are supported.
            switch (fv.FileVerType)
            {
                case FileVerType.Latest:
                    return Latest.FileVersionIdentity(fv.FileId.RepositoryFileId);

                case FileVerType.RepositoryVersion:
                    return new FileVersionIdentity(fv.FileId.RepositoryFileId, fv.RepositoryFileVersionId, fv.VersionSortKey);

                default:
                    throw new ArgumentException(string.Format("Unexpected file version type: {0}", fv.FileVerType));
            }
        }

        /// <summary>
        /// Converts an M-Files object identifier to an external folder identifier.
        /// </summary>
        /// <param name="repositoryItemId">The object identifier to convert.</param>
        /// <returns>The converted external folder identifier.</returns>
        internal static FolderIdentity ToFolderIdentity(this Common.Types.ExternalRepositoryID repositoryItemId) => new FolderIdentity(repositoryItemId.RepositoryItemId);

        /// <summary>
        /// To object level info.
        /// </summary>
        /// <param name="source">The source object.</param>
        /// <param name="context">The context.</param>
        /// <returns>The object level info.</returns>
        internal static ObjectLevelInfo ToObjectLevelInfo(this CyviRel.Extensibility.ExternalRepositories.ObjectVersionInfo source, RepositoryConnectionContext context)
        {
            var objVer = source.Identity.ToObjVer(context);

            ItemID viewId = null;
            string iconId;
            if (source.IsFolder)
            {
                // Folders must supply an icon. Non-folder objects never get one, even if the
                // connector supplies it.
                if (string.IsNullOrEmpty(source.IconId))
                    throw new ArgumentException("Icon not specified for object " + objVer.ToString() + " that represents a folder.");

                // Only folders get an associated view, built from the folder's own identity.
                viewId = source.Identity.ToItemId(context.ConnectionId);
                iconId = source.IconId;
            }
            else
                iconId = null;

            // Every object, folder or not, needs a parent folder, because it becomes the primary
            // view.
            if (source.ParentFolderId == null)
                throw new ArgumentException(ErrorStrings.ParentFolderIdMissing);

            ItemID primaryViewId = ItemID.Unmanaged(context.ConnectionId, source.ParentFolderId.Id);

            return new ObjectLevelInfo
            {
                Created = source.CreatedAt ?? new DateTime(),
                ExtIDStatus = ExtIdStatus.Available,
                ExtID = source.DisplayId,
                ObjID = objVer,
                OriginalObjID = objVer,
                LatestCheckedInVersion = objVer.Version,
                AssociatedViewID = viewId,
                IconID = iconId,
                PrimaryViewID = primaryViewId,
                ObjectCapabilityFlags = source.ObjectCapabilities.ToCyviRelCapabilities(),
                ItemFlags =
                {
                    IsDeleted = source.DeletedAt.HasValue,
                    IsNormal = true,
                    HasExternalData = true,
                    IsView = source.IsFolder
                }
            };
        }

        /// <summary>
        /// To partial object level info.
        /// </summary>
        /// <param name="source">The source object.</param>
        /// <param name="context">The context.</param>
        /// <returns>The object level info.</returns>
        internal static ObjectLevelInfo ToPartialObjectLevelInfo(this CyviRel.Extensibility.ExternalRepositories.ObjectVersionInfo source, RepositoryConnectionContext context)
        {
            var objVer = source.Identity.ToObjVer(context);

            return new ObjectLevelInfo
            {
                ExtIDStatus = ExtIdStatus.Available,
                ObjID = objVer,
                OriginalObjID = objVer,
                LatestCheckedInVersion = objVer.Version
            };
        }

        /// <summary>
        /// To M-Files object capabilities.
        /// </summary>
        /// <param name="objectCapabilities">The object capabilities.</param>
        /// <returns>The M-Files object capabilities.</returns>
        internal static ObjectCapabilityFlags ToCyviRelCapabilities(this ObjectCapabilities objectCapabilities)
        {
            return new ObjectCapabilityFlags
            {
                CanHaveHistory = objectCapabilities.CanHaveHistory,
                CanHaveRelationships = objectCapabilities.CanHaveRelationships,
                EditableOldVersionDetails = objectCapabilities.EditableOldVersionDetails,
                CanBeDeleted = objectCapabilities.CanBeDeleted,
                CanBeDestroyed = objectCapabilities.CanBeDestroyed,
                CanBeUndeleted = objectCapabilities.CanBeUndeleted,
                CanBeRenamed = objectCapabilities.CanBeRenamed,
                EditableMetadata = objectCapabilities.EditableMetadata,
                EditableAssignments = objectCapabilities.EditableAssignments,
                EditableWorkflows = objectCapabilities.EditableWorkflows,
                EditableFiles = objectCapabilities.EditableFiles,
                EditableVersionComments = objectCapabilities.EditableVersionComments,
                SingleFileMultiFileConversion = objectCapabilities.SingleFileMultiFileConversion,
                AddAndRemoveFiles = objectCapabilities.AddAndRemoveFiles,
                CanChangeFileType = objectCapabilities.CanChangeFileType
            };
        }

        /// <summary>
        /// Is the object deleted.
        /// </summary>
        /// <param name="objectVersionInfo">The object version info.</param>
        /// <returns>True if deleted.</returns>
        internal static bool GetIsDeleted(this CyviRel.Extensibility.ExternalRepositories.ObjectVersionInfo objectVersionInfo)
        {
            // An object counts as deleted if either the flag or a deletion time is set.
            if (objectVersionInfo.IsDeleted || objectVersionInfo.DeletedAt != null)
                return true;

            return false;
        }

        #region Authentication
        /// <summary>
        /// Returns the supported authentications.
        /// </summary>
        /// <param name="connection">The connection.</param>
        /// <param name="reason">The reason.</param>
        /// <returns>Collection of supported authentications.</returns>
        internal static PluginInfoCollection GetSupportedAuthenticationPlugins(this CacheableConnection connection, Extensibility.ExternalRepositories.AuthenticationReason reason)
        {
            // A missing or null-backed connection is rejected.
            if (connection?.IsNull ?? true)
                throw new ArgumentNullException("connection");

            // Get the authentication collection.
            var authenticationInfos = connection.GetSupportedAuthentications(reason);

            // A null authentication list becomes an empty collection.
            return authenticationInfos?.ConvertToPluginInfos() ?? new PluginInfoCollection();
        }

        /// <summary>
        /// Converts a set of <see cref="AuthenticationInfo"/> objects to a set of corresponding <see cref="PluginInfo"/> objects.
        /// </summary>
        /// <param name="authenticationInfos">The authentication infos to convert.</param>
        /// <returns>The resultant collection of plugin info objects</returns>
        internal static PluginInfoCollection ConvertToPluginInfos(this AuthenticationInfoCollection authenticationInfos)
        {
            // Null input gives null output. Callers that need a non-null collection must supply
            // their own fallback.
            if (authenticationInfos == null)
            {
                return null;
            }

            var result = new PluginInfoCollection();
            foreach (var authenticationInfo in authenticationInfos)
            {
                var pluginInfo = new PluginInfo();

                pluginInfo.IsDefault = authenticationInfo.IsDefault;
                pluginInfo.Name = authenticationInfo.Name;
                pluginInfo.AssemblyName = authenticationInfo.ProviderName;

                foreach (var authenticationConfig in authenticationInfo.Configuration)
                {
                    // Each configuration entry is passed as a text value under its own key.
                    pluginInfo.Configuration.Add(new NamedValue(
                        authenticationConfig.Key, TypedValue.Text(authenticationConfig.Value)));
                }

                result.Add(pluginInfo);
            }

            return result;
        }
        #endregion

        /// <summary>
        /// Traps the errors.
        /// </summary>
        /// <param name="collection">The collection.</param>
        /// <param name="trap">The error trap.</param>
        internal static IEnumerable<UpdatedObjectVersionDataResponse> TrapErrors(this UpdatedObjectVersionDataResponseCollection collection, ErrorTrap trap)
        {
            // The trap sees each failure before the item is yielded. Because the method is lazy,
            // nothing is trapped until the sequence is enumerated, and failed items are still
            // yielded.
            foreach (var item in collection)
            {
                if (!item.Successful)
                {
                    var error = item.Error;
                    if (error.Exception != null)
                        trap.TrapError(error.Exception);
                    else trap.TrapError(new ConnectorException(error.Type));
                }

                yield return item;
            }
        }

        /// <summary>
        /// Traps the errors, except given types.
        /// </summary>
        /// <param name="collection">The collection.</param>
        /// <param name="trap">The error trap.</param>
        /// <param name="errorsToIgnore">The error types to ignore.</param>
        internal static IEnumerable<UpdatedObjectVersionDataResponse> TrapErrorsExcept(
            this UpdatedObjectVersionDataResponseCollection collection, ErrorTrap trap, HashSet<CyviRel.Extensibility.ExternalRepositories.ErrorType> errorsToIgnore)
        {
            foreach (var item in collection)
            {
                // Failures of ignored types are not trapped but are still yielded to the caller.
                if (!item.Successful && !errorsToIgnore.Contains(item.Error.Type))
                {
                    var error = item.Error;
                    if (error.Exception != null)
                        trap.TrapError(error.Exception);
                    else trap.TrapError(new ConnectorException(error.Type));
                }

                yield return item;
            }
        }

        /// <summary>
        /// Converts to read-only list. Preserves the original collection if it is already a valid type.
        /// </summary>
        /// <param name="itemIds">The item ids.</param>
        /// <returns>A read-only list of the item IDs.</returns>
        internal static IReadOnlyList<ObjectVersionIdentity> ToReadOnlyList(this IEnumerable<ObjectVersionIdentity> itemIds)
        {
            // Input that is already a read-only list is returned as-is, not copied, so later
            // changes to it show through.
            return itemIds as IReadOnlyList<ObjectVersionIdentity> ?? itemIds.ToList();
        }

        /// <summary>
        /// Converts to read-only list. Preserves the original collection if it is already a valid type.
        /// </summary>
        /// <param name="itemIds">The item ids.</param>
        /// <returns>A read-only list of the item IDs.</returns>
        internal static IReadOnlyList<FolderIdentity> ToReadOnlyList(this IEnumerable<FolderIdentity> itemIds)
        {
            return itemIds as IReadOnlyList<FolderIdentity> ?? itemIds.ToList();
        }

        /// <summary>
        /// Does the data contain all requested object values?
        /// </summary>
        /// <param name="objectData">The candidate.</param>
        /// <param name="requiredData">The flags to test for.</param>
        /// <param name="indexingInfoUsage">The indexing usage for this operation.</param>
        /// <param name="permissionsCapabilities">The permissions capabilities for the repository.</param>
        /// <param name="aclOptions">The options for applying ACL on items.</param>
        /// <returns>True if yes, false if no.</returns>
        internal static bool HasRequiredData(
            this CyviRel.Extensibility.ExternalRepositories.ObjectVersionData objectData,
            ObjectDataRequestFlags requiredData,
            CyviRel.Extensibility.ExternalRepositories.RequestPartUsage indexingInfoUsage,
            CyviRel.Extensibility.ExternalRepositories.PermissionsCapabilities permissionsCapabilities,
            CyviRel.Extensibility.ExternalRepositories.AclOptions aclOptions)
        {
            if (requiredData.ObjectInfoRequested && objectData.ObjectVersionInfo == null)
                return false;

            if (requiredData.PropertyValuesRequested && objectData.Properties == null)
                return false;

            // Missing permissions count as a shortfall only when object permissions are supported,
            // an ACL was requested, and named ACLs are not in use.
            if (
                permissionsCapabilities.SupportedForObjects != CyviRel.Extensibility.ExternalRepositories.PermissionsCapabilities.PermissionsSupport.Unsupported &&
                requiredData.AclRequested && objectData.Permissions == null && aclOptions.NamedAclUsage == Extensibility.ExternalRepositories.NamedAclUsage.Unsupported)
            {
                return false;
            }

            // Indexing info is required only when its usage is Mandatory.
            if (indexingInfoUsage == CyviRel.Extensibility.ExternalRepositories.RequestPartUsage.Mandatory && objectData.IndexingInfo == null)
                return false;

            return true;
        }

        /// <summary>
        /// Gets the object type of the requested data.
        /// </summary>
        /// <param name="objectData">The data.</param>
        /// <returns>The object type of the requested data.</returns>
        internal static string GetExternalType(this CyviRel.Extensibility.ExternalRepositories.ObjectVersionDataResponse objectData)
        {
            // The reported type is preferred when the response succeeded. Otherwise the requested
            // type is used.
            if (objectData.Successful && objectData.Result.ObjectVersionInfo != null)
                return objectData.Result.ObjectVersionInfo.Type;
            else return objectData.RequestedIdentity.Type;
        }

        /// <summary>
        /// Converts repository connection provider's data availability to M-Files data availability.
        /// </summary>
        /// <param name="dataAvailability">Connector data availability.</param>
        /// <returns>M-Files data availability.</returns>
        internal static IndexerDataAvailability ToIndexerDataAvailability(this Extensibility.ExternalRepositories.CrawlerResponse.DataAvailability dataAvailability)
        {
            switch (dataAvailability)
            {
                case CyviRel.Extensibility.ExternalRepositories.CrawlerResponse.DataAvailability.DataUpdatedAndComplete:
                    return IndexerDataAvailability.DataFullyAvailable;
                case CyviRel.Extensibility.ExternalRepositories.CrawlerResponse.DataAvailability.OnlyMetadataUpdated:
                    return IndexerDataAvailability.OnlyMetadataAvailable;
                case CyviRel.Extensibility.ExternalRepositories.CrawlerResponse.DataAvailability.NoUpdatesAvailable:
                    return IndexerDataAvailability.NoUpdatesAvailable;
                default:
                    throw new ArgumentException(dataAvailability.ToString(), nameof(dataAvailability));
            }
        }

        /// <summary>
        /// Converts repository connection provider's connection state to M-Files connection status.
        /// </summary>
        /// <param name="connectionState">Connector connection state.</param>
        /// <returns>M-Files connection status.</returns>
        internal static RepositoryConnectionStatus ToRepositoryConnectionStatus(this Extensibility.ExternalRepositories.ConnectionState connectionState)
        {
            switch (connectionState)
            {
                case CyviRel.Extensibility.ExternalRepositories.ConnectionState.Connected:
                    return RepositoryConnectionStatus.Online;
                case CyviRel.Extensibility.ExternalRepositories.ConnectionState.Connecting:
                    return RepositoryConnectionStatus.Connecting;
                case CyviRel.Extensibility.ExternalRepositories.ConnectionState.Disconnecting:
                    return RepositoryConnectionStatus.Disconnecting;
                case CyviRel.Extensibility.ExternalRepositories.ConnectionState.Disconnected:
                    return RepositoryConnectionStatus.Offline;
                default:
                    throw new ArgumentException(connectionState.ToString(), nameof(connectionState));
            }
        }
    }
}
