using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.ExceptionServices;

using CyviRel.Common.Types;
using CyviRel.ExternalConnectorHost.IntelligenceServiceHosting;
using CyviRel.ExternalConnectorHost.RepositoryConnectorHosting.Exceptions;
using CyviRel.Extensibility.ExternalRepositories;
using CyviRel.Extensibility.ExternalRepositories.Exceptions;
using CyviRel.Common.Types.Acl;

using PropertyValue = CyviRel.Common.Types.PropertyValue;
using PropertyValueCollection = CyviRel.Common.Types.PropertyValueCollection;
using FolderData = CyviRel.Extensibility.ExternalRepositories.FolderData;

namespace CyviRel.ExternalConnectorHost.RepositoryConnectorHosting
{
	/// <summary>
	/// Helper methods for mapping repository connector data.
	/// </summary>
	internal static class MappingHelper
	{
		/// <summary>
		/// Missing mapping situations.
		/// </summary>
		internal enum MissingMappings
		{
			/// <summary>
			/// The results with missing mapping information will be ignored.
			/// </summary>
			Ignore,
			/// <summary>
			/// The call will fail throwing exception because of missing mapping.
			/// </summary>
			Fail
		}

		/// <summary>
		/// Number of responses mapped per round trip. Subject resolution and lookup searches run
		/// once per batch, which bounds both the size of each server request and the memory held at
		/// once.
		/// </summary>
		private const int BatchSize = 2000;

		/// <summary>
		/// The max title length of properties.
		/// </summary>
		public const int MaxTitleLength = 100;
		
		/// <summary>
		/// Maps the object data to M-Files core objects.
		/// </summary>
		/// <param name="callContext">The call context.</param>
		/// <param name="context">The context.</param>
		/// <param name="response">The response with external objects</param>
		/// <param name="requiredData">The required data object defines which properties are needed to be filled.</param>
		/// <param name="optionalData">The optional data.</param>
		/// <param name="onError">The on error behavior.</param>
		/// <returns>Returns the mapped results.</returns>
		internal static IEnumerable<MappedObjectInfoAndProperties> MapObjectDataToMFiles(
			CallContext callContext,
			RepositoryConnectionContext context,
			IEnumerable<ObjectVersionDataResponse> response,
			ObjectDataRequestFlags requiredData,
			ObjectDataRequestFlags optionalData,
			ErrorHelper.OnError onError)
		{
			// Responses are buffered and mapped in fixed-size batches, so a lazy input stream is
			// only read as far as the consumer pulls.
			var batch = new List<ObjectVersionDataResponse>();
            foreach (var d in response)
            {
				batch.Add(d);
				if(batch.Count >= BatchSize)
                {
					foreach(var result in MapObjectDataBatchToMFiles(callContext, context, batch, requiredData, optionalData, onError))
                    {
						yield return result;
                    }
					// The list is reused only after every result from the batch has been yielded.
					// The batch mapper reads the list lazily, so clearing it earlier would lose
					// data.
					batch.Clear();
                }
            }

			// Maps the remainder, which may be empty. An empty batch yields nothing.
			foreach (var result in MapObjectDataBatchToMFiles(callContext, context, batch, requiredData, optionalData, onError))
			{
				yield return result;
			}
		}

		/// <summary>
		/// Handle object mappings in batches.
		/// </summary>
		/// <param name="callContext"></param>
		/// <param name="context"></param>
		/// <param name="responses"></param>
		/// <param name="requiredData"></param>
		/// <param name="optionalData"></param>
		/// <param name="onError"></param>
		/// <returns></returns>
		private static IEnumerable<MappedObjectInfoAndProperties> MapObjectDataBatchToMFiles(
			CallContext callContext,
			RepositoryConnectionContext context,
			IReadOnlyList<ObjectVersionDataResponse> responses,
			ObjectDataRequestFlags requiredData,
			ObjectDataRequestFlags optionalData,
			ErrorHelper.OnError onError)
		{
			var objectTypesByType = new Dictionary<string, MappedObjectTypeDeclaration>();

			// First pass: report failed reads according to onError, and resolve each distinct
			// external type once.
			for (var i = 0; i < responses.Count; ++i)
			{
				ErrorHelper.ThrowIfFailed(
					responses[i],
					ObjectAccess.ReadMetadata,
					onError);

				// The external type is already resolved, so the lookup is skipped.
				if (objectTypesByType.ContainsKey(responses[i].GetExternalType()))
					continue;

				if (context.MappedDeclaration.TryResolveObjectType(
					responses[i].GetExternalType(), out MappedObjectTypeDeclaration objectType))
				{
					objectTypesByType[responses[i].GetExternalType()] = objectType;
				}
				else if (onError == ErrorHelper.OnError.AlwaysThrow)
				{
					throw new NotFoundException(
						string.Format(ErrorStrings.ObjectTypeNotMapped, responses[i].GetExternalType()));
				}
			}

			var mappingContext = new MappingContext(callContext, context);

			// Subjects are collected only for successful responses of mapped types, so the single
			// resolve call in ConvertPermissionsToAcl covers exactly these.
			for (var i = 0; i < responses.Count; ++i)
			{
				if (!responses[i].Successful)
					continue;
				
				var result = responses[i].Result;

				if (!objectTypesByType.ContainsKey(result.ObjectVersionInfo.Type))
					continue;

				mappingContext.CollectSubjects(result.Permissions);
			}

			// Lookup values for the whole batch are searched in one server call. This has to
			// happen before MapExternalPropertiesToMFilesProperties, which throws if properties
			// were not collected.
			mappingContext.CollectProperties(
				responses.Where(
					v => v.Successful
				).Select(
					x =>
					{
						return new MappingContext.PropertyValuesMappingContext(x.Result.Identity.Type, x.Result.Properties);
					}
				)
			);

			for (var i = 0; i < responses.Count; ++i)
			{
				// The unmapped-type check comes before the success check, so an unmapped type is
				// reported as NotFound even when the read itself failed.
				if (!objectTypesByType.ContainsKey(responses[i].GetExternalType()))
				{
					var errorMessage =
						string.Format(ErrorStrings.ObjectTypeNotMapped, responses[i].GetExternalType());
					var errorResult = new ObjectVersionDataResponse(
							responses[i].RequestedIdentity,
							new ErrorInfo(ErrorType.NotFound, errorMessage));

					yield return MappedObjectInfoAndProperties.CreateFailed(context, errorResult);
					continue;
				}

				if (!responses[i].Successful)
				{
					yield return MappedObjectInfoAndProperties.CreateFailed(context, responses[i]);
					continue;
				}

				var result = responses[i].Result;

				bool requestObjectInfo = false;

				// Full object info is built when it is required, or when it is optional and the
				// repository returned valid info. Otherwise only partial info is built.
				if (
					requiredData.ObjectInfoRequested ||
					(
						optionalData.ObjectInfoRequested &&
						result.ObjectVersionInfo.IsValid()
					)
				)
				{
					requestObjectInfo = true;
				}

				var mappedObjectTypeDeclaration = objectTypesByType[result.ObjectVersionInfo.Type];

				var mfilesSearchResultItem = ConvertExternalObjectToSearchResultItem(
					result.ObjectVersionInfo,
					requestObjectInfo,
					context);

				// Without requested properties the object gets an empty collection rather than
				// null.
				var mfilesProperties = new CyviRel.Common.Types.PropertyValueCollection();
				if (requiredData.PropertyValuesRequested ||
					(
						optionalData.PropertyValuesRequested &&
						result.Properties != null
					)
				)
				{
					mfilesProperties = MapExternalPropertiesToMFilesProperties(
						context,
						mappedObjectTypeDeclaration,
						result,
						mappingContext);
				}

				// One permissions set gives one ACL, so FirstOrDefault takes that ACL. It is null
				// when permissions are absent and defaults were not requested.
				var acl = ConvertPermissionsToAcl(
					callContext,
					new[] { result.Permissions },
					context,
					requiredData.AclRequested,
					mappingContext).FirstOrDefault();

				var folderCollection = (CyviRel.Common.Types.FolderCollection)null;
				if (result.Location?.Path != null)
				{
					folderCollection = ConvertLocation(result.Location.Path, context);
				}

				yield return new MappedObjectInfoAndProperties(
					responses[i].RequestedIdentity,
					result.Identity,
					mfilesSearchResultItem,
					mfilesProperties,
					acl,
					result.GetLastChangeForIndexing(),
					folderCollection,
					responses[i]);
			}
		}

		/// <summary>
		/// Translate an external object into a M-Files object.
		/// </summary>
		/// <param name="callContext"></param>
		/// <param name="context"></param>
		/// <param name="response">The results of an external repository call for object information.</param>
		/// <param name="expectedObjectType">Expected object type.</param>
		/// <param name="updateUnsetPermissions">If set, default permissions will be assigned if those are not available externally.</param>
		/// <param name="mappingContext">Context information used for mapping.</param>
		/// <param name="result">Mapped external object.</param>
		/// <returns>Returns if the operation succeeded.</returns>
		private static bool TryMapObjectDataToMFiles(
			CallContext callContext,
			RepositoryConnectionContext context,
			ObjectVersionDataResponse response,
			int expectedObjectType,
			bool updateUnsetPermissions,
			MappingContext mappingContext,
			out MappedObjectInfoAndProperties result)
		{
			var externalObject = response.Result;

			if (context.MappedDeclaration.TryResolveObjectType(
				externalObject.ObjectVersionInfo.Type,
				out MappedObjectTypeDeclaration objectTypeDeclaration))
			{
				// Verify the object type has not changed
				if (
					expectedObjectType != -2 &&
					objectTypeDeclaration.ObjectTypeId != expectedObjectType)
				{
					throw new ArgumentException(
						String.Format(ErrorStrings.ObjectTypeChanged, expectedObjectType, objectTypeDeclaration.ObjectTypeId));
				}

				var mfilesObjectInformation = ConvertExternalObjectToSearchResultItem(
					externalObject.ObjectVersionInfo,
					true,
					context);

				var mfilesPropertyList = MapExternalPropertiesToMFilesProperties(
					context,
					objectTypeDeclaration,
					externalObject,
					mappingContext);
				
				var acl = ConvertPermissionsToAcl(
					callContext,
					new[] { externalObject.Permissions },
					context,
					updateUnsetPermissions,
					mappingContext).FirstOrDefault();

				var folderCollection = (CyviRel.Common.Types.FolderCollection)null;
				if (externalObject.Location?.Path != null)
				{
					folderCollection = ConvertLocation(externalObject.Location.Path, context);
				}

				result = new MappedObjectInfoAndProperties(
					response.RequestedIdentity,
					externalObject.Identity,
					mfilesObjectInformation,
					mfilesPropertyList,
					acl,
					externalObject.GetLastChangeForIndexing(),
					folderCollection,
					response);
				return true;
			}

			// An unmapped external type is reported by returning false, not by throwing.
			result = null;
			return false;
		}

		/// <summary>
		/// Converts external views to M-Files views.
		/// </summary>
		/// <param name="ctx">The call context.</param>
		/// <param name="externalViews">External views.</param>
		/// <param name="commonLocationCbn">When multiple objects use the same location, that location can be passed as this. 
		/// This results in slightly faster response time.</param>
		/// <param name="context">The repository connector context.</param>
		/// <param name="updateFolderPermissions"></param>
		/// <param name="convertRootFolderNameToRepositoryName">Determines whether the root folder name 
		/// returned from the external repository should be converted 
		/// to the name of the repository when a view is considered a root view.</param>
		/// <returns></returns>
		internal static IEnumerable<CyviRel.Common.Types.ExternalView> ConvertExternalViews(CallContext ctx, IReadOnlyList<FolderData> externalViews,
			Lazy<Location> commonLocationCbn, RepositoryConnectorContext context,
			bool updateFolderPermissions, bool convertRootFolderNameToRepositoryName)
		{
            foreach (var view in ConvertExternalViewsBatch(ctx, externalViews, commonLocationCbn, context, updateFolderPermissions, convertRootFolderNameToRepositoryName).Select(f => f.Item2))
            {
				yield return view;
            }
		}

		/// <summary>
		/// Converts external views to M-Files views.
		/// </summary>
		/// <param name="ctx">The call context.</param>
		/// <param name="externalViews">External views.</param>
		/// <param name="commonLocationCbn">When multiple objects use the same location, that location can be passed as this. 
		/// This results in slightly faster response time.</param>
		/// <param name="context">The repository connector context.</param>
		/// <param name="updateFolderPermissions"></param>
		/// <param name="convertRootFolderNameToRepositoryName">Determines whether the root folder name 
		/// returned from the external repository should be converted 
		/// to the name of the repository when a view is considered a root view.</param>
		/// <returns></returns>
		internal static IEnumerable<Tuple<FolderData, CyviRel.Common.Types.ExternalView>> ConvertExternalViewsBatch(CallContext ctx, IReadOnlyList<FolderData> externalViews,
			Lazy<Location> commonLocationCbn, RepositoryConnectorContext context,
			bool updateFolderPermissions, bool convertRootFolderNameToRepositoryName)
		{
			// One mapping context is shared by the whole batch, so subjects are resolved and
			// lookups searched once for all views in it.
			var mappingContext = new MappingContext(ctx, context.ConnectionOpContext);

			foreach (var view in externalViews)
			{
				Validation.AssertValidity(view);

				mappingContext.CollectSubjects(view.Permissions);

				// Views without object data, or whose type is not mapped, add no object subjects.
				if (view.ObjectData == null ||
					!context.MappedDeclaration.TryResolveObjectType(
					view.ObjectData.ObjectVersionInfo.Type, out var _
				))
				{
					continue;
				}

				mappingContext.CollectSubjects(view.ObjectData.Permissions);
			}

			// Lookup values are collected for every view with object data, even for unmapped
			// types. CollectProperties skips those types itself.
			mappingContext.CollectProperties(
				externalViews.Where(
					i => ( i.ObjectData != null )
				).Select(
					i =>
					{
						return new MappingContext.PropertyValuesMappingContext(i.ObjectData.Identity.Type, i.ObjectData.Properties);
					}
				)
			);

			foreach (var view in externalViews)
			{
				// The shared location is only read, lazily, when some view lacks its own, and it
				// overwrites nothing already set. This mutates the caller's FolderData.
				if (view.ObjectData != null && commonLocationCbn != null && view.ObjectData.Location == null)
				{
					view.ObjectData.Location = commonLocationCbn.Value;
				}

				// Results are yielded one at a time, so the subject and lookup collection above
				// runs before the first item is produced.
				yield return Tuple.Create(view, ConvertExternalView(ctx, view, context, mappingContext, updateFolderPermissions, convertRootFolderNameToRepositoryName));
			}
		}

		/// <summary>
		/// Converts a single external view to an M-Files view.
		/// </summary>
		/// <param name="ctx">The call context.</param>
		/// <param name="externalView">External view data.</param>
		/// <param name="context">The repository connector context.</param>
		/// <param name="mappingContext"></param>
		/// <param name="updateFolderPermissions"></param>
		/// <param name="convertRootFolderNameToRepositoryName">Determines whether the root folder name 
		/// returned from the external repository should be converted 
		/// to the name of the repository when a view is considered a root view.</param>
		/// <returns></returns>
		private static CyviRel.Common.Types.ExternalView ConvertExternalView(CallContext ctx, FolderData externalView,
			RepositoryConnectorContext context, MappingContext mappingContext,
			bool updateFolderPermissions, bool convertRootFolderNameToRepositoryName)
		{
			// Needed for metadata card display name and other details.
			CyviRel.Common.Types.ObjectVersionExWithProperties objectVersionInfo = null;
			if (externalView.ObjectData != null)
			{
				if (externalView.ObjectData.Location == null)
				{
					// M-Files requires location to be present
					// query it if it was not returned
					var viewParentFolderId = externalView.ObjectData.ObjectVersionInfo.ParentFolderId;
					// Single throws unless the folder source returns exactly one location for the
					// parent folder.
					externalView.ObjectData.Location = context.AcquireFolderSource()
						.GetFoldersAsLocations(new[] {viewParentFolderId}.ToList()).Single();
				}

				// -2 disables the object type check, and false means missing permissions stay null
				// instead of being defaulted.
				if (!TryMapObjectDataToMFiles(
						ctx,
						context.ConnectionOpContext,
						new ObjectVersionDataResponse(
							externalView.ObjectData.Identity, externalView.ObjectData), -2, false,
						mappingContext, out var objectInfo))
				{
					objectVersionInfo = null;
				}
				else
				{
					objectVersionInfo = new CyviRel.Common.Types.ObjectVersionExWithProperties(
						objectInfo.ObjectInfo, objectInfo.Properties, objectInfo.Acl);

					// Object data attached to a view must be flagged as a view; any other object
					// throws.
					if (!objectVersionInfo.ObjectLevelInfo.ItemFlags.IsView)
						throw new ArgumentException("Objects associated with views must have IsView flag set.");
				}
			}

			var folderInfo = externalView.FolderInfo;
			string displayName;
			if (folderInfo != null)
			{
				if (folderInfo.IsRoot && convertRootFolderNameToRepositoryName)
				{
					// A root folder takes the target display name, or the connection ID when no
					// display name is set.
					displayName = context.Declaration.Target.DisplayName ?? context.ConnectionId;
				}
				else
				{
					displayName = EnsureNonEmptyName(folderInfo.Name);
				}
			}
			else
			{
				displayName = "";
			}

			string iconId;
			if (folderInfo != null)
			{
				iconId = folderInfo.IconId;
			}
			else
			{
				iconId = "";
			}

			FolderIdentity parentFolder = new FolderIdentity((string)null);
			// The parent is the second-to-last folder in the path. Example: a path A/B/C gives B.
			// A single-folder path, or no folder info, leaves the parent with a null ID.
			if (folderInfo != null && folderInfo.Path.Folders.Count > 1)
			{
				parentFolder = folderInfo.Path.Folders[folderInfo.Path.Folders.Count - 2];
			}

			// Search in a view is allowed only when the connection reports no multiple-location
			// capability.
			var externalCapabilities = new CyviRel.Common.Types.FolderCapabilityFlags()
			{
				CanHaveSearchInView = context.ConnectionInfo.MultipleLocationCapabilities == MultipleLocationCapabilities.None
			};

			var acl = ConvertPermissionsToAcl(
				ctx,
				new[] { externalView.Permissions },
				context.ConnectionOpContext,
				updateFolderPermissions,
				mappingContext).FirstOrDefault();

			return new CyviRel.Common.Types.ExternalView
			{
				DisplayName = displayName,
				Id = externalView.Identity.ToExternalRepositoryId(context.ConnectionOpContext),
				IconId = iconId,
				ParentId = parentFolder.ToExternalRepositoryId(context.ConnectionOpContext),
				ObjectData = objectVersionInfo,
				FolderCapabilityFlags = externalCapabilities,
				Acl = acl
			};

		}

		/// <summary>
		/// Converts view data to a format which M-Files can understand.
		/// </summary>
		/// <param name="ctx">The call context.</param>
		/// <param name="externalViews">External views.</param>
		/// <param name="context">The repository conector context.</param>
		/// <param name="updateFolderPermissions">When set, default folder permissions will be assigned if those are not available externally.</param>
		/// <param name="convertRootFolderNameToRepositoryName">Determines whether the root folder name 
		/// returned from the external repository should be converted 
		/// to the friendly name of the repository when a view is considered a root view.</param>
		/// <returns>The data which M-Files can process.</returns>
		internal static IEnumerable<CyviRel.Common.Types.FolderData> ConvertToFolderData(CallContext ctx, 
			IEnumerable<FolderData> externalViews, RepositoryConnectorContext context,
			bool updateFolderPermissions, bool convertRootFolderNameToRepositoryName)
		{
			var batch = new List<FolderData>();
            foreach (var view in externalViews)
            {
				batch.Add(view);
				if (batch.Count >= BatchSize)
				{
					// The full-batch branch and the remainder below build FolderData the same way.
					// A change to one has to be made to the other as well.
					var mfilesExternalViews = ConvertExternalViewsBatch(ctx, batch, null, context, updateFolderPermissions, convertRootFolderNameToRepositoryName);
					foreach (var f in mfilesExternalViews)
					{
						var folderData = new CyviRel.Common.Types.FolderData();
						folderData.SetExternalView(f.Item2);

						if (f.Item1.FolderInfo != null && f.Item1.FolderInfo.Path != null)
						{
							folderData.Location = ConvertLocation(f.Item1.FolderInfo.Path, context.ConnectionOpContext);
							folderData.LocationName = EnsureNonEmptyName(f.Item1.FolderInfo.Path.DisplayName);
						}

						yield return folderData;
					}

					batch.Clear();
				}
            }

			// The final partial batch, which may be empty.
			var shortMList = ConvertExternalViewsBatch(ctx, batch, null, context, updateFolderPermissions, convertRootFolderNameToRepositoryName);
			foreach(var e in shortMList)
            {
				var folderData = new CyviRel.Common.Types.FolderData();
				folderData.SetExternalView(e.Item2);

				if (e.Item1.FolderInfo != null && e.Item1.FolderInfo.Path != null)
				{
					folderData.Location = ConvertLocation(e.Item1.FolderInfo.Path, context.ConnectionOpContext);
					folderData.LocationName = EnsureNonEmptyName(e.Item1.FolderInfo.Path.DisplayName);
				}

				yield return folderData;
			}
		}

		/// <summary>
		/// Helper methods for mapping method using common properties.
		/// </summary>
		private class MappingContext
		{
			public class PropertyValuesMappingContext
			{
				public string ObjectTypeName { get; set; }

				public CyviRel.Extensibility.ExternalRepositories.PropertyValueCollection PropertyValues { get; set; }

				public PropertyValuesMappingContext(string objectTypeName, CyviRel.Extensibility.ExternalRepositories.PropertyValueCollection propertyValues)
                {
					ObjectTypeName = objectTypeName;
					PropertyValues = propertyValues;
                }
			}

			internal HashSet<Subject> UniqueSubjects { get; private set; }

			internal AclSubjectMap SubjectMapping { get; set; }

			private Dictionary<Tuple<int, string>, ItemInfo> PropertyValuesToItemInfos { get; } = new Dictionary<Tuple<int, string>, ItemInfo>();

			/// <summary>
			/// Cache for named ACLs.
			/// </summary>
			internal Dictionary<int, AccessControlList> NamedAclCache { get; } = new Dictionary<int, AccessControlList>();

			internal MappingContext(CallContext callContext, RepositoryConnectionContext repositoryConnectionContext)
			{
				// Subjects are deduplicated with the subject comparer, so each distinct subject is
				// sent for resolution only once.
				UniqueSubjects = new HashSet<Subject>(Subject.EqualityComparer);
				serverVaultDataAccess = repositoryConnectionContext.CallContext.ServerAccess;
				mappedDeclaration = repositoryConnectionContext.MappedDeclaration;
				this.callContext = callContext;
			}

			internal void CollectSubjects(IEnumerable<Permissions> permissions)
			{
				if (permissions == null)
					return;

				foreach (var permission in permissions)
				{
					UniqueSubjects.Add(permission.Subject);
				}
			}

			internal void ResolveMFilesSubjects(CallContext callContext, RepositoryConnectionContext context)
			{
				// Resolution runs only once per context. Subjects collected after the first call
				// are never resolved.
				if (SubjectMapping != null)
					return;

				// Subjects that already carry an internal integer identity are left out and not
				// sent to the server for resolution.
				var rasSubjects = UniqueSubjects.Where(s => !(s is IInternalIdentity<int>)).Select(s => new RepositoryAclSubject
				{
					RepositoryName = context.ConnectionId,
					RepositoryDisplayName = context.Declaration.DisplayName,
					RepositorySubjectId = s.Identity.Id,
					RepositorySubjectType = s.SubjectType == SubjectType.User ? AccessControlEntrySubjectType.UserOrUserGroup : AccessControlEntrySubjectType.VaultRole,
					RepositorySubjectName = s.Name
				}).ToList();

				List<RepositoryAclSubject> subjects = serverVaultDataAccess.ResolveRepositoryAclSubjects(callContext.CallInformation, rasSubjects);

				SubjectMapping = new AclSubjectMap(subjects);
			}

			private IServerVaultDataAccess serverVaultDataAccess;

			private MappedRepositoryConnectorDeclaration mappedDeclaration;

			private CallContext callContext;

			private bool propertyValuesCollected = false;

			internal void CollectProperties(IEnumerable<PropertyValuesMappingContext> objectProperties)
            {
				// The set removes duplicate (property, display value) pairs so each value is
				// searched only once.
				var allPropertyValues = new HashSet<Tuple<int, string>>();
                foreach (var object_ in objectProperties)
                {
					if (object_.PropertyValues == null || !mappedDeclaration.TryResolveObjectType(object_.ObjectTypeName, out var mappedObjectTypeDeclaration))
						continue;

					foreach (var propertyValue in object_.PropertyValues)
					{
						if (!mappedObjectTypeDeclaration.ExtPropertyNameToPropertyDefId.TryGetValue(
								propertyValue.PropertyName,
								out var mFilesPropertyDefId))
						{
							continue;
						}

						if (!serverVaultDataAccess.PropertyDefs.TryGetValue(mFilesPropertyDefId, out var mFilesPropertyDefinition))
							continue;

						// We don't care about value list items here, only lookups
						if (mFilesPropertyDefinition.Datatype != DataType.Lookup
							&& mFilesPropertyDefinition.Datatype != DataType.MultiSelectLookup)
						{
							continue;
						}

						// Only show custom value list item for resolving, not built-in ones
						if (mFilesPropertyDefinition.ID <= 1000)
						{
							throw new InvalidOperationException(
								string.Format(ErrorStrings.BuiltInLookupPropertyEncountered,
								mFilesPropertyDefinition.ID));
						}

						allPropertyValues.Add(Tuple.Create(mFilesPropertyDefId, propertyValue.DisplayValue));
					}
				}

				if (allPropertyValues.Any())
				{
					List<ItemSearchParameters> searchParams = allPropertyValues.Select(
							(searchedString) => new ItemSearchParameters(searchedString.Item1, ConditionType.Equals, searchedString.Item2, 1)
						).ToList();

					List<ItemSearchResult> searchResults = serverVaultDataAccess.SearchForItems(callContext.CallInformation, searchParams);

					// Results are matched to parameters by position, so the counts must agree.
					if (searchResults.Count != searchParams.Count)
					{
						throw new InvalidOperationException("Received incorrect number of item results.");
					}

					// First found item should be correct since duplicates are not allowed in value lists.
					for (int i = 0; i < searchResults.Count; i++)
					{
						var foundItems = searchResults[i].FoundItems;
						int searchedPropertyId = searchParams[i].PropertyDefinitionId;
						string searchedString = searchParams[i].SearchString;

						// Values with no match are left out of the map, and the lookup then
						// returns null for them.
						if (foundItems.Any())
						{
							PropertyValuesToItemInfos[Tuple.Create(searchedPropertyId, searchedString)] = foundItems.First();
						}
					}
				}
				// Set even when nothing was searched, so an empty batch still allows later
				// lookups.
				propertyValuesCollected = true;
			}

			internal ItemInfo GetItemInfoForPropertyIfExists(int propertyDefId, string displayName)
			{
                // Calling this before CollectProperties throws instead of silently reporting no
                // match.
                if (!propertyValuesCollected)
                {
					throw new InvalidOperationException("Properties are not collected yet.");
                }

				PropertyValuesToItemInfos.TryGetValue(Tuple.Create(propertyDefId, displayName), out var itemInfo);
				return itemInfo;
			}
		}
		/// <summary>
		/// Successful results are kept, and when stubs are requested, failed results that still
		/// carry properties are kept too. Other failed results are dropped, so the output can be
		/// shorter than the input.
		/// </summary>
		internal static IEnumerable<MappedObjectResult> ConvertExternalObjectsToObjectVersionExWithProperties(CallContext callcontext,
			RepositoryConnectionContext context, IEnumerable<ObjectVersionDataResponse> response, ObjectDataRequestFlags requiredData, 
			ObjectDataRequestFlags optionalData, ErrorHelper.OnError onError, bool getStubForMissingObjects)
		{
			if (callcontext == null) throw new ArgumentNullException(nameof(callcontext));

			var objectDataCollection = MapObjectDataToMFiles(callcontext, context, response, requiredData, optionalData, onError)
				.Where(mappedResult => mappedResult.Successful ||
									   mappedResult.Properties != null && getStubForMissingObjects);

			foreach(var objectData in objectDataCollection)
			{
				var mObjectData = new CyviRel.Common.Types.ObjectVersionExWithProperties(
					objectData.ObjectInfo, objectData.Properties, objectData.Acl);

				// For a failed stub result, Result may hold no object data, so the external side
				// of the result may be empty.
				var exObjectData = objectData.Response.Result;

				var mappedResult = new MappedObjectResult(mObjectData, exObjectData);

				yield return mappedResult;
			}

		}
		
		/// <summary>
		/// Convert external object information to M-Files format.
		/// </summary>
		/// <param name="ctx">The call context.</param>
		/// <param name="responses">The external updates.</param>
		/// <param name="context">The repository connection context.</param>
		/// <param name="requiredData"></param>
		/// <returns>M-Files responses.</returns>
		internal static IEnumerable<CyviRel.Common.Types.ExtObjectInfo> ConvertUpdateInfoToExtObjectInfo(CallContext ctx,
			IEnumerable<ObjectVersionDataResponse> responses,
			RepositoryConnectionContext context,
			ObjectDataRequestFlags requiredData)
		{
			var mappingContext = new MappingContext(ctx, context);

			mappingContext.CollectProperties(
				responses.Where(
					response => response.Successful
				).Select(
					response =>
					{
						return new MappingContext.PropertyValuesMappingContext(response.Result.Identity.Type, response.Result.Properties);
					}
				)
			);

			foreach (var response in responses)
			{
				CyviRel.Common.Types.ExtObjectInfo update = null;
				if (response.Successful &&
					response.Result.ObjectVersionInfo != null &&
					response.Result.Properties != null)
				{
					// Trashed external objects can be returned on object version updates.
					// However, we don't want to return trashed vault objects
					// unless the user (or, equivalently, M-Files Server) has permissions to view them.
					if (!response.Result.ObjectVersionInfo.GetIsDeleted() || ctx.CallInformation.UserCanSeeAllObjects)
					{
						var updateInfo = response.Result;
						var objectInfo = updateInfo.ObjectVersionInfo;

						if (!objectInfo.IsValid())
						{
							throw new ArgumentException(ErrorStrings.ObjectDetailsNotValid);
						}

						MappedObjectTypeDeclaration objectTypeDeclaration = null;
						if (
							!context.MappedDeclaration.ObjectTypeNameMap.TryGetValue(
								updateInfo.ObjectVersionInfo.Type, out objectTypeDeclaration
							) &&
							!context.MappedDeclaration.ObjectTypeNameMap.TryGetValue(
								"*", out objectTypeDeclaration
							)
						)
						{
							// An unmapped type with no wildcard mapping produces no update.
							continue;
						}

						var mfilesPropertyList = MapExternalPropertiesToMFilesProperties(
							context, objectTypeDeclaration, updateInfo, mappingContext);

						var externalObject = updateInfo.ObjectVersionInfo.Identity.ToObjVer(context);

						update = new CyviRel.Common.Types.ExtObjectInfo();

						update.ObjectVisible = true;

						update.ObjectLevelInfo = updateInfo.ObjectVersionInfo.ToObjectLevelInfo(context);

						update.LatestVisible = true;

						// Mapping again with AlwaysThrow and no stubs makes Single throw if the
						// response does not produce exactly one result.
						update.LatestObjectVersionInfo = ConvertExternalObjectsToObjectVersionExWithProperties(
							ctx, context, new[] { response }, requiredData, new ObjectDataRequestFlags(), ErrorHelper.OnError.AlwaysThrow, false).Single()
								.Mapped;

						// objectLevelInfo in MFiles.VaultApplicationFramework.Extensibility.ExtObjectInfo.LatestObjectVersionInfo may be null
						// Set it to updateInfo.Objects.ObjectLevelInfo, which is used in EDMSPowerSearch.ExternalRepositories.ExternalObjectsHelpers.mapExternalUpdatesToMFilesExtObjectInfo
						update.ObjectLevelInfo = update.LatestObjectVersionInfo.ObjectLevelInfo;
						update.OriginalObjVer = response.RequestedIdentity.ToObjVer(context);
					}
					else
					{
						// Deleted objects that the caller may not see are reported as missing, in
						// the same shape as failed reads.
						update = new CyviRel.Common.Types.ExtObjectInfo();
						update.ObjectVisible = false;

						update.ObjectLevelInfo = new ObjectLevelInfo();
						update.ObjectLevelInfo.ExtIDStatus = ExtIdStatus.Missing;
						update.ObjectLevelInfo.ObjID = response.RequestedIdentity.ToObjId(context);
						update.ObjectLevelInfo.OriginalObjID = update.ObjectLevelInfo.ObjID;
						update.ObjectLevelInfo.LatestCheckedInVersion = response.RequestedIdentity.ToObjVer(context).Version;
						update.ObjectLevelInfo.ObjectCapabilityFlags = new ObjectCapabilityFlags();

						update.LatestVisible = false;
						update.LatestObjectVersionInfo = new CyviRel.Common.Types.ObjectVersionExWithProperties();
						update.OriginalObjVer = response.RequestedIdentity.ToObjVer(context);
					}
				}
				else
				{
					update = new CyviRel.Common.Types.ExtObjectInfo();
					update.ObjectVisible = false;

					update.ObjectLevelInfo = new ObjectLevelInfo();
					update.ObjectLevelInfo.ExtIDStatus = ExtIdStatus.Missing;
					update.ObjectLevelInfo.ObjID = response.RequestedIdentity.ToObjId(context);
					update.ObjectLevelInfo.OriginalObjID = update.ObjectLevelInfo.ObjID;
					update.ObjectLevelInfo.LatestCheckedInVersion = response.RequestedIdentity.ToObjVer(context).Version;
					update.ObjectLevelInfo.ObjectCapabilityFlags = new ObjectCapabilityFlags();

					update.LatestVisible = false;
					update.LatestObjectVersionInfo = new CyviRel.Common.Types.ObjectVersionExWithProperties();
					update.OriginalObjVer = response.RequestedIdentity.ToObjVer(context);
				}

				yield return update;
			}
		}

		/// <summary>
		/// Convert external properties to M-Files properties.
		/// </summary>
		/// <param name="callContext">The call context.</param>
		/// <param name="objectVersionData">The object version information.</param>
		/// <param name="context">The repository connection context.</param>
		/// <param name="allowIncompleteObjectProperties">If set, allows the properties to incomplete and logs the errors instead of throwing them.</param>
		/// <returns></returns>
		internal static IEnumerable<CyviRel.Common.Types.PropertyValueCollection> MapExternalPropertiesToMFilesProperties(CallContext callContext, RepositoryConnectionContext context, IEnumerable<ObjectVersionDataResponse> objectVersionData,
			bool allowIncompleteObjectProperties)
		{
			MappingContext mappingContext = new MappingContext(callContext, context);

			mappingContext.CollectProperties(
				objectVersionData.Where(
					result => result.Successful
				).Select(
					result =>
					{
						return new MappingContext.PropertyValuesMappingContext(result.Result.Identity.Type, result.Result.Properties);
					}
				)
			);

			foreach (ObjectVersionDataResponse result in objectVersionData)
			{
				yield return MapExternalPropertiesToMFilesPropertiesSingle(context, result, allowIncompleteObjectProperties, mappingContext);
			}
		}

		/// <summary>
		/// Creates the properties describing an object whose information could not be read.
		/// </summary>
		internal static PropertyValueCollection MapErrorToMFilesIncompleteProperties()
		{
			// A failed read is shown with the unmanaged-object class and the
			// update-info-incomplete flag (104) set to true.
			PropertyValueCollection errorFlags = new PropertyValueCollection()
			{
				// Set an unmanaged class
				new PropertyValue()
				{
					PropertyDef = 100,
					Value = new TypedValue(DataType.Lookup, new Lookup
					{
						ObjID = { Type = 1, ID = -107 },
						Name = Strings.UnmanagedObject
					})
				},
				// Update info is incomplete.
				new PropertyValue(104, new TypedValue(true))
			};

			return errorFlags;
		}

		/// <summary>
		/// Convert mapped external object data to format supported by M-Files.
		/// </summary>
		/// <param name="context">The repository connection context.</param>
		/// <param name="objectVersionData">The object version data response.</param>
		/// <param name="allowIncompleteObjectProperties">If set, allows the incomplete information to be returned.</param>
		/// <param name="mappingContext">Context for mapping.</param>
		/// <returns></returns>
		private static PropertyValueCollection MapExternalPropertiesToMFilesPropertiesSingle(RepositoryConnectionContext context, ObjectVersionDataResponse objectVersionData, 
			bool allowIncompleteObjectProperties, MappingContext mappingContext)
		{
			if (objectVersionData.Successful)
			{
				if (context.MappedDeclaration.TryResolveObjectType(
					objectVersionData.Result.ObjectVersionInfo.Type,
					out var mappedObjectType))
				{
					return MapExternalPropertiesToMFilesProperties(
						context, mappedObjectType, objectVersionData.Result, mappingContext);
				}
				else
				{
					// A successful read whose type is not mapped throws an exception with no
					// message.
					throw new InvalidOperationException();
				}
			}

			// Object information read is not successful
			if (allowIncompleteObjectProperties)
			{
				var iconId = context.Connection.GetConnectionInfo().IconId;

				var errorProperties = MapErrorToMFilesIncompleteProperties();
				errorProperties.Add(ObjectBaseProperties.GetRepositoryInformation(context.ConnectionId, context.Declaration.DisplayName, iconId));
				return errorProperties;
			}
			else
			{
				var objectInfoErrorInfo = objectVersionData.Error;
				// Missing or destroyed objects raise the dedicated missing-object error. Other
				// failures rethrow the original exception with its stack trace, or else build one
				// from the error type and message.
				if (objectInfoErrorInfo.Type == ErrorType.NotFound || objectInfoErrorInfo.Type == ErrorType.ObjectDestroyed)
				{
					ErrorHelper.ThrowExceptionForMissingObject(objectVersionData, ObjectAccess.ReadMetadata);
				}
				else
				{
					if(objectVersionData.Error.Exception != null)
                    {
						ExceptionDispatchInfo.Capture(objectVersionData.Error.Exception).Throw();
                    }
					throw objectVersionData.Error.Type.CreateException(objectVersionData.Error.Message);
				}
			}

			// Reached only if the helpers above return without throwing.
			throw new InvalidOperationException();
		}


		/// <summary>
		/// Converts the path to a M-Files folder collection.
		/// </summary>
		/// <param name="path">Path of the folders.</param>
		/// <param name="context">The repository connection context.</param>
		/// <returns></returns>
		private static FolderCollection ConvertLocation(RepositoryPath path, RepositoryConnectionContext context)
		{
			var folderCollection = new FolderCollection();
			foreach (var folder in path.Folders)
			{
				var f = new Folder();
				f.SetExternalRepositoryID(
					folder.ToExternalRepositoryId(context));

				folderCollection.Add(f);
			}
			return folderCollection;
		}

		/// <summary>
		/// Convert the external object information and properties to M-Files properties.
		/// </summary>
		/// <param name="context">The repository connection context.</param>
		/// <param name="objectTypeDeclaration">The mapped object type.</param>
		/// <param name="objectVersionData">The external object version information and properties.</param>
		/// <param name="mappingContext">Context for mapping.</param>
		/// <returns></returns>
		private static PropertyValueCollection MapExternalPropertiesToMFilesProperties(RepositoryConnectionContext context,
			MappedObjectTypeDeclaration objectTypeDeclaration, ObjectVersionData objectVersionData, MappingContext mappingContext)
		{
			// The parent folder property is built from the location, so it must be present;
			// without it this throws.
			if (objectVersionData.Location == null)
				throw new ArgumentException("Location not specified.");

			// The set keys on the property definition. A later Add with an already present
			// definition is ignored, so the first value wins: mapped properties and the path
			// chunks take precedence over the base properties added below.
			var mfilesPropertyValues = new HashSet<PropertyValue>(PropertyValue.PropertyDefEqualityComparer);

			// Check if any of the values needs to bemapped to multiple fields.
			if (objectVersionData.Properties != null)
			{
				foreach (var p in objectVersionData.Properties)
				{
					if (p == null)
						continue;

					// First, see if this data needs to be added to multiple fields.
					if (MapOriginalPathProperty(context, objectTypeDeclaration, p, mfilesPropertyValues))
						continue;
					
					var mfilesProperty = MapPropertyValue(context, objectTypeDeclaration, p, mappingContext);
					if (mfilesProperty != null)
					{
						mfilesPropertyValues.Add(mfilesProperty);
					}
				}
			}

			long totalObjectSize = 0;

			if (objectVersionData.ObjectVersionInfo.Files != null)
			{
				foreach (var file in objectVersionData.ObjectVersionInfo.Files)
				{
					// Files with a missing size are left out of the total, so the total can fall
					// short of the real size.
					if (file.SizePrecision != CyviRel.Extensibility.ExternalRepositories.FileSizePrecision.Missing)
					{
						totalObjectSize += file.Size;
					}
				}
			}

			var objectName = objectVersionData.ObjectVersionInfo.Name;

			// The title is shortened to 100 characters only when truncation is enabled. A null
			// name throws.
			if (objectName.Length > MaxTitleLength &&
				context.Declaration.TruncateTooLongTexts
			)
			{
				objectName = objectName.Substring(0, MaxTitleLength);
			}

			mfilesPropertyValues.Add(
				new PropertyValue
				{
					PropertyDef = 0,
					Value = new TypedValue(
						DataType.Text,
						objectName
					)
				}
			);

			mfilesPropertyValues.Add(
				new PropertyValue
				{
					PropertyDef = 20,
					Value = new TypedValue(
						DataType.Timestamp,
						objectVersionData.ObjectVersionInfo.CreatedAt.GetValueOrDefault())
				}
			);

			mfilesPropertyValues.Add(
				new PropertyValue
				{
					PropertyDef = 21,
					Value = new TypedValue(
						DataType.Timestamp,
						objectVersionData.ObjectVersionInfo.ModifiedAt.GetValueOrDefault())
				}
			);

			if (objectVersionData.ObjectVersionInfo.DeletedAt.HasValue)
			{
				mfilesPropertyValues.Add(
					new PropertyValue
					{
						PropertyDef = 27,
						Value = new TypedValue(DataType.Timestamp,
							objectVersionData.ObjectVersionInfo.DeletedAt.Value)
					}
				);
			}


			// The single-file flag is true only when the file is stored as a single file and the
			// vault object type is 0.
			mfilesPropertyValues.Add(
				new PropertyValue
				{
					PropertyDef = 22,
					Value = new TypedValue(objectVersionData.ObjectVersionInfo.FileContainerType == FileContainerType.FileAsFile
								&& objectTypeDeclaration.ObjectTypeId == 0)
				}
			);
			
			mfilesPropertyValues.Add(
				new PropertyValue
				{
					PropertyDef = 24,
					Value = new TypedValue(DataType.Timestamp,
						objectVersionData.ObjectVersionInfo.ModifiedAt.GetValueOrDefault())
				}
			);

			mfilesPropertyValues.Add(
				new PropertyValue
				{
					PropertyDef = 24,
					Value = new TypedValue(DataType.Timestamp,
						objectVersionData.ObjectVersionInfo.ModifiedAt.GetValueOrDefault())
				}
			);

			// The total is cast to int, so totals above int.MaxValue overflow.
			mfilesPropertyValues.Add(
				new PropertyValue
				{
					PropertyDef = 30,
					Value = new TypedValue((int)totalObjectSize)
				}
			);

			mfilesPropertyValues.Add(
				new PropertyValue
				{
					PropertyDef = 31,
					Value = new TypedValue((int)totalObjectSize)
				}
			);

			mfilesPropertyValues.Add(
				new PropertyValue
				{
					PropertyDef = 89,
					Value = new TypedValue(DataType.Timestamp,
						objectVersionData.ObjectVersionInfo.ModifiedAt.GetValueOrDefault())
				}
			);

			// Class
			mfilesPropertyValues.Add(
				new PropertyValue
				{
					PropertyDef = 100,
					Value = new TypedValue(DataType.Lookup, new Lookup
					{
						ObjID = { Type = 1, ID = -107 },
						Name = Strings.UnmanagedObject
					})
				}
			);

			// Both this and the failed-read path add the same repository information property.
			var iconId = context.Connection.GetConnectionInfo().IconId;
			mfilesPropertyValues.Add(ObjectBaseProperties.GetRepositoryInformation(
				context.ConnectionId, context.Declaration.DisplayName, iconId));

			if (objectVersionData.Location != null)
			{
				// An empty parent folder name is shown as "-".
				var parentFolderDisplayName = EnsureNonEmptyName(objectVersionData.Location.Path.DisplayName);

				mfilesPropertyValues.Add(
					new PropertyValue
					{
						PropertyDef = 103,
						Value = new TypedValue(DataType.Lookup, new CyviRel.Common.Types.Lookup
						{
							ObjID =
							{
								Type = 18,
								RepositoryConnectionId = context.ConnectionId,
								RepositoryItemId = objectVersionData.ObjectVersionInfo.ParentFolderId.Id
							},
							Name = parentFolderDisplayName,
							IconID = objectVersionData.Location.IconId
						})
					}
				);
			}
			return new PropertyValueCollection(mfilesPropertyValues);
		}

		/// <summary>
		/// Convert subject-permission mappings to an ACL collection.
		/// </summary>
		/// <param name="ctx">Call contest.</param>
		/// <param name="results">External permission results.</param>
		/// <param name="context">Repository connection context.</param>
		/// <param name="updateUnsetPermissions">Determines if default permissions are assigned when those are not available externally.</param>
		/// <returns>ACL object.</returns>
		internal static IEnumerable<AccessControlList> ConvertPermissionsToAcl<TPermissionsCollection>(CallContext ctx, IEnumerable<TPermissionsCollection> results,
			RepositoryConnectionContext context, bool updateUnsetPermissions)
			where TPermissionsCollection : IEnumerable<Permissions>
		{
			// The input is materialized so the same sequence can be walked to collect subjects and
			// then again to convert them.
			var resultList = results.ToList();
			MappingContext mappingContext = new MappingContext(ctx, context);
			foreach (var resultPermissions in resultList)
			{
				mappingContext.CollectSubjects(resultPermissions);
			}
			return ConvertPermissionsToAcl(ctx, resultList, context, updateUnsetPermissions, mappingContext);
		}

		/// <summary>
		/// Convert subject-permission mappings to an ACL collection.
		/// </summary>
		/// <param name="callContext">Call contest.</param>
		/// <param name="results">External permission results.</param>
		/// <param name="context">Repository connection context.</param>
		/// <param name="updateUnsetPermissions">Determines if default permissions are assigned when those are not available externally.</param>
		/// <param name="mappingContext">Context for resolving the subjects.</param>
		/// <returns>ACL object.</returns>
		private static IEnumerable<AccessControlList> ConvertPermissionsToAcl<TPermissionsCollection>(CallContext callContext, 
			IEnumerable<TPermissionsCollection> results, RepositoryConnectionContext context, bool updateUnsetPermissions, MappingContext mappingContext)
			where TPermissionsCollection : IEnumerable<Permissions>
		{
			AccessControlList defaultNaclAsAcl = null;
			var aclOptions = context.Declaration.AclOptions;
			// Any named ACL usage other than None needs a configured named ACL ID; without one
			// this throws.
			if (aclOptions.NamedAclUsage != NamedAclUsage.None)
			{
				if (!aclOptions.NamedAclId.HasValue)
				{
					// NamedACLUsage != None, but no namedACLID is configured!
					throw new InvalidOperationException();
				}

				// First check to see if the named ACL is already in cache.
				if (!mappingContext.NamedAclCache.TryGetValue(aclOptions.NamedAclId.Value, out defaultNaclAsAcl))
				{
					// Get named ACL from M-Files server.
					defaultNaclAsAcl = context.CallContext.ServerAccess.GetNaclAsAccessControlList(aclOptions.NamedAclId.Value);

					// Store named ACL for later reuse
					mappingContext.NamedAclCache[aclOptions.NamedAclId.Value] = defaultNaclAsAcl;
				}
			}
			var resultList = results.ToList();
			// With Only usage the external permissions are ignored and every result gets the same
			// named ACL, one per input, so the output count matches the input.
			if (aclOptions.NamedAclUsage == NamedAclUsage.Only)
			{
				List<AccessControlList> acls = new List<AccessControlList>();
				foreach (var item in resultList)
				{
					acls.Add(defaultNaclAsAcl);
				}
				return acls;
			}

			// Resolve the M-Files subjects mapped from the external subjects.
			mappingContext.ResolveMFilesSubjects(callContext, context);

			var convertedResults = resultList.Select(
				r =>
				{
					// A null permissions collection means the repository gave no permissions. It
					// is told apart from an empty list, which maps to an empty ACL.
					if (r == null)
					{
						return null;
					}
					else
					{
						return MapPermissionsToAccessControlList(
							context.ConnectionId, r, mappingContext.SubjectMapping);
					}
				}).ToList();

			var rv = new List<AccessControlList>();
			foreach (var c in convertedResults)
			{
				if (c != null)
				{
					rv.Add(context.NativeConverter.ToAccessControlList(c));
				}
				else
				{
					// For missing permissions, Fallback uses the named ACL, any other usage gets
					// an empty ACL, and null is returned only when defaults are not requested.
					if (updateUnsetPermissions && aclOptions.NamedAclUsage == NamedAclUsage.Fallback)
					{
						rv.Add(defaultNaclAsAcl);
					}
					else if (updateUnsetPermissions)
					{
						rv.Add(context.NativeConverter.ToAccessControlList(AccessControlEntryCollection.Empty));
					}
					else
					{
						rv.Add(null);
					}
				}
			}
			return rv;
		}
		
		/// <summary>
		/// Convert an external object to a single object version RSR.
		/// </summary>
		/// <param name="externalObject">External object information.</param>
		/// <param name="requestedObjectInfo">If set, all object information is requested.</param>
		/// <param name="context">The repository connector context.</param>
		/// <returns>The converted object.</returns>
		internal static CyviRel.Common.Types.SearchResultsItem ConvertExternalObjectToSearchResultItem(ObjectVersionDataResponse externalObject, bool requestedObjectInfo,
			RepositoryConnectionContext context)
		{
			if (externalObject.Successful)
			{
				return ConvertExternalObjectToSearchResultItem(externalObject.Result.ObjectVersionInfo, 
					requestedObjectInfo, context);
			}
			else
			{
				return new CyviRel.Common.Types.SearchResultsItem();
			}
		}

		/// <summary>
		/// Converts an external object version to M-Files search results item.
		/// </summary>
		/// <param name="externalObjectVersion">The external object version.</param>
		/// <param name="requestedObjectInfo">If set, all object information is requested.</param>
		/// <param name="context">The context.</param>
		/// <returns></returns>
		internal static CyviRel.Common.Types.SearchResultsItem ConvertExternalObjectToSearchResultItem(ObjectVersionInfo externalObjectVersion, bool requestedObjectInfo,
			RepositoryConnectionContext context)
		{
			if (requestedObjectInfo)
			{
				return externalObjectVersion.GetAsSearchResultItem(context);
			}
			else
			{
				return externalObjectVersion.GetAsPartialSearchResultItem(context);
			}
		}

		/// <summary>
		/// Maps a permissions collection to an M-Files ACL.
		/// </summary>
		/// <param name="repositoryName">The repository name.</param>
		/// <param name="objectPermissions">The object permissions.</param>
		/// <param name="subjectMapping">The subject mapping.</param>
		/// <returns>M-Files ACL.</returns>
		private static AccessControlEntryCollection MapPermissionsToAccessControlList(string repositoryName, IEnumerable<Permissions> objectPermissions,
			AclSubjectMap subjectMapping)
		{
			var ret = new AccessControlEntryCollection();

			// We want to map the collection for each unique subject - group the permissions by subject.
			foreach (var thisSubjectPermissions in objectPermissions.GroupBy(op => op.Subject, Subject.EqualityComparer))
			{
				// Determine the mapped AccessControlEntry.
				var mfilesSubject = subjectMapping.GetSubject(repositoryName, thisSubjectPermissions.Key);
				// Subjects the vault could not resolve are dropped from the list rather than
				// failing the whole mapping.
				if (mfilesSubject != null)
				{
					var aceForMfilesSubject = new AccessControlEntry(mfilesSubject);

					// Note: If just one of the grouped permissions was 'Allow', then Allow gets used.
					aceForMfilesSubject.Permissions |= ExtensionPermissionToMFilesPermission(
						thisSubjectPermissions, AccessControlEntryPermissions.Read, (perm) => perm.Read);
					aceForMfilesSubject.Permissions |= ExtensionPermissionToMFilesPermission(
						thisSubjectPermissions, AccessControlEntryPermissions.Edit, (perm) => (perm as ObjectPermissions)?.Edit);
					aceForMfilesSubject.Permissions |= ExtensionPermissionToMFilesPermission(
						thisSubjectPermissions, AccessControlEntryPermissions.Delete, (perm) => (perm as ObjectPermissions)?.Delete);
					aceForMfilesSubject.Permissions |= ExtensionPermissionToMFilesPermission(
						thisSubjectPermissions, AccessControlEntryPermissions.ChangeACL, (perm) => (perm as ObjectPermissions)?.ChangePermissions);

					ret.Add(aceForMfilesSubject);
				}
			}

			return ret;
		}

		/// <summary>
		/// This converts an external permission type to an M-Files 'permission bit'. Note that the resulting bit MUST be OR'ed with the existing bits.
		/// </summary>
		/// <remarks>
		/// This is done to preserve the 'deny' bits in any existing M-Files ACL, because the addition of an 'allow' bit
		/// from one field (say, Edit to one field (say, Read) would otherwise remove any existing denial state.
		/// </remarks>
		/// <typeparam name="TPermissions">The type of the permission collection</typeparam>
		/// <param name="allPermissions">The collection of external permissions that can apply to an object</param>
		/// <param name="definedFlag">The M-Files permission flag to test for/return</param>
		/// <param name="getPermission">A function used to extract the appropriate (Read, Edit, Delete, ChangeACL) setting from the external permissions object.</param>
		/// <returns>M-Files permission value</returns>
		private static AccessControlEntryPermissions ExtensionPermissionToMFilesPermission<TPermissions>(IEnumerable<TPermissions> allPermissions,
			AccessControlEntryPermissions definedFlag, Func<TPermissions, PermissionType?> getPermission) where TPermissions : Permissions
		{
			bool allowed = false;
			bool denied = false;

			// Determine whether the overall set of provided permissions contain an explicit Allow or an explicit Deny.
			foreach (var onePermission in allPermissions)
			{
				var permissionType = getPermission(onePermission);
				if (permissionType == PermissionType.Allow)
				{
					allowed = true;
				}
				else if (permissionType == PermissionType.Deny)
				{
					denied = true;
				}
			}

			// Determine the appropriate result.
			// Deny takes precedence.
			if (denied)
			{
				return definedFlag;
			}
			// Next check if allowed. If so then add all defined* flag.
			else if (allowed)
			{
				// The allow bit for each permission sits one bit above its defined bit, so
				// shifting left by one gives it. Example: a defined flag of 1 gives an allow flag
				// of 2 and a result of 3.
				var allowedFlag = (AccessControlEntryPermissions)
					((int)(definedFlag) << 1);
				return definedFlag | allowedFlag;
			}
			else
			{
				return AccessControlEntryPermissions.None;
			}
		}

		/// <summary>
		/// Converts a external available operations collection to M-Files object capabilities.
		/// </summary>
		/// <param name="objectCapabilities">The external object capabilities.</param>
		/// <returns>The converted M-Files object capabilities.</returns>
		private static CyviRel.Common.Types.ObjectCapabilityFlags ConvertExternalCapabilitiesToMFilesCapabilities(ObjectCapabilities objectCapabilities)
		{
			return new CyviRel.Common.Types.ObjectCapabilityFlags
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

				// These are not exposed in the new API yet.
				SingleFileMultiFileConversion = false,
				AddAndRemoveFiles = false
			};
		}

		/// <summary>
		/// Maps external object property value to port specific M-Files value.
		/// </summary>
		/// <param name="context">The repository connection context.</param>
		/// <param name="objectTypeDeclaration">The object type to map the properties from.</param>
		/// <param name="propertyValue">External property value to be mapped to port specific M-Files property value.</param>
		/// <param name="mappingContext">Context for mapping the value.</param>
		/// <returns>M-Files property value.</returns>
		private static PropertyValue MapPropertyValue(RepositoryConnectionContext context, 
			MappedObjectTypeDeclaration objectTypeDeclaration, CyviRel.Extensibility.ExternalRepositories.PropertyValue propertyValue, MappingContext mappingContext)
		{
			PropertyValue result = null;
			int propertyDefId = 0;
			if (objectTypeDeclaration.ExtPropertyNameToPropertyDefId.TryGetValue(
				propertyValue.PropertyName,
				out propertyDefId))
			{
				MetadataSuggestionMapper suggestionMapper = new MetadataSuggestionMapper(CallContext.Background.CallInformation, propertyDefId,
					objectTypeDeclaration.ObjectTypeId, context.Declaration.TruncateTooLongTexts,
					context.Host.ApplicationHost, context.Host.GetConnectionFullNameAndId(context.ConnectionId));

				TypedValue resultObj = null;

				PropertyDef mfilesPropertyDefinition = suggestionMapper.PropertyDef;

				//First check if we're looking for a Lookup in our outgoing data. If so then see if we match the text already so we can set an ID.
				if (mfilesPropertyDefinition.Datatype == DataType.Lookup ||
					mfilesPropertyDefinition.Datatype == DataType.MultiSelectLookup)
				{
					// Needs CollectProperties to have been called on this context first, or this
					// throws. A value with no match yields no property at all.
					var foundItem = mappingContext.GetItemInfoForPropertyIfExists(propertyDefId, propertyValue.DisplayValue);

					if (foundItem != null)
					{
						resultObj = new TypedValue(mfilesPropertyDefinition.Datatype,
							new Lookup(foundItem, ObjVerVersion.Latest()));
						TraceHelper.TraceInformationAlways(context.Declaration.DebugOptions.LoggingOptions,
							context.ConnectionId,
							$"Found item for value: {propertyValue.DisplayValue}. " +
							$"Choosing item with ID {foundItem.ObjID.ID}");
					}
					else
					{
						TraceHelper.TraceInformationAlways(context.Declaration.DebugOptions.LoggingOptions,
							context.ConnectionId,
							$"No items found for property: {propertyValue.DisplayValue}");
					}
				}
				else
				{
					// Non-text values arrive here as null after the cast, and the mapper decides
					// what that produces.
					resultObj = suggestionMapper.GetTypedValue(propertyValue as TextPropertyValue);
				}

				if (resultObj != null)
				{
					result = new PropertyValue()
					{
						PropertyDef = propertyDefId,
						Value = resultObj
					};
				}
			}

			return result;
		}

		/// <summary>
		/// Maps the original path containing all external path components (e.g. repository name) to a hidden M-Files property for the benefit 
		/// of the connector's search command. Without this, a search for the original path may return incorrect results because the IECM 
		/// maps the 'Location' property (M-Files path), which M-Files may optionally strip prefixes from (depending on the path translations 
		/// configured in the M-Files VAFC).
		/// </summary>
		/// <param name="context">The connection context.</param>
		/// <param name="objectTypeDeclaration"></param>
		/// <param name="extProperty">The external property.</param>
		/// <param name="properties">The M-Files property value collection to add the mapped path property to.</param>
		/// <returns>True if the external property was mapped, false otherwise.</returns>
		private static bool MapOriginalPathProperty(RepositoryConnectionContext context, 
			MappedObjectTypeDeclaration objectTypeDeclaration, CyviRel.Extensibility.ExternalRepositories.PropertyValue extProperty, HashSet<PropertyValue> properties)
		{
			// Only text values can carry the path, so non-text properties are never handled here.
			var textProperty = extProperty as TextPropertyValue;
			if (textProperty == null)
			{
				return false;
			}
			int propertyDefId = 0;
			if (objectTypeDeclaration.ExtPropertyNameToPropertyDefId.TryGetValue(
				extProperty.PropertyName,
				out propertyDefId) && propertyDefId == 75)
			{
				MetadataSuggestionMapper suggestionMapper = new MetadataSuggestionMapper(CallContext.Background.CallInformation, propertyDefId,
					objectTypeDeclaration.ObjectTypeId, context.Declaration.TruncateTooLongTexts,
					context.Host.ApplicationHost, context.Host.GetConnectionFullNameAndId(context.ConnectionId));

				TypedValue sourcePath = suggestionMapper.GetTypedValue(textProperty);

				// Each chunk fits the title length limit of a text property.
				var propertyValueData = SplitStringIntoPropertyChunks(sourcePath.Value.Text, MaxTitleLength);

				// Add up to three strings with original source string split into chunks. PropertyDefs are hardcoded.
				var defs = new int[] { 75, 77, 78 };
				// At most three chunks are stored, in 75, 77 and 78, so anything past the third
				// chunk (over 300 characters including the suffix, at chunk size 100) is not
				// stored.
				for (int i = 0; i < Math.Min(propertyValueData.Count, 3); i++)
				{
					PropertyValue p = null;
					var value = new TypedValue(DataType.Text, propertyValueData[i]);
					p = new PropertyValue
					{
						PropertyDef = defs[i],
						Value = value
					};

					properties.Add(p);
				}

				return true;
			}

			return false;
		}

		/// <summary>
		/// Splits the input string into chunks of maximum size. Optionally also suffixes each chunk with a character, ignoring 
		/// the requirement for max size if necessary to add the suffix.
		/// </summary>
		/// <param name="data">Input string to be split.</param>
		/// <param name="chunkSize">Maximum length for each output string. Actual length may be larger if the suffix is being used.</param>
		/// <param name="suffix">If specified, adds this character to the end of each output string, ignoring the maximum length if required.</param>
		/// <returns>Input string split into one or more output strings of which the length optimally matches the chunk size.</returns>
		private static List<string> SplitStringIntoPropertyChunks(string data, int chunkSize = 100, char suffix = '|')
		{
			var result = new List<string>();

			// Add the suffix so that we can tell exactly where to stop when reading the property data later.
			// This is required to properly trim results when filtering/sorting based on the original path.
			
			data = data + suffix;

			// Split into chunks of at most chunkSize. Example with chunkSize 100: a 250-character
			// path plus the suffix is 251 characters, giving chunks of 100, 100 and 51. The loop
			// runs at least once, so an empty input still yields one chunk holding only the
			// suffix.
			do
			{
				var dataChunk = data.Substring(0, Math.Min(chunkSize, data.Length));
				data = data.Substring(Math.Min(chunkSize, data.Length));

				result.Add(dataChunk);
			}
			while (data.Length > chunkSize);

			// Leftover of exactly chunkSize or less after the loop is added here. Example: 200
			// characters plus suffix is 201, so the loop emits 100, then 100 leaves 1, which is
			// added here.
			if (data.Length > 0)
			{
				result.Add(data);
			}

			return result;
		}

		private static string EnsureNonEmptyName(string pathName)
		{
			// Null and empty names both become "-", so a displayed name is never blank.
			if (string.IsNullOrEmpty(pathName))
				return "-";

			return pathName;
		}
	}
}
